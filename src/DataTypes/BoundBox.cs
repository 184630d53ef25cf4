using Utils;
using Windows.Data.Json;

namespace DataTypes
{
    /// <summary>
    /// A latitude/longitude box in degrees: the area of a result or of the map view. The edges
    /// are stored as given; readers such as GetBestMapView check North &gt; South themselves.
    /// </summary>
    public class BoundBox
    {
        public double North { get; set; }

        public double South { get; set; }

        public double East { get; set; }

        public double West { get; set; }

        /// <summary>
        /// Adds the box to root under name as { "North": .., "South": .., "East": .., "West": .. }.
        /// </summary>
        public void Serialize(string name, JsonObject root)
        {
            JsonObject json = new JsonObject();
            json.SetNamedValue("North", JsonValue.CreateNumberValue(this.North));
            json.SetNamedValue("South", JsonValue.CreateNumberValue(this.South));
            json.SetNamedValue("East", JsonValue.CreateNumberValue(this.East));
            json.SetNamedValue("West", JsonValue.CreateNumberValue(this.West));
            root.SetNamedValue(name, json);
        }

        /// <summary>
        /// Reads a box written by Serialize; null when the object is null. A missing edge reads
        /// as NaN.
        /// </summary>
        public static BoundBox Deserialize(JsonObject json)
        {
            if (json == null)
            {
                return null;
            }

            return new BoundBox
            {
                North = JsonHelper.GetNumber(json, "North", double.NaN),
                South = JsonHelper.GetNumber(json, "South", double.NaN),
                East = JsonHelper.GetNumber(json, "East", double.NaN),
                West = JsonHelper.GetNumber(json, "West", double.NaN)
            };
        }
    }
}
