using DataTypes.Directions;

namespace DataTypes.Favorites
{
    /// <summary>
    /// The stored record of a favourite route: the names of its two ends, its travel mode and
    /// avoid options besides the fields of a favourite place.
    /// </summary>
    public class FavoriteRouteEntityDetails : FavoriteEntityDetails
    {
        public string OriginName { get; set; }

        public string DestinationName { get; set; }

        /// <summary>
        /// The name shown for the route, e.g. "Home to Work".
        /// </summary>
        public string RouteName { get; set; }

        public DirectionRouteMode Mode { get; set; }

        public DirectionAvoidOptions DirectionsOptions { get; set; }
    }
}
