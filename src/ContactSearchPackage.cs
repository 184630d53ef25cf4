/*
 * Builds the share content for a set of contact search results from a dictionary given to the
 * constructor. The dictionary supplies the keywords, the location list and four contact strings.
 * GetHtmlContent puts together the title, the two-column place table from GetDetailsString, a map
 * image, the my-location text and a bingmaps protocol link from GetProtocolString.
 * GetDetailsString walks LocationItemList.Items, so the list must be set before it is called.
 * ToXmlString serializes the instance through ShareFileHandler, using the XmlRoot and XmlElement
 * names declared on the class.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;
using System.Xml.Serialization;
using Map.Common;
using Map.Model;
using Map.Utils;
using Utils;

namespace Map
{
    [XmlRoot("ContactSearchResults")]
    public class ContactSearchPackage : BasicMapPackage
    {
        [XmlElement("keywords")]
        public string SearchKeywords { get; set; }

        public ShareItemList LocationItemList { get; set; }

        string contactName = string.Empty;
        string contactHomeAddress = string.Empty;
        string contactWorkAddress = string.Empty;
        string contactOtherAddress = string.Empty;
        /// <summary>
        /// Name of the file that getStorageItem looks up in the app's local folder.
        /// </summary>
        string filename = "contact_search_result.xml";

        /// <summary>
        /// Default constructor
        /// </summary>
        public ContactSearchPackage() : base()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ContactSearchPackage(Dictionary<string, object> data)
            : base()
        {
            // Defaults that both branches below overwrite; they remain only if a format call
            // throws before reassignment.
            this.DataPackageTitle = ResourceManager.Instance.ShareBasicMapTitle;
            this.DataPackageDescription = ResourceManager.Instance.ShareBasicMapDesc;

            if (data.ContainsKey("searchKeywords"))
            {
                this.SearchKeywords = (string)data["searchKeywords"];
                // The resource string is a format pattern whose {0} receives the keywords.
                this.SubjectText = string.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.ShareSubjectForBasic, this.SearchKeywords);

                var titleStr = ResourceManager.Instance.ShareBasicMapTitle;
                this.DataPackageTitle = string.Format(CultureInfo.CurrentCulture, titleStr, this.SearchKeywords);

                var descStr = ResourceManager.Instance.ShareLocSearchDesc;
                this.DataPackageDescription = string.Format(CultureInfo.CurrentCulture, descStr, this.SearchKeywords);
            }
            else
            {
                // Without keywords the subject is built from the PrintPins text, and the title and
                // description below are formatted from that subject, not from keywords.
                this.SubjectText = string.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.ShareSubjectForBasic, ResourceManager.Instance.PrintPins);

                var titleStr = ResourceManager.Instance.ShareBasicMapTitle;
                this.DataPackageTitle = string.Format(CultureInfo.CurrentCulture, titleStr, this.SubjectText);

                var descStr = ResourceManager.Instance.ShareBasicMapDesc;
                this.DataPackageDescription = string.Format(CultureInfo.CurrentCulture, descStr, this.SubjectText);
            }

            if (data.ContainsKey("locationMoreResults"))
            {
                // The as cast leaves LocationItemList null when the value is not a ShareItemList.
                this.LocationItemList = data["locationMoreResults"] as ShareItemList;
            }

            if(data.ContainsKey("contactName"))
            {
                // Keys that are absent leave the field as an empty string, which still yields an
                // empty segment in GetProtocolString.
                contactName = data["contactName"].ToString();
            }

            if(data.ContainsKey("contactHomeAddr"))
            {
                contactHomeAddress = data["contactHomeAddr"].ToString();
            }

            if(data.ContainsKey("contactWorkAddr"))
            {
                contactWorkAddress = data["contactWorkAddr"].ToString();
            }

            if(data.ContainsKey("contactOtherAddr"))
            {
                contactOtherAddress = data["contactOtherAddr"].ToString();
            }

            SetBasicDataMembers(data);
        }

        #region Public
 
        public override string GetUriString()
        {
            return string.Empty;
        }

        public override string GetProtocolString(bool forPinToStart = false)
        {
			string uriString = "bingmaps://?" + string.Format(CultureInfo.InvariantCulture, "contact={0}_{1}_{2}_{3}", 
                WebUtility.UrlEncode(contactName),
                WebUtility.UrlEncode(contactHomeAddress), 
                WebUtility.UrlEncode(contactWorkAddress), 
                WebUtility.UrlEncode(contactOtherAddress));
			return uriString;
        }

        public override string GetDetailsString()
        {
            StringBuilder sbContent = new StringBuilder();

            string linkText;
            if (!string.IsNullOrEmpty(SearchKeywords))
            {
                linkText = this.SearchKeywords;
                // GetShareSubject is virtual, so a subclass can supply a different pattern for the
                // keywords.
                linkText = string.Format(CultureInfo.CurrentCulture, this.GetShareSubject(), linkText);
            }
            else
            {
                linkText = string.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.PrintPins);
            }

            // GetUriString returns an empty string here, so the link target comes only from what
            // AppendMktParameter adds to an empty string.
            sbContent.Append(ShareHtmlHelper.GetLargeHyperlink(AppendMktParameter(GetUriString()), linkText));

            sbContent.Append("<style type='text/css'> table {table-layout:fixed;} </style>");
            sbContent.Append("<table width='100%'>");            
            sbContent.Append("<tr>");
            // counter numbers the places from 1. When flag is true, the next place opens a new
            // cell.
            int counter = 1;
            bool flag = true;
            foreach (SharePlace place in LocationItemList.Items)
            {  
                if (flag)
                {
                    // A single place gets a cell with no width. Otherwise each column is given
                    // half the table width.
                    if (LocationItemList.Items.Count == 1)
                    {
                        sbContent.Append("<td>"); 
                    }
                    else
                    {
                        sbContent.Append("<td width='50%'>");
                    }
                }

                // The name and address are HTML-encoded so that markup characters in place data
                // cannot break the table.
                sbContent.Append(string.Format("<p><span class='semibold'>{0}. {1}</span><br>{2}</p>", counter, WebUtility.HtmlEncode(place.Name), WebUtility.HtmlEncode(place.Address)));

                if (counter == (LocationItemList.Items.Count + 1) / 2) //half of the count number
                {
                    sbContent.Append("</td>"); 
                    flag = true;
                }
                else
                {
                    flag = false;
                }
                counter++;
            }
            sbContent.Append("</td>");
            sbContent.Append("</tr>");
            sbContent.Append("</table>");
            
            return sbContent.ToString();
        }

        public override void SetRequestData(DataRequest dataRequest)
        {
            this.SetBasicRequestData(dataRequest);
        }
        
        private async System.Threading.Tasks.Task<StorageFile> getStorageItem()
        {
            // GetFileAsync throws when the file does not exist in the local folder, and the
            // exception surfaces to whoever awaits this task.
            return await ApplicationData.Current.LocalFolder.GetFileAsync(filename);
        }

        public override string ToString()
        {
            var descStr = ResourceManager.Instance.ShareLocSearchDesc;
            // When SearchKeywords is null, the placeholder is filled with an empty string.
            return string.Format(CultureInfo.CurrentCulture, descStr, this.SearchKeywords);
        }

        public override string ToXmlString()
        {
            return ShareFileHandler<ContactSearchPackage>.ToXmlString(this);
        }

        public override List<StaticImageRequestPushpin> GetPushPins()
        {
            List<StaticImageRequestPushpin> pushpins = new List<StaticImageRequestPushpin>();

            // Pins are listed in a fixed order: the user's own pin first, then search results,
            // then custom pins. Any list that is null is skipped.
            if (this.mePushpin != null)
            {
                pushpins.Add(this.mePushpin);
            }

            if (this.searchResultPushpins != null)
            {
                pushpins.AddRange(this.searchResultPushpins);
            }

            if (this.customPushpins != null)
            {
                pushpins.AddRange(this.customPushpins);
            }

            return pushpins;
        }

        public override string GetHtmlContent()
        {
            string headContent = ShareHtmlHelper.GetTitle(this.DataPackageTitle);

            StringBuilder sb = new StringBuilder();
            // The details table comes before the map image and the my-location text in the body.
            sb.Append(this.GetDetailsString());

            var imgUrl = this.GetMapImageUrl(null, 0, 558, 300);
            sb.Append(ShareHtmlHelper.GetMapImage(imgUrl, ResourceManager.Instance.ShareAppName));
            sb.Append(this.AppendMyLocationString());

            var bodyContent = ShareHtmlHelper.GetHtmlBody(sb.ToString());

            // The protocol hyperlink is appended after the HTML body, not inside it.
            var protocolStr = ShareHtmlHelper.GetWin8ShareHyperlink(this.GetProtocolString());

            return ShareHtmlHelper.GetHtmlContent(headContent + bodyContent + protocolStr);
        }

        public virtual string GetShareSubject()
        {
            return ResourceManager.Instance.ContactResultsPrintTitle;
        }

        public string GetCustomPushpinParams(bool forProtocol = false)
        {
            string paramText = string.Empty;

            char[] endArray = new char[] { '~' };

            if (LocationItemList != null )
            {
                foreach (SharePlace place in LocationItemList.Items)
                {
                    string encodeName = Helper.EncodeTextInUrl(place.Name);
                    // The invariant culture keeps a dot as the decimal separator, and "0.######"
                    // keeps at most six decimals and drops trailing zeros. For example, 47.60620
                    // and -122.3321 give "point.47.6062_-122.3321_" followed by the encoded name.
                    string paramEntry = string.Format(CultureInfo.InvariantCulture,
                                                    "point.{0:0.######}_{1:0.######}_{2}",
                                                    place.Geo.Latitude,
                                                    place.Geo.Longitude,
                                                    encodeName);

                    // Each entry is followed by "~" as a separator, and the trailing one is
                    // trimmed below.
                    paramText += paramEntry + "~";
                }
            }

            // This trims only trailing tildes. An empty or null list leaves paramText empty.
            paramText = paramText.TrimEnd(endArray);

            string encodeTitle = Helper.EncodeTextInUrl(ResourceManager.Instance.PrintPins);

            // For the default case the result is "sp=point...~point...". With forProtocol it is
            // "&collection=name.<encoded PrintPins>~point...", which ends in "~" when there are no
            // places.
            return !forProtocol ? string.Format(CultureInfo.InvariantCulture, "sp={0}", paramText) : string.Format(CultureInfo.InvariantCulture, "&collection=name.{0}~{1}", encodeTitle, paramText);

        }
        #endregion

    }
}
