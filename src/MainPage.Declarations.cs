namespace Map
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Bing.Maps;
    using DataTypes;
    using DataTypes.Directions;
    using DataTypes.MapSearch;
    using Map.Controls;
    using Map.Feedback;
    using Map.Nearby;
    using Map.Print;
    using Map.Utils;
    using Windows.Networking.Connectivity;
    using Windows.System;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Data;
    using Place = global::Utils.Place;

    /// <summary>
    /// The page's constructor, its state and the members the other pieces of the page use: the
    /// map, the location manager, the delay-loaded panels, and the handlers of the model's
    /// activations.
    /// </summary>
    public sealed partial class MainPage
    {
        /// <summary>
        /// The page the app shows; set when it is created.
        /// </summary>
        public static MainPage globalPage;

        private readonly AppPageModel model;
        private readonly Bing.Maps.Map map;
        private readonly LocationManager locationManager;

        private readonly Dictionary<DependencyObject, object> toolTips = new Dictionary<DependencyObject, object>();

        private readonly Lazy<PlaceTemplateSelector> pinTemplateSelector = new Lazy<PlaceTemplateSelector>(
            () => Helper.LoadXamlComponent<PlaceTemplateSelector>("ms-appx:///Templates/PinTemplateSelector.xaml"));

        private readonly Lazy<PlaceTemplateSelector> flyoutTemplateSelector = new Lazy<PlaceTemplateSelector>(
            () => Helper.LoadXamlComponent<PlaceTemplateSelector>("ms-appx:///Templates/FlyoutTemplateSelector.xaml"));

        private readonly Lazy<LandmarkTemplateSelector> landmarkTemplateSelector = new Lazy<LandmarkTemplateSelector>(
            () => Helper.LoadXamlComponent<LandmarkTemplateSelector>("ms-appx:///Templates/FavoriteLandmarkTemplateSelector.xaml"));

        private readonly Lazy<PlaceTemplateSelector> listTemplateSelector = new Lazy<PlaceTemplateSelector>(
            () => Helper.LoadXamlComponent<PlaceTemplateSelector>("ms-appx:///Templates/ListTemplateSelector.xaml"));

        private readonly Lazy<GenericTemplateSelector> detailTemplateSelector = new Lazy<GenericTemplateSelector>(
            () => Helper.LoadXamlComponent<GenericTemplateSelector>("ms-appx:///Templates/DetailTemplateSelector.xaml"));

        private readonly Lazy<PlaceTemplateSelector> placeDetailTemplateSelector = new Lazy<PlaceTemplateSelector>(
            () => Helper.LoadXamlComponent<PlaceTemplateSelector>("ms-appx:///Templates/PlaceDetailTemplateSelector.xaml"));

        private DelayLoad<AppSettings> appSettings;
        private DelayLoad<AppSettingsFeedback> appSettingsFeedback;
        private DelayLoad<AppSettingsOptions> appSettingsOptions;
        private DelayLoad<FavoritesInputPanel> favoritesPanel;
        private DelayLoad<ThanksForFeedback> thanksForFeedbackWindow;
        private DelayLoad<DirectionsInput> directionsInputPanel;
        private DelayLoad<FindInput> findInputPanel;
        private DelayLoad<NearbyFiltersPanel> nearbyFiltersPanel;
        private DelayLoad<ResultSurface> resultSurface;

        private MapPrintManager printManager;
        private MapShareManager shareManager;
        private GeoBlockHelper blockCheck;
        private Platform.PlatformUIEvent upgradeData;
        private SettingsFlyout activeBlade;

        private DispatcherTimer zoomPanelTimer;
        private DispatcherTimer viewChangeTimer;
        private bool zoomPanelVisible;
        private bool mouseIsOverZoomAndRotatePanel;

        // Whether Ctrl, Shift and Alt are down, read by GlobalKeyDownHandler and GlobalKeyUpHandler.
        private bool cntlKeyPressed;
        private bool shiftKeyPressed;
        private bool altKeyPressed;
        private DateTime timeLastPanKeyProcessed;

        private PinWithFlyout originalPin;
        private object moveSender;
        private int countOfExpectedSuperfulousMapViewChangedEvents;
        private BoundingBox boundingBoxFromProtocol;
        private double lastZoomLevel;
        private DateTime locationAskTime;
        private bool trackingMapViewInAccessibilityTree;
        private bool angleViewSettingOverridden;

        public MainPage()
        {
            this.InitializeComponent();
            globalPage = this;

            this.model = App.Current.Model;
            this.DataContext = this.model;
            this.map = this.MapContainer.Map;
            this.model.WindowRect = Window.Current.Bounds;

            this.locationManager = new LocationManager(this.model);
            this.locationManager.LocationChanged += this.locationManager_LocationChanged;
            this.locationManager.StatusChanged += this.locationManager_StatusChanged;
            this.MapContainer.SetLocationManager(this.locationManager);

            // The factories start the searches the panels ask the model for.
            new MapSearchHelperFactory(this.model);
            new NearbySearchHelperFactory(this.model);
            new BusinessDetailHelperFactory(this.model);

            this.InitDelayLoadComponents();
            this.SetStringValues();

            this.map.ViewChanged += this.map_ViewChanged;
            this.map.ViewChangeStarted += this.map_ViewChangeStarted;
            this.map.ViewChangeEnded += this.map_ViewChangeEnded;
            this.map.TileDownloadCompleted += this.Map_TileDownloadCompleted;
            this.map.LandmarkTapped += this.Map_LandmarkTapped;
            this.map.PointerPressed += this.Map_PointerPressed;

            ErrorManager.AddErrorListener(this.OnErrorEventOccurance);
            NetworkInformation.NetworkStatusChanged += this.OnNetworkStatusChange;
            Window.Current.SizeChanged += this.Current_SizeChanged;
            this.Unloaded += this.MainPage_Unloaded;
            this.PointerMoved += this.MainPage_PointerMoved;
            this.model.FavoritesPageModel.PropertyChanged += this.FavoritesModel_PropertyChanged;
            this.model.ListenFor("CurrentResults", this.CurrentResultsChanged);
            this.model.ListenFor("TypeToSearchActive", this.UpdateActivateOnKeyboardInput);
            this.model.ListenFor("ShowResultStack", () => this.resultSurface.Get());

            foreach (UIElement panel in new UIElement[] { this.ZoomPanel, this.RotPanel })
            {
                panel.GotFocus += this.ZoomAndRotatePanel_GotFocus;
                panel.LostFocus += this.ZoomAndRotatePanel_LostFocus;
                panel.PointerEntered += this.ZoomAndRotatePanel_PointerEntered;
                panel.PointerExited += this.ZoomAndRotatePanel_PointerExited;
            }

            Activations activations = this.model.Activations;
            activations.SetMapView += this.MapContainer.SetMapView;
            activations.NavigateToMap += () => this.Navigate("Map");
            activations.DismissBlades += this.DismissBlades;
            activations.ActivateNearbyBlade += this.ActivateNearbyBlade;
            activations.ActivateDirectionsBlade += (fromCaller) => this.ShowBlade(Blades.Directions);
            activations.ActivateFindBlade += (expansionOnly) => this.ShowBlade(Blades.Find);
            activations.ActivateFavoritesBlade += this.ActivateFavoritesBlade;
            activations.ActivateFeedbackBlade += () => this.OnAppSettingsFeedbackCmd(null);
            activations.ActivateNearbyFilterBlade += this.ActivateNearbyFilters;
            activations.ActivateNearbyFilteredSearch += this.ExecuteFilteredNearbySearch;
            activations.ActivateTuneSuggestions += () => this.ResultSurface.ShowTuneSuggestionsControls();
            activations.ProcessNearbyResult += this.ProcessNearbyResult;
            activations.RefreshResultSurfaceHeader += this.RefreshResultSurfaceHeader;
            activations.SetFocusOnFlyout += this.MapContainer.SetFocusOnFlyout;
            activations.DoMapMoveFromKey += this.DoMapMoveFromKey;
            activations.ClosePassiveError += () => ClosePassiveArea(null, null);
            activations.CloseMessageBar += ClosePassiveArea;
            activations.ClearMap += this.ResetMap;
        }

        /// <summary>
        /// The map control of the page.
        /// </summary>
        public Bing.Maps.Map Map
        {
            get { return this.map; }
        }

        /// <summary>
        /// The width of the map, which fills the window; a saved width stands for it until the
        /// window reports its own.
        /// </summary>
        public double MapWidth
        {
            get { return this.model.WindowRect.Width; }
            set { this.model.WindowRect = new Windows.Foundation.Rect(this.model.WindowRect.X, this.model.WindowRect.Y, value, this.model.WindowRect.Height); }
        }

        /// <summary>
        /// The height of the map, which fills the window; a saved height stands for it until the
        /// window reports its own.
        /// </summary>
        public double MapHeight
        {
            get { return this.model.WindowRect.Height; }
            set { this.model.WindowRect = new Windows.Foundation.Rect(this.model.WindowRect.X, this.model.WindowRect.Y, this.model.WindowRect.Width, value); }
        }

        /// <summary>
        /// Whether the command bar is open.
        /// </summary>
        public bool IsAppBarVisible
        {
            get { return this.CommandBar.IsOpen; }
            set { this.CommandBar.IsOpen = value; }
        }

        public LocationManager LocationManager
        {
            get { return this.locationManager; }
        }

        /// <summary>
        /// Whether going to the first search suggestion opens its flyout.
        /// </summary>
        internal bool NavigateToFirstSuggestionRequireFlyout { get; set; }

        private AppSettings AppSettings
        {
            get { return this.appSettings.Get(); }
        }

        private AppSettingsFeedback AppSettingsFeedback
        {
            get { return this.appSettingsFeedback.Get(); }
        }

        private AppSettingsOptions AppSettingsOptions
        {
            get { return this.appSettingsOptions.Get(); }
        }

        private FavoritesInputPanel FavoritesPanel
        {
            get { return this.favoritesPanel.Get(); }
        }

        private ThanksForFeedback ThanksForFeedbackWindow
        {
            get { return this.thanksForFeedbackWindow.Get(); }
        }

        internal DirectionsInput DirectionsInputPanel
        {
            get { return this.directionsInputPanel.Get(); }
        }

        internal FindInput FindInputPanel
        {
            get { return this.findInputPanel.Get(); }
        }

        private NearbyFiltersPanel NearbyFiltersPanel
        {
            get { return this.nearbyFiltersPanel.Get(); }
        }

        internal ResultSurface ResultSurface
        {
            get { return this.resultSurface.Get(); }
        }

        /// <summary>
        /// Sets the directions panel up as a bingmaps: link asks: the travel mode ("d", "w" or
        /// "t"), when a transit trip leaves or arrives ("limit", a TransitMode name) and its
        /// time. The ends are already in the model, which the panel is bound to.
        /// </summary>
        public void SetupDirectionsInputPanelFromProtocolActivation(RouteLocation origin, RouteLocation destination, string travelMode, string limitation, string time, bool showBlade, bool getDirections)
        {
            global::Utils.Dispatcher.DispatchOnUIThread(() =>
            {
                switch ((travelMode ?? string.Empty).ToLowerInvariant())
                {
                    case "d":
                        this.model.DirectionsMode = DirectionRouteMode.Driving;
                        break;
                    case "w":
                        this.model.DirectionsMode = DirectionRouteMode.Walking;
                        break;
                    case "t":
                        this.model.DirectionsMode = DirectionRouteMode.Transit;
                        break;
                }

                TransitMode transitMode;
                if (Enum.TryParse(limitation, true, out transitMode))
                {
                    this.model.TransitMode = transitMode;
                }

                DateTime transitTime;
                if (DateTime.TryParse(time, CultureInfo.InvariantCulture, DateTimeStyles.None, out transitTime))
                {
                    this.model.TransitRequestDateTime = transitTime;
                }

                if (showBlade)
                {
                    this.ShowBlade(Blades.Directions);
                }

                if (getDirections)
                {
                    this.DirectionsInputPanel.ClickDirections();
                }
            }, false);
        }

        /// <summary>
        /// Moves the map to the point, keeping the zoom.
        /// </summary>
        private void SetMapCenter(Location center)
        {
            this.model.Activations.SetMapView(center, this.model.HighFrequencyModel.MapZoomLevel, -1);
        }

        /// <summary>
        /// Drops what was read from the old market's configuration: the nearby categories and
        /// filters, and the search parameters and direction modes of the model.
        /// </summary>
        private void ResetAllMetadataRelatedData()
        {
            NearbyUtils.ResetMarketConfig();
            this.model.ResetWithPlatformValues();
        }

        /// <summary>
        /// Binds the result surface, once it is created, to the result stacks, the shown results,
        /// the selection and the details state of the model, shows it while there are results,
        /// and gives it its templates.
        /// </summary>
        private void InitResultSurface()
        {
            global::Utils.Extensions.BindingHelper(this.ResultSurface, ResultSurface.ResultBackStackSourceProperty, "ResultBackStack", BindingMode.OneWay);
            global::Utils.Extensions.BindingHelper(this.ResultSurface, ResultSurface.ResultForwardStackSourceProperty, "ResultForwardStack", BindingMode.OneWay);
            global::Utils.Extensions.BindingHelper(this.ResultSurface, ResultSurface.CurrentResultsProperty, "CurrentResults", BindingMode.OneWay);
            global::Utils.Extensions.BindingHelper(this.ResultSurface, ResultSurface.SelectedPlaceProperty, "SelectedPlace", BindingMode.TwoWay);
            global::Utils.Extensions.BindingHelper(this.ResultSurface, ResultSurface.IsShowingPlaceDetailProperty, "ShowDetails", BindingMode.TwoWay);
            global::Utils.Extensions.BindingHelper(this.ResultSurface, ResultSurface.IsCollapsedProperty, "VerticalListHidden", BindingMode.TwoWay);
            this.ResultSurface.SetBinding(UIElement.VisibilityProperty, new Binding { Path = new PropertyPath("ShowResultStack"), Converter = new BoolToVisibilityConverter() });
            this.ResultSurface.ItemTemplateSelector = this.listTemplateSelector.Value;
            this.ResultSurface.DetailTemplateSelector = this.detailTemplateSelector.Value;
            this.ResultSurface.PlaceDetailTemplateSelector = this.placeDetailTemplateSelector.Value;
        }

        /// <summary>
        /// Reads which of Ctrl, Shift and Alt are down into the modifier flags.
        /// </summary>
        private void ReadModifierKeys()
        {
            this.cntlKeyPressed = Helper.IsVirtualKeyPressed(VirtualKey.Control);
            this.shiftKeyPressed = Helper.IsVirtualKeyPressed(VirtualKey.Shift);
            this.altKeyPressed = Helper.IsVirtualKeyPressed(VirtualKey.Menu);
        }

        /// <summary>
        /// Gives new results their flyout commands and their favorite marks.
        /// </summary>
        private void CurrentResultsChanged()
        {
            IResultCollection results = this.model.CurrentResults;
            if (results != null && !results.AreCommandsInitialized)
            {
                this.SetupCommands(results);
                RefreshFavoriteForCurrentResults(results);
            }
        }

        /// <summary>
        /// Opens the find blade to search around the place; the name is shown for it.
        /// </summary>
        private void ActivateNearbyBlade(Place place, string name)
        {
            global::Utils.Dispatcher.DispatchOnUIThread(() =>
            {
                this.FindInputPanel.InitializeForNearbyUsage(place, name);
                this.ShowBlade(Blades.Find);
            });
        }

        /// <summary>
        /// Hands the results of a nearby search to the find panel; NearbySearchHelper pushes them
        /// onto the result stack.
        /// </summary>
        private void ProcessNearbyResult(IResultCollection results)
        {
            this.FindInputPanel.ProcessResults(results);
        }

        /// <summary>
        /// Shows the favorite state of the place whose details are open in the result surface.
        /// </summary>
        private void RefreshResultSurfaceHeader()
        {
            if (this.resultSurface.IsLoaded)
            {
                this.ResultSurface.RefreshHeader();
            }
        }

        /// <summary>
        /// Opens the feedback blade to report a problem with the location.
        /// </summary>
        private void OnShowFeedback(LocationData location)
        {
            var session = this.model.FeedbackSession as SearchResultsFeedbackSession;
            if (session == null || session.UniqueID != SearchResultsFeedbackSession.GetUniqueID(location))
            {
                this.model.FeedbackSession = new SearchResultsFeedbackSession(location.SingleLineAddress, location);
            }

            this.model.Activations.ActivateFeedbackBlade();
        }

        /// <summary>
        /// Opens the weather of the location in the weather app.
        /// </summary>
        private async void ViewWeather(LocationData location)
        {
            Uri uri = location.BuildWeatherAppUri();
            if (uri != null)
            {
                await Launcher.LaunchUriAsync(uri);
            }
        }
    }
}
