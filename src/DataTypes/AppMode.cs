namespace DataTypes
{
    /// <summary>
    /// What the app is doing (searching, editing directions, ...). It is saved as a number on
    /// suspend and restored from it on launch. The model starts in DefaultView, the first value;
    /// None only marks that no mode was saved. Map (the map with its route cleared) is the default
    /// view and Routing the directions editor, so the state saved under one name is read back
    /// under the other.
    /// </summary>
    public enum AppMode
    {
        DefaultView,
        None,
        DirectionsEditor,
        Directions,
        Poi,
        Traffic,
        Map = DefaultView,
        Routing = DirectionsEditor
    }
}
