using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;
using DataTypes;
using Map.Common;
using Map.Model;
using Map.Utils;
using Utils;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Map
{
    /// <summary>
    /// Contains search results and details for  
    /// the 'Location List' sharing scenario.
    /// </summary>
    [XmlRoot("LocationSearchResults")]
    public class LocationSearchPackage : BasicMapPackage
    {
        /// <summary>
        /// Initializes a new instance of LocationSearchPackage class.
        /// </summary>
        public LocationSearchPackage() { }

        /// <summary>
        /// Initializes a new instance of LocationSearchPackage class 
        /// based on the SendToMobileRenderArgs.
        /// The dictionary object <paramref name="data"/> may contain 
        /// the following keys:
        ///     searchKeywords
        ///     locationMoreResults
        /// </summary>
        /// <param name="data">A dictionary of parameters.</param>
        public LocationSearchPackage(Dictionary<string, object> data)
        {
            this.DataPackageTitle = ResourceManager.Instance.ShareBasicMapTitle;
            this.DataPackageDescription = ResourceManager.Instance.ShareBasicMapDesc;

            if (data.ContainsKey("searchKeywords"))
            {
                // Search Keywords
                this.SearchKeywords = (string)data["searchKeywords"];
                // The resource strings act as format templates whose {0} receives the keywords.
                this.SubjectText = String.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.ShareSubjectForBasic, SearchKeywords);
                string title = ResourceManager.Instance.ShareBasicMapTitle;
                this.DataPackageTitle = String.Format(CultureInfo.CurrentCulture, title, SearchKeywords);
                string description = ResourceManager.Instance.ShareLocSearchDesc;
                this.DataPackageDescription = String.Format(CultureInfo.CurrentCulture, description, SearchKeywords);
            }
            else
            {
                // Without keywords, the PrintPins text fills the subject template, and that
                // finished subject in turn fills the title and description templates.
                this.SubjectText = String.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.ShareSubjectForBasic, ResourceManager.Instance.PrintPins);
                string title = ResourceManager.Instance.ShareBasicMapTitle;
                this.DataPackageTitle = String.Format(CultureInfo.CurrentCulture, title, this.SubjectText);
                string description = ResourceManager.Instance.ShareBasicMapDesc;
                this.DataPackageDescription = String.Format(CultureInfo.CurrentCulture, description, this.SubjectText);
            }

            if (data.ContainsKey("locationMoreResults"))
            {
                // The as cast leaves LocationItemList null, rather than throwing, when the stored
                // value is not a ShareItemList.
                LocationItemList = data["locationMoreResults"] as ShareItemList;
            }

            // Runs after the search-specific fields are set, handing the same dictionary to the
            // shared base setup.
            SetBasicDataMembers(data);
        }

        

        #region Properties
        [XmlElement("keywords")]
        public string SearchKeywords { get; set; }
        [XmlElementAttribute("place")]
        public SharePlace Place { get; set; }
        /// <summary>
        /// Has no XmlElement attribute, so XmlSerializer writes it under its property name.
        /// </summary>
        public ShareItemList LocationItemList { get; set; }

        /// <summary>
        /// Private, so XmlSerializer ignores it. Only getStorageItem reads it.
        /// </summary>
        string filename = "location_search_result.xml";
        #endregion

        #region Public Methods
        /// <summary>
        /// Builds the web URL in one of two shapes: a pushpin list after sp= when custom pushpins
        /// exist, otherwise a where1= search.
        /// </summary>
        public override string GetUriString()
        {
            var currentCp = Helper.FormatLatLonString(this.Center.Latitude, this.Center.Longitude, "~");
            var currentKeywords = Helper.EncodeTextInUrl(this.SearchKeywords);
            var currentTraffic = this.Traffic ? 1 : 0;

            string cpParams = string.Empty;
            // Count() is the LINQ extension over the inherited customPushpins sequence. An empty
            // sequence takes the search branch just as null does.
            if (customPushpins != null && customPushpins.Count() > 0)
            {
                cpParams = this.GetCustomPushpinParams();
                return Helper.GetCurrentMarketUrl(MapServiceUrlType.BingMaps)
                    + Constants.BIN_MAP_BASE_URI + string.Format(CultureInfo.InvariantCulture,
                    "cp={0}&lvl={1}&sty={2}&trfc={3}&{4}",
                     currentCp,
                     this.ZoomLevel,
                     this.Style,
                     currentTraffic,
                     cpParams);
            }

            // A chosen Place wins over the keywords, and both are URL-encoded through
            // Helper.EncodeTextInUrl.
            string locationToSearch = (this.Place == null) ? currentKeywords : Helper.EncodeTextInUrl(this.Place.Name);
            return Helper.GetCurrentMarketUrl(MapServiceUrlType.BingMaps)
                + Constants.BIN_MAP_BASE_URI + string.Format(CultureInfo.InvariantCulture,
                "cp={0}&lvl={1}&sty={2}&trfc={3}&where1={4}",
                 currentCp,
                 this.ZoomLevel,
                 this.Style,
                 currentTraffic,
                 locationToSearch);
        }

        /// <summary>
        /// The search text comes from the app model's current results query rather than
        /// SearchKeywords, so it reflects whatever search the app is showing now.
        /// </summary>
        public override string GetProtocolString(bool forPinToStart = false)
        {
            AppPageModel model = App.Current.Model;
            var currentCp = Helper.FormatLatLonString(this.Center.Latitude, this.Center.Longitude, "~");
            // Empty when the app has no current results. If Place is also null, the URI ends in
            // "where=".
            var currentKeywords = (model.CurrentResults == null) ? string.Empty : Helper.EncodeTextInUrl(model.CurrentResults.Query);
            var locationToSearch = (this.Place == null) ? currentKeywords : Helper.EncodeTextInUrl(this.Place.Name);
            var currentTraffic = this.Traffic ? 1 : 0;
            var currentMapStyle = Helper.GetMapStyleProtocolString(this.MapStyle);

            string cpParams = string.Empty;
            if (customPushpins != null && customPushpins.Count() > 0)
            {
                cpParams = this.GetCustomPushpinParams(true);
                return "bingmaps://?" + string.Format(CultureInfo.InvariantCulture,
                    "cp={0}&lvl={1}&sty={2}&trfc={3}&{4}",
                     currentCp,
                     this.ZoomLevel,
                     currentMapStyle,
                     currentTraffic,
                     cpParams);
            }

            // The protocol form uses where= while the web form uses where1=.
            return "bingmaps://?" + string.Format(CultureInfo.InvariantCulture,
                "cp={0}&lvl={1}&sty={2}&trfc={3}&where={4}",
                 currentCp,
                 this.ZoomLevel,
                 currentMapStyle,
                 currentTraffic,
                 locationToSearch);
        }

        /// <summary>
        /// With results, it writes a titled link plus a two-column table of numbered places, and
        /// otherwise a single link. The first column closes after item (n+1)/2. For 5 items that is
        /// item 3, so items 1–3 go left and 4–5 go right. For 2 items, item 1 goes left and item 2
        /// right.
        /// </summary>
        public override string GetDetailsString()
        {
            StringBuilder linkString = new StringBuilder();

            if (this.LocationItemList != null && this.LocationItemList.Items != null && this.LocationItemList.Items.Count > 0)
            {
                string displayText = String.Empty;
                if (!this.SearchKeywords.IsNullOrEmpty())
                {
                    displayText = this.SearchKeywords;
                    // GetShareSubject is virtual, so the override in CustomResultsPackage changes
                    // this template.
                    displayText = string.Format(CultureInfo.CurrentCulture, this.GetShareSubject(), displayText);
                }
                else
                {
                    displayText = string.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.PrintPins);
                }
                linkString.Append(ShareHtmlHelper.GetLargeHyperlink(MapDataPackage.AppendMktParameter(this.GetUriString()), displayText));

                // Fixed table layout keeps the 50% column widths from the first row instead of
                // sizing them by content.
                linkString.Append("<style type='text/css'> table {table-layout:fixed;} </style>");
                linkString.Append("<table width='100%'>");
                linkString.Append("<tr>");
                int count = 1;
                bool bIsFirstHalf = true;
                // Each item is cast to SharePlace by the foreach, and count numbers the places
                // from 1.
                foreach (SharePlace item in this.LocationItemList.Items)
                {
                    // A cell is opened only at the start of a column. A lone item gets a plain td,
                    // and otherwise each cell takes half the width.
                    if (bIsFirstHalf)
                    {
                        if (this.LocationItemList.Items.Count == 1)
                        {
                            linkString.Append("<td>");
                        }
                        else
                        {
                            linkString.Append("<td width='50%'>");
                        }
                    }

                    // Name and address are HTML-encoded before being placed in the markup.
                    linkString.Append(string.Format("<p><span class='semibold'>{0}. {1}</span><br>{2}</p>", count, WebUtility.HtmlEncode(item.Name), WebUtility.HtmlEncode(item.Address)));

                    if (count == (this.LocationItemList.Items.Count + 1) / 2)
                    {
                        linkString.Append("</td>");
                        bIsFirstHalf = true;
                    }
                    else
                    {
                        bIsFirstHalf = false;
                    }

                    count++;

                }

                // Closes the second column's cell, which the loop itself never closes.
                linkString.Append("</td>");
                linkString.Append("</tr>");
                linkString.Append("</table>");
            }
            else
            {
                // As in GetUriString, a chosen Place names the link, and otherwise the keywords do.
                var text = (this.Place == null) ? this.SearchKeywords : this.Place.Name;
                linkString.Append(ShareHtmlHelper.GetLargeHyperlink(MapDataPackage.AppendMktParameter(this.GetUriString()), text));
            }
            return linkString.ToString();
        }


        public override void SetRequestData(DataRequest dataRequest)
        {
            // Set rich text format for mobile content. 
            SetBasicRequestData(dataRequest);
        }

        /// <summary>
        /// Looks up filename in the app's local folder. GetFileAsync throws when the file does not
        /// exist.
        /// </summary>
        private async Task<StorageFile> getStorageItem()
        {
            return await ApplicationData.Current.LocalFolder.GetFileAsync(filename);
        }

        public override string ToString()
        {
            string text = ResourceManager.Instance.ShareLocSearchDesc;
            return String.Format(CultureInfo.CurrentCulture, text, SearchKeywords);
        }


        /// <summary>
        /// The type argument is fixed to LocationSearchPackage, even when this runs on a subclass.
        /// </summary>
        public override string ToXmlString()
        {
            return ShareFileHandler<LocationSearchPackage>.ToXmlString(this);
        }


        /// <summary>
        /// Order is the my-location pin, then search results, then custom pins. Null groups are
        /// skipped, so the result is empty rather than null when none exist.
        /// </summary>
        public override List<StaticImageRequestPushpin> GetPushPins()
        {
            List<StaticImageRequestPushpin> pushpins = new List<StaticImageRequestPushpin>();
            if (this.mePushpin != null)
                pushpins.Add(this.mePushpin);
            if (this.searchResultPushpins != null)
                pushpins.AddRange(this.searchResultPushpins);
            if (this.customPushpins != null)
                pushpins.AddRange(this.customPushpins);
            return pushpins;
        }
        #endregion


        #region Helper methods
        /// <summary>
        /// Content order is the title, then the details and table, the map image and my-location
        /// text inside the body, and finally the web link and the protocol-based share link.
        /// </summary>
        public override string GetHtmlContent()
        {
            var mapTitle = ShareHtmlHelper.GetTitle(this.DataPackageTitle);

            StringBuilder sb = new StringBuilder();

            sb.Append(this.GetDetailsString());

            sb.Append(ShareHtmlHelper.GetMapImage(this.GetMapImageUrl(null, 0, 558, 300), ResourceManager.Instance.ShareAppName));

            sb.Append(this.AppendMyLocationString());

            var htmlBody = ShareHtmlHelper.GetHtmlBody(sb.ToString());

            var hyperLinkToBingMaps = ShareHtmlHelper.GetHyperlink(MapDataPackage.AppendMktParameter(this.GetUriString()), ResourceManager.Instance.ShareBingMapsWebsite);

            var hyperLinkWin8Share = ShareHtmlHelper.GetWin8ShareHyperlink(this.GetProtocolString());

            return ShareHtmlHelper.GetHtmlContent(mapTitle + htmlBody + hyperLinkToBingMaps + hyperLinkWin8Share);
        }

        /// <summary>
        /// Uses the same two-column layout as GetDetailsString, but always emits the link first,
        /// always uses ShareSubjectForSearch directly instead of the virtual GetShareSubject, and
        /// adds no fixed-layout style.
        /// </summary>
        public string GetDetailsStringForMoreResults()
        {
            StringBuilder linkString = new StringBuilder();
            var displayText = this.SearchKeywords;

            // A null SearchKeywords formats as empty text in the {0} slot.
            displayText = String.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.ShareSubjectForSearch, displayText);
            linkString.Append(ShareHtmlHelper.GetLargeHyperlink(MapDataPackage.AppendMktParameter(this.GetUriString()), displayText));
            if (this.LocationItemList != null && this.LocationItemList.Items != null && this.LocationItemList.Items.Count > 0)
            {
                linkString.Append("<table width='100%'>");
                linkString.Append("<tr>");
                int count = 1;
                bool bIsFirstHalf = true;
                foreach (SharePlace item in this.LocationItemList.Items)
                {
                    if (bIsFirstHalf)
                    {
                        if (this.LocationItemList.Items.Count == 1)
                        {
                            linkString.Append("<td>");
                        }
                        else
                        {
                            linkString.Append("<td width='50%'>");
                        }

                    }
                    linkString.Append(string.Format("<p><span class='semibold'>{0}. {1}</span><br>{2}</p>", count, WebUtility.HtmlEncode(item.Name), WebUtility.HtmlEncode(item.Address)));
                    if (count == (this.LocationItemList.Items.Count + 1) / 2)
                    {
                        linkString.Append("</td>");

                        bIsFirstHalf = true;
                    }
                    else
                    {
                        bIsFirstHalf = false;
                    }

                    count++;

                }

                linkString.Append("</td>");
                linkString.Append("</tr>");
                linkString.Append("</table>");
            }
            return linkString.ToString();
        }

        public virtual string GetShareSubject()
        {
            return ResourceManager.Instance.ShareSubjectForSearch;
        }
        /// <summary>
        /// Builds one "point.lat_lon_label" entry per place, with up to six decimals. For example,
        /// 47.6097 and -122.3331 named Cafe give "point.47.6097_-122.3331_Cafe". Entries are joined
        /// by '~'. The web form is "sp=" plus the list, and the protocol form prefixes a
        /// "collection=name.&lt;PrintPins&gt;~" header.
        /// </summary>
        public string GetCustomPushpinParams(bool forProtocol = false)
        {
           
            string pushpinCollection = string.Empty;
            
            char[] MyChar = {'~'};
            if (this.LocationItemList != null)
            {
                foreach (SharePlace item in this.LocationItemList.Items)
                {
                    string encodedPushpinLabel = Helper.EncodeTextInUrl(item.Name);
                    var pushpinString = string.Format(CultureInfo.InvariantCulture, "point.{0:0.######}_{1:0.######}_{2}", item.Geo.Latitude, item.Geo.Longitude, encodedPushpinLabel);
                    pushpinCollection += pushpinString + "~";
                }
            }

            // Each entry was written with a trailing '~', so the last one is trimmed off here. An
            // empty list stays empty.
            pushpinCollection = pushpinCollection.TrimEnd(MyChar);

            // The encoded PrintPins text names the collection and is used only in the protocol
            // form.
            string allPushpinsServiceName = Helper.EncodeTextInUrl(ResourceManager.Instance.PrintPins);
            if (!forProtocol)
            return string.Format(CultureInfo.InvariantCulture, "sp={0}", pushpinCollection);
            return string.Format(CultureInfo.InvariantCulture, "&collection=name.{0}~{1}", allPushpinsServiceName, pushpinCollection);
        }
        #endregion

    }
}
