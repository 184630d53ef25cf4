namespace Map.MapImageCapture
{
    /// <summary>
    /// The map image drawn for printing details.
    /// </summary>
    public static class MapCanvas
    {
        /// <summary>
        /// Pushpin styles of the printed map image; the number of a member is written as the
        /// pushpin's style.
        /// </summary>
        public enum PinTypes
        {
            Me,
            FavoriteInMapView,
            AddedPin
        }
    }
}
