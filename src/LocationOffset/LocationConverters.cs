using System;
using System.Linq;

namespace Map.LocationOffset
{
    /// <summary>
    /// All the conversion methods
    /// </summary>
    class LocationConverters
    {
        #region Constants
        /// <summary>
        /// Mean Earth radius, which the flat-earth distance below scales by.
        /// </summary>
        private const double RADIUS_OF_EARTH_IN_METERS = 6371000.0;
        #endregion
        #region Conversion methods

        /// <summary>
        /// Convert given number of pixels into meters
        /// </summary>
        internal static double PixelsToMeters(double pixels, double metersPerPixel)
        {
            // Expects metersPerPixel from the current map zoom; a zero scale gives zero.
            return pixels * metersPerPixel;
        }
        
        /// <summary>
        /// Convert given number of meters into pixels
        /// </summary>
        internal static double MetersToPixels(double meters, double metersPerPixel)
        {
            // A metersPerPixel of zero yields infinity or NaN rather than an exception.
            return meters / metersPerPixel;
        }

        /// <summary>
        /// Get distance between two locations in meters
        /// </summary>
        /// <returns>Distance between two locations in Meters</returns>
        internal static double LocationDistanceToMeters(Location location1, Location location2)
        {
            double deltaLon = DegreeToRadian(location1.Longitude - location2.Longitude);
            double avgLat = DegreeToRadian((location1.Latitude + location2.Latitude) / 2.0);
            // Longitude degrees shrink with latitude, so the longitude delta is scaled by the
            // cosine of the mean latitude.
            double deltaLatDecrement = Math.Cos(avgLat);
            double deltaLat = DegreeToRadian(location1.Latitude - location2.Latitude);

            // Equirectangular approximation: fine for short distances, growing less exact over
            // long spans or across the antimeridian, where a 359-degree delta is not wrapped.
            return Math.Sqrt(deltaLon * deltaLatDecrement *
                deltaLon * deltaLatDecrement +
                deltaLat * deltaLat) * RADIUS_OF_EARTH_IN_METERS;
        }
        #endregion


        #region Helper Methods

        /// <summary>
        /// Get Latitude and Longitude Offset from location1 to location2
        /// </summary>
        internal static Tuple<double, double> GetLocationOffset(Location location1, Location location2)
        {
            // The delta is in degrees, not meters, as location2 minus location1.
            return new Tuple<double, double>(location2.Latitude - location1.Latitude,
                location2.Longitude - location1.Longitude);
        }

        /// <summary>
        /// Compute the new location when given location is offsetted with the given offset
        /// </summary>
        internal static Location AddLocationOffset(Location location, Tuple<double, double> offset)
        {
            // The sum is not wrapped, so a result beyond the valid range makes the Location
            // constructor throw.
            return new Location(location.Latitude + offset.Item1,
                location.Longitude + offset.Item2);
        }

        /// <summary>
        /// Check if provided location is valid
        /// </summary>
        internal static bool IsValidLocation(Location location)
        {
            // Null counts as invalid here, so callers need no separate null check.
            return (location != null && Map.Utils.Helper.IsValidLatitude(location.Latitude) && Map.Utils.Helper.IsValidLongitude(location.Longitude));
        }

        private static double DegreeToRadian(double degree)
        {
            return (degree * Math.PI) / 180.0;
        }

        #endregion
    }
}
