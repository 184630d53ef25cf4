// Stand-in for the map control library's Waypoint and WaypointCollection (Bing.Maps.Directions);
// not that library.
namespace Bing.Maps.Directions
{
    using System.Collections.Generic;

    /// <summary>
    /// A point a route passes through, given by its location.
    /// </summary>
    public class Waypoint
    {
        public Waypoint(Location location)
        {
            this.Location = location;
        }

        public Location Location { get; private set; }

        /// <summary>
        /// Empty: a waypoint is given by its location only, and the stand-in has no geocoder.
        /// </summary>
        public string Address
        {
            get { return string.Empty; }
        }

        public bool IsViaPoint { get; set; }

        /// <summary>
        /// The name the itinerary gives the waypoint: its coordinates.
        /// </summary>
        internal string DisplayName
        {
            get { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.#####}, {1:0.#####}", this.Location.Latitude, this.Location.Longitude); }
        }
    }

    public class WaypointCollection : List<Waypoint>
    {
    }
}
