// Stand-in for the feature and market queries of the maker's shared platform library
// (Platform.Utilities). It is not that library: features are the lists per market in the
// stand-in's settings file (stubs/Configuration/settings.json).
namespace Platform.Utilities
{
    using Platform.Configuration;
    using Platform.Globalization;

    /// <summary>
    /// Feature switches and market of the configuration in use.
    /// </summary>
    public static class Globalization
    {
        public static string GetCurrentMarket()
        {
            return Marketization.GetCurrentMarket();
        }

        /// <summary>
        /// The market of the machine's physical location ("-US", "ZH-CN", or "ROW").
        /// </summary>
        public static string GetMarketLocation()
        {
            return Marketization.GetMarketForLocation();
        }

        /// <summary>
        /// True when the market in use lists the feature; the id is compared ignoring case.
        /// </summary>
        public static bool IsFeatureEnabled(string featureId)
        {
            return ConfigurationManager.Instance.IsFeatureEnabled(featureId);
        }
    }
}
