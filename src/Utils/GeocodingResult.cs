using Map.Requests;
using Map.Search;

namespace Map.Utils
{
    /// <summary>
    /// This struct encapsulates the geocoding results along with it's confidence.
    /// </summary>
    public struct GeocodingResult
    {
        /// <summary>
        /// Lat and Lon are in degrees, as the geocoder returned them.
        /// </summary>
        public ConfidenceLevel Confidence { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
    }
}
