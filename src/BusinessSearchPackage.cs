using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;
using DataTypes;
using Map.Common;
using Map.Utils;
using Windows.Storage;
using Utils;
using System.Globalization;

namespace Map
{
    /// <summary>
    /// BusinessSearchPackage is the data package object for sharing business search result
    /// including SearchKeywords, SearchQueryLocation, a business search result list.
    /// </summary>
    [XmlRoot("BusinessSearchResults")]
    public class BusinessSearchPackage : BasicMapPackage
    {
        /// <summary>
        /// Gets or sets business search keywords
        /// </summary>
        [XmlElement("keywords")]
        public string SearchKeywords { get; set; }

        /// <summary>
        /// Gets of sets business search result list
        /// </summary>
        [XmlElement("itemlist")]
        public ShareItemList SearchItemList { get; set; }

        /// <summary>
        /// Gets or sets the YPID
        /// </summary>
        public string YpId { get; set; }

        /// <summary>
        /// Gets or sets the business name
        /// </summary>
        public string BusinessName { get; set; }

        /// <summary>
        /// Gets or sets the location name of business search
        /// </summary>
        public string LocationName { get; set; }

        /// <summary>
        /// Gets or sets the category name of nearby search
        /// </summary>
        public string NearbyCategory { get; set; }

        /// <summary>
        /// Gets or sets the search term of nearby search
        /// </summary>
        public string NearbySearchTerm { get; set; }

        /// <summary>
        /// Gets or sets the location name of nearby search
        /// </summary>
        public string NearbyLocationName { get; set; }

        /// <summary>
        /// Gets or sets a boolean value representing whether the query is mixed query.
        /// </summary>
        public bool IsMixedQuery { get; set; }

        /// <summary>
        /// Name of the file read by getStorageItem from the app's local folder; a missing file
        /// makes GetFileAsync throw.
        /// </summary>
        private string filename = "business_search_result.xml";

        /// <summary>
        /// -1 means no item is selected, so ToString adds only the description line.
        /// </summary>
        private int selectedItemIndex = -1;

        /// <summary>
        /// Intialize an instance of BusinessSearchPackage
        /// </summary>
        public BusinessSearchPackage()
        {
            // Empty rather than null so GetSubjectText and the URL builders can test these with
            // IsNullOrEmpty and still format them.
            YpId = string.Empty;
            BusinessName = string.Empty;
            LocationName = string.Empty;
        }

        /// <summary>
        /// Initialize an instance of BusinessSearchPackage
        /// </summary>
        /// <param name="data">
        /// A dictionary of data about business search, used to initialize data members.
        /// </param>
        public BusinessSearchPackage(Dictionary<string, object> data)
        {
            // Set before reading the dictionary so any key that is absent leaves an empty string,
            // not null.
            LocationName = string.Empty;
            YpId = string.Empty;
            BusinessName = string.Empty;

            // Search keywords take precedence over a nearby category for the title; when both are
            // present the category still feeds the subject line.
            if (data.ContainsKey("searchKeywords"))
            {
                SearchKeywords = (string)data["searchKeywords"];
                var sharedTitleTemplate = ResourceManager.Instance.ShareBasicMapTitle;
                DataPackageTitle = string.Format(CultureInfo.CurrentCulture, sharedTitleTemplate, SearchKeywords);

                var sharedDescTemplate = ResourceManager.Instance.ShareBusSearchDesc;
                // The mere presence of the LocationDetails key switches the template; its value is
                // never read.
                if (data.ContainsKey("LocationDetails"))
                {
                    sharedDescTemplate = ResourceManager.Instance.ShareLocSearchDesc;
                }

                DataPackageDescription = string.Format(CultureInfo.CurrentCulture, sharedDescTemplate, SearchKeywords);
            }
            else if (data.ContainsKey("nearbyCategory"))
            {
                NearbyCategory = (string)data["nearbyCategory"];
                var sharedTitleTemplate = ResourceManager.Instance.ShareBasicMapTitle;
                DataPackageTitle = string.Format(CultureInfo.CurrentCulture, sharedTitleTemplate, NearbyCategory);
            }

            // Fallbacks cover a dictionary with neither keywords nor category, so the share sheet
            // never shows an empty title or description.
            if (DataPackageTitle.IsNullOrEmpty())
            {
                DataPackageTitle = ResourceManager.Instance.ShareBasicMapTitle;
            }

            if (DataPackageDescription.IsNullOrEmpty())
            {
                DataPackageDescription = ResourceManager.Instance.ShareBasicMapDesc;
            }

            // Read here and again a few lines down; both reads give the same value, so the result
            // does not depend on which one runs last.
            if (data.ContainsKey("searchQueryLocation"))
            {
                LocationName = (string)data["searchQueryLocation"];
            }

            if (data.ContainsKey("nearbyLocationName"))
            {
                NearbyLocationName = (string)data["nearbyLocationName"];
            }

            if (data.ContainsKey("nearbySearchTerm"))
            {
                NearbySearchTerm = (string)data["nearbySearchTerm"];
            }

            if (data.ContainsKey("searchQueryLocation"))
            {
                LocationName = (string)data["searchQueryLocation"];
            }

            // The cast throws if the value is present but not a bool; the key must be left out
            // rather than set to null.
            if (data.ContainsKey("mixedQuery"))
            {
                IsMixedQuery = (bool)data["mixedQuery"];
            }

            if (data.ContainsKey("businessSearchResults"))
            {
                // "as" leaves the list null for a value of the wrong type, and GetDetailsString
                // then writes no table.
                SearchItemList = data["businessSearchResults"] as ShareItemList;
            }

            // Unboxing throws unless the value is a boxed int; ToString range-checks the index
            // before using it.
            if (data.ContainsKey("selectedItemIndex"))
            {
                this.selectedItemIndex = (int)data["selectedItemIndex"];
            }

            if (data.ContainsKey("ypid"))
            {
                this.YpId = data["ypid"] as string;
            }

            if (data.ContainsKey("businessname"))
            {
                this.BusinessName = data["businessname"] as string;
            }

            // Must come after BusinessName and the nearby fields are set, because the subject is
            // built from them.
            this.SubjectText = this.GetSubjectText();

            // Runs last so the shared base members are filled from the same dictionary after the
            // search-specific ones.
            SetBasicDataMembers(data);
        }

        /// <summary>
        /// Picks the subject by priority: a nearby category (with its location if known) overrides
        /// the business name, which overrides the keywords.
        /// </summary>
        private string GetSubjectText()
        {
            string searchSubject;
            if (BusinessName.IsNullOrEmpty())
            {
                searchSubject = SearchKeywords;
            }
            else
            {
                searchSubject = BusinessName;
            }

            if (!string.IsNullOrEmpty(NearbyCategory))
            {
                if (!string.IsNullOrEmpty(NearbyLocationName))
                {
                    // The " " argument is passed as a separator for the NearbyResultsTitle
                    // template's second placeholder.
                    searchSubject = String.Format(ResourceManager.Instance.NearbyResultsTitle, NearbyCategory, " ", NearbyLocationName);
                }
                else
                {
                    searchSubject = NearbyCategory;
                }
            }

            return string.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.ShareSubjectForSearch, searchSubject);
        }

        /// <summary>
        /// Get string representing a URI that can open Bing Maps with the content of this package.
        /// </summary>
        /// <returns>A string represenging an Uri to launch Bing Maps</returns>
        public override string GetUriString()
        {
            // A nearby search without keywords has no web URL, and callers then leave the web link
            // out.
            if (SearchKeywords.IsNullOrEmpty() && !NearbySearchTerm.IsNullOrEmpty())
            {
                // The map is not centered around a specific search result
                return null;
            }

            // Latitude and longitude are joined with "~", the separator the cp parameter expects.
            string centerString = Helper.FormatLatLonString(this.Center.Latitude, this.Center.Longitude, "~");
            string encodedSearchTerm = Helper.EncodeTextInUrl(this.SearchKeywords);
            int isTraffic = Traffic ? 1 : 0;

            string where = string.Empty;
            if (!LocationName.IsNullOrEmpty())
            {
                where = Helper.EncodeTextInUrl(LocationName);
            }

            // A favorite pushpin overrides the search: the link centers on the pin and drops a
            // single point there.
            if (this.favoritePushpin != null)
            {
                centerString = Helper.FormatLatLonString(this.favoritePushpin.Latitude, this.favoritePushpin.Longitude, "~");
                // The where value is passed as the point's label after the coordinates.
                return Helper.GetCurrentMarketUrl(MapServiceUrlType.BingMaps) + Constants.BIN_MAP_BASE_URI + string.Format(CultureInfo.InvariantCulture, "cp={0}&lvl={1}&sty={2}&trfc={3}&sp=Point.{4}_{5}_{6}", centerString, ZoomLevel, this.Style, isTraffic, favoritePushpin.Latitude, favoritePushpin.Longitude, where);
            }

            // mixed query like "church in starbucks"
            if (App.Current.Model.SearchParameters.IsOneBox && !this.IsMixedQuery)
            {
                return Helper.GetCurrentMarketUrl(MapServiceUrlType.BingMaps) + Constants.BIN_MAP_BASE_URI + string.Format(CultureInfo.InvariantCulture, "cp={0}&lvl={1}&sty={2}&trfc={3}&q={4}", centerString, ZoomLevel, this.Style, isTraffic, encodedSearchTerm);
            }
            else
            {
                return Helper.GetCurrentMarketUrl(MapServiceUrlType.BingMaps) + Constants.BIN_MAP_BASE_URI + string.Format(CultureInfo.InvariantCulture, "cp={0}&lvl={1}&sty={2}&trfc={3}&ss=yp.{4}&where1={5}", centerString, ZoomLevel, this.Style, isTraffic, encodedSearchTerm, where);
            }
        }

        /// <summary>
        /// Get a string which can be used to launch Bing Maps by Urilauncher.
        /// </summary>
        /// <param name="forPinToStart">Whether pin to start feature is being used.</param>
        /// <returns> A string which can be used to launch Bing Maps</returns>
        public override string GetProtocolString(bool forPinToStart = false)
        {
            // if it's from NCV, we don't want additional protocol string to one box, otherwise, 
            // we won't be able to align the pushpins in other app to the search result pushpins.
            if (!forPinToStart && !NearbySearchTerm.IsNullOrEmpty())
            {
                // A nearby search gives no protocol link except for pin to start, so pushpins in
                // the other app stay aligned with the result pushpins.
                return null;
            }

            string centerString = Helper.FormatLatLonString(this.Center.Latitude, this.Center.Longitude, "~");
            string where = string.Empty;
            int isTraffic = Traffic ? 1 : 0;
            // The protocol link uses its own style string from MapStyle, unlike the web link,
            // which uses Style.
            string styleString = Helper.GetMapStyleProtocolString(MapStyle);
            if (this.favoritePushpin != null)
            {
                var venueName = Helper.EncodeTextInUrl(this.BusinessName);
                centerString = Helper.FormatLatLonString(this.favoritePushpin.Latitude, this.favoritePushpin.Longitude, "~");
                var encodedPrintPin = Helper.EncodeTextInUrl(ResourceManager.Instance.PrintPins);
                // Coordinates are limited to six decimals with the invariant culture, so a comma
                // decimal separator never enters the link.
                var collection = string.Format(CultureInfo.InvariantCulture, "&collection=name.{0}~point.{1:0.######}_{2:0.######}_{3}", encodedPrintPin, favoritePushpin.Latitude, favoritePushpin.Longitude, venueName);
                return "bingmaps://?" + string.Format(CultureInfo.InvariantCulture, "cp={0}&lvl={1}&sty={2}&trfc={3}{4}", centerString, ZoomLevel, styleString, isTraffic, collection);
            }

            // The query location wins over the nearby location; with neither, where= is sent
            // empty.
            if (!LocationName.IsNullOrEmpty())
            {
                where = Helper.EncodeTextInUrl(LocationName);
            }
            else if (!NearbyLocationName.IsNullOrEmpty())
            {
                where = Helper.EncodeTextInUrl(NearbyLocationName);
            }

            // SearchKeywords and NearbySearchTerm are URL encoded, like where.
            return "bingmaps://?" + string.Format(CultureInfo.InvariantCulture, "cp={0}&lvl={1}&sty={2}&trfc={3}&q={4}&where={5}{6}&nc={7}", centerString, ZoomLevel, styleString, isTraffic, Helper.EncodeTextInUrl(SearchKeywords), where, venueMapUrl, Helper.EncodeTextInUrl(NearbySearchTerm));
        }

        /// <summary>
        /// get a list of pushpins in this package, which can be sent to static map service.
        /// </summary>
        /// <returns>
        /// A list of pushpins in this package, which can be sent to static map service.
        /// </returns>
        public override List<Map.Model.StaticImageRequestPushpin> GetPushPins()
        {
            // Order is search results, then the user's own location, then the favorite pin; a null
            // source is skipped, so the list may be empty.
            var pushpins = new List<Map.Model.StaticImageRequestPushpin>();

            if (this.searchResultPushpins != null)
            {
                pushpins.AddRange(this.searchResultPushpins);
            }

            if (this.mePushpin != null)
            {
                pushpins.Add(this.mePushpin);
            }

            if (this.favoritePushpin != null)
            {
                pushpins.Add(this.favoritePushpin);
            }

            return pushpins;
        }

        /// <summary>
        /// Get details of BusinessSearchPackage in html format for email or Facebook
        /// </summary>
        /// <returns>
        /// Details of BusinessSearchPackage in html format
        /// </returns>
        public override string GetDetailsString()
        {
            var sb = new StringBuilder();

            string subject = GetSubjectText();
            string uriString = GetUriString();
            // If GetUriString returned null, the null is passed on to AppendMktParameter as is.
            sb.Append(ShareHtmlHelper.GetLargeHyperlink(AppendMktParameter(uriString), subject));
            // The table is written only when there is at least one item; otherwise only the title
            // link is returned.
            if (this.SearchItemList != null && this.SearchItemList.Items != null && this.SearchItemList.Items.Count > 0)
            {
                sb.Append("<style type='text/css'> table {table-layout:fixed;} </style>");
                sb.Append("<table width='100%'>");
                sb.Append("<tr>");
                var index = 1;
                var firstTd = true;
                foreach (BusinessSearchListItem item in this.SearchItemList.Items)
                {
                    // Writes a column opener at the start and again after the middle item, giving
                    // two columns; a single item gets one full-width cell.
                    if (firstTd)
                    {
                        if (SearchItemList.Items.Count == 1)
                        {
                            sb.Append("<td>");
                        }
                        else
                        {
                            sb.Append("<td width='50%'>");
                        }
                    }

                    // An event shows its description in place of the address and phone.
                    if (string.IsNullOrEmpty(item.EventDescription))
                    {
                        sb.Append(string.Format("<p><span class='semibold'>{0}. {1}</span><br>{2}<br>{3}", index, WebUtility.HtmlEncode(item.Name), WebUtility.HtmlEncode(item.OneLineAddress), WebUtility.HtmlEncode(item.Phone)));
                    }
                    else
                    {
                        sb.Append(string.Format("<p><span class='semibold'>{0}. {1}</span><br>{2}", index, WebUtility.HtmlEncode(item.Name), WebUtility.HtmlEncode(item.EventDescription)));
                    }

                    // Zero or negative distance means unknown, so no distance is printed.
                    if (item.Distance > 0)
                    {
                        var unitType = App.Current.Model.DistanceUnitType;

                        sb.Append(" <span style=\"margin: 20px\">");
                        sb.Append(Helper.ConvertFormattedDistance(item.Distance, unitType, true));
                        sb.Append("</span>");
                    }

                    sb.Append("</p>");

                    // Closes the first column after the middle item: with 5 items, (5+1)/2 = 3, so
                    // items 1–3 go left and 4–5 go right.
                    if (index == (SearchItemList.Items.Count + 1) / 2)
                    {
                        // reach the middle
                        sb.Append("</td>");
                        firstTd = true;
                    }
                    else
                    {
                        firstTd = false;
                    }

                    index++;
                }

                // Closes whichever cell is open last; with one item the middle test already closed
                // it at index 1, so a second </td> is written.
                sb.Append("</td>");
                sb.Append("</tr>");
                sb.Append("</table>");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Gets the storage item from local application folder.
        /// </summary>
        /// <returns>Storage item from local storage folder</returns>
        private async Task<StorageFile> getStorageItem()
        {
            return await ApplicationData.Current.LocalFolder.GetFileAsync(filename);
        }

        /// <summary>
        /// Set all members to the data package's request
        /// </summary>
        /// <param name="dataRequest">The request to which this data package set data</param>
        public override void SetRequestData(Windows.ApplicationModel.DataTransfer.DataRequest dataRequest)
        {
            SetBasicRequestData(dataRequest);
        }

        /// <summary>
        /// string BusinessSearchPackage in text format for sharing through Appointments
        /// </summary>
        /// <returns>string BusinessSearchPackage in text format </returns>
        public override string ToString()
        {
            var sb = ResourceManager.Instance.ShareBusSearchDesc;
            string emailBody = string.Format(System.Globalization.CultureInfo.CurrentCulture, sb, this.SearchKeywords) + Environment.NewLine;
            // Only a selected item within range is added; the range check reads SearchItemList, so
            // the list must be set whenever an index is given.
            if (selectedItemIndex >= 0 && selectedItemIndex < this.SearchItemList.Items.Count())
            {
                emailBody += this.SearchItemList.Items[selectedItemIndex].ToString();
            }

            return emailBody;
        }

        /// <summary>
        /// string BusinessSearchPackage in xml format for sharing through bing.com
        /// </summary>
        /// <returns>string BusinessSearchPackage in xml format</returns>
        public override string ToXmlString()
        {
            return ShareFileHandler<BusinessSearchPackage>.ToXmlString(this);
        }

        /// <summary>
        /// Get html content of this data package for sharing through mail
        /// </summary>
        /// <returns>html content of this data package</returns>
        public override string GetHtmlContent()
        {
            string xmlTitle = ShareHtmlHelper.GetTitle(this.DataPackageTitle);
            StringBuilder sb = new StringBuilder();
            sb.Append(GetDetailsString());
            // The map image is requested at 558 by 300 pixels to fit the email layout.
            sb.Append(ShareHtmlHelper.GetMapImage(this.GetMapImageUrl(null, 0, 558, 300), ResourceManager.Instance.ShareAppName));
            sb.Append(this.AppendMyLocationString());
            string xmlBody = ShareHtmlHelper.GetHtmlBody(sb.ToString());

            string uriString = this.GetUriString();
            // Each link is left out when its builder returns null, so the email still has a title,
            // body and map image.
            string bingMapsLink = string.IsNullOrEmpty(uriString) ? string.Empty : ShareHtmlHelper.GetHyperlink(MapDataPackage.AppendMktParameter(uriString), ResourceManager.Instance.ShareBingMapsWebsite);

            string protocol = this.GetProtocolString();
            string win8Link = string.IsNullOrEmpty(protocol) ? string.Empty : ShareHtmlHelper.GetWin8ShareHyperlink(protocol);
            return ShareHtmlHelper.GetHtmlContent(xmlTitle + xmlBody + bingMapsLink + win8Link);
        }
    }
}
