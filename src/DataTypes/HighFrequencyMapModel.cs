using Bing.Maps;

namespace DataTypes
{
    /// <summary>
    /// The often changing map state: the view the map is at or moving to (center, zoom level,
    /// bounds, set on every view change) and the user's location. Kept apart from AppPageModel
    /// so that listeners of the page model are not woken on every map move.
    /// </summary>
    public class HighFrequencyMapModel : Utils.Bindable
    {
        private Location mapCenter;
        private double mapZoomLevel;
        private LocationRect mapBounds;
        private Location currentLocation;
        private string currentLocationAddress;
        private bool isMePoiVisible;
        private Location mostRecentlyTrackedLocation;
        private double mostRecentlyTrackedLocationZoomLevel;

        public Location MapCenter
        {
            get { return this.mapCenter; }
            set { this.SetProperty(ref this.mapCenter, value); }
        }

        public double MapZoomLevel
        {
            get { return this.mapZoomLevel; }
            set { this.SetProperty(ref this.mapZoomLevel, value); }
        }

        public LocationRect MapBounds
        {
            get { return this.mapBounds; }
            set { this.SetProperty(ref this.mapBounds, value); }
        }

        /// <summary>
        /// The user's location; null until one is known.
        /// </summary>
        public Location CurrentLocation
        {
            get { return this.currentLocation; }
            set { this.SetProperty(ref this.currentLocation, value); }
        }

        /// <summary>
        /// The address of the user's location, as the location pin shows it.
        /// </summary>
        public string CurrentLocationAddress
        {
            get { return this.currentLocationAddress; }
            set { this.SetProperty(ref this.currentLocationAddress, value); }
        }

        /// <summary>
        /// Whether the my-location pin is on the map.
        /// </summary>
        public bool IsMePoiVisible
        {
            get { return this.isMePoiVisible; }
            set { this.SetProperty(ref this.isMePoiVisible, value); }
        }

        /// <summary>
        /// The last location the map was moved to while tracking the user, and its zoom level;
        /// a view away from it means the user panned.
        /// </summary>
        public Location MostRecentlyTrackedLocation
        {
            get { return this.mostRecentlyTrackedLocation; }
            set { this.SetProperty(ref this.mostRecentlyTrackedLocation, value); }
        }

        public double MostRecentlyTrackedLocationZoomLevel
        {
            get { return this.mostRecentlyTrackedLocationZoomLevel; }
            set { this.SetProperty(ref this.mostRecentlyTrackedLocationZoomLevel, value); }
        }
    }
}
