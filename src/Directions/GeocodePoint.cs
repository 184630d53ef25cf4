namespace Map.Directions
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Geocodes can be redefined as points(latitude and longitude coordinates) 
    /// by Bing Maps, based on the business logic of the Bing Maps Directions Service.
    /// You can choose to use custom latitude and longitude coordinates instead of the 
    /// redefined  latitude and longitude coordinates to calculate a route.
    /// </summary>
    public class GeocodePoint
    {
        /// <summary>
        /// An array of numbers defining the geocode point.
        /// </summary>
        private double[] coordinates;

        /// <summary>
        /// Initializes a new instance of the GeocodePoint class.
        /// </summary>
        public GeocodePoint()
        {
            // The array always has two slots, so Latitude and Longitude never index out of range.
            // A new point starts at 0,0.
            this.coordinates = new double[2];
        }

        /// <summary>
        /// Initializes a new instance of the GeocodePoint class.
        /// </summary>
        /// <param name="lat">Latitude coordinate</param>
        /// <param name="lon">Longitude coordinate</param>
        public GeocodePoint(double lat, double lon)
        {
            this.coordinates = new double[2];
            this.coordinates[0] = lat;
            this.coordinates[1] = lon;
        }

        /// <summary>
        /// Gets or sets the latitude coordinate of the geocode point.
        /// </summary>
        [DataMember(Name = "latitude")]
        public double Latitude
        {
            // Slot 0 holds latitude and slot 1 holds longitude, and that order must match the
            // constructor.
            get { return this.coordinates[0]; }
            set { this.coordinates[0] = value; }
        }

        /// <summary>
        /// Gets or sets the longitude coordinate of the geocode point.
        /// </summary>
        [DataMember(Name = "longitude")]
        public double Longitude
        {
            get { return this.coordinates[1]; }
            set { this.coordinates[1] = value; }
        }
    }
}
