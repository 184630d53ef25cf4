namespace Map.Controls
{
    /// <summary>
    /// The width of a FlyoutPane, in pixels: each value is the width it names.
    /// </summary>
    public enum FlyoutPaneWidth
    {
        Fixed346 = 346,
        Fixed500 = 500
    }
}
