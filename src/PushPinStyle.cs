namespace Map
{
    /// <summary>
    /// Pushpin styles of the static map images in a share; the number of a member is written as
    /// the pushpin's style.
    /// </summary>
    public enum PushPinStyle
    {
        LocationDefault,
        FavoritesDetails,
        TrackLocation
    }
}
