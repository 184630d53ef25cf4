namespace DataTypes
{
    /// <summary>
    /// The display state of a place on the map or in a list, which picks its pin image and style.
    /// </summary>
    public enum EntityState
    {
        Unknown,
        Normal,
        Selected,
        Unselected,
        Start
    }
}
