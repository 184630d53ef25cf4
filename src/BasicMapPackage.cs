using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using Bing.Maps;
using Map.Common;
using Map.Model;
using Map.Utils;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage.Streams;

namespace Map
{
    /// <summary>
    /// Share package of the map view itself: its center, zoom level, style and traffic, and the
    /// pushpins on it (the user's location, a favorite, search results, custom pins). The other
    /// share packages derive from it and override the texts and links; the shared data (title,
    /// description, text, HTML, web and app links, map image) is put together here.
    /// </summary>
    public class BasicMapPackage : MapDataPackage
    {
        /// <summary>
        /// Size of the map image in the shared HTML.
        /// </summary>
        private const int ShareImageWidth = 558;
        private const int ShareImageHeight = 300;

        /// <summary>
        /// The pushpin of the user's location, when it is shown on the shared view.
        /// </summary>
        protected StaticImageRequestPushpin mePushpin;

        /// <summary>
        /// The pushpin of the favorite shown in details.
        /// </summary>
        protected StaticImageRequestPushpin favoritePushpin;

        /// <summary>
        /// The pushpins of the search results.
        /// </summary>
        protected IEnumerable<StaticImageRequestPushpin> searchResultPushpins;

        /// <summary>
        /// The pushpins the user dropped on the map.
        /// </summary>
        protected IEnumerable<StaticImageRequestPushpin> customPushpins;

        /// <summary>
        /// The venue map shown, as a link parameter ("&amp;vm=id[,floor]"); null without one.
        /// </summary>
        protected string venueMapUrl;

        /// <summary>
        /// The address of the user's location, shown under the map image.
        /// </summary>
        private string mePoiAddress;

        /// <summary>
        /// An empty package; the XML serializer and the derived packages start from it.
        /// </summary>
        public BasicMapPackage()
        {
        }

        /// <summary>
        /// The package of the map view described by data (the keys written by MapShareManager).
        /// </summary>
        public BasicMapPackage(Dictionary<string, object> data)
        {
            this.DataPackageTitle = ResourceManager.Instance.ShareBasicMapTitle;
            this.DataPackageDescription = ResourceManager.Instance.ShareBasicMapDesc;
            this.SetBasicDataMembers(data);
        }

        /// <summary>
        /// Title of the shared data.
        /// </summary>
        public string DataPackageTitle { get; set; }

        /// <summary>
        /// Description of the shared data.
        /// </summary>
        public string DataPackageDescription { get; set; }

        /// <summary>
        /// Center of the shared view.
        /// </summary>
        public GeoCoordinates Center { get; protected set; }

        /// <summary>
        /// Zoom level of the shared view, a whole level.
        /// </summary>
        public double ZoomLevel { get; protected set; }

        /// <summary>
        /// Map style for web links: "r" (road), "h" (aerial) or "b" (bird's eye).
        /// </summary>
        public string Style { get; protected set; }

        /// <summary>
        /// Map type of the shared view, for app links and map images.
        /// </summary>
        public MapType MapStyle { get; protected set; }

        /// <summary>
        /// Whether traffic is shown on the shared view.
        /// </summary>
        public bool Traffic { get; protected set; }

        /// <summary>
        /// The web link of the shared view: the market's map site with center, zoom level, style
        /// and traffic.
        /// </summary>
        public virtual string GetUriString()
        {
            string centerString = Helper.FormatLatLonString(this.Center.Latitude, this.Center.Longitude, "~");
            return Helper.GetCurrentMarketUrl(MapServiceUrlType.BingMaps) + Constants.BIN_MAP_BASE_URI + string.Format(CultureInfo.InvariantCulture, "cp={0}&lvl={1}&sty={2}&trfc={3}", centerString, this.ZoomLevel, this.Style, this.Traffic ? 1 : 0);
        }

        /// <summary>
        /// The app link of the shared view: bingmaps://?cp=lat~lon&amp;lvl=..&amp;sty=..&amp;trfc=..
        /// </summary>
        public override string GetProtocolString(bool forPinToStart = false)
        {
            string centerString = Helper.FormatLatLonString(this.Center.Latitude, this.Center.Longitude, "~");
            string styleString = Helper.GetMapStyleProtocolString(this.MapStyle);
            return "bingmaps://?" + string.Format(CultureInfo.InvariantCulture, "cp={0}&lvl={1}&sty={2}&trfc={3}", centerString, this.ZoomLevel, styleString, this.Traffic ? 1 : 0);
        }

        /// <summary>
        /// The pushpins of the map image: the user's location, the favorite, the search results
        /// and the custom pins, those that are set.
        /// </summary>
        public virtual List<StaticImageRequestPushpin> GetPushPins()
        {
            var pushpins = new List<StaticImageRequestPushpin>();
            if (this.mePushpin != null)
            {
                pushpins.Add(this.mePushpin);
            }

            if (this.favoritePushpin != null)
            {
                pushpins.Add(this.favoritePushpin);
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

        /// <summary>
        /// The HTML above the map image: a large link to the map site titled with the package
        /// title.
        /// </summary>
        public virtual string GetDetailsString()
        {
            return ShareHtmlHelper.GetLargeHyperlink(AppendMktParameter(this.GetUriString()), WebUtility.HtmlEncode(this.DataPackageTitle));
        }

        public override void SetRequestData(DataRequest dataRequest)
        {
            this.SetBasicRequestData(dataRequest);
        }

        /// <summary>
        /// The package as XML (the public members).
        /// </summary>
        public virtual string ToXmlString()
        {
            return ShareFileHandler<BasicMapPackage>.ToXmlString(this);
        }

        /// <summary>
        /// The shared HTML page: details, map image, the user's location, a link to the map site
        /// and a link that opens the app.
        /// </summary>
        public virtual string GetHtmlContent()
        {
            string title = ShareHtmlHelper.GetTitle(this.DataPackageTitle);

            StringBuilder sb = new StringBuilder();
            sb.Append(this.GetDetailsString());
            sb.Append(ShareHtmlHelper.GetMapImage(this.GetMapImageUrl(null, 0, ShareImageWidth, ShareImageHeight), ResourceManager.Instance.ShareAppName));
            sb.Append(this.AppendMyLocationString());
            string body = ShareHtmlHelper.GetHtmlBody(sb.ToString());

            string uriString = this.GetUriString();
            string bingMapsLink = string.IsNullOrEmpty(uriString) ? string.Empty : ShareHtmlHelper.GetHyperlink(AppendMktParameter(uriString), ResourceManager.Instance.ShareBingMapsWebsite);

            string protocol = this.GetProtocolString();
            string win8Link = string.IsNullOrEmpty(protocol) ? string.Empty : ShareHtmlHelper.GetWin8ShareHyperlink(protocol);

            return ShareHtmlHelper.GetHtmlContent(title + body + bingMapsLink + win8Link);
        }

        /// <summary>
        /// Static map image of the view from the market's imagery service, with the package's
        /// pushpins, or only the given pushpin (the image is then centred on it).
        /// </summary>
        public override string GetMapImageUrl(StaticImageRequestPushpin pushpin, int zoom = 0, int imageWidth = ShareImageWidth, int imageHeight = ShareImageHeight)
        {
            if (zoom == 0)
            {
                // The image shows what the window shows, so the zoom level is fitted from the
                // window's size to the image's.
                Windows.Foundation.Rect window = App.Current.Model.WindowRect;
                zoom = GeoMath.AdjustZoomLevel(this.Center.Latitude, this.Center.Longitude, this.ZoomLevel, window.Width, window.Height, imageWidth, imageHeight, true);
            }

            double latitude = pushpin == null ? this.Center.Latitude : pushpin.Latitude;
            double longitude = pushpin == null ? this.Center.Longitude : pushpin.Longitude;
            IEnumerable<StaticImageRequestPushpin> pushpins = pushpin == null ? this.GetPushPins() : new List<StaticImageRequestPushpin> { pushpin };

            var parameters = new List<string>
            {
                string.Format(CultureInfo.InvariantCulture, "mapSize={0},{1}", imageWidth, imageHeight),
                "mapLayer=" + this.GetTrafficFlowValue(),
                "logo=no",
                "key=" + App.Current.Model.SearchParameters.Key
            };
            parameters.AddRange(pushpins.Select(pin => string.Format(CultureInfo.InvariantCulture, "pp={0:0.#######},{1:0.#######};{2};{3}", pin.Latitude, pin.Longitude, pin.Style, WebUtility.UrlEncode(pin.Label ?? string.Empty))));
            parameters.Add(Helper.GetCultureUrOdString());

            return string.Format(
                CultureInfo.InvariantCulture,
                "{0}/{1}/{2:0.#######},{3:0.#######}/{4}?{5}",
                Helper.GetCurrentMarketUrl(MapServiceUrlType.StaticImagery),
                Helper.GetMapTypeString(this.MapStyle),
                latitude,
                longitude,
                zoom,
                string.Join("&", parameters));
        }

        /// <summary>
        /// The share text: the package description.
        /// </summary>
        public override string ToString()
        {
            return this.DataPackageDescription;
        }

        /// <summary>
        /// Reads the view and its pushpins from the share data: "cp" (Location), "lvl", "style",
        /// "trfc", "mapstyle" (MapType), "mepoi" and "mepoiAddress", "favoritepushpin",
        /// "searchpushpins", "custompushpins" and "vmurl". Keys that are absent leave the member
        /// as it is.
        /// </summary>
        protected void SetBasicDataMembers(Dictionary<string, object> data)
        {
            Location center = GetValue(data, "cp") as Location;
            if (center != null)
            {
                this.Center = new GeoCoordinates(center.Latitude, center.Longitude);
            }

            if (data.ContainsKey("lvl"))
            {
                this.ZoomLevel = Convert.ToDouble(data["lvl"], CultureInfo.InvariantCulture);
            }

            if (data.ContainsKey("style"))
            {
                this.Style = data["style"] as string;
            }

            if (data.ContainsKey("trfc"))
            {
                this.Traffic = (bool)data["trfc"];
            }

            if (data.ContainsKey("mapstyle"))
            {
                this.MapStyle = (MapType)data["mapstyle"];
            }

            if (data.ContainsKey("mepoi"))
            {
                this.mePushpin = data["mepoi"] as StaticImageRequestPushpin;
                this.mePoiAddress = GetValue(data, "mepoiAddress") as string;
            }

            if (data.ContainsKey("favoritepushpin"))
            {
                this.favoritePushpin = data["favoritepushpin"] as StaticImageRequestPushpin;
            }

            if (data.ContainsKey("searchpushpins"))
            {
                this.searchResultPushpins = data["searchpushpins"] as IEnumerable<StaticImageRequestPushpin>;
            }

            if (data.ContainsKey("custompushpins"))
            {
                this.customPushpins = data["custompushpins"] as IEnumerable<StaticImageRequestPushpin>;
            }

            if (data.ContainsKey("vmurl"))
            {
                this.venueMapUrl = data["vmurl"] as string;
            }
        }

        /// <summary>
        /// Puts the package into a share request: title and description, the text, the HTML page,
        /// the web link and the app link (each when there is one) and the map image.
        /// </summary>
        protected void SetBasicRequestData(DataRequest dataRequest)
        {
            DataPackage package = dataRequest.Data;
            package.Properties.Title = this.DataPackageTitle ?? string.Empty;
            package.Properties.Description = this.DataPackageDescription ?? string.Empty;

            string text = this.ToString();
            if (!string.IsNullOrEmpty(text))
            {
                package.SetText(text);
            }

            package.SetHtmlFormat(HtmlFormatHelper.CreateHtmlFormat(this.GetHtmlContent()));

            string uriString = this.GetUriString();
            if (!string.IsNullOrEmpty(uriString))
            {
                package.SetWebLink(new Uri(AppendMktParameter(uriString)));
            }

            string protocol = this.GetProtocolString();
            if (!string.IsNullOrEmpty(protocol))
            {
                package.SetApplicationLink(new Uri(protocol));
            }

            package.SetBitmap(RandomAccessStreamReference.CreateFromUri(new Uri(this.GetMapImageUrl(null, 0, ShareImageWidth, ShareImageHeight))));
        }

        /// <summary>
        /// HTML paragraph with the address of the user's location, when its pushpin is on the
        /// shared view; empty otherwise.
        /// </summary>
        protected string AppendMyLocationString()
        {
            if (this.mePushpin == null || string.IsNullOrEmpty(this.mePoiAddress))
            {
                return string.Empty;
            }

            return string.Format(CultureInfo.CurrentCulture, "<p class='medium'><span class='semibold'>{0}</span><br>{1}</p>", WebUtility.HtmlEncode(ResourceManager.Instance.CurrentLocation), WebUtility.HtmlEncode(this.mePoiAddress));
        }

        /// <summary>
        /// The mapLayer value of a map image: the traffic flow layer when traffic is shown, empty
        /// otherwise.
        /// </summary>
        protected string GetTrafficFlowValue()
        {
            return this.Traffic ? Constants.TRAFFIC_FLOW : string.Empty;
        }

        private static object GetValue(Dictionary<string, object> data, string key)
        {
            object value;
            return data.TryGetValue(key, out value) ? value : null;
        }
    }
}
