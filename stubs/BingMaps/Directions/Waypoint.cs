// Stand-in for the map control library's Waypoint and WaypointCollection (Bing.Maps.Directions);
// not that library.
namespace Bing.Maps.Directions
{
    using System.Collections.Generic;

    /// <summary>
    /// A point a route passes through, given by its location or only by its address. The
    /// stand-in has no geocoder, so a waypoint without a location cannot be routed.
    /// </summary>
    public class Waypoint
    {
        public Waypoint(Location location)
        {
            this.Location = location;
            this.Address = string.Empty;
        }

        public Waypoint(string address)
        {
            this.Address = address ?? string.Empty;
        }

        public Location Location { get; private set; }

        public string Address { get; private set; }

        public bool IsViaPoint { get; set; }

        /// <summary>
        /// The name the itinerary gives the waypoint: its address, or else its coordinates.
        /// </summary>
        internal string DisplayName
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(this.Address) || this.Location == null)
                {
                    return this.Address;
                }

                return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.#####}, {1:0.#####}", this.Location.Latitude, this.Location.Longitude);
            }
        }
    }

    public class WaypointCollection : List<Waypoint>
    {
    }
}
