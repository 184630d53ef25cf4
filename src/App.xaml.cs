/*
 * Runs the application's lifecycle for a maps app: launch, protocol and contact activation,
 * suspend, resume and crash handling, plus saving map and search state to application settings and
 * reading it back. Launches and protocol or contact-map activations build the single MainPage
 * through ForceRootPage when it does not yet exist, and hook the splash screen so the one-time
 * platform boot in DoDelayedBootTasks runs; protocol and contact activation force that boot at
 * once instead. The boot initializes the platform, derives market-specific service URLs and keys,
 * then signals platformInitializedEvent. Suspension waits on that event before SaveState writes
 * the settings that RestoreState and GetBoundingBoxFromSavedState later read. The shared
 * AppPageModel is created once under a lock by InitModel and carries state between all these
 * paths.
 */
using System;
using Utils;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.ApplicationModel.Contacts;
using Windows.Devices.Geolocation;
using Windows.Devices.Input;
using Windows.ApplicationModel.Core;
using Windows.Foundation.Collections;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Bing.Maps;
using Platform;
using Platform.Configuration;
using System.Collections.Generic;
using Windows.UI.Xaml.Resources;
using System.Threading;
using Platform.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Windows.UI.Xaml.Controls;
using Microsoft.Bing.Platform.Logging.ClientWinRT;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Globalization;
using System.Diagnostics.Tracing;
using Map.Common;
using Map.Utils;
using Map.Contacts;
using Map.Diagnostics;

namespace Map
{
    /// <summary>
    /// Provides application-specific behavior to supplement the default Application class.
    /// </summary>
    sealed partial class App
    {
        #region key strings
        /// <summary>
        /// Keys for values persisted in ApplicationData settings. SaveState writes most of them to
        /// LocalSettings, and RestoreState and GetBoundingBoxFromSavedState read a subset back; the
        /// public PLM_TEMP_UNIT is read from RoamingSettings instead. Changing a key string means
        /// values saved under the old key are no longer found.
        /// </summary>
        private const string PLM_APPMODE = "appmode";
        private const string PLM_BUSINESS_MKT = "busmktstr";
        private const string PLM_CP = "cp";
        private const string PLM_DETAILSPAGE_VISIBLE = "detailsvisible";
        private const string PLM_DIR_FROM = "dirfrom";
        private const string PLM_DIR_FROM_ADDRESS = "dirfromaddr";
        private const string PLM_DIR_FROM_PHONENUMBER = "dirfromphone";
        private const string PLM_DIR_START_LATLON = "dirstartll";
        private const string PLM_DIR_STOP_LATLON = "dirstopll";
        private const string PLM_DIR_TO = "dirto";
        private const string PLM_DIR_TO_ADDRESS = "dirtoaddr";
        private const string PLM_DIR_TO_PHONENUMBER = "dirtophone";
        private const string PLM_DIR_UNIT = "dirunit";
        public const string PLM_TEMP_UNIT = "TemperatureUnitType";
        private const string PLM_FIFTH_STATE = "fifthstate";
        private const string PLM_HEIGHT = "height";
        private const string PLM_LOCATION_MKT = "locmktstr";
        private const string PLM_LVL = "lvl";
        private const string PLM_MKT_LOC_EXCLUDE_LIST = "locexcmktstr";
        private const string PLM_MKT_LOC_INCLUDE_LIST = "locincmktstr";
        private const string PLM_MT = "mt";
        private const string PLM_ONE_BOX_SEARCH = "onebxsrch";
        private const string PLM_SEAC_KWS = "searkey";
        private const string PLM_SEARCH_EXTRA_MKT = "srchext";
        private const string PLM_TRFC = "trfc";
        private const string PLM_TWO_BOX_SEARCH = "twobxsrch";
        private const string PLM_WIDTH = "width";
        /// <summary>
        /// Key for the user id: SaveState writes it, GenerateUserId reads it, and OnLaunched writes
        /// null to it on a launch from NotRunning.
        /// </summary>
        private const string USER_ID = "userid";
        #endregion

        /// <summary>
        /// Exposed through IsCleanShutdown. OnLaunched resets it to true on every launch and sets
        /// it to false only when the previous execution state was NotRunning.
        /// </summary>
        private static bool cleanShutdown = true;

        /// <summary>
        /// Wraps DoDelayedBootTasks so it runs at most once, on the first read of Value. The
        /// default Lazy mode is thread-safe, so a second reader blocks until the first run ends,
        /// and an exception thrown by the first run is rethrown to later readers. Reads come from
        /// the splash-screen Dismissed handler and from protocol and contact-map activation.
        /// </summary>
        private readonly Lazy<bool> delayedBootTasks;
        /// <summary>
        /// Guards InitModel, which both OnActivated and CreateRootPage call, so the model and its
        /// companion objects are built only once.
        /// </summary>
        private readonly object modelLock = new object();
        /// <summary>
        /// Starts unsignaled and is set near the end of DoDelayedBootTasks; App_Suspending waits on
        /// it, bounded by a timeout, before saving state.
        /// </summary>
        private readonly ManualResetEvent platformInitializedEvent = new ManualResetEvent(false);

        /// <summary>
        /// The single MainPage, built by CreateRootPage on the first read of Value. IsValueCreated
        /// is checked in several places so activation paths and the crash handler can tell whether
        /// the page exists without creating it.
        /// </summary>
        private readonly Lazy<MainPage> rootPage;
        /// <summary>
        /// Created together with the model in InitModel, from that model.
        /// </summary>
        Map.Model.Logic modelLogic;

        /// <summary>
        /// Public settings keys: SaveState writes the serialized my-location address and the
        /// selected place's coordinates under them, writing null to both coordinate keys when
        /// nothing is selected.
        /// </summary>
        public const string PLM_MYLOCATION_ADDRESS = "mylocationaddress";

        public const string PLM_SELECTED_PLACE_LAT = "selectedplacelat";
        public const string PLM_SELECTED_PLACE_LONG = "selectedplacelong";

        /// <summary>
        /// Set to true by the splash-screen Dismissed handler, after the delayed boot tasks have
        /// finished.
        /// </summary>
        public static bool MainPageIsInitialized;

        /// <summary>
        /// Set by RestoreState: true only when the restored app mode is DefaultView and the saved
        /// details flag equals 1.
        /// </summary>
        public static bool ShowDetailsPage;

        /// <summary>
        /// Initializes the singleton application object.  This is the first line of authored code
        /// executed, and as such is the logical equivalent of main() or WinMain().
        /// </summary>
        public App()
        {
            this.InitializeComponent();
            // Only wiring happens here: both Lazy fields defer their work until first read, so no
            // page is built and no platform initialization runs during construction.
            this.rootPage = new Lazy<MainPage>(CreateRootPage);
            this.delayedBootTasks = new Lazy<bool>(() =>
                {
                    DoDelayedBootTasks();
                    return true;
                });
            // Lifecycle handlers are attached in the constructor, which runs before any launch or
            // activation callback.
            this.UnhandledException += this.App_UnhandledException;
            this.Suspending += this.App_Suspending;
            this.Resuming += App_Resuming;

            // set ShouldChangeMapView to true, activation will conditionally set it to false later
            ShouldChangeMapView = true;
        }

        /// <summary>
        /// Handles the app resuming from suspension.
        /// </summary>
        private static void App_Resuming(Object sender, Object e)
        {
            // Resumes the platform, applies a market change that was pending, resumes the logger
            // and logs the event. Any exception is only traced, so a failing step skips the steps
            // after it but does not end the resume with an error.
            try
            {
                Process.Instance.OnResume();

                if (ConfigurationManager.HasPendingUpdate) ConfigurationManager.Instance.UpdateMarket();

                Microsoft.Bing.Platform.Logging.ClientWinRT.Logger.Resume();

                // Log Resume event.
                Utils.Instrumentation.LogAppCycleEvent("Resume", "Tile", null);
            }
            catch(Exception ex)
            {
                MapsEventSource.Log.TraceException(ex.Message);
            }
        }

        /// <summary>
        /// Set by SetCountrySpecificUrls only when the market's attribution URL is non-empty;
        /// otherwise it keeps its previous value, which is null before the first assignment.
        /// </summary>
        public static System.Uri BaseAttributionUri { get; set; }

        /// <summary>
        /// Gets or sets the base URL for Secure Geocoding service endpoint.
        /// </summary>
        public static System.Uri BaseGeocodeSecureUri { get; set; }

        /// <summary>
        /// Gets or sets the base URL for Geocoding service endpoint.
        /// </summary>
        public static System.Uri BaseGeocodeUri { get; set; }

        /// <summary>
        /// Gets or sets the base URL for secure directions query endpoint.
        /// </summary>
        public static System.Uri BaseRoutingSecureUri { get; set; }

        /// <summary>
        /// Gets or sets the base URL for directions query endpoint.
        /// </summary>
        public static System.Uri BaseRoutingUri { get; set; }

        /// <summary>
        /// Gets or sets the base URL for static imagery service endpoint.
        /// </summary>
        public static System.Uri BaseStatMarkerBdUri { get; set; }

        /// <summary>
        /// Marker base URL with the installation id filled in; like the BD URL, it is assigned only
        /// when the market string is non-empty.
        /// </summary>
        public static System.Uri BaseStatMarkerPbaUri { get; set; }

        /// <summary>
        /// Gets or sets the base URL for static imagery service endpoint.
        /// </summary>
        public static System.Uri BaseStaticImageryUri { get; set; }

        /// <summary>
        /// Gets the current instance of the application object.
        /// </summary>
        public static new App Current
        {
            // Casts the base Application.Current; hiding the base property lets callers reach App
            // members such as Model without a cast.
            get { return (App)Application.Current; }
        }

        public static bool IsCleanShutdown { get { return cleanShutdown; } }

        /// <summary>
        /// Backing field for IsProtocolActivated; protocol activation and contact-map activation
        /// both set it to true.
        /// </summary>
        private static bool protocolActivated = false;

        /// <summary>
        /// Gets or sets whether we are protocol activated.
        /// </summary>
        public static bool IsProtocolActivated
        {
            get { return protocolActivated; }
            set { protocolActivated = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether we are loading from file.
        /// </summary>
        public static bool LoadingFromFile { get; set; }

        /// <summary>
        /// Gets the current instance of app global model.
        /// </summary>
        public DataTypes.AppPageModel Model { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether this method is called for the first time after an activation, 
        /// e.g. when changin market and language or restoring state. 
        /// </summary>
        public static bool ShouldChangeMapView { get; set; }

        /// <summary>
        /// Gets or sets whether we suppress network requests due to no network connection.
        /// </summary>
        public static bool SuppressNetworkRequests { get; set; }

        /// <summary>
        /// Gets or sets whether the app runs in the China market (Simplified Chinese mode).
        /// </summary>
        public bool IsChina { get; set; }

        /// <summary>
        /// Reloads the platform configuration after a bad id.
        /// </summary>
        public static async void LaunchReloadPlatform()
        {
            // Declared async void, so callers such as BadIdEvent do not wait for it and cannot
            // observe its result. Any failure of OnBadIdAsync is swallowed so that resetting the
            // model from platform values below still runs.
            try
            {
                // try to update the package
                await Platform.Process.Instance.OnBadIdAsync();
            }
            catch (Exception)
            {
            }

            // always run this, even if the update fails.
            Map.Utils.Extensions.ResetWithPlatformValues(App.Current.Model);
        }

        /// <summary>
        /// Handler for platform configuration events, also called directly with null arguments at
        /// the end of DoDelayedBootTasks. Each of its two steps swallows its own exceptions, so a
        /// failed update still lets the model be reset from the current platform values;
        /// PlatformLoaded is then set through the UI dispatcher.
        /// </summary>
        public void PlatformConfigurationChangeEvent(string eventName, PlatformUIEvent value)
        {
            // Apply the pending update.
            try
            {
                ConfigurationManager.Instance.ApplyPendingUpdate();
            }
            catch (Exception)
            {
            }

            try
            {
                Map.Utils.Extensions.ResetWithPlatformValues(this.Model);

                global::Utils.Dispatcher.DispatchOnUIThread(delegate
                {
                    this.Model.PlatformLoaded = true;
                }, false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Also reached from OnLaunched when tile arguments hold a bingmaps: link. It clears
        /// ShouldChangeMapView, marks protocol activation, makes sure the root page exists, then
        /// forces the delayed boot so platform initialization has completed before the parser runs.
        /// </summary>
        public void ProcessProtocolActivation(IProtocolActivatedEventArgs args)
        {
            // prevent increment of session count, and set MapView to last state that user has seen.
            ShouldChangeMapView = false;
            protocolActivated = true;
            // On a cold protocol start nothing has created the page yet; ForceRootPage builds it
            // and hooks the splash screen.
            if (!this.rootPage.IsValueCreated)
            {
                ForceRootPage(args.SplashScreen);
            }

            // Reading Value runs DoDelayedBootTasks synchronously the first time and returns at
            // once afterwards; the returned flag itself is not used.
            var result = this.delayedBootTasks.Value; // now may be called

            try
            {
                string raw = args.Uri.OriginalString;
                if (raw.Length > 500)
                {
                    raw = raw.Substring(0, 499);
                }
                // Parsing and execution failures are traced rather than rethrown, so a malformed
                // link does not end the activation with an exception.
                ProtocolParser p = new ProtocolParser(args.Uri);
                p.Execute();
            }
            catch (Exception ex)
            {
                MapsEventSource.Log.TraceException(ex.Message);
            }
        }

        /// <summary>
        /// Invokes the action with the arguments synchronously and does nothing else; OnLaunched
        /// and OnActivated pass their activation bodies through it.
        /// </summary>
        private static void TimeActivation<T>(T args, Action<T> action) where T : IActivatedEventArgs
        {
            action(args);
        }

        /// <summary>
        /// Helper function to get bounding box from settings
        /// </summary>
        public DataTypes.BoundBox GetBoundingBoxFromSavedState()
        {
            // Returns null unless a parsable center and a positive width and height were saved;
            // the zoom falls back to 12 when no level is stored. For example, a saved center with
            // width 1366, height 768 and level "15.0" yields the box GeoMath computes for that
            // center at zoom 15 over a 1366 by 768 viewport, while a missing width gives null.
            Tuple<double, double> center = null;
            double zoomLevel = 12;
            int width = 0;
            int height = 0;

            if (ApplicationData.Current.LocalSettings.Values.ContainsKey(App.PLM_CP))
            {
                var val = ApplicationData.Current.LocalSettings.Values[App.PLM_CP] as string;
                center = Map.Utils.Helper.ParseLocationString(val);
            }

            if (ApplicationData.Current.LocalSettings.Values.ContainsKey(PLM_WIDTH))
            {
                // Width and height are unboxed as int, the type SaveState stores; a value of any
                // other type would throw InvalidCastException.
                width = (int)ApplicationData.Current.LocalSettings.Values[PLM_WIDTH];
            }

            if (ApplicationData.Current.LocalSettings.Values.ContainsKey(PLM_HEIGHT))
            {
                height = (int)ApplicationData.Current.LocalSettings.Values[PLM_HEIGHT];
            }

            if (ApplicationData.Current.LocalSettings.Values.ContainsKey(App.PLM_LVL))
            {
                var val = ApplicationData.Current.LocalSettings.Values[PLM_LVL] as string;
                if (!global::Utils.Extensions.IsNullOrEmpty(val))
                {
                    // The level is parsed in the invariant culture, as SaveState formats it,
                    // allowing only a leading sign and a decimal point.
                    zoomLevel = double.Parse(val, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
                }
            }

            DataTypes.BoundBox boundBox = null;
            if (center != null && width > 0 && height > 0)
            {
                boundBox = GeoMath.CenterPointZoomLevelToBoundBox(center.Item1, center.Item2, zoomLevel, width, height);
            }

            return boundBox;
        }

        /// <summary>
        /// Restores state of app from local settings.
        /// </summary>
        public async void RestoreState()
        {
            // Marks the view as restored rather than fresh, and reuses the saved user id when one
            // exists.
            App.ShouldChangeMapView = false;
            GenerateUserId(true);

            if (ApplicationData.Current.LocalSettings.Values.ContainsKey(PLM_WIDTH))
            {
                // Reading rootPage.Value here creates the page if it does not exist yet.
                this.rootPage.Value.MapWidth = (int)ApplicationData.Current.LocalSettings.Values[PLM_WIDTH];
            }

            if (ApplicationData.Current.LocalSettings.Values.ContainsKey(PLM_HEIGHT))
            {
                this.rootPage.Value.MapHeight = (int)ApplicationData.Current.LocalSettings.Values[PLM_HEIGHT];
            }

            Tuple<double, double> center = null;
            string value;

            // defaults to small zoom level 5
            double zoomLevel = 5;

            // The zoom is read only when a center parsed, and a level outside 1 to 23 falls back
            // to 5: a saved "25.0" restores at zoom 5, while "14.0" restores at 14.
            if (ApplicationData.Current.LocalSettings.Values.ContainsKey(PLM_CP))
            {
                value = ApplicationData.Current.LocalSettings.Values[PLM_CP] as string;
                center = Map.Utils.Helper.ParseLocationString(value);

                if (center != null)
                {
                    if (ApplicationData.Current.LocalSettings.Values.ContainsKey(PLM_LVL))
                    {
                        value = ApplicationData.Current.LocalSettings.Values[PLM_LVL] as string;
                    }

                    if (!global::Utils.Extensions.IsNullOrEmpty(value))
                    {
                        zoomLevel = double.Parse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);

                        // bad center/zoom comparing earlier versions of app
                        if (zoomLevel < 1 || zoomLevel > 23)
                        {
                            zoomLevel = 5;
                        }
                    }
                }
            }

            var mapType = MapType.Road;
            if (ApplicationData.Current.LocalSettings.Values.ContainsKey(PLM_MT))
            {
                // Saved map type, fifth state, traffic, details and app mode are all unboxed as
                // int, the types SaveState writes; the enum casts accept any integer without
                // checking it names a member.
                int type = (int)ApplicationData.Current.LocalSettings.Values[PLM_MT];
                mapType = (MapType)type;
            }

            bool fifthState = false;
            if (ApplicationData.Current.LocalSettings.Values.ContainsKey(PLM_FIFTH_STATE))
            {
                fifthState = ((int)ApplicationData.Current.LocalSettings.Values[PLM_FIFTH_STATE]) == 1;
            }

            int trafficState = 0;
            if (ApplicationData.Current.LocalSettings.Values.ContainsKey(PLM_TRFC))
            {
                trafficState = (int)ApplicationData.Current.LocalSettings.Values[PLM_TRFC];
            }

            int detailsState = 0;

            if (ApplicationData.Current.LocalSettings.Values.ContainsKey(PLM_DETAILSPAGE_VISIBLE))
            {
                detailsState = (int)ApplicationData.Current.LocalSettings.Values[PLM_DETAILSPAGE_VISIBLE];
            }

            DataTypes.AppMode appMode = DataTypes.AppMode.None;
            if (ApplicationData.Current.LocalSettings.Values.ContainsKey(PLM_APPMODE))
            {
                int modeId = ((int)ApplicationData.Current.LocalSettings.Values[PLM_APPMODE]);
                appMode = (DataTypes.AppMode)modeId;
                // The model's app mode changes only when a mode was saved; otherwise the local
                // stays None and neither case of the switch below runs.
                Model.AppMode = appMode;
            }

            // Load the Units In From Settings
            if (ApplicationData.Current.RoamingSettings.Values.ContainsKey(PLM_TEMP_UNIT))
            {
                var tempString = ApplicationData.Current.RoamingSettings.Values[PLM_TEMP_UNIT] as string;
                DataTypes.TemperatureUnit tempUnit;
                // TryParse leaves the model's unit unchanged when the stored string is null or
                // cannot be parsed as a TemperatureUnit.
                if (Enum.TryParse<DataTypes.TemperatureUnit>(tempString, out tempUnit))
                {
                    Model.TemperatureUnitType = tempUnit;
                }
            }

            string view;
            // Only two modes restore extra state: DefaultView restores the last query text, using
            // an empty string when none was saved, and DirectionsEditor restores the distance
            // unit.
            switch (appMode)
            {
                case DataTypes.AppMode.DefaultView:
                    {
                        view = string.Empty;
                        if (ApplicationData.Current.LocalSettings.Values.ContainsKey(PLM_SEAC_KWS))
                        {
                            view = ApplicationData.Current.LocalSettings.Values[PLM_SEAC_KWS] as string;
                        }

                        Model.CurrentQuery = view;
                    }
                    break;

                case DataTypes.AppMode.DirectionsEditor:
                    {
                        if (ApplicationData.Current.LocalSettings.Values.ContainsKey(PLM_DIR_UNIT))
                        {
                            view = ApplicationData.Current.LocalSettings.Values[PLM_DIR_UNIT] as string;
                            if (!string.IsNullOrEmpty(view))
                            {
                                try
                                {
                                    // A name that is not a DistanceUnit member, or a numeric
                                    // string too large for the enum, falls back to Mi; an empty or
                                    // missing value leaves the model's unit as it was.
                                    Model.DistanceUnitTypeAtLastQuery = (DataTypes.Directions.DistanceUnit)Enum.Parse(typeof(DataTypes.Directions.DistanceUnit), view);
                                }
                                catch (ArgumentException)
                                {
                                    Model.DistanceUnitTypeAtLastQuery = DataTypes.Directions.DistanceUnit.Mi;
                                }
                                catch (OverflowException)
                                {
                                    Model.DistanceUnitTypeAtLastQuery = DataTypes.Directions.DistanceUnit.Mi;
                                }
                            }
                        }
                    }
                    break;
            }

            App.ShowDetailsPage = ((appMode == DataTypes.AppMode.DefaultView) && (detailsState == 1)) ? true : false;

            // The map view is set on the page's UI dispatcher and awaited, so traffic, fifth state
            // and map type below are applied after it.
            if (center != null)
            {
                await this.rootPage.Value.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        this.Model.Activations.SetMapView((new Location(center.Item1, center.Item2)), zoomLevel);
                    });
            }

            this.Model.TrafficShowing = (trafficState == 1);

            this.Model.IsFifthState = fifthState;
            // Fifth state forces the Ordnance map type. Otherwise a saved Hybrid type is restored
            // as Road unless high contrast is on, in which case Hybrid is kept; any other saved
            // type is used as is.
            if (fifthState)
            {
                this.Model.MapViewState = MapType.Ordnance;
            }
            else
            {
                this.Model.MapViewState = ((mapType == MapType.Hybrid) && !new AccessibilitySettings().HighContrast) ? MapType.Road : mapType;
            }

            // Custom locations are restored last; the cast expects the ResultCollection that
            // InitModel assigns.
            await MapControl.CustomLocation.DeserializeCustomLocation((Map.Model.ResultCollection)this.Model.CustomLocationCollection);
        }

        /// <summary>
        /// Sets the market specific service URLs.
        /// </summary>
        public void SetCountrySpecificUrls()
        {
            // geocode service URLs
            string geocodeUri = Utils.Helper.GetCurrentMarketUrl(MapServiceUrlType.Geocoding);
            // Looks up each service URL for the current market and stores it in the static
            // properties. Geocode, static imagery and routing URLs are assigned unconditionally,
            // and new Uri throws if one is not a valid absolute URI; marker and attribution URLs
            // are assigned only when non-empty and otherwise keep their earlier values.
            string geocodeSecureUri = Utils.Helper.GetCurrentMarketUrl(MapServiceUrlType.GeocodingSecure);

            // static imagery URLs
            string staticImageryUri = Utils.Helper.GetCurrentMarketUrl(MapServiceUrlType.StaticImagery);
            string pbaUri = Utils.Helper.GetCurrentMarketUrl(MapServiceUrlType.MarkerUrlPba);
            // The IDCLIENT_TEMPLATE placeholder in the market URL is replaced by the numeric
            // installation id, so the stored base URL carries this installation's id.
            pbaUri = pbaUri.Replace("IDCLIENT_TEMPLATE", Utils.Helper.GetNumericInstallationID());

            // binding data URLs
            string bdUri = Utils.Helper.GetCurrentMarketUrl(MapServiceUrlType.MarkerUrlBd);
            bdUri = bdUri.Replace("IDCLIENT_TEMPLATE", Utils.Helper.GetNumericInstallationID());

            // attribution url
            string attributionUrl = Utils.Helper.GetCurrentMarketUrl(MapServiceUrlType.AttributionUrl);

            // set URLs
            App.BaseGeocodeUri = new System.Uri(geocodeUri);
            App.BaseGeocodeSecureUri = new System.Uri(geocodeSecureUri);
            App.BaseStaticImageryUri = new System.Uri(staticImageryUri);

            if (!string.IsNullOrEmpty(pbaUri))
            {
                App.BaseStatMarkerPbaUri = new System.Uri(pbaUri);
            }

            if (!string.IsNullOrEmpty(bdUri))
            {
                App.BaseStatMarkerBdUri = new System.Uri(bdUri);
            }

            if (!string.IsNullOrEmpty(attributionUrl))
            {
                App.BaseAttributionUri = new System.Uri(attributionUrl);
            }

            // direction query service URLs
            string routingUri = Utils.Helper.GetCurrentMarketUrl(MapServiceUrlType.Routing);
            string routingSecureUri = Utils.Helper.GetCurrentMarketUrl(MapServiceUrlType.RoutingSecure);

            // set URLs
            App.BaseRoutingUri = new System.Uri(routingUri);
            App.BaseRoutingSecureUri = new System.Uri(routingSecureUri);
        }

        //
        //  LifeCycle events
        //

        protected override void OnActivated(IActivatedEventArgs activationArgs)
        {
            // init model
            this.InitModel();

            // The saved user id is reused only when the app was previously Terminated; otherwise
            // an id already in the model is kept, and a new GUID is made only if none exists.
            GenerateUserId((activationArgs.PreviousExecutionState == ApplicationExecutionState.Terminated));

            // Only protocol and contact activations are handled; any other activation kind does
            // nothing beyond model setup, user id and logging.
            TimeActivation(activationArgs, (args) =>
            {
                if (args.Kind == ActivationKind.Protocol)
                {
                    this.ProcessProtocolActivation((IProtocolActivatedEventArgs)args);
                }
                else if (args.Kind == ActivationKind.Contact)
                {
                    ProcessContactActivation((IContactActivatedEventArgs)args);
                }
            });

            // Until the logger is initialized, which CreateRootPage starts on a background task,
            // lifecycle events are queued in InstrumentationQueue instead of being logged
            // directly.
            if (Utils.Instrumentation.IsLoggerInitialized)
            {
                // Log Activated event
                Utils.Instrumentation.LogAppCycleEvent("Activated", "Protocol", null);
            }
            else
            {
                InstrumentationQueue.Enqueue(new AppCycleEventObject("Activated", "Protocol", null));
            }
        }

        /// <summary>
        /// Acts only on the Map verb with map-specific event arguments, then follows the same steps
        /// as protocol activation: build the page if needed and force the delayed boot before the
        /// contact is parsed. The logged NumAddresses is "0" when the contact has no address list,
        /// otherwise its count in the invariant culture, such as "2" for two addresses.
        /// </summary>
        private void ProcessContactActivation(IContactActivatedEventArgs contactArgs)
        {
            if (contactArgs != null && contactArgs.Verb == ContactLaunchActionVerbs.Map)
            {
                IContactMapActivatedEventArgs contactMapArgs = contactArgs as IContactMapActivatedEventArgs;
                if (contactMapArgs != null)
                {
                    // prevent increment of session count, and set MapView to last state that user has seen.
                    ShouldChangeMapView = false;
                    protocolActivated = true;
                    if (!rootPage.IsValueCreated)
                    {
                        ForceRootPage(contactArgs.SplashScreen);
                    }

                    var result = delayedBootTasks.Value; // now may be called

                    try
                    {
                        ContactActivationParser cap = new ContactActivationParser(contactMapArgs.Contact);
                        cap.Execute();

                        var log = new Dictionary<string, string>();
                        log.Add("NumAddresses", (contactMapArgs.Contact.Addresses == null) ? "0" : contactMapArgs.Contact.Addresses.Count.ToString(CultureInfo.InvariantCulture));

                        Utils.Instrumentation.LogAppCycleEvent("Activated", "ContactMapAction", log);
                    }
                    catch (Exception ex)
                    {
                        MapsEventSource.Log.TraceException(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether saved state is restored, routes a bingmaps: tile argument into protocol
        /// activation, and otherwise builds the root page.
        /// </summary>
        protected override void OnLaunched(LaunchActivatedEventArgs activationArgs)
        {
            MapsEventSource.Log.TraceProcessActivationStart();

            TimeActivation(activationArgs, (args) =>
            {
                bool restore = false;
                cleanShutdown = true;
                // Terminated, ClosedByUser and Suspended all restore saved state. NotRunning
                // writes null to the last result and user id, swallowing any settings error, and
                // marks the shutdown as not clean; any other state, such as Running, neither
                // restores nor clears.
                switch (activationArgs.PreviousExecutionState)
                {
                    case ApplicationExecutionState.Terminated:
                    case ApplicationExecutionState.ClosedByUser:
                        // resume
                        restore = true;
                        break;
                    case ApplicationExecutionState.Suspended:
                        restore = true;
                        break;
                    case ApplicationExecutionState.NotRunning:
                        try
                        {
                            ApplicationData.Current.LocalSettings.Values["Last_Result"] = null;
                            ApplicationData.Current.LocalSettings.Values[App.USER_ID] = null;
                        }
                        catch (Exception)
                        {
                        }

                        cleanShutdown = false;
                        break;
                }

                // deeplink clean up
                if (!string.IsNullOrEmpty(args.Arguments))
                {
                    // set value "Arguments"
                    var tileArgs = new TileActivateEventArgs(args);

                    // is it deeplink?
                    if (tileArgs != null && tileArgs.Uri != null && tileArgs.Uri.OriginalString.StartsWith("bingmaps:", StringComparison.OrdinalIgnoreCase))
                    {
                        // stop resume now, continue with deeplink convert
                        restore = false;
                        App.ShouldChangeMapView = false;

                        // The wrapped tile arguments take the same path as a bingmaps: protocol
                        // activation, which builds the page itself when it is missing.
                        ProcessProtocolActivation(tileArgs);
                    }
                    else
                    {
                        // Both branches without a link build the page, so the window gets content
                        // and is activated.
                        ForceRootPage(args.SplashScreen);
                    }
                }
                else
                {
                    ForceRootPage(args.SplashScreen);
                }

                if (restore)
                {
                    this.RestoreState();
                }
                else
                {
                    // On a fresh launch with no deep link the flag still holds the constructor's
                    // true, so the map starts on the Road type.
                    if (App.ShouldChangeMapView)
                    {
                        this.Model.MapViewState = MapType.Road;
                    }
                }

                // Runs after the restore decision, so an id restored from settings is kept; after
                // a NotRunning launch the settings no longer supply an id, so a new one is
                // generated.
                GenerateUserId(true);
            });

            if (Utils.Instrumentation.IsLoggerInitialized)
            {
                // Log Launch event.
                Utils.Instrumentation.LogAppCycleEvent("Launch", "Tile", null);
            }
            else
            {
                InstrumentationQueue.Enqueue(new AppCycleEventObject("Launch", "Tile", null));
            }
        }

        /// <summary>
        /// With the flag set and the key present, the saved string replaces the model's id, even
        /// when it is null. A new id is made only if the result is null, empty or whitespace: a
        /// GUID in "N" format, 32 hex digits with no hyphens. The model must already exist, since
        /// it is dereferenced without a check.
        /// </summary>
        internal void GenerateUserId(bool useFromSettingsIfAvailable)
        {
            if (useFromSettingsIfAvailable && ApplicationData.Current.LocalSettings.Values.ContainsKey(USER_ID))
            {
                this.Model.UserId = (string)ApplicationData.Current.LocalSettings.Values[USER_ID];
            }

            if (string.IsNullOrWhiteSpace(this.Model.UserId))
            {
                string newId = Guid.NewGuid().ToString("N");
                this.Model.UserId = newId;
            }
        }

        /// <summary>
        /// Takes a deferral so the system waits while state is saved. The wait on
        /// platformInitializedEvent returns when boot finishes or when the timeout passes,
        /// whichever is first, and SaveState runs in either case. The logger gets at most 500 ms to
        /// finish suspending; errors there are ignored, and any other exception is traced.
        /// </summary>
        private void App_Suspending(object sender, SuspendingEventArgs e)
        {
            try
            {
                var deferral = e.SuspendingOperation.GetDeferral();

                // Only save state if we are initialized, it will usually be in time, but let's make sure.
                platformInitializedEvent.WaitOne(Constants.PLATFORM_INIT_WAIT_TIMEOUT_MILLISECONDS);
                SaveState();

                // Log suspend event.
                if (Utils.Instrumentation.IsLoggerInitialized)
                {
                    Utils.Instrumentation.LogAppCycleEvent("Suspend", "Tile", null);

                    try
                    {
                        Microsoft.Bing.Platform.Logging.ClientWinRT.Logger.Suspend().Wait(500);
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    InstrumentationQueue.Enqueue(new AppCycleEventObject("Suspend", "Tile", null));
                }

                // Platform suspension and completing the deferral come last, after state and
                // logging; completing the deferral tells the system the app may now be suspended.
                Process.Instance.OnSuspend();
                deferral.Complete();
            }
            catch (Exception ex)
            {
                MapsEventSource.Log.TraceException(ex.Message);
            }
        }

        /// <summary>
        /// Only releases the page's location manager, and only when the page was already built;
        /// reading rootPage.Value without the check would create a page inside the exception
        /// handler.
        /// </summary>
        private void App_UnhandledException(object sender, Windows.UI.Xaml.UnhandledExceptionEventArgs e)
        {
            if (rootPage.IsValueCreated)
            {
                rootPage.Value.UnregisterLocationManager();
            }
        }

        /// <summary>
        /// Runs once through the rootPage Lazy and must be on the UI thread, since it sets
        /// Window.Current content and activates the window. The instrumentation queue and logger
        /// start on background tasks so they do not hold up the first page. DispatcherReady is set
        /// last, after the page and resource context exist.
        /// </summary>
        private MainPage CreateRootPage()
        {
            // init model
            this.InitModel();

            Task.Factory.StartNew(InstrumentationQueue.Initialize);
            if (!Utils.Instrumentation.IsLoggerInitialized)
            {
                Task.Factory.StartNew(Utils.Instrumentation.Initialize);
            }

            CustomXamlResourceLoader.Current = new Map.Model.StringResourceDictionary();
            DataTypes.Directions.RouteLocation.CurrentLocationString = ResourceManager.Instance.CurrentLocation;
            Window.Current.CoreWindow.PointerCursor = Cursors.Arrow;
            Platform.Process.SetUIDispatcher();

            MainPage page = new MainPage();
            Window.Current.Content = page;
            Window.Current.Activate();

            Marketization.DefaultResourceContext = Windows.ApplicationModel.Resources.Core.ResourceContext.GetForCurrentView();
            this.Model.DispatcherReady = true;
            return page;
        }

        /// <summary>
        /// Queues the page's PrePlatformInit on its dispatcher, then blocks the calling thread
        /// while the platform initializes and activates, and fills in market URLs, the start zoom
        /// value and the maps key and app id from custom configuration. The init event is set only
        /// after these are in place, then configuration handlers are registered.
        /// </summary>
        private void DoDelayedBootTasks()
        {
            var preInit = rootPage.Value.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, rootPage.Value.PrePlatformInit);

            MapsEventSource.Log.TracePlatformInitBegin();
            Marketization.DisableAllPrimaryLanguageInteractions = true;
            // AsTask().Wait() blocks this thread until platform initialization completes, so
            // OnActivate and the market URL lookups that follow never run before it.
            Platform.Process.Instance.OnInitialize().AsTask().Wait();
            Platform.Process.Instance.OnActivate();
            MapsEventSource.Log.TraceProcessActivationStop();
            Platform.Process.Instance.StartPostActivateWork();

            SetCountrySpecificUrls();
            Constants.START_ZOOM_LEVEL_FOR_BIRDSEYE = Utils.Helper.GetStartZoomLevelForBirdsEye();

            object mapsKey;
            // The casts expect both custom items to be StringConfigurationItem; a missing key
            // leaves the matching search parameter unchanged.
            if (ConfigurationManager.Custom.TryGetValue("MapsKey", out mapsKey))
            {
                this.Model.SearchParameters.Key = ((StringConfigurationItem)mapsKey).Value;
            }

            object appId;
            if (ConfigurationManager.Custom.TryGetValue("AppId", out appId))
            {
                this.Model.SearchParameters.AppId = ((StringConfigurationItem)appId).Value;
            }

            // The continuation waits for the dispatched PrePlatformInit to finish, not for this
            // method, so PostPlatformInit is queued only after PrePlatformInit has run.
            preInit.AsTask().ContinueWith(t => rootPage.Value.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, rootPage.Value.PostPlatformInit));

            ApplicationData.Current.LocalSettings.Values["currentAppVersion"] = Platform.Process.Instance.GetAppVersionString();
            // Releases a suspend that may be waiting in App_Suspending; state saved from here on
            // has URLs and keys set.
            platformInitializedEvent.Set();

            Platform.Process.RegisterPlatformUIEventHandler("package_file_loaded", PlatformConfigurationChangeEvent);
            Platform.Process.RegisterPlatformUIEventHandler("cache_file_loaded", PlatformConfigurationChangeEvent);
            Platform.Process.RegisterPlatformUIEventHandler("network_file_loaded", PlatformConfigurationChangeEvent);
            Platform.Process.RegisterPlatformUIEventHandler("configuration_changed", PlatformConfigurationChangeEvent);

            // Applies any pending update and resets the model once now, whether or not any of the
            // four registered events fire later.
            PlatformConfigurationChangeEvent(null, null);
        }

        /// <summary>
        /// Hooks the splash screen so that, once it is dismissed, the delayed boot runs and
        /// MainPageIsInitialized is set, then forces the root page to be built. Each call adds
        /// another handler, but the Lazy runs the boot only once. The local page value is not used;
        /// reading it is what builds the page.
        /// </summary>
        private void ForceRootPage(SplashScreen splashScreen)
        {
            splashScreen.Dismissed += (s, a) =>
            {
                var booted = delayedBootTasks.Value;
                MainPageIsInitialized = true;
            };

            var page = rootPage.Value;
        }

        /// <summary>
        /// Builds the model, its logic object, the back and forward result stacks, the
        /// custom-location and traffic collections and the error definitions once, under modelLock.
        /// The BadId listener registration sits outside the creation check and runs on every call.
        /// </summary>
        private void InitModel()
        {
            lock (modelLock)
            {
                if (this.Model == null)
                {
                    this.Model = new DataTypes.AppPageModel();
                    modelLogic = new Map.Model.Logic(this.Model);
                    this.Model.ResultBackStack = new global::Utils.ObservableStack<DataTypes.IResultCollection>();
                    this.Model.ResultForwardStack = new global::Utils.ObservableStack<DataTypes.IResultCollection>();
                    this.Model.CustomLocationCollection = new Map.Model.ResultCollection(DataTypes.ResultCollectionType.CustomLocation, string.Empty, string.Empty, string.Empty);
                    this.Model.TrafficIncidentCollection = new Map.Model.ResultCollection(DataTypes.ResultCollectionType.TrafficIncident, string.Empty, string.Empty, string.Empty);
                    this.Model.Errors = new ErrorDefinitions();
                }

                this.Model.ListenFor("BadId", BadIdEvent);
            }
        }

        /// <summary>
        /// Listener for "BadId": reloads the platform only when the model's BadId is true, without
        /// awaiting the reload.
        /// </summary>
        private void BadIdEvent()
        {
            if (this.Model.BadId)
            {
                LaunchReloadPlatform();
            }
        }

        /// <summary>
        /// Writes the current view, mode and session data to LocalSettings for RestoreState and
        /// GetBoundingBoxFromSavedState. Reading rootPage.Value creates the page if needed, and the
        /// model is dereferenced without checks, so both must exist. Pending requests are cancelled
        /// before anything is written.
        /// </summary>
        private void SaveState()
        {
            // cancel pending requests
            rootPage.Value.CancelAllRequests();

            // save feedback session
            if (Model.FeedbackSession != null)
            {
                ApplicationData.Current.LocalSettings.Values[Feedback.FeedbackSession.PLM_FEEDBACK] = Model.FeedbackSession.Serialize();
            }
            else
            {
                // bad references may be cleared by restoring null
                ApplicationData.Current.LocalSettings.Values[Feedback.FeedbackSession.PLM_FEEDBACK] = null;
            }

            // save last selected item index before state saving event
            if (Model.CurrentResults != null)
            {
                // Stores the selected place's position in the current results, or -1 when there
                // are no results.
                ApplicationData.Current.LocalSettings.Values[Constants.LAST_SELECTED_ITEM] = Model.CurrentResults.IndexOf(Model.SelectedPlace);
            }
            else
            {
                ApplicationData.Current.LocalSettings.Values[Constants.LAST_SELECTED_ITEM] = -1;
            }

            // Width and height are rounded by adding 0.5 before truncating to int: 1365.6 becomes
            // 1366 and 767.4 becomes 767. They are stored as int, the type both readers unbox.
            ApplicationData.Current.LocalSettings.Values[PLM_WIDTH] = (int)(Model.WindowRect.Width + 0.5);
            ApplicationData.Current.LocalSettings.Values[PLM_HEIGHT] = (int)(Model.WindowRect.Height + 0.5);

            // Center and zoom are formatted in the invariant culture so the decimal separator
            // matches the invariant parsing on restore.
            string mapCenter = string.Format(CultureInfo.InvariantCulture, Constants.MAP_CENTER_STRING_FORMAT, Model.HighFrequencyModel.MapCenter.Latitude, Model.HighFrequencyModel.MapCenter.Longitude);
            ApplicationData.Current.LocalSettings.Values[PLM_CP] = mapCenter;

            var zoomLevelString = string.Format(CultureInfo.InvariantCulture, Constants.DOUBLE_VALUE_1_STRING_FORMAT, Model.HighFrequencyModel.MapZoomLevel);
            ApplicationData.Current.LocalSettings.Values[PLM_LVL] = zoomLevelString;

            // Traffic showing
            ApplicationData.Current.LocalSettings.Values[PLM_TRFC] = rootPage.Value.Map.ShowTraffic ? 1 : 0;

            // map type
            ApplicationData.Current.LocalSettings.Values[PLM_MT] = (int)rootPage.Value.Map.MapType;

            // fifthstate
            ApplicationData.Current.LocalSettings.Values[PLM_FIFTH_STATE] = Model.IsFifthState ? 1 : 0;

            // Save UI view state
            ApplicationData.Current.LocalSettings.Values[PLM_APPMODE] = (int)(Model.AppMode);

            // Save other state
            if (Model.MyLocationAddress != null)
            {
                // The address is written only when present, so an earlier saved value stays when
                // it is null.
                ApplicationData.Current.LocalSettings.Values[PLM_MYLOCATION_ADDRESS] = Model.MyLocationAddress.Serialize();
            }

            // Save UserId
            ApplicationData.Current.LocalSettings.Values[USER_ID] = Model.UserId;

            // Save selected place location
            if (Model.SelectedPlace != null && Model.SelectedPlace.LatLong != null)
            {
                ApplicationData.Current.LocalSettings.Values[PLM_SELECTED_PLACE_LAT] = Model.SelectedPlace.LatLong.Latitude;
                ApplicationData.Current.LocalSettings.Values[PLM_SELECTED_PLACE_LONG] = Model.SelectedPlace.LatLong.Longitude;
            }
            else
            {
                ApplicationData.Current.LocalSettings.Values[PLM_SELECTED_PLACE_LAT] = null;
                ApplicationData.Current.LocalSettings.Values[PLM_SELECTED_PLACE_LONG] = null;
            }

            // Search and market strings are saved only in DefaultView, and route endpoints, names,
            // addresses, phones and the distance unit only in DirectionsEditor; keys belonging to
            // the other mode keep whatever was saved before.
            if (Model.AppMode == DataTypes.AppMode.DefaultView)
            {
                // Save Search
                string search = string.Empty;
                if (Model.CurrentResults != null)
                {
                    search = Model.CurrentResults.Query;
                }

                ApplicationData.Current.LocalSettings.Values[PLM_SEAC_KWS] = search;
                ApplicationData.Current.LocalSettings.Values[PLM_BUSINESS_MKT] = Utils.Helper.GetCurrentMarketString(SearchDataType.BusinessIdentifiers);
                ApplicationData.Current.LocalSettings.Values[PLM_LOCATION_MKT] = Utils.Helper.GetCurrentMarketString(SearchDataType.LocationIdentifiers);
                ApplicationData.Current.LocalSettings.Values[PLM_MKT_LOC_INCLUDE_LIST] = Utils.Helper.GetCurrentMarketString(SearchDataType.LocationIncludeList);
                ApplicationData.Current.LocalSettings.Values[PLM_MKT_LOC_EXCLUDE_LIST] = Utils.Helper.GetCurrentMarketString(SearchDataType.LocationExcludeList);
                ApplicationData.Current.LocalSettings.Values[PLM_ONE_BOX_SEARCH] = Model.SearchParameters.IsOneBox;
                ApplicationData.Current.LocalSettings.Values[PLM_TWO_BOX_SEARCH] = Model.SearchParameters.IsTwoBox;
                ApplicationData.Current.LocalSettings.Values[PLM_SEARCH_EXTRA_MKT] = Utils.Helper.GetCurrentMarketString(SearchDataType.MapSearchExtraParams);
            }
            else if (Model.AppMode == DataTypes.AppMode.DirectionsEditor)
            {
                string startLatLon = string.Empty;
                // An endpoint without coordinates is stored as an empty string; names, addresses
                // and phone numbers are stored trimmed, with null saved as empty.
                if (Model.Origin.LatLong != null)
                {
                    startLatLon = string.Format(CultureInfo.InvariantCulture, Constants.MAP_CENTER_STRING_FORMAT, Model.Origin.LatLong.Latitude, Model.Origin.LatLong.Longitude);
                }

                ApplicationData.Current.LocalSettings.Values[PLM_DIR_START_LATLON] = startLatLon;

                string endLatLon = string.Empty;
                if (Model.Destination.LatLong != null)
                {
                    endLatLon = string.Format(CultureInfo.InvariantCulture, Constants.MAP_CENTER_STRING_FORMAT, Model.Destination.LatLong.Latitude, Model.Destination.LatLong.Longitude);
                }

                ApplicationData.Current.LocalSettings.Values[PLM_DIR_STOP_LATLON] = endLatLon;

                ApplicationData.Current.LocalSettings.Values[PLM_DIR_FROM] = (Model.Origin.Name ?? string.Empty).Trim();
                ApplicationData.Current.LocalSettings.Values[PLM_DIR_TO] = (Model.Destination.Name ?? string.Empty).Trim();
                ApplicationData.Current.LocalSettings.Values[PLM_DIR_FROM_ADDRESS] = (Model.Origin.Address ?? string.Empty).Trim();
                ApplicationData.Current.LocalSettings.Values[PLM_DIR_FROM_PHONENUMBER] = (Model.Origin.PhoneNumber ?? string.Empty).Trim();
                ApplicationData.Current.LocalSettings.Values[PLM_DIR_TO_ADDRESS] = (Model.Destination.Address ?? string.Empty).Trim();
                ApplicationData.Current.LocalSettings.Values[PLM_DIR_TO_PHONENUMBER] = (Model.Destination.PhoneNumber ?? string.Empty).Trim();
                // The unit is saved by its enum name, which RestoreState parses back with
                // Enum.Parse.
                ApplicationData.Current.LocalSettings.Values[PLM_DIR_UNIT] = Model.DistanceUnitTypeAtLastQuery.ToString();
            }
        }
    }
}
