/*
 * Reacts to an accounts configuration change by applying pending configuration, rebuilding market
 * settings and realigning the app region with the current market, then hands off to the shared
 * handler. It also opens details for a tapped landmark by sending a details search on the landmark
 * key and passing the parsed result on, with a progress bar shown while the request runs.
 */
using Bing.Maps;
using Map.Controls;
using Map.Utils;
using Platform;
using Platform.Configuration;
using Platform.Globalization;
using Requests.MapSearch;
using System;
using System.Linq;
using System.Threading.Tasks;
using Windows.Storage;

namespace Map
{
    public sealed partial class MainPage : LayoutAwarePage, IGeoBlockCallback
    {
        internal enum PanDirection
        {
            PAN_LEFT,
            PAN_RIGHT,
            PAN_UP,
            PAN_DOWN,
        }

        /// <summary>
        /// Integer values differ from declaration order, so casting these members gives 0, 270, 180
        /// and 90 rather than a running sequence.
        /// </summary>
        internal enum RotationDirection
        {
            NORTH = 0,
            EAST = 270,
            SOUTH = 180,
            WEST = 90,
        }

        private async void OnAccountsConfigChangedEventActions(string eventName, PlatformUIEvent value)
        {
            ConfigurationManager.Instance.ApplyPendingUpdate();
            Platform.Process.Instance.ApplyPendingConfigurationUpdate();

            // Stores the region held before the market realignment below, so the saved value can
            // differ from the region chosen afterwards.
            ApplicationData.Current.RoamingSettings.Values["AppRegion"] = this.model.AppRegion.TwoLetterCode;
            Helper.ResetMarketFeatures();
            this.ReloadMarketConfig();

            string market = Marketization.GetCurrentMarket();
            // The comparison ignores case; when the market matches no supported region, the
            // current app region is kept unchanged.
            if (!market.Equals(this.model.AppRegion.TwoLetterCode, StringComparison.OrdinalIgnoreCase))
            {
                var supportedRegion = this.model.SupportedRegions.Where(region => region.TwoLetterCode.Equals(market, StringComparison.OrdinalIgnoreCase));
                if (supportedRegion.Any())
                {
                    this.model.AppRegion = supportedRegion.First();
                } 
            }

            this.model.ResetWithPlatformValues();
            FavoritesHelper.UpdateFavoritesCommandOnRegionChange();            
            await this.AccountsConfigChangedEventHandler(eventName, value);
        }

        public async Task LandmarkTap(Landmark landmark)
        {
            // Landmarks without a key are ignored, and the progress bar is never shown for them.
            if (string.IsNullOrEmpty(landmark.Key))
            {
                return;
            }

            this.model.ShowProgressBar = true;
            try
            {
                var mapSearch = new MapSearchDetails(landmark.Key, "ypid", SearchArguments.Instance.DetailsEndpoint,
                    Instrumentation.ReuseOrCreateImpressionId(Instrumentation.ImpressionIdAction.CreateNewGuid, null, landmark.Name));
                // If this call throws, the progress bar is still cleared below.
                SearchData searchData = await mapSearch.SendAndParse();

                this.ProcessLandmarkSearchResults(searchData, landmark);
            }
            finally
            {
                this.model.ShowProgressBar = false;
            }
        }
    }
}
