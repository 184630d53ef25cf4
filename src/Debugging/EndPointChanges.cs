namespace Map.Debugging
{
    using Windows.UI.Xaml.Controls;

    /// <summary>
    /// A debugging panel that the XAML type information registers; the app does not show it.
    /// </summary>
    public sealed class EndPointChanges : UserControl
    {
    }
}
