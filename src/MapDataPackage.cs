using System.Globalization;
using Map.Model;
using Map.Utils;
using Windows.ApplicationModel.DataTransfer;

namespace Map
{
    /// <summary>
    /// What the share manager needs of a share package: the app link of the shared view, its
    /// static map image, the data it hands to the share target and its subject line.
    /// </summary>
    public abstract class MapDataPackage
    {
        /// <summary>
        /// Subject of the share (e.g. an e-mail subject); also logged with the share.
        /// </summary>
        public string SubjectText { get; protected set; }

        /// <summary>
        /// The bingmaps: link that opens the app on the shared view; null when there is none.
        /// </summary>
        public abstract string GetProtocolString(bool forPinToStart = false);

        /// <summary>
        /// Address of a static map image of the shared view, centred on the pushpin when one is
        /// given; a zoom of 0 fits the view into the image.
        /// </summary>
        public abstract string GetMapImageUrl(StaticImageRequestPushpin pushpin, int zoom = 0, int imageWidth = 558, int imageHeight = 300);

        /// <summary>
        /// Fills the share request with the package's title, description, text, HTML and links.
        /// </summary>
        public abstract void SetRequestData(DataRequest dataRequest);

        /// <summary>
        /// Adds the market of the app (mkt=language-region) to a web link, so the web site opens
        /// in the same market. The link is returned as it is when there is none, or when the app
        /// has no region.
        /// </summary>
        public static string AppendMktParameter(string uri)
        {
            if (string.IsNullOrEmpty(uri))
            {
                return uri;
            }

            string market = Helper.GetMktParameter();
            if (string.IsNullOrEmpty(market))
            {
                return uri;
            }

            return uri + string.Format(CultureInfo.InvariantCulture, "&mkt={0}", market);
        }
    }
}
