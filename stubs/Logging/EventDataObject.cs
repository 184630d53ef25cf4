// Stand-in for the event property bag of the maker's shared logging library
// (Microsoft.Bing.Platform.Logging.ClientDataContract.Objects). It is not that library: named
// values kept in order, written out with the event by the stand-in Logger.
namespace Microsoft.Bing.Platform.Logging.ClientDataContract.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// Named values of an event: strings, numbers, times and nested bags.
    /// </summary>
    public class EventDataObject
    {
        private readonly List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();

        public void AddString(string key, string value)
        {
            this.values.Add(new KeyValuePair<string, object>(key, value));
        }

        public void AddValue(string key, double value)
        {
            this.values.Add(new KeyValuePair<string, object>(key, value));
        }

        public void AddValue(string key, DateTime value)
        {
            this.values.Add(new KeyValuePair<string, object>(key, value));
        }

        public void AddChild(string key, EventDataObject child)
        {
            this.values.Add(new KeyValuePair<string, object>(key, child));
        }

        /// <summary>
        /// "key=value; key=value", nested bags in braces, numbers and times in invariant form
        /// (times as ISO 8601).
        /// </summary>
        public override string ToString()
        {
            return string.Join("; ", this.values.Select(pair => pair.Key + "=" + Format(pair.Value)));
        }

        private static string Format(object value)
        {
            if (value is EventDataObject)
            {
                return "{" + value + "}";
            }

            if (value is DateTime)
            {
                return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
            }

            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
