using System.Globalization;
using Windows.Data.Json;

namespace Utils
{
    /// <summary>
    /// A latitude and longitude in degrees.
    /// </summary>
    public class GeoPoint
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }

        /// <summary>
        /// Writes the point as { "Latitude": .., "Longitude": .. }, the same keys the location
        /// lists use. The object is also added to root under name when both are given.
        /// </summary>
        public JsonObject Serialize(string name = null, JsonObject root = null)
        {
            JsonObject ret = new JsonObject();
            ret.SetNamedValue("Latitude", JsonValue.CreateNumberValue(this.Latitude));
            ret.SetNamedValue("Longitude", JsonValue.CreateNumberValue(this.Longitude));
            if (root != null && !string.IsNullOrWhiteSpace(name))
            {
                root.SetNamedValue(name, ret);
            }

            return ret;
        }

        /// <summary>
        /// Reads a point written by Serialize; null when the object is null. A missing
        /// coordinate reads as NaN.
        /// </summary>
        public static GeoPoint Deserialize(JsonObject json)
        {
            if (json == null)
            {
                return null;
            }

            return new GeoPoint
            {
                Latitude = JsonHelper.GetNumber(json, "Latitude", double.NaN),
                Longitude = JsonHelper.GetNumber(json, "Longitude", double.NaN)
            };
        }

        /// <summary>
        /// "latitude,longitude" in the invariant culture, e.g. "47.6,-122.3".
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0},{1}", this.Latitude, this.Longitude);
        }
    }
}
