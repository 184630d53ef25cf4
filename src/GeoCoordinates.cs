using System.Xml.Serialization;

namespace Map
{
    /// <summary>
    /// This is a GeoCoordinates object containing a geographic location.
    /// </summary>
    public class GeoCoordinates : ShareObject
    {
        /// <summary>
        /// Gets or sets the latitude of the geocoordinates.
        /// </summary>
        [XmlAttribute("latitude")]
        public double Latitude { get; set; }

        /// <summary>
        /// Gets or sets the longitude of the geocoordinates.
        /// </summary>
        [XmlAttribute("longitude")]
        public double Longitude { get; set; }

        /// <summary>
        /// Gets or sets the elevation of the geocoordinates.
        /// </summary>
        [XmlAttribute("elevation")]
        public double Elevation { get; set; }

        /// <summary>
        /// Initializes a new instance of the GeoCoordinates class with some optional properties.
        /// </summary>
        public GeoCoordinates()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GeoCoordinates class with some optional properties.
        /// </summary>
        /// <param name="lat">latitude</param>
        /// <param name="lon">longitude</param>
        public GeoCoordinates(double lat, double lon)
        {
            // Elevation is not set here and stays 0.
            this.Latitude = lat;
            this.Longitude = lon;
        }
    }
}
