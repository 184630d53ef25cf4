namespace Map
{
    using Authentication;
    using Bing.Maps;
    using Common;
    using Controls;
    using DataTypes;
    using DataTypes.Directions;
    using Diagnostics;
    using Model;
    using Nearby;
    using Platform;
    using Platform.Utilities;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization.Json;
    using Utils;
    using Windows.Data.Json;
    using Windows.Devices.Geolocation;
    using Windows.Devices.Input;
    using Windows.Networking.Connectivity;
    using Windows.Storage;
    using Windows.UI.Popups;
    using Windows.UI.ViewManagement;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Markup;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Media.Imaging;

    public sealed partial class MainPage : LayoutAwarePage, IGeoBlockCallback, IComponentConnector
    {
        void FbLoginAccountChanged(object sender, Account.AccountChangeEventArgs args)
        {
            if (args.NewStatus == Account.ConnectionStatus.Connecting)
            {
                this.model.FacebookConnecting = true;
                this.model.FacebookSignedIn = false;
                this.model.FacebookConnectingOrSignedIn = true;
            }
            else if ((args.NewStatus == Account.ConnectionStatus.ConnectedFreshFromWeb) || (args.NewStatus == Account.ConnectionStatus.ConnectedFromCache))
            {
                this.model.FacebookConnecting = false;
                this.model.FacebookSignedIn = true;
                this.model.FacebookConnectingOrSignedIn = true;
            }
            else
            {
                this.model.FacebookConnecting = false;
                this.model.FacebookSignedIn = false;
                this.model.FacebookConnectingOrSignedIn = false;
            }
        }

        void PopulateTransitModes()
        {
            var transitModes = new System.Collections.ObjectModel.ObservableCollection<TransitModes> {
                new TransitModes(TransitMode.LeaveNow, ResourceManager.Instance.TransitModeLeaveNow),
                new TransitModes(TransitMode.DepartAt, ResourceManager.Instance.TransitModeDepartAt),
                new TransitModes(TransitMode.ArriveBy, ResourceManager.Instance.TransitModeArriveBy)
            };

            // The extra "latest available" option is added only when the region code equals "-jp".
            // The comparison ignores case, and that option is always last in the list.
            if (model.AppRegion.TwoLetterCode.ToLowerInvariant().Equals("-jp".ToLowerInvariant()))
            {
                transitModes.Add(new TransitModes(TransitMode.LastDepartureTime, ResourceManager.Instance.TransitModeLatestAvailable));
            }

            model.TransitModes = transitModes;
        }

        /// <summary>
        /// Reopens the last result list saved on the app's last run.
        /// </summary>
        async void LoadLastFile()
        {
            this.LoadLastResultAsync();
#if false // FileModel, the file menu and the app data settings file belong to another version of the app.
            string fileName = Utilities.IsDesktopXaml() ? AppDataSettingsFile.DesktopLastFile : AppDataSettingsFile.MobileLastFile;
            var localFolder = ApplicationData.Current.LocalFolder;
            try
            {
                var loadCommandLine = await localFolder.GetFileAsync(fileName);
                var loadCommandLineStream = await loadCommandLine.OpenStreamForReadAsync();
                var fileDataContractSerializer = new DataContractJsonSerializer(typeof(FileModel));
                var fileModel = fileDataContractSerializer.ReadObject(loadCommandLineStream) as FileModel;
                if (fileModel != null)
                {
                    fileModel.DoOpen(new FileMenuEventArgs(FileMenuEvent.OnOpen, AppLayoutState.None), true);
                }
            }
            catch (ArgumentException)
            {
            }
            catch(FileNotFoundException )
            {
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
            }
#endif
        }

        #region Last result
        /// <summary>
        /// Restores the last saved result collection from its file and shows it on the map.
        /// </summary>
        private async void LoadLastResultAsync()
        {
            model.LastSavedFile = ApplicationData.Current.LocalSettings.Values["Last_Result"] as string;
            ResultCollection results = new ResultCollection(ResultCollectionType.Unknown);
            // With no saved file name nothing is restored, and the loading flags stay as they
            // were.
            if (model.LastSavedFile == null)
            {
                return;
            }

            // These flags are set before the read and are not reset on the early returns below.
            // ShouldChangeMapView being false is what is passed to ProcessDirectionResults for
            // directions and transit.
            App.LoadingFromFile = true;
            App.ShouldChangeMapView = false;
            string content = await Helper.ReadFile(model.LastSavedFile, false);
            if (content == null)
            {
                return;
            }

            JsonObject json = null;
            try
            {
                json = JsonObject.Parse(content);
            }
            catch (Exception)
            {
                // A file that no longer parses clears the setting so later launches stop retrying
                // it. The method then goes on with the empty Unknown collection created above,
                // which reaches the default branch.
                ApplicationData.Current.LocalSettings.Values["Last_Result"] = null;
            }

            if (json != null)
            {
                results = (ResultCollection)results.Deserialize(json);
                // The cast assumes LAST_SELECTED_ITEM was saved together with Last_Result. Without
                // it the unboxing throws. Indexes outside 0..Count-1, such as -1 for "none
                // selected", leave LastItemSelected unset.
                int lastSelected = (int)ApplicationData.Current.LocalSettings.Values[Constants.LAST_SELECTED_ITEM];
                if (results != null && lastSelected > -1 && lastSelected < results.Count)
                {
                    results.LastItemSelected = results[lastSelected];
                }
            }

            if (results == null)
            {
                return;
            }

            switch (results.ResultKind)
            {
                case ResultCollectionType.Directions:
                case ResultCollectionType.Transit:
                    MapContainer.DirectionsManager.ProcessDirectionResults(results, App.ShouldChangeMapView);
                    break;
                case ResultCollectionType.Venue:
                    // Venue results are not pushed as a list. The saved venue id is reopened as
                    // the active venue map.
                    Map.VenueManager.ActiveVenue = await Map.VenueManager.CreateVenueMapAsync(results.VenueId);
                    break;
                case ResultCollectionType.Search:
                case ResultCollectionType.Business:
                    // Last() throws on an empty collection, so a saved Search or Business result
                    // must hold at least one place. Only the final place gets the directions
                    // command.
                    var lastPlace = results.Last();
                    var directionsCommand = new global::Utils.CommandObject(param => model.Activations.ActivateDirectionsBlade(true));
                    directionsCommand.Caption = ResourceManager.Instance.DirectionsFlyOutButton;
                    lastPlace.DirectionsCommand = directionsCommand;
                    PushResults(ref results);
                    break;
                default:
                    PushResults(ref results);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Pushing a new result set tags it with the current query and clears the forward history.
        /// This follows the usual browser rule that new navigation discards forward entries.
        /// </summary>
        void PushResults(ref ResultCollection temp)
        {
            temp.Query = model.CurrentQuery;
            model.ResultBackStack.PushCollection(temp);
            model.ResultForwardStack.Clear();
        }

        /// <summary>
        /// Only the mandatory-upgrade code gets a response here. The event data is kept because the
        /// dialog's click handler reads its Packet later.
        /// </summary>
        void UpgradeEventHandler(string eventName, PlatformUIEvent value)
        {
            this.upgradeData = value;
            switch ((VersionUpdateUIType)value.Code)
            {
                case VersionUpdateUIType.VersionManditoryUpgradeAvailable:
                    {
                        ShowManditoryUpgrade();
                        break;
                    }
            }
        }

        async void ShowManditoryUpgrade()
        {
            var dialog = new MessageDialog(ResourceManager.Instance.ManditoryUpgradeMessage, ResourceManager.Instance.StartupErrorTitle);
            // Upgrade is the only command, so it is also the default at index 0.
            dialog.DefaultCommandIndex = 0;
            dialog.Commands.Add(new UICommand(ResourceManager.Instance.UpgradeMenuItem, ManditoryUpgradeClick));
            await dialog.ShowAsync();
        }

        /// <summary>
        /// The app exits only after OnUpgradeNow completes, so the store launch is requested before
        /// the process closes.
        /// </summary>
        async void ManditoryUpgradeClick(IUICommand command)
        {
            // Launch the store, and close app
            await ((VersionUpdateUIAdapter)this.upgradeData.Packet).OnUpgradeNow();
            Windows.UI.Xaml.Application.Current.Exit();
        }

        void InitDelayLoadComponents()
        {
            this.appSettingsFeedback = new DelayLoad<AppSettingsFeedback>(null);
            this.appSettingsOptions = new DelayLoad<AppSettingsOptions>(null);
            this.favoritesPanel = new DelayLoad<FavoritesInputPanel>(null);
            this.thanksForFeedbackWindow = new DelayLoad<ThanksForFeedback>(this.ThanksForFeedbackParent);
            this.directionsInputPanel = new DelayLoad<DirectionsInput>(null, new Action(InitDirectionsPanel));
            // The search handler is attached once, when the find panel is first loaded, instead of
            // at page construction. Each search dismisses the open blades and starts a new
            // impression id.
            this.findInputPanel = new DelayLoad<FindInput>(null, new Action(() => 
            {
                this.FindInputPanel.DoFind +=
                    (string query) =>
                    {
                        DismissBlades();
                        this.model.MapSearchRequest = MapSearchHelper.GetAppropriateRequestForCharmRequest(
                            query, 
                            global::Requests.MapSearch.SortType.SearchNearBy.ToString(), 
                            null,
                            Instrumentation.ReuseOrCreateImpressionId(Instrumentation.ImpressionIdAction.CreateNewGuid, null, query),
                            null);
                    };
            }));
            this.appSettings = new DelayLoad<AppSettings>(null);
            this.nearbyFiltersPanel = new DelayLoad<NearbyFiltersPanel>(null);
            this.resultSurface = new DelayLoad<ResultSurface>(this.ResultsFlyoutGrid, new Action(InitResultSurface));
        }

        void InitDirectionsPanel()
        {
            // Bind directions model to the panel
            global::Utils.Extensions.BindingHelper(this.DirectionsInputPanel, DirectionsInput.OriginLocationProperty, "Origin", BindingMode.TwoWay);
            global::Utils.Extensions.BindingHelper(this.DirectionsInputPanel, DirectionsInput.DestinationLocationProperty, "Destination", BindingMode.TwoWay);
            global::Utils.Extensions.BindingHelper(this.DirectionsInputPanel, DirectionsInput.LocationAvailableProperty, "LocationSvcsAvailable", BindingMode.OneWay);
            global::Utils.Extensions.BindingHelper(this.DirectionsInputPanel, DirectionsInput.LocationAccurateProperty, "LocationAccurate", BindingMode.OneWay);
        }

        void Current_SizeChanged(object sender, Windows.UI.Core.WindowSizeChangedEventArgs e)
        {
            this.model.WindowRect = Windows.UI.Xaml.Window.Current.Bounds;
        }

        void Map_TileDownloadCompleted(object sender, TileDownloadCompletedEventArgs e)
        {
            MapsEventSource.Log.TraceMapTileDownloadComplete();
            this.model.MapReady = true;
        }

        void MainPage_Unloaded(object sender, RoutedEventArgs e)
        {
            this.model.MapReady = false;
        }

        /// <summary>
        /// Status changes can arrive off the UI thread. The model and PassiveErrorBar are touched
        /// only after marshalling onto the UI thread.
        /// </summary>
        void locationManager_StatusChanged(PositionStatus positionStatus)
        {
            global::Utils.Dispatcher.DispatchOnUIThread(
                new Windows.UI.Core.DispatchedHandler(() => this.LocationStatusChangedUIThread(positionStatus)), false);
        }

        void LocationStatusChangedUIThread(PositionStatus positionStatus)
        {
            // Location errors only change tracking state while tracking is on. A bad status turns
            // tracking off. Getting back to Ready closes the passive bar, but only when the bar is
            // showing a location error, so an unrelated error stays visible.
            if (this.model.TrackingLocation)
            {
                bool disableLocationSvc = !CheckPositionStatus(positionStatus);
                if (disableLocationSvc)
                {
                    this.model.TrackingLocation = false;
                }
                else if (positionStatus == PositionStatus.Ready && this.PassiveErrorBar.IsOpen && IsLocationErrorMessage())
                {
                    ClosePassiveArea(null, null);  
                }
            }

            // LocationSvcsAvailable is updated on every status change, whether or not tracking is
            // on, because the directions panel binds to it one-way.
            this.model.LocationSvcsAvailable = positionStatus == PositionStatus.Ready;

            // An accuracy is counted as accurate only inside the open range (0, 500). A value of
            // zero or less, or one of 500 or more, sets LocationAccurate to false.
            this.model.LocationAccurate = (this.LocationManager.Accuracy > 0.0 && this.LocationManager.Accuracy < 500.0);
        }

        bool IsLocationErrorMessage()
        {
            // This is an exact comparison with the localized resource strings, so it matches only
            // messages that came from those same resources.
            return (string.Compare(this.PassiveErrorArea.Error.Message, ResourceManager.Instance.LocationErrorMessage) == 0 ||
                    string.Compare(this.PassiveErrorArea.Error.Message, ResourceManager.Instance.LocationNotAvailable) == 0);
        }

        bool IsSearchErrorMessage()
        {
            return (string.Compare(this.PassiveErrorArea.Error.Message, ResourceManager.Instance.SearchNoResultsError) == 0);
        }

        public void ClearSearchError()
        {
            if (this.PassiveErrorBar.IsOpen && IsSearchErrorMessage())
            {
                ClosePassiveArea(null, null);
            }
        }

        void LocationInitialize()
        {
            // Records when location was requested. Tracking is then turned on from the UI thread,
            // except after a protocol activation or a clean shutdown.
            this.locationAskTime = DateTime.Now;

            // Subscribe to locationmanagers events that were unsubcribed while in the background, i.e. while the app was not in focus
            if (this.locationManager != null)
            {
                this.locationManager.SubscribeGeoLocatorEvents();
            }

            global::Utils.Dispatcher.DispatchOnUIThread(
                new Windows.UI.Core.DispatchedHandler(() =>
                {
                    if (!App.IsProtocolActivated && !App.IsCleanShutdown)
                    {
                        this.model.TrackingLocation = true;
                    }
                }), 
                false);
        }

        void ShowDirectionsButton(bool show)
        {
            this.DirectionsButton.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
        }

        void ShowMapStyleButton(bool show)
        {
            this.MapStyleCmdButton.Visibility = show ? Visibility.Visible : Visibility.Collapsed; 
        }

        /// <summary>
        /// All network requests are suppressed on the map and across the app until the regional
        /// check passes. PassGeopolCheck is what lifts the suppression. The helper is built once
        /// and then rerun with the current connectivity.
        /// </summary>
        void CheckGeoPol()
        {
            MapsEventSource.Log.TraceGeopolCheckBegin();
            this.map.SuppressNetworkRequests = true;
            App.SuppressNetworkRequests = true;
            if (blockCheck == null)
            {
                blockCheck = new GeoBlockHelper(this.model, this, this.model.NetworkConnectivityStatus);
            }
            else
            {
                blockCheck.RedoGeoBlockTest(this.model.NetworkConnectivityStatus);
            }
        }

        async void ShowFailureMessage()
        {
            this.LocationNonCompliedCallback();
#if false // The program type, the model's Config and ShowMessage belong to another version of the app.
            bool showExperimentalTestFailure = this.model.AppRegion.IsDesktop &&
                                               this.model.AppRegion.Type != ProgramType.Metro &&
                                               this.model.Config.ExperimentalTestFailure == 1;
            if (showExperimentalTestFailure)
            {
                await this.model.ShowMessage("https://bing.com/maps/experimentaltestfailure", true);
            }
#endif
        }

        public async void LocationNonCompliedCallback()
        {
            // Location tracking stops before the block message appears, so no more location
            // updates arrive while the dialog is open.
            UnregisterLocationManager();

            var messageDialog = new MessageDialog(Common.ResourceManager.Instance.GeoBlockMessage);
            messageDialog.Commands.Add(new UICommand(Common.ResourceManager.Instance.GeoBlockExitButton));
            await messageDialog.ShowAsync();
        }

        /// <summary>
        /// A null market falls back to the current system region. Suppression is lifted before
        /// GeoBlockPassed and GeoBlockDone are set, so anything reacting to those flags can already
        /// make network requests.
        /// </summary>
        void PassGeopolCheck(string marketISO)
        {
            if (marketISO == null)
            {
                marketISO = RegionInfo.CurrentRegion.TwoLetterISORegionName;
            }

            this.model.MarketISO = marketISO;
            this.map.SuppressNetworkRequests = false;
            App.SuppressNetworkRequests = false;
            this.model.GeoBlockPassed = true;
            this.model.GeoBlockDone = true;
        }

        public void UnregisterLocationManager()
        {
            if (this.LocationManager != null)
            {
                this.LocationManager.LocationChanged -= this.locationManager_LocationChanged;
            }
        }

        /// <summary>
        /// Without animations, visibility and opacity are set directly. The hide path in
        /// zoomPanelTimer_Tick reverses both, so the two must stay paired.
        /// </summary>
        void ShowZoomPanel()
        {
            this.ZoomPanel.Visibility = Visibility.Visible;
            if (this.model.IsAnimationsEnabled)
            {
                VisualStateManager.GoToState(this, "ShowZoomButton", true);
            }
            else
            {
                this.ZoomPanel.Opacity = 1.0;
            }

            zoomPanelVisible = true;
        }

        void ZoomAndRotatePanel_GotFocus(object sender, RoutedEventArgs e)
        {
            // User has focus on the zoom and rotate panel
            ShowZoomPanel();
            if (this.zoomPanelTimer != null)
            {
                this.zoomPanelTimer.Stop();
            }
        }

        void ZoomAndRotatePanel_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!model.AlwaysShowZoom)
            {
                StartZoomButtonTimer();
            }
        }

        void ZoomAndRotatePanel_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            if (!model.AlwaysShowZoom)
            {
                StartZoomButtonTimer();
                // This flag is cleared only when AlwaysShowZoom is off. With that setting on, the
                // flag can stay true after the pointer leaves.
                mouseIsOverZoomAndRotatePanel = false;
            }
        }

        void ZoomAndRotatePanel_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            if (this.zoomPanelTimer != null)
            {
                this.zoomPanelTimer.Stop();
            }
            mouseIsOverZoomAndRotatePanel = true;
        }

        /// <summary>
        /// Only mouse and pen movement shows the zoom panel, so touch never triggers it. The hide
        /// timer restarts unless the pointer is over the panel itself.
        /// </summary>
        void MainPage_PointerMoved(object sender, PointerRoutedEventArgs e)
        {
            if (model.AlwaysShowZoom)
            {
                return;
            }

            // User has focus on the map
            var pointer = e.Pointer;
            if (pointer.PointerDeviceType == PointerDeviceType.Mouse || pointer.PointerDeviceType == PointerDeviceType.Pen)
            {
                this.ShowZoomPanel();
                if (!mouseIsOverZoomAndRotatePanel)
                {
                    // User has left focus on the zoom and rotate panel
                    StartZoomButtonTimer();
                }                
            }
        }

        /// <summary>
        /// One 5-second timer is reused. Starting it again while it runs restarts the countdown,
        /// and a tick hides the panel.
        /// </summary>
        void StartZoomButtonTimer()
        {
            if (this.zoomPanelTimer == null)
            {
                this.zoomPanelTimer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(5) };
                this.zoomPanelTimer.Tick += this.zoomPanelTimer_Tick;
            }

            this.zoomPanelTimer.Start();
        }

        /// <summary>
        /// The timer is not stopped here, so it keeps ticking every 5 seconds until focus or the
        /// pointer stops it. Each tick hides the panel again.
        /// </summary>
        private void zoomPanelTimer_Tick(object sender, object e)
        {
            if (model.IsAnimationsEnabled)
            {
                VisualStateManager.GoToState(this, "HideZoomButton", true);
            }
            else
            {
                this.ZoomPanel.Visibility = Visibility.Collapsed;
                this.ZoomPanel.Opacity = 0.0;
            }
            zoomPanelVisible = false;
        }

        private void StartViewChangeTimer()
        {
            if (this.viewChangeTimer == null)
            {
                this.viewChangeTimer = new DispatcherTimer() { Interval = new TimeSpan(0, 0, 0, 0, 500) };
                this.viewChangeTimer.Tick += this.ViewChangeTimer_Tick;
            }

            this.viewChangeTimer.Start();
        }

        /// <summary>
        /// The timer is stopped on its first tick, so each run of StartViewChangeTimer gives a
        /// single metadata request 500 ms later. Requesting at low priority keeps the request from
        /// competing with input.
        /// </summary>
        private async void ViewChangeTimer_Tick(object sender, object e)
        {
            if (this.viewChangeTimer != null)
            {
                this.viewChangeTimer.Stop();
            }

            // First dispatch back on the UI thread
            await this.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Low,
                new Windows.UI.Core.DispatchedHandler(() =>
                {
                    this.map.GetMetadata();
                }));
        }

        /// <summary>
        /// In Snap the saved tooltips are put back. In other layouts each tooltip is saved once and
        /// then cleared. StoreToolTip keeps the first value it sees, so a tooltip changed later is
        /// not saved again.
        /// </summary>
        protected override void ProcessApplicationViewChange(LayoutState layoutState)
        {
            DismissBlades();
            model.AppLayoutState = layoutState;

            if (layoutState == LayoutState.Snap)
            {
                RestoreToolTip(this.MapStyleCmdButton);
                RestoreToolTip(this.CurrentLocationCmdButton);
                RestoreToolTip(this.DirectionsButton);
                RestoreToolTip(this.ClearCmdButton);
                RestoreToolTip(this.SearchButton);
                RestoreToolTip(this.PinToStartCmdButton);
                RestoreToolTip(this.CustomPinCmdButtonGrid);

                // The result surface is updated only if it has already been created, so a layout
                // change does not force its delayed load.
                if (this.resultSurface.IsLoaded)
                {
                    this.ResultSurface.FilterVisibility = Visibility.Visible;
                    this.ResultSurface.CollapseFilterControl();
                    this.ResultSurface.HideFilterOnSelection(true);
                    this.ResultSurface.UpdateLayoutState();
                }
            }
            else
            {
                StoreToolTip(this.MapStyleCmdButton);
                StoreToolTip(this.CurrentLocationCmdButton);
                StoreToolTip(this.DirectionsButton);
                StoreToolTip(this.ClearCmdButton);
                StoreToolTip(this.SearchButton);
                StoreToolTip(this.PinToStartCmdButton);
                StoreToolTip(this.CustomPinCmdButtonGrid);

                if (this.resultSurface.IsLoaded)
                {
                    this.ResultSurface.FilterVisibility = Visibility.Visible;
                    this.ResultSurface.IsHideResults = false;
                    this.ResultSurface.HideFilterOnSelection(false);
                    this.ResultSurface.UpdateLayoutState();
                }

                ToolTipService.SetToolTip(this.MapStyleCmdButton, null);
                ToolTipService.SetToolTip(this.CurrentLocationCmdButton, null);
                ToolTipService.SetToolTip(this.DirectionsButton, null);
                ToolTipService.SetToolTip(this.ClearCmdButton, null);
                ToolTipService.SetToolTip(this.SearchButton, null);
                ToolTipService.SetToolTip(this.PinToStartCmdButton, null);
                ToolTipService.SetToolTip(this.CustomPinCmdButtonGrid, null);
            }
        }        

        private void RestoreToolTip(DependencyObject controlObj)
        {
            if (this.toolTips.ContainsKey(controlObj))
            {
                ToolTipService.SetToolTip(controlObj, this.toolTips[controlObj]);
            }
        }

        private void StoreToolTip(DependencyObject controlObj)
        {
            if (!this.toolTips.ContainsKey(controlObj))
            {
                this.toolTips.Add(controlObj, ToolTipService.GetToolTip(controlObj));
            }
        }

        bool AllTextFieldsUnfocused()
        {
            // Reading these properties loads both delayed panels if they have not been loaded yet.
            return !(this.DirectionsInputPanel.HasFocus || (this.AppSettingsFeedback.HasFocus));
        }

        /// <summary>
        /// Handles arrow-key panning. A pan is taken only after at least 0.3 seconds have passed
        /// since the last one; keys that come sooner are dropped, so a held key pans in steady
        /// steps instead of queuing views. In Aerial3D the pan follows the current rotation. In the
        /// other views the pan only happens when no text field has focus, so arrow keys used for
        /// editing do not move the map.
        /// </summary>
        internal void DoMapMoveFromKey(Windows.System.VirtualKey key)
        {
            // Diacard if the last key processed within a discard interval, by returning
            if (DateTime.Now - this.timeLastPanKeyProcessed < TimeSpan.FromSeconds(0.3))
            {
                return;
            }

            // The timestamp is updated before the switch, so a key that moves nothing, or that is
            // blocked at a bound, still starts a new 0.3-second discard window.
            this.timeLastPanKeyProcessed = DateTime.Now;

            switch (key)
            {
                case Windows.System.VirtualKey.Up:
                    {
                        if (model.MapViewState == MapType.Aerial3D)
                        {
                            InstrumentationHelperFunctions.Instrument_PanAfterSearch_Occurrence();
                            PanMapInBirdsEyeMode((RotationDirection)model.RotationAngle, PanDirection.PAN_UP);
                        }
                        else if ((model.HighFrequencyModel.MapBounds.North < 85) && AllTextFieldsUnfocused())
                        {
                            InstrumentationHelperFunctions.Instrument_PanAfterSearch_Occurrence();
                            Bing.Maps.Location destination = GeoMath.PanMapUpDown(model.HighFrequencyModel.MapCenter, model.HighFrequencyModel.MapZoomLevel, 400);
                            model.Activations.SetMapView(destination, model.HighFrequencyModel.MapZoomLevel, -1);
                        }
                        break;
                    }
                case Windows.System.VirtualKey.Down:
                    {
                        if (model.MapViewState == MapType.Aerial3D)
                        {
                            InstrumentationHelperFunctions.Instrument_PanAfterSearch_Occurrence();
                            PanMapInBirdsEyeMode((RotationDirection)model.RotationAngle, PanDirection.PAN_DOWN);
                        }
                        else if ((model.HighFrequencyModel.MapBounds.South > -85) && AllTextFieldsUnfocused())
                        {
                            InstrumentationHelperFunctions.Instrument_PanAfterSearch_Occurrence();
                            Bing.Maps.Location destination = GeoMath.PanMapUpDown(model.HighFrequencyModel.MapCenter, model.HighFrequencyModel.MapZoomLevel, -400);
                            model.Activations.SetMapView(destination, model.HighFrequencyModel.MapZoomLevel, -1);
                        }
                        break;
                    }
                case Windows.System.VirtualKey.Left:
                    {
                        if (model.MapViewState == MapType.Aerial3D)
                        {
                            InstrumentationHelperFunctions.Instrument_PanAfterSearch_Occurrence();
                            PanMapInBirdsEyeMode((RotationDirection)model.RotationAngle, PanDirection.PAN_LEFT);
                        }
                        else if ((model.HighFrequencyModel.MapBounds.West > -180) && AllTextFieldsUnfocused())
                        {
                            // The pan is half the visible width. For example, with the center at
                            // 10 and a view 40 degrees wide, the new center is 10 - 20 = -10. A
                            // result at or below -180 is not clamped; the pan is skipped.
                            double dest = model.HighFrequencyModel.MapCenter.Longitude - (model.HighFrequencyModel.MapBounds.Width / 2);
                            if (dest > -180)
                            {
                                InstrumentationHelperFunctions.Instrument_PanAfterSearch_Occurrence();
                                model.Activations.SetMapView(
                                    new Bing.Maps.Location(model.HighFrequencyModel.MapCenter.Latitude, dest), 
                                    model.HighFrequencyModel.MapZoomLevel, 
                                    -1);
                            }
                        }
                        break;
                    }
                case Windows.System.VirtualKey.Right:
                    {
                        // Unlike the other three directions, this branch tests the map's MapType
                        // instead of model.MapViewState.
                        if (map.MapType == MapType.Aerial3D)
                        {
                            InstrumentationHelperFunctions.Instrument_PanAfterSearch_Occurrence();
                            PanMapInBirdsEyeMode((RotationDirection)model.RotationAngle, PanDirection.PAN_RIGHT);
                        }
                        else if ((model.HighFrequencyModel.MapBounds.East < 180) && AllTextFieldsUnfocused())
                        {
                            // With the center at 160 and a width of 40, dest is 180. That fails
                            // the strict < 180 test, so the map does not move.
                            double dest = model.HighFrequencyModel.MapCenter.Longitude + (model.HighFrequencyModel.MapBounds.Width / 2);
                            if (dest < 180)
                            {
                                InstrumentationHelperFunctions.Instrument_PanAfterSearch_Occurrence();
                                model.Activations.SetMapView(
                                    new Bing.Maps.Location(model.HighFrequencyModel.MapCenter.Latitude, dest), 
                                    model.HighFrequencyModel.MapZoomLevel, 
                                    -1);
                            }
                        }
                        break;
                    }
            }
        }
    }
}
