/*
 * Builds the share package for one business search result. The constructor reads optional keyed
 * entries from a dictionary into the title, description, subject, venue and metadata fields, and
 * then sets the map center from the business item. GetUriString and GetProtocolString turn the
 * shared state (Center, favoritePushpin, YpId, BusinessName, zoom, style, traffic) into a web link
 * and a bingmaps link. GetDetailsString renders HTML that starts with the web link and then lists
 * venue, address and metadata paragraphs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using Bing.Maps;

using Map.Common;
using Map.Utils;
using Utils;
using System.Globalization;
using DataTypes;

namespace Map
{
    /// <summary>
    /// BusinessSearchDetailsPackage is the data package object for sharing details of a business search result item
    /// including details, SearchKeywords and SearchQueryLocation.
    /// </summary>
    public class BusinessSearchDetailsPackage : BusinessSearchPackage
    {
        /// <summary>
        /// Gets or sets details of a business search item
        /// </summary>
        [XmlElement("businessitem")]
        public BusinessSearchListItem BusinessItem { get; set; }

        /// <summary>
        /// Venue name and floor come only from the constructor dictionary. GetDetailsString prints
        /// the floor only when the venue name is non-empty.
        /// </summary>
        private string venueLevel;
        private string venueName;
        /// <summary>
        /// Each metadata string is optional and is rendered by AppendMetaData in a fixed order. A
        /// null or empty value is skipped.
        /// </summary>
        private string cuisineMetaData;
        private string neighborhoodMetaData;
        private string priceMetaData;
        private string paymentMetaData;
        private string hoursMetaData;

        /// <summary>
        /// Initialize an instance of BusinessSearchDetailsPackage
        /// </summary>
        /// <param name="data">
        /// A dictionary of data about business detail, used to initialize data members.
        /// </param>
        public BusinessSearchDetailsPackage(Dictionary<string, object> data)
        {
            // Keywords set a first title and description, but the businessname block below runs
            // later and overwrites both when that key is present. Only the presence of
            // "LocationDetails" matters; its value is never read.
            if (data.ContainsKey("searchKeywords"))
            {
                SearchKeywords = (string)data["searchKeywords"];
                var sharedTitleTemplate = ResourceManager.Instance.ShareBasicMapTitle;
                DataPackageTitle = string.Format(CultureInfo.CurrentCulture, sharedTitleTemplate, SearchKeywords);

                var sharedDescTemplate = ResourceManager.Instance.ShareBusSearchDesc;
                if (data.ContainsKey("LocationDetails"))
                {
                    sharedDescTemplate = ResourceManager.Instance.ShareLocSearchDesc;
                }

                DataPackageDescription = string.Format(CultureInfo.CurrentCulture, sharedDescTemplate, SearchKeywords);
            }

            if (data.ContainsKey("businessitem"))
            {
                this.BusinessItem = (BusinessSearchListItem)data["businessitem"];
            }

            // Business name takes precedence over keywords for title and description. The else
            // branch falls back to the plain map title and description only when neither key is
            // present.
            if (data.ContainsKey("businessname"))
            {
                this.BusinessName = data["businessname"] as string;
                var sharedTitleTemplate = ResourceManager.Instance.ShareBasicMapTitle;
                DataPackageTitle = string.Format(CultureInfo.CurrentCulture, sharedTitleTemplate, this.BusinessName);

                var sharedDescTemplate = ResourceManager.Instance.ShareBusSearchDesc;
                if (data.ContainsKey("LocationDetails"))
                {
                    sharedDescTemplate = ResourceManager.Instance.ShareLocSearchDesc;
                }

                DataPackageDescription = string.Format(CultureInfo.CurrentCulture, sharedDescTemplate, this.BusinessName);
            }
            else if (!data.ContainsKey("searchKeywords"))
            {
                DataPackageTitle = ResourceManager.Instance.ShareBasicMapTitle;
                DataPackageDescription = ResourceManager.Instance.ShareBasicMapDesc;
            }

            // The `as` cast yields null when the value is not a string, which replaces the empty
            // default from the base constructor.
            if (data.ContainsKey("ypid"))
            {
                this.YpId = data["ypid"] as string;
            }

            if (data.ContainsKey("venueparent"))
            {
                this.venueName = data["venueparent"] as string;
            }

            if (data.ContainsKey("venuefloor"))
            {
                this.venueLevel = data["venuefloor"] as string;
            }

            if (data.ContainsKey("cuisinemetadata"))
            {
                this.cuisineMetaData = data["cuisinemetadata"] as string;
            }

            if (data.ContainsKey("neighbormetadata"))
            {
                this.neighborhoodMetaData = data["neighbormetadata"] as string;
            }

            if (data.ContainsKey("pricemetadata"))
            {
                this.priceMetaData = data["pricemetadata"] as string;
            }

            if (data.ContainsKey("paymentmetadata"))
            {
                this.paymentMetaData = data["paymentmetadata"] as string;
            }

            if (data.ContainsKey("hoursmetadata"))
            {
                this.hoursMetaData = data["hoursmetadata"] as string;
            }

            // Subject falls back to the keywords when there is no business name. For example, with
            // no "businessname" key and keywords "pizza", the subject template is formatted with
            // "pizza".
            string searchSubject;
            if (this.BusinessName.IsNullOrEmpty())
            {
                searchSubject = SearchKeywords;
            }
            else
            {
                searchSubject = this.BusinessName;
            }

            this.SubjectText = string.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.ShareSubjectForBasic, searchSubject);

            // Center is assigned after this call, so when a business item is present its location
            // becomes the center that both link builders use.
            SetBasicDataMembers(data);

            if (this.BusinessItem != null)
            {
                Center = new GeoCoordinates(BusinessItem.Loc.Latitude, BusinessItem.Loc.Longitude);
            }
        }

        /// <summary>
        /// Get string representing a URI that can open Bing Maps with the content of this package.
        /// </summary>
        /// <returns>A string represenging an Uri to launch Bing Maps</returns>
        public override string GetUriString()
        {
            // Latitude and longitude are joined with "~" for the cp parameter.
            var centerString = Helper.FormatLatLonString(this.Center.Latitude, this.Center.Longitude, "~");
            int isTraffic = Traffic ? 1 : 0;

            // By default the link selects the result with ss=ypid.<YpId>.
            var ypId = this.YpId;
            var paramName = "ypid";
            // A favorite pushpin takes precedence: the link is centered on the pin and drops a
            // point labelled with the business item's encoded one-line address, and the YpId is
            // ignored.
            if (this.favoritePushpin != null)
            {
                var venueName = Helper.EncodeTextInUrl(this.BusinessItem.OneLineAddress);
                centerString = Helper.FormatLatLonString(this.favoritePushpin.Latitude, this.favoritePushpin.Longitude, "~");
                return Helper.GetCurrentMarketUrl(MapServiceUrlType.BingMaps) + Constants.BIN_MAP_BASE_URI + string.Format(CultureInfo.InvariantCulture, "cp={0}&lvl={1}&sty={2}&trfc={3}&sp=Point.{4}_{5}_{6}", centerString, ZoomLevel, this.Style, isTraffic, favoritePushpin.Latitude, favoritePushpin.Longitude, venueName);
            }
            else if (this.YpId.IsNullOrEmpty())
            {
                // Without a YpId, the link searches by the encoded business name, or the keywords
                // when the name is empty. For example, with YpId empty and BusinessName "Cafe", it
                // produces ss=yp.Cafe~sst.1.
                paramName = "yp";
                ypId = Helper.EncodeTextInUrl(this.BusinessName.IsNullOrEmpty() ? this.SearchKeywords : this.BusinessName);
            }

            // InvariantCulture keeps the numeric values formatted with a period as the decimal
            // separator, whatever the user's culture.
            return Helper.GetCurrentMarketUrl(MapServiceUrlType.BingMaps) + Constants.BIN_MAP_BASE_URI + string.Format(CultureInfo.InvariantCulture, "cp={0}&lvl={1}&sty={2}&trfc={3}&ss={4}.{5}~sst.1", centerString, ZoomLevel, this.Style, isTraffic, paramName, ypId);
        }

        /// <summary>
        /// Get details of BusinessSearchPackage in html format for email or Facebook
        /// </summary>
        /// <returns>
        /// Details of BusinessSearchPackage in html format
        /// </returns>
        public override string GetDetailsString()
        {
            StringBuilder sb = new StringBuilder();
            // The headline uses only the business name, never the keywords, and links to
            // GetUriString with the market parameter appended.
            var title = this.BusinessName;

            sb.Append(ShareHtmlHelper.GetLargeHyperlink(AppendMktParameter(GetUriString()), title));
            // Venue name and floor share one paragraph separated by <br>, and both are
            // HTML-encoded.
            if (!string.IsNullOrEmpty(this.venueName))
            {
                sb.Append("<p class='medium'>");
                sb.Append(WebUtility.HtmlEncode(this.venueName));
                if (!string.IsNullOrEmpty(this.venueLevel))
                {
                    sb.Append("<br>");
                    sb.Append(WebUtility.HtmlEncode(this.venueLevel));
                }

                sb.Append("</p>");
            }

            // The address block requires a business item with a non-null address list. The
            // approximate-location notice comes first, then each address line followed by <br>,
            // then the phone number, all in one paragraph.
            if (BusinessItem != null && BusinessItem.MultiLineAddress != null)
            {
                if (BusinessItem.IsLocationApproximate)
                {
                    sb.Append("<p class='semibold'>");
                    sb.Append(ResourceManager.Instance.LocationApproximateText);
                    sb.Append("</p>");
                }

                sb.Append("<p class='medium'>");
                foreach (var item in BusinessItem.MultiLineAddress)
                {
                    sb.Append(WebUtility.HtmlEncode(item));
                    sb.Append("<br>");
                }

                sb.Append(WebUtility.HtmlEncode(BusinessItem.Phone));
                sb.Append("</p>");
            }

            // Metadata sections always appear in this order: cuisine, neighborhood, price,
            // payment, hours.
            AppendMetaData(ref sb, cuisineMetaData, ResourceManager.Instance.SearchDetailsCuisine);
            AppendMetaData(ref sb, neighborhoodMetaData, ResourceManager.Instance.SearchDetailsNeighborhood);
            AppendMetaData(ref sb, priceMetaData, ResourceManager.Instance.SearchDetailsPrice);
            AppendMetaData(ref sb, paymentMetaData, ResourceManager.Instance.SearchDetailsPaymentOptions);
            AppendMetaData(ref sb, hoursMetaData, ResourceManager.Instance.SearchDetailsHours);

            return sb.ToString();
        }

        /// <summary>
        /// Append meta data for EmailBody
        /// </summary>
        /// <param name="details">where string is appened to</param>
        /// <param name="data">meta data</param>
        /// <param name="header">meta data title</param>
        private void AppendMetaData(ref StringBuilder details, string data, string header)
        {
            if (!string.IsNullOrEmpty(data))
            {
                // The value is HTML-encoded before newlines become <br>, so only those breaks are
                // live markup. For example, "Mon 9-5\nTue 9-5" becomes "Mon 9-5<br>Tue 9-5". The
                // header string is inserted without encoding.
                details.Append(string.Format("<p class='medium'><span class='semibold'>{0}</span><br>{1}</p>", header, WebUtility.HtmlEncode(data).Replace("\n", "<br>")));
            }
        }

        /// <summary>
        /// Get a string which can be used to launch Bing Maps by Urilauncher.
        /// </summary>
        /// <param name="forPinToStart">Whether pin to start feature is being used.</param>
        /// <returns> A string which can be used to launch Bing Maps</returns>
        public override string GetProtocolString(bool forPinToStart = false)
        {
            var model = App.Current.Model;
            // The base search protocol string is used when there is no YpId or when the app
            // model's ShowDetails is off. In every other case the link targets the single
            // business.
            if (YpId.IsNullOrEmpty() || !model.ShowDetails)
            {
                return base.GetProtocolString(forPinToStart);
            }

            string centerString = Helper.FormatLatLonString(this.Center.Latitude, this.Center.Longitude, "~");
            int isTraffic = Traffic ? 1 : 0;
            // Unlike the web link, which uses Style directly, the protocol link maps MapStyle
            // through the helper.
            string styleString = Helper.GetMapStyleProtocolString(MapStyle);

            // The result is identified by idcollection=yp.<YpId>, with the same center, zoom and
            // traffic flag as the web link.
            return "bingmaps://?" + string.Format(CultureInfo.InvariantCulture, "cp={0}&lvl={1}&sty={2}&trfc={3}&idcollection=yp.{4}", centerString, ZoomLevel, styleString, isTraffic, YpId);
        }
    }
}
