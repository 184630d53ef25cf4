namespace Map.Debugging
{
    using Map.Controls;

    /// <summary>
    /// A debugging flyout pane that the XAML type information registers; the app does not show it.
    /// </summary>
    public sealed class DebugRoot : FlyoutPane
    {
    }
}
