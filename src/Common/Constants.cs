using System;
using Windows.UI;

namespace Map.Common
{
    /// <summary>
    /// App-wide constants: the ids under which the configuration keeps its service addresses,
    /// search settings and feature switches, formats for saved and sent values, timeouts and
    /// route colours.
    /// </summary>
    public static class Constants
    {
        #region Configuration ids

        /// <summary>
        /// The configuration dictionary of service addresses, and the keys of its entries.
        /// </summary>
        public const string MAP_SERVICES_ID = "MapServices";
        public const string URL_APPSERVER_ID = "AppServerUrl";
        public const string URL_GEOCODING_ID = "GeocodingUrl";
        public const string URL_GEOCODING_SECURE_ID = "GeocodingSecureUrl";
        public const string URL_ROUTING_ID = "RoutingUrl";
        public const string URL_ROUTING_SECURE_ID = "RoutingSecureUrl";
        public const string URL_PRINTSTATICIMAGERY_ID = "PrintStaticImageryUrl";
        public const string URL_PRIVACY_ID = "PrivacyUrl";
        public const string URL_HELP_ID = "HelpUrl";
        public const string URL_TOU_ID = "TermsOfUseUrl";
        public const string URL_BINGMAPS_ID = "BingMapsUrl";

        /// <summary>
        /// The configuration dictionary of search parameters.
        /// </summary>
        public const string MAP_SEARCH_ID = "MapSearch";

        #endregion

        #region Feature ids

        public const string AUTHENTICATION_FEATURE_ID = "Authentication";
        public const string FACEBOOKLOGIN_FEATURE_ID = "FacebookLogin";
        public const string DRAG_PREVIEW_FEATURE_ID = "DragPreview";
        public const string TRAFFIC_FEATURE_ID = "Traffic";
        public const string NO_DRIVING_DIRECTION_FEATURE_ID = "NoDrivingDirection";
        public const string NO_DRIVING_DIRECTION_OPT_FOR_TOLL_ID = "NoDrivingDirectionOptionForToll";
        public const string NO_DRIVING_DIRECTION_OPT_FOR_HWAY_ID = "NoDrivingDirectionOptionForHighway";
        public const string TRANSIT_DIRECTION_FEATURE_ID = "TransitDirection";
        public const string NO_WALKING_DIRECTION_FEATURE_ID = "NoWalkingDirection";
        public const string ATTRIBUTION_FEATURE_ID = "Attribution";
        public const string DISALLOWMEPOIREVERSEGEOCODING_ID = "DisallowMePoiReverseGeocoding";
        public const string MAPSTYLE_FEATURE_ID = "MapStyle";
        public const string BDI_GEOCODE_ID = "BdiGeocode";
        public const string NEARBY_FEATURE_ID = "Nearby";
        public const string NEARBY_ATTRACTIONS_FEATURE_ID = "NearbyAttractions";
        public const string PERSONAL_ANNOTATIONS_FEATURE_ID = "PersonalAnnotations";
        public const string LOCAL_SCOUT_FEATURE_ID = "LocalScout";
        public const string LOCAL_SCOUT_EVENTS_FEATURE_ID = "LocalScoutEvents";
        public const string LOCAL_SCOUT_OPENNOW_FEATURE_ID = "LocalScoutOpenNow";
        public const string ONEBOX_SEARCH_ID = "OneBoxSearch";
        public const string TWOBOX_SEARCH_ID = "TwoBoxSearch";
        public const string HIDE_TRANSIT_STATIC_IMAGES_FEATURE_ID = "HideTransitStaticImages";

        #endregion

        #region Markets and regions

        /// <summary>
        /// The market locations whose China legal rules apply.
        /// </summary>
        public const string CHINESE_MARKET_STRING = "zh-CN";
        public const string MACAU_MARKET_STRING = "zh-MO";
        public const string HONG_KONG_MARKET_STRING = "zh-HK";

        /// <summary>
        /// Upper-case region codes approved to get China content, in the form of the region
        /// settings ("ZH-CN"); outside Simplified Chinese they are left out of the region list.
        /// </summary>
        public static readonly string[] CHINA_APPROVED_REGION_CODES = new string[] { "ZH-CN", "ZH-HK", "ZH-MO" };

        /// <summary>
        /// Caption of the settings entry that shows the ICP licence in the Chinese market.
        /// </summary>
        public const string ICP_NUMBER = "ICP";

        #endregion

        #region Formats and parameters

        /// <summary>
        /// "latitude,longitude" with six decimals and no exponent, as Helper.ParseLocationString
        /// reads it back.
        /// </summary>
        public const string MAP_CENTER_STRING_FORMAT = "{0:F6},{1:F6}";

        /// <summary>
        /// A number with one decimal, e.g. a zoom level "12.5".
        /// </summary>
        public const string DOUBLE_VALUE_1_STRING_FORMAT = "{0:F1}";

        /// <summary>
        /// Number format of a coordinate: up to six decimals, no exponent.
        /// </summary>
        public const string DOUBLE_VALUE_STRING_FORMAT = "0.######";

        /// <summary>
        /// "south,west,north,east".
        /// </summary>
        public const string MAP_AREA_STRING_FORMAT = "{0},{1},{2},{3}";

        /// <summary>
        /// Put between the map site's address and the query of a shared map link.
        /// </summary>
        public const string BIN_MAP_BASE_URI = "?";

        /// <summary>
        /// The form code added to links the app opens.
        /// </summary>
        public const string BING_FORM_INSERT = "FORM=MAPAPP";

        /// <summary>
        /// Values of the transit optimize option in shared and printed routes.
        /// </summary>
        public const string TRANSIT_ROUTE_MIN_TIME = "time";
        public const string TRANSIT_ROUTE_FEWEST_TRANSFERS = "transfers";
        public const string TRANSIT_ROUTE_LOWEST_COST = "cost";

        /// <summary>
        /// The static image map layer that shows the traffic flow.
        /// </summary>
        public const string TRAFFIC_FLOW = "TrafficFlow";

        /// <summary>
        /// Local settings key of the index of the selected place in the saved results.
        /// </summary>
        public const string LAST_SELECTED_ITEM = "LastSelectedItem";

        #endregion

        #region Map

        /// <summary>
        /// Zoom level from which bird's eye imagery is offered; the configuration may replace it
        /// at start.
        /// </summary>
        public static int START_ZOOM_LEVEL_FOR_BIRDSEYE = 17;

        public static readonly Color ROUTE_LINE_COLOR = new Color { A = 0xFF, R = 0x1E, G = 0x6E, B = 0xE6 };

        public static readonly Color ROUTE_LINE_HIGH_CONTRAST_COLOR = new Color { A = 0xFF, R = 0x00, G = 0xFF, B = 0xFF };

        #endregion

        #region Times

        public const int PLATFORM_INIT_WAIT_TIMEOUT_MILLISECONDS = 10000;

        /// <summary>
        /// A location found within this time after it was asked for still moves the map to it.
        /// </summary>
        public static readonly TimeSpan MAX_LOCATE_TIME_FOR_MAP_JUMP = TimeSpan.FromSeconds(10);

        /// <summary>
        /// After this time without an update the shown location counts as stale.
        /// </summary>
        public static readonly TimeSpan STALE_LOCATION_TIME = TimeSpan.FromMinutes(2);

        public static readonly TimeSpan TRAFFIC_INCIDENTS_PERIODIC_UPDATE_TIMEOUT = TimeSpan.FromMinutes(5);

        public static readonly TimeSpan DEFAULT_REQUEST_TIMEOUT = TimeSpan.FromSeconds(30);

        public static readonly TimeSpan PRINTMAP_REQUEST_TIMEOUT = TimeSpan.FromSeconds(60);

        #endregion
    }
}
