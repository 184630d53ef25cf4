using Map.Common;
using Map.Contacts;
using Map.Controls;
using Map.MapControl;
using Map.Utils;
using Bing.Maps;
using Utils;
using Map.Landmarks;
using Requests.MapSearch;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Windows.Graphics.Display;
using Windows.Storage;
using Windows.Storage.Search;
using Windows.System;
using Windows.System.UserProfile;
using Windows.UI.Core;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using DataTypes;
using System.Windows.Input;
using Windows.Data.Json;
using Platform;
using Platform.Configuration;
using Platform.Globalization;
using Platform.Utilities;
using Requests;
using Windows.Networking.Connectivity;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Documents;

namespace Map
{
    /// <summary>
    /// An empty page that can be used on its own or navigated to within a Frame.
    /// </summary>
    public sealed partial class MainPage
    {
        #region Code for supported regions

        private void GetSupportedRegions()
        {
            // The list comes from custom configuration and each entry is cast to
            // StringConfigurationItem, so a non-string entry throws here; a missing list leaves
            // model.SupportedRegions untouched.
            ListConfigurationItem list = (ListConfigurationItem)ConfigurationManager.Custom.GetList("SupportedRegions");
            if (list != null)
            {
                // Codes are upper-cased once here so later lookups by TwoLetterCode can compare
                // against upper-case values such as "ROW".
                IEnumerable<global::Utils.Region> regions =
                    list.Select(
                        item => new global::Utils.Region(Helper.GetLocalizedDisplayNameForRegion(((StringConfigurationItem)item).Value.ToUpperInvariant()), ((StringConfigurationItem)item).Value.ToUpperInvariant()));

                List<global::Utils.Region> sortedList = new List<global::Utils.Region>(regions);
                // Sorted by localized display name, not by code, so the picker order follows the
                // user's language.
                sortedList.Sort(delegate(global::Utils.Region region1, global::Utils.Region region2)
                {
                    return region1.Name.CompareTo(region2.Name);
                });
                // Outside Simplified Chinese mode the China-approved regions are removed, because
                // those markets are only served in that mode.
                if (!Helper.IsLanguageSimplifiedChinese())
                {
                    foreach (string code in Constants.CHINA_APPROVED_REGION_CODES)
                    {
                        var country = sortedList.Find(item => item.TwoLetterCode == code);
                        if (country != null)
                        {
                            sortedList.Remove(country);
                        }
                    }
                }

                // "ROW" is moved to the end so it always appears last in the picker, after the
                // alphabetical entries.
                global::Utils.Region rOWRegion = sortedList.Find(item => item.TwoLetterCode == "ROW");
                if (rOWRegion != null)
                {
                    sortedList.Remove(rOWRegion);
                    sortedList.Add(rOWRegion);
                }

                // Assigned only after filtering and reordering, so bindings see the final list in
                // one change.
                model.SupportedRegions = sortedList;
            }
        }

        private void SetMePoiOptionsForSelectedRegion()
        {
            if (MapContainer.MePoi != null)
            {
                // Helper.IsDirectionEnabled and IsNearbyEnabled are read with .Value, so they must
                // already be resolved for the current market when this runs.
                MapContainer.MePoi.IsDirectionsEnabled = Helper.IsDirectionEnabled.Value;
                MapContainer.MePoi.IsNearbyEnabled = Helper.IsNearbyEnabled.Value;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="We do not want this to fail the app on no network.")]
        private async void SetMarketForSelectedRegion()
        {
            // Credentials are fetched only once; later market changes reuse them.
            if (map.Credentials == null)
            {
                map.Credentials = model.SearchParameters.Key;
            }           
            // Simplified Chinese mode pins the app to the China market: the region change prompt
            // is suppressed and the map is cleared of results from the previous market.
            if (Helper.IsLanguageSimplifiedChinese())
            {
                App.Current.IsChina = true;
                model.ShowRegionChangePanel = false;
                model.Activations.ClearMap.Invoke();
            }
            else
            {
                App.Current.IsChina = false;
                model.ShowRegionChangePanel = true;
            }
        }

        /// <summary>
        /// Reset the market object, notifying the backend and forcing a refresh of the
        /// framework based on the new market.
        /// </summary>
        internal async void ResetMarket()
        {
            // Nothing to do when the stored market already matches the region; the compare ignores
            // case, so "us" and "US" count as equal.
            if (Marketization.GetCurrentMarket().Equals(model.AppRegion.TwoLetterCode, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // Override the angled view settings if necessary.
            if (Platform.Utilities.Globalization.IsFeatureEnabled("ShowAngledview") != model.AlwaysShowBirdsEye)
            {    // We are either displaying BirdsEye if we normally don't or
                // turning it off if we don't normally.
                angleViewSettingOverridden = true;
            }

            var twoLetterCode = model.AppRegion.TwoLetterCode;

            // A China-approved region is kept as the market only when the UI language is
            // Simplified Chinese; otherwise the market becomes "ROW".
            if (Helper.IsChinaApprovedRegion(twoLetterCode) && !Helper.IsLanguageSimplifiedChinese())
            {
                twoLetterCode = "ROW";
            }

            Marketization.SetCurrentMarket(twoLetterCode);

            // Order matters: the market is set first, then the update is forced and the
            // configuration reloaded, and market features are reset only after the new
            // configuration has loaded.
            ConfigurationManager.Instance.ForceUpdateMarket();

            await ConfigurationManager.Instance.LoadUpdatedConfigAndNotify(true);
            Helper.ResetMarketFeatures();
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "We do not want this to fail the app on no network.")]
        private async void MarketChangedEventHandler(string eventName, PlatformUIEvent value)
        {
            // Any failure, including no network, is swallowed so a market switch never brings the
            // app down; later steps are skipped when an earlier one throws.
            try
            {
#if false // The POI metadata store and the instrumentation market belong to another version of the app.
                // Metadata is refreshed before the market config reloads, so the UI rebuilt below
                // reads the new market's data.
                await new PoiMetaDataUpdate(model.MarketISO).ForceMetaDataUpdatesIfNeeded();
                // Refresh instrumentation helper values for the new market
                Instrumentation.SetMarketInInstrumentationHelper(model.MarketISO);
#endif

                // Credentials and China mode follow the new market.
                SetMarketForSelectedRegion();

                // Reload app UI related stuff, with the switches of the new market
                Helper.ResetMarketFeatures();
                ReloadMarketConfig();

                // Cached metadata is reset before the new market is saved, so nothing from the old
                // market survives into the saved state.
                ResetAllMetadataRelatedData();
#if false // The POI metadata store, the contacts helper and the favorites background update belong to another version of the app.
                await PoiMetaDataUpdate.SaveMarketInfoAsync(model.MarketISO);
                
                // Trigger Context change event
                if (_contactsHelper != null)
                {
                    _contactsHelper.TriggerContextChange();
                }
                // triggering background updates in silverlight this was being launched from the favorites model
                // for WinRT launching it from instead from the mainpage
                await model.FavoritesPageModel.CheckForBackgroundHomeUpdate();
#endif
                
                // Reload the page with new header
                NavButtonClick(MapButton, null);
                // Leftover errors from the old market are closed after the page reload so they are
                // not shown over the new header.
                model.Activations.ClosePassiveError();

                // navigate to the new market in the main map
                NavigateToFirstSuggestionRequireFlyout = false;
                // The map is set again on its center, so it reloads for the new market; clearing the
                // first-suggestion flag above keeps this move from opening a flyout.
                SetMapCenter(Helper.GetCenterPoint());
                ClosePassiveArea(null, null);
            }
            catch (Exception)
            {
            }
        }

        private void ReloadMarketConfig()
        {            
            // Buttons and search parameters are rebuilt first, since the steps below depend on the
            // per-market feature flags they read.
            SetInitialState();
            App.Current.SetCountrySpecificUrls();
            // This is a shared static value, so the change affects every user of Constants, not
            // just this page.
            Constants.START_ZOOM_LEVEL_FOR_BIRDSEYE = Helper.GetStartZoomLevelForBirdsEye();
            SetMapHomeRegion();
            // A user's own angled-view choice wins over the market default.
            if (!angleViewSettingOverridden)
            {
                model.AlwaysShowBirdsEye = Globalization.IsFeatureEnabled("ShowAngledView");
                ShowOrHideBirdsEye();
            }
            model.Activations.ClearMap.Invoke();
            model.TrafficShowing = false;
        }

        private void SetMapHomeRegion()
        {
            map.HomeRegion = Helper.GetISORegion();
        }

        private void SetInitialState()
        {
            ShowDirectionsButton(Helper.IsDirectionEnabled.Value);
            ShowMapStyleButton(Helper.IsMapStyleEnabled.Value || Helper.IsTrafficEnabled.Value);
            SetMePoiOptionsForSelectedRegion();
            ShowCustomPinDirectionsButton(Helper.IsDirectionEnabled.Value);
            // Markets without map styles are forced back to Road, so a style chosen in a previous
            // market does not stay active.
            if (!Helper.IsMapStyleEnabled.Value)
            {
                model.MapViewState = MapType.Road;
            }

            // This is set for Header expansion/contraction only
            model.SearchParameters.IsOneBox = Helper.IsOneBoxSearch.Value;
            // One box and two box search are set independently from market config.
            model.SearchParameters.IsTwoBox = Helper.IsTwoBoxSearch.Value;
            model.SearchParameters.RootAppexURL = Helper.GetCurrentMarketUrl(MapServiceUrlType.AppServer);
            model.SearchParameters.BusDetailsParam = Helper.GetConfigStringValue("BusinessDetailsParam", model.SearchParameters.BusDetailsParam);
        }

        private void ShowCustomPinDirectionsButton(bool show)
        {
            if (show)
            {
                // The command is recreated on each call, so the Caption follows the current
                // resource language.
                model.GetDirections = new CommandObject(element => 
                {
                    model.Activations.ActivateDirectionsBlade(true);
                    // Only CustomLocation and ContactPlace set a destination; any other element
                    // opens the directions blade with the destination unchanged.
                    if (element is CustomLocation)
                    {
                        CustomLocation customLocation = element as CustomLocation;
                        (DataContext as AppPageModel).Destination =
                            DataTypes.Directions.RouteLocation.newNamedLocation(customLocation.FlyoutTitle, customLocation.LatLong.Latitude, customLocation.LatLong.Longitude);
                    }
                    else if (element is ContactPlace)
                    {
                        ContactPlace contactPlace = element as ContactPlace;
                        (DataContext as AppPageModel).Destination =
                            DataTypes.Directions.RouteLocation.newNamedLocation(contactPlace.SingleLineAddress, contactPlace.LatLong.Latitude, contactPlace.LatLong.Longitude);
                    }
                }) { Caption = ResourceManager.Instance.DirectionsFlyOutButton };
            }
            else
            {
                model.GetDirections = null;
            }
        }

        /// <summary>
        /// Chooses the app region at startup. Order of precedence: the China geo-block result, then
        /// the roaming setting, then the OS home region. It may also flag that the saved region no
        /// longer matches the detected market.
        /// </summary>
        private void LoadRegionSettingsonStartup()
        {
            string region = string.Empty;
            bool resetRegion = false;
            bool useGeoLocation = true;
            try
            {
                // When geo-blocking has detected China, the region is "zh-CN" in Simplified
                // Chinese mode and "ROW" otherwise, and geolocation-based choice and the change
                // prompt are skipped.
                if (model.GeoBlockDone && model.MarketISO != null && model.MarketISO.Equals("CN", StringComparison.OrdinalIgnoreCase))
                {
                    region = Helper.IsLanguageSimplifiedChinese() ? string.Format("{0}-{1}", "zh", model.MarketISO) : "ROW";                    
                    useGeoLocation = false;
                    model.ShowRegionChangePanel = false;
                }

                if (useGeoLocation)
                {
                    if (ApplicationData.Current.RoamingSettings.Values["AppRegion"] != null)
                    {
                        region = (string)ApplicationData.Current.RoamingSettings.Values["AppRegion"];
                    }
                    else
                    {
                        // This in normalized to two letter code since all the 
                        // service calls rely on the the two letter code and not the three letter code provided
                        // by GlobalizationPreferences to set the market.
                        region = string.Format("-{0}", GlobalizationPreferences.HomeGeographicRegion.ToUpperInvariant());
                        // Chinese-speaking regions become "ZH-xx" codes; every other region keeps
                        // the form "-xx". For example, "-US" stays "-US", while "-CN" becomes
                        // "ZH-CN".
                        switch (region)
                        {
                            case "-CN":
                                region = "ZH-CN";
                                break;
                            case "-HK":
                                region = "ZH-HK";
                                break;
                            case "-MO":
                                region = "ZH-MO";
                                break;
                        }
                    }

                    // If this is a market which cannot be serviced in Simpilifed Chinese Mode,
                    // then use ROW.
                    if (Helper.IsChinaApprovedRegion(region) && !Helper.IsLanguageSimplifiedChinese())
                    {
                        // A China-approved region outside Simplified Chinese mode cannot be
                        // served, so it falls back to ROW.
                        region = "ROW";
                    }

                    // If the user has moved, prompt her to change the region settings.
                    if (model.GeoBlockDone && model.MarketISO != null)
                    {
                        // Trimming '-' turns "-US" into "US" for the compare. A "ZH-CN" region
                        // keeps its prefix and so never equals a bare "CN" market.
                        if (!model.MarketISO.ToUpperInvariant().Equals(region.Trim(new[] { '-' })))
                        {
                            resetRegion = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // If settings access fails, the OS home region is used in the "-xx" form without
                // the Chinese mapping, and no mismatch prompt is raised.
                region = string.Format("-{0}", GlobalizationPreferences.HomeGeographicRegion.ToUpperInvariant());
            }

            IEnumerable<global::Utils.Region> enumerator =
                model.SupportedRegions.Where(
                    item => item.TwoLetterCode.ToUpperInvariant() == region.ToUpperInvariant());
            // An unmatched code falls back to ROW. First() throws if ROW is also missing from the
            // supported list.
            if (!enumerator.Any())
            {
                enumerator =
                model.SupportedRegions.Where(
                    item => item.TwoLetterCode.ToUpperInvariant() == "ROW");
            }

            model.AppRegion = enumerator.First();
            SetMapHomeRegion();
            if (resetRegion)
            {
                // The prompt is shown only when the market/region pair differs from the one the
                // user last answered, so a dismissed prompt does not come back for the same pair.
                if (ApplicationData.Current.LocalSettings.Values["FDRegion"] == null || ApplicationData.Current.LocalSettings.Values["CurrentRegion"] == null
                    || !model.MarketISO.Equals((string)ApplicationData.Current.LocalSettings.Values["FDRegion"], StringComparison.OrdinalIgnoreCase) || !model.AppRegion.TwoLetterCode.Equals((string)ApplicationData.Current.LocalSettings.Values["CurrentRegion"], StringComparison.OrdinalIgnoreCase))
                {

                    MapInstrumentationPropertyBag properties = new MapInstrumentationPropertyBag();
                    properties.AddString("RegionCode", region);
                    Instrumentation.LogClientClickEvent("MismatchAppRegion", "Map", properties);
                    model.Errors.RegionError(TriggerAppRegionChange, CancelAppRegionChange, model.AppRegion.TwoLetterCode == "ROW" ? string.Empty : model.AppRegion.Name);
                }
            }

            // Passing nulls runs the accounts config handler directly, so sign-in setup follows
            // the region just chosen.
            AccountsConfigChangedEventHandler(null, null); // Configure SSO

        }

        /// <summary>
        /// Unlike the startup path, the match here is case-sensitive and has no ROW fallback;
        /// AppRegion stays unchanged when nothing matches.
        /// </summary>
        private void LoadRoamingRegionSettings()
        {
            string region = string.Empty;
            try
            {
                if (ApplicationData.Current.RoamingSettings.Values["AppRegion"] != null)
                {
                    region = (string)ApplicationData.Current.RoamingSettings.Values["AppRegion"];
                }
            }
            catch (Exception)
            {
                region = string.Format("-{0}", GlobalizationPreferences.HomeGeographicRegion.ToUpperInvariant());
            }

            IEnumerable<global::Utils.Region> enumerator =
                model.SupportedRegions.Where(
                    item => item.TwoLetterCode == region);
            if (enumerator.Any())
            {
                model.AppRegion = enumerator.First();
            }
        }

        private void TriggerAppRegionChange(object sender, ErrorEvent errorEvent)
        {
            Instrumentation.LogClientClickEvent("MismatchAppRegionChangeAppRegion", "Map");
            // Both answers store the market/region pair so that the startup check treats this
            // mismatch as already handled.
            ApplicationData.Current.LocalSettings.Values["FDRegion"] = model.MarketISO;
            ApplicationData.Current.LocalSettings.Values["CurrentRegion"] = model.AppRegion.TwoLetterCode;
            ShowBlade(Blades.Options);
            ClosePassiveArea(sender, errorEvent);
        }

        private void CancelAppRegionChange(object sender, ErrorEvent errorEvent)
        {
            // model.AppRegion is dereferenced here before the null check below, so it must not be
            // null on this path.
            ApplicationData.Current.LocalSettings.Values["FDRegion"] = model.MarketISO;
            ApplicationData.Current.LocalSettings.Values["CurrentRegion"] = model.AppRegion.TwoLetterCode;

            var instPropertyBag = new MapInstrumentationPropertyBag();
            if(model.AppRegion != null)
            {
                instPropertyBag.AddString("RegionCode", model.AppRegion.TwoLetterCode);
                Instrumentation.LogClientClickEvent("MismatchAppRegionNoThanks", "Map", instPropertyBag);
            }
            ClosePassiveArea(sender, errorEvent);
        }

        #endregion Code for supported regions

        private void SetStringValues()
        {
            OptionsWindow.SetValue(AutomationProperties.NameProperty, ResourceManager.Instance.Options_HeaderText);

            #region Set Access Keys for all the Loc Characters in the app
            AddCustomPinCmdButton.SetValue(AutomationProperties.NameProperty, ResourceManager.Instance.CustomPinCmdButton);
            AddCustomPinCmdButton.SetValue(AutomationProperties.AccessKeyProperty, ResourceManager.Instance.CustomPinCmdButtonAccessKey);
            AddCustomPinCmdButton.SetValue(AutomationProperties.HelpTextProperty, ResourceManager.Instance.CustomPinCmdButtonHelpText);

            // Accelerator key properties only describe shortcuts for assistive technology; the
            // actual key handling is done elsewhere.
            AddCustomPinCmdButton.SetValue(AutomationProperties.AcceleratorKeyProperty, string.Format("{0} + {1}", VirtualKey.Control.ToString(), VirtualKey.Number0.ToString()));
            CustomPinCmdButtonGrid.SetValue(ToolTipService.ToolTipProperty, ResourceManager.Instance.CustomPinCmdButtonHelpText);

            SearchButton.SetValue(AutomationProperties.AccessKeyProperty, ResourceManager.Instance.SearchCmdButtonAccessKey);
            SearchButton.SetValue(AutomationProperties.HelpTextProperty, ResourceManager.Instance.SearchCmdButtonHelpText);

            SearchButton.SetValue(AutomationProperties.AcceleratorKeyProperty, string.Format("{0} + {1}", VirtualKey.Control.ToString(), VirtualKey.Q.ToString()));
            // This overwrites the Ctrl + Q value set just above, so only Ctrl + F is reported for
            // search.
            SearchButton.SetValue(AutomationProperties.AcceleratorKeyProperty, string.Format("{0} + {1}", VirtualKey.Control.ToString(), VirtualKey.F.ToString()));
            SearchButton.SetValue(ToolTipService.ToolTipProperty, ResourceManager.Instance.SearchCmdButtonHelpText);

            ClearCmdButton.SetValue(AutomationProperties.AcceleratorKeyProperty, string.Format("{0} + {1}", VirtualKey.Control.ToString(), VirtualKey.M.ToString()));
            CurrentLocationCmdButton.SetValue(AutomationProperties.AcceleratorKeyProperty, string.Format("{0} + {1}", VirtualKey.Control.ToString(), VirtualKey.L.ToString()));
            DirectionsButton.SetValue(AutomationProperties.AcceleratorKeyProperty, string.Format("{0} + {1}", VirtualKey.Control.ToString(), VirtualKey.D.ToString()));
            ZoomInButton.SetValue(AutomationProperties.AcceleratorKeyProperty, string.Format("{0} + {1}", VirtualKey.Control.ToString(), VirtualKey.Add.ToString()));
            ZoomOutButton.SetValue(AutomationProperties.AcceleratorKeyProperty, string.Format("{0} + {1}", VirtualKey.Control.ToString(), VirtualKey.Subtract.ToString()));
            PinToStartCmdButton.SetValue(AutomationProperties.AcceleratorKeyProperty, string.Format("{0} + {1}", VirtualKey.Control.ToString(), VirtualKey.S.ToString()));

            #endregion

        }

        private void ShowTrafficCmdButton_KeyDown(object sender, KeyRoutedEventArgs e)
        {
        }

        private void CurrentLocationCmdButton_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key == VirtualKey.Enter)
            {
                // Enter toggles the check state by hand before calling the click handler, so
                // keyboard use behaves like a tap.
                CurrentLocationCmdButton.IsChecked = !CurrentLocationCmdButton.IsChecked;
                MyLocationButton_Click(CurrentLocationCmdButton, new RoutedEventArgs());
            }
        }

        private void AddCustomPinAtCenter()
        {
            // A new pin is added only while the count is below MaxCustomPins; at the limit the
            // call does nothing.
            if (model.MaxCustomPins > model.CustomLocationCollection.Count())
            {

                // The pin is placed at the current map center. -1 is passed to the constructor as
                // given; its meaning is defined by CustomLocation.
                CustomLocation cl = new CustomLocation(
                    new GeoPoint()
                    {
                        Latitude = model.HighFrequencyModel.MapCenter.Latitude,
                        Longitude = model.HighFrequencyModel.MapCenter.Longitude
                    }, 
                    model.CustomLocationCollection,
                    -1,
                    PlaceType.CustomLocation);

                // Get the custom pin number to be added to the map
                string number = FavoritesHelper.GetLocationEntityId(cl.LatLong.Latitude, cl.LatLong.Longitude);
                MapInstrumentationPropertyBag properties = new MapInstrumentationPropertyBag();
                properties.AddString("Number", number);
                properties.AddDouble("Latitude", cl.LatLong.Latitude);
                properties.AddDouble("Longitude", cl.LatLong.Longitude);
                Instrumentation.LogClientClickEvent("AddCustomPushpin", "AppBar", properties);
                if (!string.IsNullOrEmpty(number))
                {
                    // If the number exists in the favorite list, 
                    // first identify this and 
                    // then set the right parameters in the model to build the flyout
                    DispatchedHandler handler = null;
                    // A negative index means the location is not a saved favorite; otherwise the
                    // favorite entry is swapped for this pin on the UI thread.
                    int itemIndex = FavoritesHelper.GetFavoriteItemIndex(number);
                    cl.IsFavorite = itemIndex >= 0;
                    if (itemIndex >= 0)
                    {
                        if (handler == null)
                        {
                            handler = () => FavoritesHelper.ReplaceFavoriteWithNewSearchResult(cl, itemIndex, true);
                        }

                        global::Utils.Dispatcher.DispatchOnUIThread(handler, false);
                    }
                }

                // The commands capture this pin instance, so each pin acts on its own favorite and
                // edit state.
                cl.FavoritesCommand = new CommandObject(param =>
                {
                    FavoritesHelper.ExecuteFavoritesCommand(param, cl);
                });
                cl.EditCommand = new CommandObject(param =>
                {
                    FavoritesHelper.ExecuteEditCommand(param, cl);
                });
            }
        }

        void CustomPinCmdButton_Click(object sender, RoutedEventArgs e)
        {
            AddCustomPinAtCenter();
        }

        private void ActivateFavoritesBlade(bool clearAddressInput)
        {
            if (model.FavoritesPageModel.CurrentFavorite != null)
            {
                // Setting null and then the same value again forces a property change
                // notification, so bindings refresh even though the favorite itself is unchanged.
                DataTypes.Favorites.FavoriteablePlace tempFavorite = model.FavoritesPageModel.CurrentFavorite;
                model.FavoritesPageModel.CurrentFavorite = null;
                model.FavoritesPageModel.CurrentFavorite = tempFavorite;
                this.FavoritesPanel.PrepareInputPanelForDisplay(clearAddressInput);
                this.ShowBlade(Blades.Favorites);
            }
        }

        void FavoritesModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "ShowAddFavoriteMessage":
                    if (model.FavoritesPageModel.ShowAddFavoriteMessage)
                    {
                        List<ErrorHandler> errorEventActions = new List<ErrorHandler>();
                        errorEventActions.Add(FavoritesHelper.CreateFavoritesCloseHandler());
                        ShowCustomError(new ErrorEvent(ErrorTypes.Info, ResourceManager.Instance.FavAddMessage, false, null, errorEventActions));
                    }
                    else
                    {
                        // The bar is closed only if it is still showing the add-favorite message,
                        // so another error shown meanwhile stays open.
                        if (this.PassiveErrorBar.IsOpen && this.PassiveErrorArea.Error.Message == ResourceManager.Instance.FavAddMessage)
                        {
                            ClosePassiveArea(sender, null);
                        }

                        FavoritesHelper.ResetHomeDetailsIfNotConfigured();
                    }
                    break;
            }
        }

        private void Map_LandmarkTapped(object sender, LandmarkTappedEventArgs args)
        {
            // A landmark tap ends any running pan and zoom after-search measurements.
            InstrumentationHelperFunctions.Instrument_PanAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_End();

            if (args != null &&
                args.Landmarks != null &&
                args.Landmarks.Any())
            {
                Bing.Maps.Landmark landmark = args.Landmarks.First();

                switch (landmark.Source)
                {
                    case LandmarkSource.Bing:
                        // Not awaited: the details request runs in the background and this handler
                        // returns straight away.
                        RequestLandmarkData(landmark);
                        break;
                    case LandmarkSource.Navteq:
                        // Transit landmarks with no routes show nothing.
                        if (landmark.TransitData != null &&
                            landmark.TransitData.Routes != null &&
                                landmark.TransitData.Routes.Any())
                        {
                            TransitLandmarkData landmarkData = new TransitLandmarkData(
                                !string.IsNullOrEmpty(landmark.Name) ? landmark.Name : landmark.Type.ToString(),
                                landmark.TransitData.Routes,
                                new GeoPoint()
                                {
                                    Latitude = landmark.Location.Latitude,
                                    Longitude = landmark.Location.Longitude
                                },
                                landmark.Type,
                                model);
                            model.SelectedPlace = landmarkData;
                        }
                        break;
                }
            }

            // args is used here without the null check above, so a null args throws.
            args.Handled = true;
        }

        private async Task RequestLandmarkData(Bing.Maps.Landmark landmark)
        {
            var requester = new MapSearchDetails(landmark.Key, "ypid", SearchArguments.Instance.DetailsEndpoint,
                Instrumentation.ReuseOrCreateImpressionId(Instrumentation.ImpressionIdAction.CreateNewGuid, null, landmark.Name));
            SearchData data = await requester.SendAndParse();
            ProcessLandmarkSearchResults(data, landmark);
        }

        private void ProcessLandmarkSearchResults(SearchData data, Bing.Maps.Landmark landmark)
        {
            // The request may resume off the UI thread, so the model updates are dispatched back
            // to it.
            global::Utils.Dispatcher.DispatchOnUIThread(() =>
            {
                // If there is valid business data returned 
                // then considering the landmark as a business
                if (data != null &&
                    data.Businesses != null &&
                    data.Businesses.Any())
                {
                    var business = new BusinessLandmarkData(data.Businesses.First());
                    business.LatLong = new GeoPoint()
                    {
                        Latitude = landmark.Location.Latitude,
                        Longitude = landmark.Location.Longitude
                    };
                    business.ShowDetails = false;
                    // The business is cloned from itself; the line is kept as it stands.
                    business.Clone(business);
                    // set the EntityId to the landmark.ID returned by the maps SDK
                    business.EntityId = landmark.Key;

                    //Save the picture license and alternate data of the landmark to storage layer
                    Instrumentation.LandmarksUpdateStorageForIG(business);

                    var dependentParameters = new MapDependantParameters
                    {
                        IsDirectionEnabled = Helper.IsDirectionEnabled.Value
                    };

                    this.SetupCommandsForItem(dependentParameters, business);

                    business.DetailsCommand = new CommandObject(o =>
                    {
                        InstrumentationHelperFunctions.Instrument_PanAfterSearch_End();
                        InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_End();
                        InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_End();

                        model.ShowDetails = true;

                        // Send instrumentation
                        MapInstrumentationPropertyBag properties = new MapInstrumentationPropertyBag();
                        properties.AddString("DetailType", business.Kind.ToString());
                        properties.AddString("PlaceName", business.Name);
                        Instrumentation.LogClientClickEvent("ClickFlyoutTitle", "Flyout", properties);
                    });
                    model.SelectedPlace = business;
                    RefreshFavoriteForCurrentResult(business);
                }

            }, false);
        }

        private void Navigate(Type targetType)
        {
            // Preventing Rapidly add entries into the back-stack, preventing the back-button to get stuck.
            if (this.NavFrame != null && this.NavFrame.Content != null && this.NavFrame.Content.GetType() != targetType)
            {
                this.NavFrame.Navigate(targetType);
            }
        }

        private void Navigate(string targetName)
        {
            // The indexer throws for an unknown name; NavButtonClick checks ContainsKey before
            // calling this.
            Type targetType = NavigationTypes[targetName];
            Navigate(targetType);
        }

        private void NavButtonClick(object sender, RoutedEventArgs e)
        {
            Control targetButton = (sender as Control) as Control;
            if (null == targetButton)
            {
                return;
            }
            // The button's Tag holds the page key; a button without a string Tag, or with an
            // unknown key, is ignored.
            string targetName = targetButton.Tag as string;
            if (null == targetName || !NavigationTypes.ContainsKey(targetName))
            {
                return;
            }
            if (targetName.Equals("Favorites"))
            {
                Instrumentation.LogClientClickEvent("FavoritePageButtonClicked", "Favorites");
            }

            Navigate(targetName);
        }

        // Navigates the frame to the default page once it has loaded; without this handler
        // the frame does not show the default page on Windows Phone 8.
        private void NavFrameLoaded(object sender, RoutedEventArgs e)
        {
            this.NavFrame.Navigate(typeof(MapProxyPage));
        }

        private void NavFrameNavigate(object sender, Windows.UI.Xaml.Navigation.NavigationEventArgs navigationEventArgs)
        {
            // User has navigated behavior
            model.AppBarsOpen = false; // For WP8 where application bars are attached at the page level
        }

        protected override void GoBack(object sender, RoutedEventArgs e)
        {
            Instrumentation.LogClientClickEvent("PageBackStackContinuedBack", "Map");
            if (null != this.NavFrame && this.NavFrame.CanGoBack)
            {
                this.NavFrame.GoBack();
            }
        }

        protected override void GoForward(object sender, RoutedEventArgs e)
        {
            if (null != this.NavFrame && this.NavFrame.CanGoForward)
            {
                this.NavFrame.GoForward();
            }
        }

        protected override void GoHome(object sender, RoutedEventArgs e)
        {
            // Use the navigation frame to return to the topmost page
            if (null != this.NavFrame)
            {
                // Goes back through every back entry until the first page is reached.
                while (this.NavFrame.CanGoBack)
                {
                    this.NavFrame.GoBack();
                }
            }
        }

        protected override void CoreDispatcher_AcceleratorKeyActivated(CoreDispatcher sender, AcceleratorKeyEventArgs args)
        {
        }

    }
}
