namespace Map
{
    /// <summary>
    /// The XAML type information registers it; no view of the app uses it.
    /// </summary>
    public sealed class PrintRatingToStarOpacity
    {
    }
}
