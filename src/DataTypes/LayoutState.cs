namespace DataTypes
{
    /// <summary>
    /// The layout the page is in (window size and orientation); panels arrange themselves by it.
    /// </summary>
    public enum LayoutState
    {
        Wide,
        Narrow,
        Snap,
        TabletVerticalSnapped,
        VerticalAppLayout,
        FullScreenSearchResults,
        MapOnly
    }
}
