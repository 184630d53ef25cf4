namespace Map.Debugging
{
    using Windows.UI.Xaml.Controls;

    /// <summary>
    /// A debugging page that the XAML type information registers; the app does not show it.
    /// </summary>
    public sealed class NearbySettings : Page
    {
    }
}
