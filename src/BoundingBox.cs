namespace Map
{
    using System.Globalization;
    using System.Runtime.Serialization;

    /// <summary>
    /// Standard bounding box defined as the southwest and northeast coordinates of the box.
    /// </summary>
    [DataContract(Namespace = "http://schemas.microsoft.com/search/local/ws/rest/v1")]
    public class BoundingBox
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BoundingBox"/> class.
        /// </summary>
        public BoundingBox()
        {
        }

        /// <summary>
        /// Initializes a new instance of the BoundingBox class.
        /// </summary>
        /// <param name="latitude">Latitude of the point the bounding box is created around.</param>
        /// <param name="longitude">Longitude of the point the bounding box is created around.</param>
        /// <param name="latRange">The range of latitudes to use for the bounding box.</param>
        /// <param name="lonRange">The range of longitudes to use for the bounding box.</param>
        public BoundingBox(double latitude, double longitude, double latRange, double lonRange)
        {
            // The box is centred on the point with half of each range on either side. For example,
            // latitude 10 with a range of 4 gives south 8 and north 12. The longitudes are not
            // wrapped at ±180 and the latitudes are not clamped at ±90.
            this.SouthLatitude = latitude - (latRange / 2);
            this.NorthLatitude = latitude + (latRange / 2);
            this.WestLongitude = longitude - (lonRange / 2);
            this.EastLongitude = longitude + (lonRange / 2);
        }

        /// <summary>
        /// Gets or sets a value representing the southerly boundary of the box.
        /// </summary>
        [DataMember(Name = "southLatitude")]
        public double SouthLatitude { get; set; }

        /// <summary>
        /// Gets or sets a value representing the westerly boundary of the box.
        /// </summary>
        [DataMember(Name = "westLongitude")]
        public double WestLongitude { get; set; }

        /// <summary>
        /// Gets or sets a value representing the northerly boundary of the box.
        /// </summary>
        [DataMember(Name = "northLatitude")]
        public double NorthLatitude { get; set; }

        /// <summary>
        /// Gets or sets a value representing the easterly boundary of the box.
        /// </summary>
        [DataMember(Name = "eastLongitude")]
        public double EastLongitude { get; set; }

        /// <summary>
        /// Converts this object to a URL encoded string.
        /// </summary>
        /// <returns>southLatitude,westLongitude,northLatitude,eastLongitude</returns>
        public string ToURLString()
        {
            // The invariant culture keeps a '.' decimal separator, so the values stay parseable
            // when used in a URL.
            return string.Format(CultureInfo.InvariantCulture, Map.Common.Constants.MAP_AREA_STRING_FORMAT, this.SouthLatitude, this.WestLongitude, this.NorthLatitude, this.EastLongitude);
        }

        /// <summary>
        /// Converts this object to a URL encoded string.
        /// </summary>
        /// <returns>southLatitude,westLongitude,northLatitude,eastLongitude</returns>
        public override string ToString()
        {
            // The current culture is used here, so in some locales the separator may be a comma.
            // Use ToURLString for requests.
            return string.Format(CultureInfo.CurrentCulture, Map.Common.Constants.MAP_AREA_STRING_FORMAT, this.SouthLatitude, this.WestLongitude, this.NorthLatitude, this.EastLongitude);
        }
    }
}
