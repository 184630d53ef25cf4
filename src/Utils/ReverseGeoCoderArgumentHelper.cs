using Map.Search;
using Windows.Data.Json;
using Map.Requests;

namespace Map.Utils
{    
    /// <summary>
    /// This class provides parameters to the reverse geocoder.
    /// </summary>
    public class ReverseGeoCoderArgumentHelper : ReverseGeocoderArguments
    {
        /// <summary>
        /// The point to reverse geocode, in degrees.
        /// </summary>
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public bool Secure { get; set; }
    }
}
