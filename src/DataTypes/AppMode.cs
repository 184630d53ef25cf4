namespace DataTypes
{
    /// <summary>
    /// What the app is doing (searching, editing directions, ...). It is saved as a number on
    /// suspend and restored from it on launch.
    /// </summary>
    public enum AppMode
    {
        None,
        DefaultView,
        DirectionsEditor,
        Directions,
        Routing,
        Map,
        Poi,
        Traffic
    }
}
