using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DataTypes;
using Utils;

namespace Requests.MapSearch
{
    /// <summary>
    /// The query arguments of a map search request, in the order they were added. Arguments
    /// without a value are left out; numbers are written in the invariant culture. ToString gives
    /// them escaped as "name=value&amp;name=value".
    /// </summary>
    public class MapSearchArguments
    {
        private readonly List<KeyValuePair<string, string>> arguments = new List<KeyValuePair<string, string>>();

        public void Add(string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                this.arguments.Add(new KeyValuePair<string, string>(name, value));
            }
        }

        public void Add(string name, double value)
        {
            this.Add(name, value.ToInvarientString());
        }

        /// <summary>
        /// Adds a point as "latitude,longitude".
        /// </summary>
        public void Add(string name, GeoPoint point)
        {
            if (point != null)
            {
                this.Add(name, point.ToString());
            }
        }

        /// <summary>
        /// Adds an area as "south,west,north,east".
        /// </summary>
        public void Add(string name, BoundBox box)
        {
            if (box != null)
            {
                this.Add(name, string.Format(CultureInfo.InvariantCulture, global::Map.Common.Constants.MAP_AREA_STRING_FORMAT, box.South, box.West, box.North, box.East));
            }
        }

        public override string ToString()
        {
            return string.Join("&", this.arguments.Select(item => item.Key + "=" + Uri.EscapeDataString(item.Value)));
        }
    }
}
