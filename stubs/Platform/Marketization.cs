// Stand-in for the market handling of the maker's shared platform library (Platform.Globalization).
// It is not that library: the markets are those of the stand-in's settings file, and the
// location is the machine's region setting.
namespace Platform.Globalization
{
    using System;
    using System.Globalization;
    using System.Threading.Tasks;
    using Platform.Configuration;
    using Windows.ApplicationModel.Resources.Core;
    using Windows.Foundation;
    using Windows.Foundation.Collections;
    using Windows.Storage;

    /// <summary>
    /// Holds the current market. It starts as the market last set, kept in the app's local
    /// settings, or else the market of the machine's region, and changes only through
    /// SetCurrentMarket; the configuration follows it on its next update.
    /// </summary>
    public static class Marketization
    {
        private const string MarketSetting = "Platform.Globalization.CurrentMarket";

        private static readonly object sync = new object();

        private static string currentMarket;

        /// <summary>
        /// The resource context of the app's view, kept for the app.
        /// </summary>
        public static ResourceContext DefaultResourceContext { get; set; }

        /// <summary>
        /// Set by the app to keep the platform from changing the app's primary language.
        /// </summary>
        public static bool DisableAllPrimaryLanguageInteractions { get; set; }

        /// <summary>
        /// True when the primary language override is off, which follows
        /// DisableAllPrimaryLanguageInteractions.
        /// </summary>
        public static bool DisablePrimaryLanguageOverride
        {
            get { return DisableAllPrimaryLanguageInteractions; }
        }

        public static string GetCurrentMarket()
        {
            lock (sync)
            {
                if (currentMarket == null)
                {
                    var saved = SavedValues;
                    currentMarket = (saved != null ? saved[MarketSetting] as string : null) ?? GetMarketForLocation();
                }

                return currentMarket;
            }
        }

        public static void SetCurrentMarket(string market)
        {
            lock (sync)
            {
                currentMarket = market;
                var saved = SavedValues;
                if (saved != null)
                {
                    saved[MarketSetting] = market;
                }
            }
        }

        /// <summary>
        /// The app's local settings, where the market is kept across restarts; null where no
        /// Windows Runtime exists (as the tests run), and the market is then kept in memory only.
        /// </summary>
        private static IPropertySet SavedValues
        {
            get
            {
                // Off Windows no access is tried: a failed activation leaves a runtime module
                // behind whose finalizer ends the process.
                if (!OperatingSystem.IsWindows())
                {
                    return null;
                }

                try
                {
                    return ApplicationData.Current.LocalSettings.Values;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// True when the settings file has a market for the machine's region that can be served in
        /// the current UI language: a language-neutral market ("-US"), or one whose language is
        /// the UI language ("ZH-CN" for Chinese).
        /// </summary>
        public static bool IsCurrentLanguageLocationValid()
        {
            MarketSettings market = FindMarketForLocation(SettingsFile.Read());
            if (market == null)
            {
                return false;
            }

            string language = market.Name.Split('-')[0];
            return language.Length == 0
                || string.Equals(language, CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The two-letter code of the physical location. The stand-in asks no server: it answers
        /// with the machine's region setting.
        /// </summary>
        public static IAsyncOperation<string> GetLocationFromServerAsync()
        {
            return Task.FromResult(RegionInfo.CurrentRegion.TwoLetterISORegionName).AsAsyncOperation();
        }

        /// <summary>
        /// The market of the machine's region: "-XX" or "ZH-XX" when the settings file has it,
        /// otherwise "ROW".
        /// </summary>
        internal static string GetMarketForLocation()
        {
            MarketSettings market = FindMarketForLocation(SettingsFile.Read());
            return market != null ? market.Name : SettingsFile.RestOfWorldMarket;
        }

        private static MarketSettings FindMarketForLocation(SettingsFile settings)
        {
            string region = RegionInfo.CurrentRegion.TwoLetterISORegionName.ToUpperInvariant();
            return settings.FindMarket("-" + region) ?? settings.FindMarket("ZH-" + region);
        }
    }
}
