/*
 * Builds share links for a search whose results appear as a set of custom pushpins. It reuses
 * LocationSearchPackage's handling of the data dictionary. Its web and protocol link builders
 * always carry the pushpin list from GetCustomPushpinParams, whereas the base class falls back to
 * a where search when it has no custom pushpins. The constructor runs the base constructor first,
 * so SearchKeywords is already filled in when it is needed as the fallback collection name. Its
 * GetShareSubject override changes the link text that the base GetDetailsString formats.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Xml.Serialization;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;
using Map.Common;
using Map.Utils;

namespace Map
{
    /// <summary>
    /// Extends the LocationSearchPackage to support the Custom Pushpin Scenario.
    /// </summary>
    public class CustomResultsPackage : LocationSearchPackage
    {
        string collectionName;
        /// <summary>
        /// Constructor.
        /// Initializes a new instance of CustomResultsPackage class 
        /// based on the SendToMobileRenderArgs.
        /// The dictionary object <paramref name="data"/> may contain 
        /// the following keys:
        ///     searchKeywords
        ///     locationMoreResults
        ///     customCollectionName
        /// </summary>
        /// <param name="data">A dictionary of parameters.</param>
        public CustomResultsPackage(Dictionary<string, object> data) : base(data)
        {
            if (data.ContainsKey("customCollectionName"))
            {
                // The value is taken through ToString, so any object stored under the key becomes
                // text.
                this.collectionName = data["customCollectionName"].ToString();
            }
            else
            {
                // Falls back to the keywords read by the base constructor, which stay null when
                // searchKeywords was absent.
                this.collectionName = this.SearchKeywords;
            }
        }

        /// <summary>
        /// Unlike the base version, this does not check customPushpins and always appends the sp=
        /// list. With a null LocationItemList the list part is empty and the URL ends in "sp=".
        /// </summary>
        public override string GetUriString()
        {
            var currentCp = Helper.FormatLatLonString(this.Center.Latitude, this.Center.Longitude, "~");
            var currentKeywords = Helper.EncodeTextInUrl(this.SearchKeywords);
            var currentTraffic = this.Traffic ? 1 : 0;

            string cpParams = string.Empty;
            cpParams = this.GetCustomPushpinParams();
            // Center is written as "lat~lon" through FormatLatLonString, and traffic becomes 1 or
            // 0.
            return Helper.GetCurrentMarketUrl(MapServiceUrlType.BingMaps)
                + Constants.BIN_MAP_BASE_URI + string.Format(CultureInfo.InvariantCulture,
                "cp={0}&lvl={1}&sty={2}&trfc={3}&{4}",
                    currentCp,
                    this.ZoomLevel,
                    this.Style,
                    currentTraffic,
                    cpParams);


        }

        /// <summary>
        /// Uses the protocol form of the pushpin list (collection=) and the protocol spelling of
        /// the map style, instead of the web Style value.
        /// </summary>
        public override string GetProtocolString(bool forPinToStart = false)
        {
            var currentCp = Helper.FormatLatLonString(this.Center.Latitude, this.Center.Longitude, "~");
            var currentKeywords = Helper.EncodeTextInUrl(this.SearchKeywords);
            var locationToSearch = (this.Place == null) ? currentKeywords : this.Place.Name;
            var currentTraffic = this.Traffic ? 1 : 0;
            var currentMapStyle = Helper.GetMapStyleProtocolString(this.MapStyle);

            string cpParams = string.Empty;
            cpParams = this.GetCustomPushpinParams(true);
            return "bingmaps://?" + string.Format(CultureInfo.InvariantCulture,
                "cp={0}&lvl={1}&sty={2}&trfc={3}&{4}",
                    currentCp,
                    this.ZoomLevel,
                    currentMapStyle,
                    currentTraffic,
                    cpParams);
        }
        /// <summary>
        /// Joins one "point.lat_lon_name" entry per item with '~'. Unlike GetCustomPushpinParams,
        /// it uses default number formatting and WebUtility.UrlEncode for the name.
        /// </summary>
        private string GetCollectionString()
        {
            // Coordinates are formatted with the invariant culture, not the current one.
            IEnumerable<string> pushpins = from locationItem in LocationItemList.Items
                                           select string.Format(CultureInfo.InvariantCulture, "point.{0}_{1}_{2}", (locationItem as SharePlace).Geo.Latitude, (locationItem as SharePlace).Geo.Longitude, WebUtility.UrlEncode((locationItem as SharePlace).Name));
            return String.Join("~", pushpins);
        }
        /// <summary>
        /// The base GetDetailsString formats this template with the keywords as {0}, so result
        /// lists here get the basic subject wording.
        /// </summary>
        public override string GetShareSubject()
        {
            return ResourceManager.Instance.ShareSubjectForBasic;
        }
    }


}
