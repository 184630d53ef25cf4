namespace Map.LocationOffset 
{
    using Bing.Maps;

    using Utils;

    /// <summary>
    /// Polygon map which holds the geo information of a specific country
    /// </summary>
    internal class CountryPolygon
    {
        /// <summary>
        /// The polygon path of a country which consists of a range of longitude and latitude locations
        /// </summary>
        public Location[] PolygonData;

        /// <summary>
        /// The top right location of the rect which bundles the whole polygon
        /// </summary>
        public Location BoundingRectTopRightLocation;

        /// <summary>
        /// The bottom left location of the rect which bundles the whole polygon
        /// </summary>
        public Location BoundingRectBottomLeftLocation;

        /// <summary>
        /// Returns whether the bounding rect of the polygon has been initialized
        /// </summary>
        public bool IsBoundingRectInitialized
        {
            get
            {
                // Each corner is a separate public field, so both must be checked, because either
                // one may still be null after the other is assigned.
                return this.BoundingRectTopRightLocation != null && this.BoundingRectBottomLeftLocation != null;
            }
        }
    }
}
