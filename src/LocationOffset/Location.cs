using Map.Utils;
using System;

namespace Map.LocationOffset
{
    /// <summary>
    /// Class to represent a location(latitude and longitude) with constructor
    /// </summary>
    class Location
    {
        #region Public Methods

        /// <summary>
        /// Creates instance with given latitude and longitude
        /// </summary>
        public Location(double latitude, double longitude)
        {
            if (!Helper.IsValidLatitude(latitude) || !Helper.IsValidLongitude(longitude))
            {
                // Throwing here means any arithmetic that produces an out-of-range coordinate
                // fails instead of creating a bad point.
                throw new ArgumentException();
            }
            Latitude = latitude;
            Longitude = longitude;
        }
        #endregion

        #region Public Properties

        public double Latitude
        {
            get;
            private set;
        }

        public double Longitude
        {
            get;
            private set;
        }
        #endregion
    }
}
