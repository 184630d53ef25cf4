namespace Map.Utils.Converters
{
    /// <summary>
    /// The XAML type information registers it with its ContrastType; no view of the app uses it.
    /// </summary>
    public sealed class ContrastUriConverter
    {
        public ContrastUriConverterType ContrastType { get; set; }
    }
}
