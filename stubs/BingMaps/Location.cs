// Stand-in for the map control library's Location and LocationCollection types (Bing.Maps).
// It is not that library: a plain geographic point and a list of points.
namespace Bing.Maps
{
    using System.Collections.Generic;

    /// <summary>
    /// A geographic point in degrees (WGS-84).
    /// </summary>
    public class Location
    {
        public Location()
        {
        }

        public Location(double latitude, double longitude)
        {
            this.Latitude = latitude;
            this.Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        /// <summary>
        /// Wraps a longitude into the range -180 to 180. Values already in range are returned
        /// unchanged, so 180 stays 180; 190 gives -170 and -540 gives -180.
        /// </summary>
        public static double NormalizeLongitude(double longitude)
        {
            if (longitude >= -180 && longitude <= 180)
            {
                return longitude;
            }

            return ((((longitude + 180) % 360) + 360) % 360) - 180;
        }
    }

    /// <summary>
    /// An ordered list of locations, e.g. the points of a route path.
    /// </summary>
    public class LocationCollection : List<Location>
    {
    }
}
