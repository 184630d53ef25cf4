namespace Map.Utils.Converters
{
    /// <summary>
    /// The contrast a ContrastUriConverter is set to.
    /// </summary>
    public enum ContrastUriConverterType
    {
        High,
        Default
    }
}
