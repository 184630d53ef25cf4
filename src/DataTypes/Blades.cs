namespace DataTypes
{
    /// <summary>
    /// The side panels (blades) MainPage.ShowBlade can open.
    /// </summary>
    public enum Blades
    {
        About,
        Feedback,
        Options,
        Directions,
        Find,
        Favorites,
        NearbyFilters
    }
}
