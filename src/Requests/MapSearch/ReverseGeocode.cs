using System;
using Utils;

namespace Requests.MapSearch
{
    /// <summary>
    /// Asks the reverse geocoder for the address at a point:
    /// GET url?point=lat,lon&amp;key=..&amp;c=..&amp;ur=..&amp;form=..&amp;mkt=..&amp;maxResults=..
    /// The reply is read by Map.Utils.Helper.ProcessReversGeoCodeRequest:
    /// { "resourceSets": [ { "resources": [ { "address": { "formattedAddress", "addressLine",
    /// "adminDistrict", "countryRegion", "locality", "postalCode" }, "confidence": "High" } ] } ] }
    /// </summary>
    public class ReverseGeocode : global::Map.Requests.BaseRequest
    {
        private readonly string url;

        /// <param name="url">Full address of the reverse geocoder.</param>
        /// <param name="point">The point to name.</param>
        /// <param name="maxResults">Most addresses wanted, nearest first.</param>
        public ReverseGeocode(string url, GeoPoint point, string key, string culture, string region, string formCode, string market, string maxResults)
        {
            this.url = url;
            this.Parameters.Add("point", point.ToString());
            this.AddParameter("key", key);
            this.AddParameter("c", culture);
            this.AddParameter("ur", region);
            this.AddParameter("form", formCode);
            this.AddParameter("mkt", market);
            this.AddParameter("maxResults", maxResults);
        }

        public override Uri BaseUri
        {
            get { return new Uri(this.url); }
        }

        /// <summary>
        /// BaseRequest joins the values as given, so they are escaped here; empty ones are left
        /// out.
        /// </summary>
        private void AddParameter(string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                this.Parameters.Add(name, Uri.EscapeDataString(value));
            }
        }
    }
}
