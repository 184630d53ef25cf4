using Map.Requests;
using Map.Search;

namespace Map.Utils
{
    /// <summary>
    /// This class encapsulates the reverse geocoding results along with it's confidence.
    /// </summary>
    public struct ReverseGeocodingResult
    {
        /// <summary>
        /// The formatted address text; AddressObject holds the structured form of the same result.
        /// </summary>
        public string Address { get; set; }

        public Map.Search.Address AddressObject { get; set; }

        public ConfidenceLevel Confidence { get; set; }
    }
}
