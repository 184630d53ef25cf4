namespace Map.Utils
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Text;
    using System.Threading.Tasks;
    using System.Globalization;
    using global::Utils;
    using Windows.ApplicationModel;
    using Windows.Globalization;
    using Bing.Maps;
    using DataTypes.Favorites;
    using Microsoft.Bing.Platform.Logging.ClientDataContract;
    using Microsoft.Bing.Platform.Logging.ClientDataContract.Objects;
    using Microsoft.Bing.Platform.Logging.ClientWinRT;
    using global::Requests;
    using Windows.System.Threading;
    using Windows.UI.Core;
    
    /// <summary>
    /// Instrumentation Wrapper class
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1600:ElementsMustBeDocumented", Justification = "Not required for Instrumentation")]
    class Instrumentation
    {
        #region StorageForImpressionID
        public enum ImpressionIdAction
        {
            /// <summary>
            /// Data from storage is reused
            /// </summary>
            ReuseExistingGuid,

            /// <summary>
            /// New ImpressionID is created
            /// </summary>
            CreateNewGuid
        }

        /// <summary>
        /// Stores data useful for ImpressionID
        /// </summary>
        private struct LocalStorageForIG
        {
            /// <summary>
            /// ImpressionID
            /// </summary>
            public string ImpressionID;          
            
            /// <summary>
            /// Place
            /// </summary>
            public Place Place;

            /// <summary>
            /// Query
            /// </summary>
            public string Query;
        }

        /// <summary>
        /// Instance which holds data
        /// </summary>
        private static LocalStorageForIG StorageForIG = new LocalStorageForIG();               
        #endregion

        #region ClientLogger
        /// <summary>
        /// Configuration Folder Name
        /// </summary>
        private const string InstrumentationLoggerInitializeFolderName = "Configuration";

        /// <summary> 
        /// Instrumentation Configuration File Name 
        /// </summary>s
        private const string InstrumentationLoggerInitializeFileName = "ClientLogger.ini";
        #endregion

        #region Page Names

        /// <summary>
        /// page name when a setting link is clicked
        /// </summary>
        internal const string Settings = "Settings";

        /// <summary>
        /// page name when the map page is displayed
        /// </summary>
        internal const string Map = "Map";

        /// <summary>
        /// Page name for top level app AppBar
        /// </summary>
        internal const string AppBar = "AppBar";

        /// <summary>
        /// When the directions input page is shown, log this event with its property bag
        /// </summary>
        internal const string DirectionsInput = "Directions Input";

        /// <summary>
        /// When the find input page is shown, log this event with its property bag
        /// </summary>
        internal const string FindInput = "Find Input";

        /// <summary>
        /// When the search results list is selected, log this event with its property bag
        /// </summary>
        internal const string ResultsList = "Results List";

        /// <summary>
        /// When the place details is shown, log this event with its property bag
        /// </summary>
        internal const string Venue = "Venue";

        /// <summary>
        /// When the directions results list is selected, log this event with its property bag
        /// </summary>
        internal const string DirectionsList = "Directions List";

        /// <summary>
        /// When the directions disambiguation list is shown, log this event with its property bag
        /// </summary>
        internal const string DirectionsDisambigList = "Directions Disambiguation List";

        /// <summary>
        /// When the favorites list is selected , log this event with its property bag
        /// </summary>
        internal const string Favorites = "Favorites";

        /// <summary>
        /// Name of the click event when the feedback button is pressed. Spelled this way to use the same word as 8.1. This is the name of the page
        /// NOTE: It has to match the server name
        /// </summary>
        internal const string Feedback = "Feedback";
        

        /// <summary>
        /// Name of the click event when the nearby button is pressed. This is the name of the page.
        /// NOTE: It has to match the server name
        /// </summary>
        internal const string NearBy = "NearBy";

        /// <summary>
        /// Name of the click event when the nearby filter button is pressed. This is the name of the page. It has to match the server name
        /// </summary>
        internal const string NearbyFilter = "NearbyFilter";

        /// <summary>
        /// Name of the page when the search result is displayed
        /// </summary>
        internal const string SearchResultInfoView = "SearchResultInfoView";

        /// <summary>
        /// Name of page for performance tracking
        /// </summary>
        internal const string Performance = "Performance";

        /// <summary>
        /// Name of page from business details
        /// </summary>
        internal const string BizDetails = "Biz Details";

        /// <summary>
        /// Name of page from event details
        /// </summary>
        internal const string EventDetail = "EventDetails";

        /// <summary>
        /// Name of page from share using print
        /// </summary>
        internal const string Print = "Print";

        /// <summary>
        /// Name of page for search flyout
        /// </summary>
        internal const string SearchCharm = "Search Charm";

        /// <summary>
        /// Name of page for flyout
        /// </summary>
        internal const string Flyout = "Flyout";

        /// <summary>
        /// Name of the click event when the account page is pressed. This is the name of the page.
        /// NOTE: It has to match the server name
        /// </summary>
        internal const string MsAccountInvitation = "MsAccountInvitation";

        /// <summary>
        /// Name of the click event when the account page is pressed. This is the name of the page.
        /// NOTE: It has to match the server name
        /// </summary>
        internal const string FacebookAccountInvitation = "FacebookAccountInvitation";

        /// <summary>
        /// Name of the click event when the account option is chosen in the App Bar
        /// </summary>
        internal const string MapAccount = "MapAccount";

        /// <summary>
        /// Name of the click event when the Gemini query tune suggestion drawer is opened.
        /// </summary>
        internal const string TuneSuggestion = "TuneSuggestion";

        /// <summary>
        /// When the map view changes, log that so that we have a trail of where
        ///   the user was when they clicked various things
        /// </summary>
        internal const string BBNorth = "BoundingBoxNorth";

        /// <summary>
        /// Client event constant
        /// </summary>
        internal const string BBSouth = "BoundingBoxSouth";

        /// <summary>
        /// Client event constant
        /// </summary>
        internal const string BBEast = "BoundingBoxEast";

        /// <summary>
        /// Client event constant
        /// </summary>
        internal const string BBWest = "BoundingBoxWest";

        /// <summary>
        /// Client event constant
        /// </summary>
        internal const string Lat = "Latitude";

        /// <summary>
        /// Client event constant
        /// </summary>
        internal const string Long = "Longitude";

        /// <summary>
        /// Client event constant
        /// </summary>
        internal const string Origin = "Origin";

        /// <summary>
        /// Client event constant
        /// </summary>
        internal const string Destination = "Destination";

        /// <summary>
        /// Name of the msaccount status event used to tell current status
        /// </summary>
        internal const string MsAccountStatus = "MsAccountStatus";

        /// <summary>
        /// Name of the Facebook status event used to tell current status
        /// </summary>
        internal const string FacebookAccountStatus = "FacebookAccountStatus";

        /// <summary>
        /// Name of the click event when the save life button is pressed. This is the name of the page.
        /// NOTE: It has to match the server name
        /// </summary>
        internal const string SaveMsAccount = "SaveMsAccount";

        /// <summary>
        /// Name of the click event when the cancel life button is pressed. This is the name of the page.
        /// NOTE: It has to match the server name
        /// </summary>
        internal const string CancelMsAccount = "CancelMsAccount";

        /// <summary>
        /// Name of the click event when the cancel life button is pressed. This is the name of the page.
        /// NOTE: It has to match the server name
        /// </summary>
        internal const string ConnectedMsAccount = "ConnectedMsAccount";

        /// <summary>
        /// Name of the click event when the cancel life button is pressed. This is the name of the page.
        /// NOTE: It has to match the server name
        /// </summary>
        internal const string SignOutMsAccount = "SignOutMsAccount";

        /// <summary>
        /// Name of the click event when the cancel life button is pressed. This is the name of the page.
        /// NOTE: It has to match the server name
        /// </summary>
        internal const string SignInFacebookAccount = "SignInFacebookAccount";

        /// <summary>
        /// Name of the click event when the cancel life button is pressed. This is the name of the page.
        /// NOTE: It has to match the server name
        /// </summary>
        internal const string CancelFacebookAccount = "CancelFacebookAccount";

        /// <summary>
        /// Name of the click event when the cancel life button is pressed. This is the name of the page.
        /// NOTE: It has to match the server name
        /// </summary>
        internal const string ConnectedFacebookAccount = "ConnectedFacebookAccount";

        /// <summary>
        /// Name of the click event when the cancel life button is pressed. This is the name of the page.
        /// NOTE: It has to match the server name
        /// </summary>
        internal const string SignOutFacebookAccount = "SignOutFacebookAccount";

        /// <summary>
        /// User ID Property Bag for Request Context
        /// </summary>
        private const string UID = "UserId";

        /// <summary>
        /// UserAgent Property Bag for Request context
        /// </summary>
        private const string UA = "UserAgentString";
        
        /// <summary>
        /// MSA Account creation
        /// </summary>
        internal const string ListLayoutSearchResults = "SearchResultsListShown";

        /// <summary>
        /// Directions
        /// </summary>
        internal const string ListLayoutDirections = "DirectionsListShown";

        /// <summary>
        /// Directions Disambiguity
        /// </summary>
        internal const string ListLayoutDirectionDisambig = "DirectionDisambigListShown";

        /// <summary>
        /// Place Details
        /// </summary>
        internal const string PlaceDetailType = "DetailType";
        
        /// <summary>
        /// PlaceName
        /// </summary>
        internal const string PlaceName = "PlaceName";

        /// <summary>
        /// Is Favorite Property Bag
        /// </summary>
        internal const string IsFavorite = "IsFavorite";

        /// <summary>
        /// Impression ID Prop Bag
        /// </summary>
        internal const string ImpressionID = "ImpressionID";

        /// <summary>
        /// url string
        /// </summary>
        internal const string URL = "URL";

        /// <summary>
        /// Adding(Pined) Position details
        /// </summary>
        internal const string AddingLatitude = "AddingLatitude";

        /// <summary>
        /// Adding(Pined) Position details
        /// </summary>
        internal const string AddingLongitude = "AddingLongitude";

        /// <summary>
        /// Start(Pined) Position details
        /// </summary>
        internal const string StartingLatitude = "StartingLatitude";

        /// <summary>
        /// Start(Pined) Position details
        /// </summary>
        internal const string StartingLongitude = "StartingLongitude";

        /// <summary>
        /// Start(Pined) Position details
        /// </summary>
        internal const string StartingAddress = "StartingAddress";

        /// <summary>
        /// Dest(Pined) Position details
        /// </summary>
        internal const string EndingLatitude = "EndingLatitude";

        /// <summary>
        /// Dest(Pined) Position details
        /// </summary>
        internal const string EndingLongitude = "EndingLongitude";

        /// <summary>
        /// Source(Pined) Position details
        /// </summary>
        internal const string EndingAddress = "EndingAddress";
        
        /// <summary>
        /// Name of the event to capture the custom pin addition action 
        /// </summary>
        internal const string AddCustomPushpin = "AddCustomPushpin";

        /// <summary>
        /// Name of the event to capture the custom pin drag action
        /// </summary>
        internal const string DragCustomPushpin = "DragCustomPushpin";

        /// <summary>
        /// Name of the event to capture the Title of the Place Details Flyout
        /// </summary>
        internal const string ClickFlyoutTitle = "ClickFlyoutTitle";

        /// <summary>
        /// Flyout reportAProblem link click
        /// </summary>
        internal const string OpenReportProblem = "OpenReportProblem";

        /// <summary>
        /// Clicking the Social Network Facebook
        /// </summary>
        internal const string ClickFacebook = "ClickFacebook";

        /// <summary>
        /// Clicking the Social Network Twitter
        /// </summary>
        internal const string ClickTwitter = "ClickTwitter";

        /// <summary>
        /// Clicking the Open Table
        /// </summary>
        internal const string ClickOpenTable = "ClickOpenTable";

        /// <summary>
        /// Option in the place details pane to open Gemini query tunesuggestion drawer 
        /// </summary>
        internal const string OpenTuneSuggestion = "OpenTuneSuggestion";

        /// <summary>
        /// Execute the search query for tune suggestion 
        /// </summary>
        internal const string ExecuteTuneSuggestion = "ExecuteTuneSuggestion";

        /// <summary>
        /// When the app is actually activated and running
        /// </summary>
        internal const string Activated = "Activated";

        /// <summary>
        /// When the app is suspended
        /// </summary>
        internal const string Suspend = "Suspend";

        /// <summary>
        /// When the app resumes after a suspension
        /// </summary>
        internal const string Resume = "Resume";

        /// <summary>
        /// App Launch
        /// </summary>
        internal const string Launch = "Launch";

        /// <summary>
        /// App Update
        /// </summary>
        internal const string Update = "Update";

        /// <summary>
        /// A Tile was used to launch the app
        /// </summary>
        internal const string Tile = "Tile";

        /// <summary>
        /// A 'maps://' protocol handler app side activation
        /// </summary>
        internal const string Protocol = "Protocol";

        /// <summary>
        /// App Share Target
        /// </summary>
        internal const string ShareCharm = "ShareCharm";

        /// <summary>
        /// Contact Map Action event
        /// </summary>
        internal const string ContactMapAction = "ContactMapAction";

        /// <summary>
        /// Character used to separate parameters packed into a single string
        /// </summary>
        public const char PARAMETER_SEP = '\u0003';

        /// <summary>
        /// Used to count the favorite places in the Layout Events dictionary
        /// </summary>
        internal const string FavoritePlacesCount = "FavoritePlacesCount";

        /// <summary>
        /// Name to access places grid pins
        /// </summary>
        internal const string IteratorForPlaces = "PlacesGridItem#";

        /// <summary>
        /// Used to count the favorite routes in the Layout Events dictionary
        /// </summary>
        internal const string FavoriteRoutesCount = "FavoriteRoutesCount";

        /// <summary>
        /// Name to access routes grid pins
        /// </summary>
        internal const string IteratorForRoutes = "RoutesGridItem#";

        /// <summary>
        /// get the number of search result items
        /// </summary>
        internal const string NumberOfSearchResultItems = "NumberOfSearchResultItems";

        /// <summary>
        /// access to a single search result item
        /// </summary>
        internal const string SearchResultIndex = "SearchResultItem#";
      
        /// <summary>
        /// properties for directions disambiguation list event
        /// </summary>
        internal const string NumberOfDisambigItems = "NumberOfDisambigItems";

        /// <summary>
        /// access to a single disambig item
        /// </summary>
        internal const string DisambigIndex = "DisambigItem#";

        /// <summary>
        /// Gets the count of directions results returned from the service
        /// </summary>
        internal const string NumberOfDirectionItems = "NumberOfDirectionItems";

        /// <summary>
        /// Get the directions details listed in the directions list
        /// </summary>
        internal const string DirectionsCurrentIndex = "DirectionsCurrentIndex";
        
        /// <summary>
        /// Name to access the routes directions name 
        /// </summary>
        internal const string PlaceNameIndex = "PlaceName#";

        /// <summary>
        /// Name to access the routes directions Kind string
        /// </summary>
        internal const string PlaceKindIndex = "PlaceKind#";

        /// <summary>
        /// Name to access the routes directions Title string
        /// </summary>
        internal const string PlaceIndex = "Place#";

        /// <summary>
        /// Name to access the routes directions Routable string
        /// </summary>
        internal const string PlaceRouteableLatLongIndex = "PlaceRouteableLatLong#";

        /// <summary>
        /// Name to access the routes directions Routable string
        /// </summary>
        internal const string PlaceLatLongIndex = "PlaceLatLong#";

        /// <summary>
        /// Name to access the routes directions automation name string
        /// </summary>
        internal const string PlaceAutomationNameIndex = "PlaceAutomationName#";

        #endregion Page Names

        #region members

        /// <summary>
        /// Whether a logging server is supposed to be there or not.
        /// </summary>
        private static bool onlineMode = true;

        /// <summary>
        /// Device ID
        /// </summary>
        private static string UserId = string.Empty;

        /// <summary>
        /// AX Device ID
        /// </summary>
        private static string UserAgent = string.Empty;

        /// <summary>
        /// storing the model
        /// </summary>
        private static DataTypes.AppPageModel model = null;

        /// <summary>
        /// instance for perf event
        /// </summary>
        private static PerfEvent perfEvent = null;

        /// <summary>
        /// whether the client logger is initialized or not.
        /// False if there was a failure during initialization.
        /// </summary>
        private static bool loggerInitialized = false;

        #endregion

        #region initializer

        /// <summary>
        /// Every Log* method and the counted-event helpers check this first and do nothing while it
        /// is false. The setter is public, so callers outside this class can switch logging on or
        /// off directly.
        /// </summary>
        public static bool IsLoggerInitialized
        {
            get { return loggerInitialized; }
            set { loggerInitialized = value; }
        }

        /// <summary>
        /// Initialize the client logger. Uses fire and forget asynchronous technique.
        /// </summary>
        public static void Initialize()
        {
            // do it only once.
            if (!loggerInitialized)
            {
                // The guard only helps once loggerInitialized is true, and that happens inside the
                // background task. A second call made before that task finishes passes this check
                // again.
                try
                {
                    // If App.Current.Model is not an AppPageModel, this cast throws. The catch
                    // below then leaves logging off.
                    model = (DataTypes.AppPageModel)App.Current.Model;

                    if (model != null)
                    {
                        UserId = model.UserId;
                        UserAgent = model.SearchParameters.UserAgentString;

                        // The logger needs both values. When UserAgent is set but UserId is empty,
                        // a listener waits for UserId instead.
                        if (!string.IsNullOrEmpty(UserId) && !string.IsNullOrEmpty(UserAgent))
                        {
                            InitializeLogger();
                        }
                        else if (string.IsNullOrEmpty(UserAgent))
                        {
                            // Register for change notification in case the property changes.
                            model.SearchParameters.ListenFor(UA, userAgentReady);
                        }
                        else
                        {
                            model.ListenFor(UID, userIdReady);
                        }
                    }

                    // Create a new image search guid for this session.
                    ReuseOrCreateImpressionId(ImpressionIdAction.CreateNewGuid, null, "InitApp");
                }
                catch (Exception) // Exception pattern is okay for Instrumentation APIs
                {
                    // Any exception here leaves logging off, including one from the cast or from
                    // registering the listener. The impression id is not created either, because
                    // that call comes after the code that threw.
                    loggerInitialized = false;
                }
            }
        }

        /// <summary>
        /// Go initialize the logger
        /// </summary>
        private static void userAgentReady()
        {
            // The change callback can fire while the value is still empty. Nothing happens until
            // it is non-empty, and the listener stays registered until then.
            if (!String.IsNullOrEmpty(model.SearchParameters.UserAgentString))
            {
                // Unsubscribe first so that later changes to the user agent do not start
                // initialization again.
                model.SearchParameters.StopListeningFor(UA, userAgentReady);
                UserAgent = model.SearchParameters.UserAgentString;
                UserId = model.UserId;

                if (String.IsNullOrEmpty(UserId))
                {
                    // Second stage: the user agent is ready but the user id is not. Wait for
                    // UserId to change before initializing.
                    model.ListenFor(UID, userIdReady);
                }
                else
                {
                    UserId = model.UserId;

                    InitializeLogger();
                }
            }
        }

        /// <summary>
        /// Go initialize the logger
        /// </summary>
        private static void userIdReady()
        {
            if (!String.IsNullOrEmpty(model.UserId))
            {
                // Stop listening once the id is available, so the logger is initialized once
                // through this path.
                model.StopListeningFor(UID, userIdReady);
                UserId = model.UserId;

                InitializeLogger();
            }
        }

        /// <summary>
        /// Initialize the logger
        /// </summary>
        private static void InitializeLogger()
        {
            try
            {
                // The app id, user id and user agent identify this client to the logger.
                LoggerInitializationInfo rtLoggerInfo = new LoggerInitializationInfo(model.SearchParameters.AppId, UserId, UserAgent);
                // The config file is read from the package install folder:
                // <InstalledLocation>\Configuration\ClientLogger.ini.
                string loggerInitializeFilePath = System.IO.Path.Combine(Package.Current.InstalledLocation.Path, InstrumentationLoggerInitializeFolderName, InstrumentationLoggerInitializeFileName);
                rtLoggerInfo.LoggingConfigFile = loggerInitializeFilePath;
                Task initTask = InitializeRTLogger(rtLoggerInfo);

                // Only one of the two continuations runs, depending on how the task ends. A
                // cancelled task runs neither, and model.LoggerInitialized is then left unchanged.
                initTask.ContinueWith(InitRTFailed, TaskContinuationOptions.OnlyOnFaulted);
                initTask.ContinueWith(InitRTSuccess, TaskContinuationOptions.OnlyOnRanToCompletion);
            }
            catch (Exception)  // Exception pattern is okay for Instrumentation APIs
            {
                loggerInitialized = false;
            }
        }

        /// <summary>
        /// The RTLogger initialization failed. Update state and print an optional message.
        /// </summary>
        /// <param name="T">The install task</param>
        private static void InitRTFailed(Task T)
        {
            if (T.Exception != null)
            {
                string message = T.Exception.Message;
                string innerMessage = String.Empty;
                if (T.Exception.InnerException != null)
                {
                    innerMessage = T.Exception.InnerException.Message;
                }
            }

            // All of this needs to occur on the app thread. It has to be asynchronous, otherwise
            // the InitRTSuccess and this code get route-contexts and they interrupt each other causing bugs.
            Dispatcher.DispatchOnUIThread(() => { model.LoggerInitialized = loggerInitialized; }, false);
        }

        /// <summary>
        /// The RTLogger intialization succeeded. Update state.
        /// </summary>
        /// <param name="T">The install task</param>
        private static void InitRTSuccess(Task T)
        {
            // All of this needs to occur on the app thread. It has to be asynchronous, otherwise
            // the InitRTFailed and this code get route-contexts and they interrupt each other causing bugs.
            Dispatcher.DispatchOnUIThread(() => { model.LoggerInitialized = loggerInitialized; }, false);
        }

        /// <summary>
        /// Runs the initilization in another thread.
        /// </summary>
        /// <param name="initInfo">info for initializing</param>
        /// <returns>The task object</returns>
        private static Task InitializeRTLogger(LoggerInitializationInfo initInfo)
        {
            // Runs Logger.Initialize off the calling thread. loggerInitialized is set from
            // Logger.IsInitialized only at the end, so the Log* methods stay off until the logger
            // reports itself ready.
            return Task.Run(() =>
            {
                Logger.Initialize(initInfo);
                // perfEvent is created before loggerInitialized can become true. The perf methods,
                // which check that flag, therefore find an instance once logging is enabled.
                perfEvent = new PerfEvent(); // only initializing if logger has been validated , after start up
                Logger.SetOnlineMode(onlineMode);
                // Check if initialization succeeded
                loggerInitialized = Logger.IsInitialized;
            });
        }

        #endregion

        /// <summary>
        /// A place that is not a FavoriteablePlace turns into null through the 'as' cast before the
        /// lookup. Unlike the logging methods, this method does not catch exceptions, so a failing
        /// Model cast reaches the caller.
        /// </summary>
        public static bool IsFavoritePlace(Place place)
        {
            FavoritesModel ff = ((DataTypes.AppPageModel)App.Current.Model).FavoritesPageModel;

            return ff != null && ff.FavoritePlaces != null && ff.FavoritePlaces.Contains(place as FavoriteablePlace);
        }

        #region event helper apis

        /// <summary>
        /// Log ause Generic Client Click Event
        /// </summary>
        /// <param name="clickEventName">Click event name</param>
        /// <param name="page">Page</param>
        public static void LogClientClickEvent(string clickEventName, string page)
        {
            // Events are dropped, not queued, while the logger is not initialized. Any failure
            // while building or sending the event is swallowed.
            if (IsLoggerInitialized)
            {
                try
                {
                    ClientClickEvent ace = new ClientClickEvent(clickEventName);
                    ace.UserInputType = InputType.UnknownInput; // FIXED until Voice is included
                    ace.Page = page;
                    ace.ApplicationMode = "Text"; // fixed as voice would be included inside click events

                    Logger.LogEvent(ace, LogImpressionGuid());
                }
                catch (Exception) { } // no-op
            }
        }

        /// <summary>
        /// Log a Generic Client Click Event
        /// </summary>
        /// <param name="clickEventName">Click event name</param>
        /// <param name="page">Location of UI Element on page</param>
        /// <param name="bag">Information about the Click Event</param>
        public static void LogClientClickEvent(string clickEventName, string page, MapInstrumentationPropertyBag bag)
        {
            if (IsLoggerInitialized)
            {
                try
                {
                    ClientClickEvent ace = new ClientClickEvent(clickEventName);
                    ace.UserInputType = InputType.UnknownInput; // FIXED until Voice is included
                    ace.Page = page;
                    ace.ApplicationMode = "Text"; // fixed as voice would be included inside click events

                    // A UTC timestamp is added to every click that has a bag. A null bag throws on
                    // bag.PropertyBag; that exception is swallowed and the event is not logged.
                    ace.ExtensionData.AddValue("Date", DateTime.UtcNow);
                    ace.ExtensionData.AddChild("Details", bag.PropertyBag);

                    Logger.LogEvent(ace, LogImpressionGuid());
                }
                catch (Exception) { } // no-op
            }
        }

        /// <summary>
        /// Log a Generic Trace Event for call stacks only.
        /// </summary>
        /// <param name="callStack">Call Stack of execution path the crash</param>
        /// <param name="message">Message of what failed</param>
        /// <param name="bag">Information about the Trace Event</param>
        public static void LogTraceEvent(string callStack, string message, MapInstrumentationPropertyBag bag)
        {
            if (IsLoggerInitialized)
            {
                try
                {
                    TraceEvent te = new TraceEvent(TracingType.Error);
                    te.CallStack = callStack;
                    te.Message = message;

                    te.AppVersion = Platform.Process.Instance.GetAppVersionString();

                    te.ExtensionData.AddValue("Date", DateTime.UtcNow);
                    // Unlike the click overload, a null bag is allowed here, and the event is
                    // logged without "Details".
                    if (bag != null)
                    {
                        te.ExtensionData.AddChild("Details", bag.PropertyBag);
                    }

                    Logger.LogEvent(te, LogImpressionGuid());
                }
                catch (Exception) { } // no-op
            }
        }

        /// <summary>
        /// Log the App Lifecycle event
        /// </summary>
        /// <param name="state">App lifecycle state</param>
        /// <param name="source">App launch source</param>
        /// <param name="parameterList">App protocol parameters and values</param>
        public static void LogAppCycleEvent(string state, string source, Dictionary<string, string> parameterList)
        {
            if (IsLoggerInitialized)
            {
                try
                {
                    // Unknown state strings map to Activated and unknown sources map to Tile; see
                    // the helpers below.
                    AppLifeCycleEvent alce = new AppLifeCycleEvent(GetAppLifeCycleState(state));
                    alce.AppLaunchSource = GetLaunchSource(source);
                    alce.ApplicationMode = "Text"; // Not sure if there is such a mode
                    alce.Version = Platform.Process.Instance.GetAppVersionString();

                    // A null list leaves ProtocolParameters at whatever the event sets by default.
                    if (parameterList != null)
                    {
                        alce.ProtocolParameters = parameterList;
                    }

                    Logger.LogEvent(alce, LogImpressionGuid());
                }
                catch (Exception) { } // no-op
            }
        }

        /// <summary>
        /// Log the App share event
        /// </summary>
        /// <param name="srcApp">Unknown at this point</param>
        /// <param name="destApp">Source Application for Share</param>
        /// <param name="text">Text which one is attempting to share</param>
        public static void LogShareEvent(string srcApp, string destApp, string text)
        {
            if (IsLoggerInitialized)
            {
                try
                {
                    ShareEvent se = new ShareEvent(srcApp, destApp);

                    se.DeviceScreenMode = InstrumentationHelperFunctions.GetScreenMode();
                    se.DeviceScreenOrientation = InstrumentationHelperFunctions.GetScreenOrientation();
                    se.Text = text;

                    Logger.LogEvent(se, LogImpressionGuid());
                }
                catch (Exception) { } // no-op
            }
        }

        /// <summary>
        /// The link target goes under the "URL" key of a "WebsiteLinkDetailPane" click.
        /// </summary>
        internal static void InstrumentWebsiteClick(string url, string page)
        {
            MapInstrumentationPropertyBag bag = new MapInstrumentationPropertyBag();
            bag.AddString(URL, url);
            LogClientClickEvent("WebsiteLinkDetailPane", page, bag);
        }
        #endregion

        #region Performance 

        /// <summary>
        /// Logs the Performance event having a starting time
        /// </summary>
        /// <param name="perfEventName">The performance event name</param>
        public static void LogStartPerfEvent(string perfEventName)
        {
            if (IsLoggerInitialized)
            {
                try
                {
                    // Times are UTC ticks, in 100-nanosecond units.
                    perfEvent.MarkPerfStart(perfEventName, DateTime.UtcNow.Ticks);
                }
                catch (Exception)
                {
                    // no-op
                }
            }
        }

        /// <summary>
        /// Logs the Perf event when it ends
        /// </summary>
        /// <param name="perfEventName">The performance event name</param>
        public static void LogEndPerfEvent(string perfEventName)
        {
            if (IsLoggerInitialized)
            {
                try
                {
                    perfEvent.MarkPerfEnd(perfEventName, DateTime.UtcNow.Ticks);
                }
                catch (Exception)
                {
                    // no-op
                }
            }
        }

        #endregion

        #region LayoutEvents     

        /// <summary>
        /// Log the Grid Layout event
        /// </summary>
        /// <param name="gridLayoutEventName">Grid Layout Name</param>
        /// <param name="gridLayoutEventDictionary">List depending on Event with required info</param>
        public static void LogGridLayoutEvent(string gridLayoutEventName, Dictionary<string, string> gridLayoutEventDictionary)
        {
            if (IsLoggerInitialized)
            {
                try
                {
                    int noPins = 0;
                    int noRouts = 0;
                    List<LayoutData> gridPinLayouts = new List<LayoutData>();
                    List<LayoutData> gridRoutLayouts = new List<LayoutData>();
                    if (gridLayoutEventDictionary != null)
                    {
                        // Grab the Pins from the Dictionary
                        noPins = int.Parse(gridLayoutEventDictionary[FavoritePlacesCount]);

                        if (noPins > 0)
                        {
                            for (int i = 0; i < noPins; i++)
                            {
                                //store the result item data
                                string[] s = gridLayoutEventDictionary[IteratorForPlaces + i].Split(new char[] { Instrumentation.PARAMETER_SEP });
                                LayoutData grlday = new LayoutData()
                                {
                                    KValue = Helper.GetKValue().ToInvarientString(),
                                    ItemId = s[0],
                                    AppNameSpace = s[1],
                                    Description = s[2],
                                    Region = s[3]
                                };
                                gridPinLayouts.Add(grlday);

                            }
                        }
                        // Grab the Routes from the Dictionary
                        noRouts = int.Parse(gridLayoutEventDictionary[FavoriteRoutesCount], CultureInfo.InvariantCulture);

                        if (noRouts > 0)
                        {
                            for (int i = 0; i < noRouts; i++)
                            {
                                //store the result item data
                                string[] s = gridLayoutEventDictionary[IteratorForRoutes + i].Split(new char[] { Instrumentation.PARAMETER_SEP });
                                LayoutData grlday = new LayoutData()
                                {
                                    KValue = Helper.GetKValue().ToInvarientString(),
                                    ItemId = s[0],
                                    AppNameSpace = s[1],
                                    Description = s[2],
                                    Region = s[3]
                                };
                                gridRoutLayouts.Add(grlday);
                            }
                        }
                    }

                    // One event per non-empty list, both under the Favorites page. A null
                    // dictionary, or zero counts, logs nothing.
                    if (noPins > 0)
                    {
                        GridLayoutEvent lgle = new GridLayoutEvent(noPins, 1);
                        lgle.PageName = Favorites; // PageName required
                        lgle.Layouts = gridPinLayouts; // The list of data

                        Logger.LogEvent(lgle, LogImpressionGuid());
                    }
                    if (noRouts > 0)
                    {
                        GridLayoutEvent lgle = new GridLayoutEvent(noRouts, 1);
                        lgle.PageName = Favorites; // PageName required
                        lgle.Layouts = gridRoutLayouts; // The list of data

                        Logger.LogEvent(lgle, LogImpressionGuid());
                    }

                }
                catch (Exception) { } // no-op
            }
        }

        /// <summary>
        /// Log the Grid Layout event
        /// </summary>
        /// <param name="listLayoutEventName">Grid Layout Name</param>
        /// <param name="listLayoutEventPropertyBag">List depending on Event with required info</param>
        public static void LogListLayoutEvent(string listLayoutEventName, Dictionary<string, string> listLayoutEventPropertyBag)
        {
            if (IsLoggerInitialized)
            {
                try
                {
                    List<LayoutData> listLayouts = new List<LayoutData>();
                    string pageName = string.Empty;
                    int count = 0;

                    // An unknown event name skips every case, yet an event is still logged below,
                    // with count 0, an empty page name and an empty list.
                    switch (listLayoutEventName)
                    {
                        case ListLayoutSearchResults:
                            {
                                pageName = ResultsList;
                                // Listed in the Search Results List
                                count = int.Parse(listLayoutEventPropertyBag[NumberOfSearchResultItems], CultureInfo.InvariantCulture);
                                if (count > 0)
                                {
                                    for (int i = 0; i < count; i++)
                                    {
                                        //store the result item data
                                        string[] s = listLayoutEventPropertyBag[SearchResultIndex + i].Split(new char[] { Instrumentation.PARAMETER_SEP });
                                        LayoutData grlday = new LayoutData() { KValue = s[0], Description = s[1] };
                                        listLayouts.Add(grlday);
                                    }
                                }
                            }
                            break;
                        case ListLayoutDirections:
                            {
                                pageName = DirectionsList;
                                // List of available routes
                                count = int.Parse(listLayoutEventPropertyBag[NumberOfDirectionItems], CultureInfo.InvariantCulture);
                                // DirectionsCurrentIndex must exist and parse, or the whole event
                                // is dropped. The parsed value is then overwritten by the loop
                                // below.
                                int i = int.Parse(listLayoutEventPropertyBag[DirectionsCurrentIndex], CultureInfo.InvariantCulture);
                                if (count > 0)
                                {
                                    for (i = 0; i < count; i++)
                                    {
                                        StringBuilder desc = new StringBuilder();
                                        // The description packs six per-route fields into one
                                        // string, with PARAMETER_SEP between them: name, kind,
                                        // place, routable lat/long, lat/long, automation name. Six
                                        // fields give five separators. Every one of the six keys
                                        // must exist for each index.
                                        desc.AppendFormat(
                                                        CultureInfo.InvariantCulture,
                                                        "{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}",
                                                        listLayoutEventPropertyBag[PlaceNameIndex + i],
                                                        Instrumentation.PARAMETER_SEP,
                                                        listLayoutEventPropertyBag[PlaceKindIndex + i],
                                                        Instrumentation.PARAMETER_SEP,
                                                        listLayoutEventPropertyBag[PlaceIndex + i],
                                                        Instrumentation.PARAMETER_SEP,
                                                        listLayoutEventPropertyBag[PlaceRouteableLatLongIndex + i],
                                                        Instrumentation.PARAMETER_SEP,
                                                        listLayoutEventPropertyBag[PlaceLatLongIndex + i],
                                                        Instrumentation.PARAMETER_SEP,
                                                        listLayoutEventPropertyBag[PlaceAutomationNameIndex + i]
                                                        );
                                        // The KValue repeats the "Place#i" value, which is also
                                        // the third field of the description.
                                        LayoutData grlday = new LayoutData() { KValue = listLayoutEventPropertyBag[PlaceIndex + i], Description = desc.ToString() };

                                        listLayouts.Add(grlday);
                                    }
                                }
                            }
                            break;
                        case ListLayoutDirectionDisambig:
                            {
                                pageName = DirectionsDisambigList;

                                // The List of Disambiguation Choices from the Service call 
                                count = int.Parse(listLayoutEventPropertyBag[NumberOfDisambigItems]);
                                if (count > 0)
                                {
                                    for (int i = 0; i < count; i++)
                                    {
                                        //store the result item data
                                        string[] s = listLayoutEventPropertyBag[DisambigIndex + i].Split(new char[] { Instrumentation.PARAMETER_SEP });
                                        LayoutData grlday = new LayoutData() { KValue = s[0], Description = s[1] };
                                        listLayouts.Add(grlday);
                                    }
                                }
                            }
                            break;
                        default:
                            break;
                    }

                    // The count comes from the property bag, not from listLayouts.Count. It is 0
                    // for unknown event names.
                    ListLayoutEvent lle = new ListLayoutEvent(count);
                    lle.PageName = pageName; // depending on which list you're on
                    lle.Layouts = listLayouts; // the list with the event info

                    Logger.LogEvent(lle, LogImpressionGuid());
                }
                catch (Exception) { } // no-op
            }
        }


        #endregion

        #region ImpressionID

        /// <summary>
        /// Used for Tuning StorageForIG
        /// Works in conjunction with StorageForIG instance, placeholder for data
        /// </summary>
        /// <param name="place">Instance of the place object</param>
        public static void LandmarksUpdateStorageForIG(Place place)
        {
            // Binds a place to the stored query only when no place is stored yet and the query
            // equals the place name with flow characters trimmed. The comparison is ordinal string
            // Equals. A null place throws on place.Name.
            if (null == StorageForIG.Place && StorageForIG.Query != null && StorageForIG.Query.Equals(BiDiHelper.TrimFlowChars(place.Name)))
            {               
                StorageForIG.Place = place;
            }
        }

        /// <summary>
        /// LogImpressionGuid - fetches ImpressionGuid value
        /// </summary>
        /// <returns>returns the needed ImpressionID</returns>
        public static string LogImpressionGuid()
        {
            // Null until ReuseOrCreateImpressionId has run once, for example when Initialize
            // failed before that call.
            return StorageForIG.ImpressionID;
        }

        /// <summary>
        /// Returns the stored id when this place is the stored one (compared with ==). Otherwise,
        /// if the place is in the current results, it adopts that result set's id and clears the
        /// query. Null means no match, including when place is null.
        /// </summary>
        public static string GetImpressionGuid(Place place)
        {
            string returnValue = null;
            if (place != null)
            {
                if (StorageForIG.Place == place)
                {
                    return StorageForIG.ImpressionID;
                }
                
                if (model != null && model.CurrentResults != null && model.CurrentResults.Contains(place))
                {
                    // After a switch, events logged through LogImpressionGuid carry the id of the
                    // result set the place came from.
                    StorageForIG.ImpressionID = model.CurrentResults.ImpressionGuidUsed;
                    StorageForIG.Place = place;
                    StorageForIG.Query = null;
                    returnValue = StorageForIG.ImpressionID;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Checks for already present ImpressionGuid and reuses if it is linked to the Place,
        /// If there's no ImpressionID attached to Place, or in case of mismatch
        /// Assigns an new ImpressionID
        /// </summary>
        /// <param name="action">checks if ImpressionID needs to be determined</param>
        /// <param name="place">Place for which we need to find the ImpressionID</param>
        /// <param name="query">Query used to bind to a place</param>
        /// <returns>Returns the resulting ImpressionID</returns>
        public static string ReuseOrCreateImpressionId(ImpressionIdAction action, Place place = null, string query = null)
        {
            string returnValue = null;
            if (action == ImpressionIdAction.ReuseExistingGuid)
            {
                // When reuse finds nothing, returnValue stays null or empty and the code below
                // makes a new id.
                returnValue = GetImpressionGuid(place);
            }

            // CreateNewGuid always replaces the stored id, place and query, even if a matching id
            // exists.
            if (returnValue.IsNullOrEmpty() || action == ImpressionIdAction.CreateNewGuid)
            {
                returnValue = SearchLibraryUtils.GetNewImpressionId();
                StorageForIG.ImpressionID = returnValue;
                StorageForIG.Query = query;
                StorageForIG.Place = place;
            }

            return returnValue;

        }

        
        #endregion

        #region Helper Methods

        /// <summary>
        /// Translate the incoming state string to an enumeration explaining
        /// where the transition is coming from.
        /// </summary>
        /// <param name="state">The string we're given.</param>
        /// <returns>The parsed and typesafe representation of the lifecycle.</returns>
        private static LifeCycleAction GetAppLifeCycleState(string state)
        {
            // Any unrecognized string, including null, is reported as Activated. Update maps to
            // AppUpdated.
            switch (state)
            {
                case Activated:
                    return LifeCycleAction.Activated;
                case Suspend:
                    return LifeCycleAction.Suspend;
                case Resume:
                    return LifeCycleAction.Resume;
                case Launch:
                    return LifeCycleAction.Launch;
                case Update:
                    return LifeCycleAction.AppUpdated;
                default:
                    return LifeCycleAction.Activated;
            }
        }

        /// <summary>
        /// Convert our string representation of the app source to a typesafe enum.
        /// </summary>
        /// <param name="source">The app launch source (user action)</param>
        /// <returns>The launch source</returns>
        private static LaunchSource GetLaunchSource(string source)
        {
            // ShareCharm maps to Charm. Anything unrecognized, including null, is reported as
            // Tile.
            switch (source)
            {
                case Tile:
                    return LaunchSource.Tile;
                case Protocol:
                    return LaunchSource.Protocol;
                case ShareCharm:
                    return LaunchSource.Charm;
                default:
                    return LaunchSource.Tile;
            }
        }

        #endregion
    }
}
