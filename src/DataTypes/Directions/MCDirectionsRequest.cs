using Bing.Maps.Directions;

namespace DataTypes.Directions
{
    /// <summary>
    /// A route request to the map's directions manager: the options and waypoints that are handed
    /// to the manager for the next route calculation.
    /// </summary>
    public class MCDirectionsRequest
    {
        private DirectionsManager directionsManager;

        public DirectionsRequestOptions RequestOptions { get; set; }

        public WaypointCollection WayPoints { get; set; }

        /// <summary>
        /// Ties the request to the manager, starting from the manager's options.
        /// </summary>
        public void Init(DirectionsManager manager)
        {
            this.directionsManager = manager;
            this.RequestOptions = manager.RequestOptions;
        }

        /// <summary>
        /// Withdraws the request: when the manager still holds this request's waypoints, they and
        /// the route shown are cleared, so the cancelled route is neither calculated nor shown.
        /// </summary>
        public void Cancel()
        {
            if (this.directionsManager != null && this.WayPoints != null && this.directionsManager.Waypoints == this.WayPoints)
            {
                this.directionsManager.Waypoints = new WaypointCollection();
                this.directionsManager.ActiveRoute = null;
            }

            this.directionsManager = null;
        }
    }
}
