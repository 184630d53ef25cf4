/*
 * Holds the map page's shared state as bindable properties: search and disambiguation models,
 * result history, route ends and preferences, map view settings, location, network and sign-in
 * status. Most properties store through SetProperty from the Utils.Bindable base. A few are plain
 * auto-properties or public delegate fields, and those bypass it. The delegate fields let the map
 * and pushpin views reach each other's pin drag and move logic through this one object. The
 * MapViewState setter does not always store what it is given: it may change the requested map type
 * based on AlwaysShowBirdsEye, IsFifthState, the HighFrequencyModel zoom and the system
 * high-contrast setting. The six account sign-in flags are written through
 * Dispatcher.DispatchOnUIThread rather than directly.
 */
using Bing.Maps;
using Bing.Maps.VenueMaps;
using DataTypes;
using DataTypes.Favorites;
using DataTypes.MapSearch;
using Map.Common;
using Requests.MapSearch;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Input;
using Utils;
using Windows.Devices.Geolocation;
using Windows.Foundation;
using Windows.Networking.Connectivity;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using DataTypes.Directions;
using System.Xml.Serialization;
using System.Globalization;

namespace DataTypes
{
    /// <summary>
    /// Model for the app page.
    /// </summary>
    public class AppPageModel : Utils.Bindable
    {

        /// <summary>
        /// Reads DateTimeFormatInfo.CurrentInfo once, on the first IsIn24HoursZone call, and keeps
        /// that instance for the life of the model. A culture change after that first read is not
        /// reflected by this property.
        /// </summary>
        readonly Lazy<DateTimeFormatInfo> currentDateTimeFormatInfo = new Lazy<DateTimeFormatInfo>(() => DateTimeFormatInfo.CurrentInfo);

        /// <summary>
        /// Whether the current culture displays time in 24 hour format
        /// </summary>
        public bool IsIn24HoursZone
        {
            get
            {
                // Looks only at the first character of the short time pattern. In .NET patterns an
                // uppercase H is the 0-23 hour specifier and a lowercase h is the 12-hour one. For
                // example, "HH:mm" gives true and "h:mm tt" gives false. A pattern that begins
                // with any other token also gives false, whatever follows it.
                return currentDateTimeFormatInfo.Value.ShortTimePattern.StartsWith("H");
            }
        }

        /// <summary>
        /// Plain auto-property with no change notification. When AlwaysShowBirdsEye is also set,
        /// the MapViewState setter reads this flag and calls Activations.SetMapView with the
        /// current center and zoom instead of converting Aerial to Birdseye.
        /// </summary>
        public bool IsFifthState { get; set; }

        /// <summary>
        /// Marked Conditional("DEBUG"), so calls to it are left out of builds where DEBUG is not
        /// defined. Its body is empty, so even in a debug build a call does nothing.
        /// </summary>
        [Conditional("DEBUG")]
        private void InitDebug()
        {
        }

        /// <summary>
        /// Starts as a new Activations so the MapViewState setter can call Activations.SetMapView
        /// before anything else assigns one. Unlike SearchParameters, the setter below does not
        /// filter out null.
        /// </summary>
        private Activations activations = new Activations();
        /// <summary>
        /// Holds state of what actions are currently enabled
        /// </summary>
        public Activations Activations
        {
            get
            {
                return activations;
            }
            set
            {
                SetProperty(ref activations, value);
            }
        }

        #region Error Reporting
        /// <summary>
        /// Common error definitions
        /// </summary>
        public IErrorDefinitions Errors { get; set; }
        #endregion Error Reporting

        /// <summary>
        /// Null until assigned. Nothing in this class creates the command.
        /// </summary>
        private CommandObject getDirections;
        /// <summary>
        /// Command for the get directions button
        /// </summary>
        public CommandObject GetDirections
        {
            get
            {
                return getDirections;
            }
            set
            {
                SetProperty(ref getDirections, value);
            }
        }

        /// <summary>
        /// Surface the delegate methods up in the AppPageModel so that they can be 
        /// consumed anywhere in the application.
        /// This also enables disconnecting events and interrupting a drag.
        /// In particular we have an issue in that moving the pointer outside of the control
        /// may not receive events in some cases.
        /// We have an issue when dragging a pushpin off of the map and releasing outside of the map,
        /// it is possible that pointer exited might be triggered which could lead us to a situation
        /// in which dragging the map and normal click events trigger a move to that deadpushpin's location.
        /// </summary>
        public Action CancelMovePinHandler;
        /// <summary>
        /// Public delegate fields rather than properties. Assigning one replaces the handler
        /// without going through SetProperty, and invoking one while it is unassigned throws, so
        /// callers check for null first.
        /// </summary>
        public Action<object, PointerRoutedEventArgs> DragPinHandler;


        private IResultCollection customLocationCollection;
        /// <summary>
        /// Null until assigned, like the traffic, route and current result collections that share
        /// the IResultCollection type.
        /// </summary>
        public IResultCollection CustomLocationCollection
        {
            get
            {
                return customLocationCollection;
            }
            set
            {
                SetProperty(ref customLocationCollection, value);
            }
        }

        /// <summary>
        /// Delegate class to react to when a custom pushpin is pressed.
        /// Cannot be chained because the EventArgs would be consumed by the first handler and so
        /// no other handlers would be notified.
        /// </summary>
        public Action<object, PointerRoutedEventArgs> CustomPinPressedEvent;

        /// <summary>
        /// Defaults to 25. This class never compares anything against it or updates CanAddCustomPin
        /// from it, so the code that adds pins has to do that check itself.
        /// </summary>
        private int maxCustomPins = 25;
        /// <summary>
        /// Maximum number of custom waypoints that may be displayed on the map and in directions
        /// </summary>
        public int MaxCustomPins
        {
            get
            {
                return maxCustomPins;
            }
            set
            {
                SetProperty(ref maxCustomPins, value);
            }
        }

        /// <summary>
        /// Command to remove a custom pin
        /// </summary>
        public CommandObject RemoveCustomPin;

        /// <summary>
        /// Define a common delegate that can be consumed by the Map/Pushpin View classes that allows us to
        /// let these child views notify the parent view and siblings of updates without
        /// exposing implementation details of AppView.
        /// </summary>
        public Action<object, Map.MapControl.CustomLocation> MovePinHandler;



        private IResultCollection trafficIncidentCollection;
        public IResultCollection TrafficIncidentCollection
        {
            get
            {
                return trafficIncidentCollection;
            }
            set
            {
                SetProperty(ref trafficIncidentCollection, value);
            }
        }

        /// <summary>
        /// Common model for the searching, disambiguation states of the app
        /// </summary>
        public DataTypes.MapSearch.SearchParameterModel SearchParameters
        {
            get
            {
                // Returns the field initialized further down, so the value is already non-null at
                // construction.
                return seachParameters;
            }
            set
            {
                // Null is ignored rather than stored. Together with the field initializer, this
                // means the property never returns null. A caller that assigns null silently keeps
                // the previous model.
                if (value != null)
                {
                    SetProperty(ref seachParameters, value);
                }
            }
        }
        private SearchParameterModel seachParameters = new DataTypes.MapSearch.SearchParameterModel();

        /// <summary>
        /// Initialized here and guarded against null in the setter, so DisambiguationParameters
        /// never returns null either.
        /// </summary>
        private DisambiguationModel disambiguationParameters = new DisambiguationModel();

        public DisambiguationModel DisambiguationParameters
        {
            get
            {
                return disambiguationParameters;
            }
            set
            {
                if (value != null)
                {
                    SetProperty(ref disambiguationParameters, value);
                }
            }
        }

        /// <summary>
        /// Neither history stack has an initializer, so both stay null until a caller assigns them.
        /// Pushing or popping before that would fail.
        /// </summary>
        private Utils.ObservableStack<IResultCollection> resultBackStack;
        /// <summary>
        /// State holder for back button
        /// </summary>
        public Utils.ObservableStack<IResultCollection> ResultBackStack
        {
            get
            {
                return resultBackStack;
            }
            set
            {
                SetProperty(ref resultBackStack, value);
            }
        }

        private Utils.ObservableStack<IResultCollection> resultForwardStack;
        /// <summary>
        /// For Forward button
        /// </summary>
        public Utils.ObservableStack<IResultCollection> ResultForwardStack
        {
            get
            {
                return resultForwardStack;
            }
            set
            {
                SetProperty(ref resultForwardStack, value);
            }
        }

        /// <summary>
        /// Whether results stack shown or default vertical list
        /// </summary>
        private bool showResultStack;
        /// <summary>
        /// Not derived from the stacks above; it changes only when assigned.
        /// </summary>
        public bool ShowResultStack
        {
            get
            {
                return showResultStack;
            }
            set
            {
                SetProperty(ref showResultStack, value);
            }
        }

        private IResultCollection currentResults;
        public IResultCollection CurrentResults
        {
            get
            {
                return currentResults;
            }
            set
            {
                SetProperty(ref currentResults, value);
            }
        }
        /// <summary>
        /// Calls OnPropertyChanged for CurrentResults without assigning the field. This is the
        /// route for signalling that the existing collection object is being kept while its
        /// contents are used anew.
        /// </summary>
        public void RefreshCurrentResults()
        {
            OnPropertyChanged("CurrentResults");
        }
        private bool showDetails;
        public bool ShowDetails
        {
            get
            {
                return showDetails;
            }
            set
            {
                SetProperty(ref showDetails, value);
            }
        }


        private bool verticalListHidden = true; // Default it to true so we can run animation from the start

        public bool VerticalListHidden
        {
            get
            {
                return verticalListHidden;
            }
            set
            {
                SetProperty(ref verticalListHidden, value);
            }
        }


        /// <summary>
        /// Both route ends start as RouteLocation.Empty rather than null. Their setters store
        /// whatever they are given.
        /// </summary>
        private DataTypes.Directions.RouteLocation origin = DataTypes.Directions.RouteLocation.Empty;
        public DataTypes.Directions.RouteLocation Origin
        {
            get
            {
                return origin;
            }
            set
            {
                SetProperty(ref origin, value);
            }
        }

        private DataTypes.Directions.RouteLocation destination = DataTypes.Directions.RouteLocation.Empty;
        public DataTypes.Directions.RouteLocation Destination
        {
            get
            {
                return destination;
            }
            set
            {
                SetProperty(ref destination, value);
            }
        }

        private DataTypes.Directions.DirectionRouteMode directionsMode;
        /// <summary>
        /// Current mode of directions that we want to confert
        /// </summary>
        public DataTypes.Directions.DirectionRouteMode DirectionsMode
        {
            get
            {
                return directionsMode;
            }
            set
            {
                SetProperty(ref directionsMode, value);
            }
        }

        private DataTypes.Directions.TransitMode transitMode;
        /// <summary>
        /// Current mode of transit that we want to confert
        /// </summary>
        public DataTypes.Directions.TransitMode TransitMode
        {
            get
            {
                return transitMode;
            }
            set
            {
                SetProperty(ref transitMode, value);
            }
        }

        

        private Map.Search.Address myLocationAddress;
        /// <summary>
        /// Current my location structure.
        /// </summary>
        public Map.Search.Address MyLocationAddress
        {
            get
            {
                return myLocationAddress;
            }
            set
            {
                // Writes the field directly instead of calling SetProperty, unlike its neighbours.
                // Whatever SetProperty does on assignment does not happen for MyLocationAddress.
                myLocationAddress = value;
            }
        }

        private bool isPinMoving;
        /// <summary>
        /// If the user is in alternate tracking mode and is responding to an update to their location.
        /// </summary>
        public bool IsPinMoving
        {
            get
            {
                return isPinMoving;
            }
            set
            {
                SetProperty(ref isPinMoving, value);
            }
        }


        /// <summary>
        /// Indicates whether the user selected a static location based result
        /// </summary>
        private Place selectedPlace;
        public Place SelectedPlace
        {
            get
            {
                return this.selectedPlace;
            }
            set
            {
                // Passes the property name explicitly, whereas the other SetProperty calls in this
                // class leave the name argument out.
                SetProperty(ref this.selectedPlace, value, "SelectedPlace");
            }
        }

        /// <summary>
        /// Backs TrafficShowing, which is declared further down after AlwaysAutoUpdateMyLocation.
        /// </summary>
        private bool trafficShowing;

        /// <summary>
        /// To save what the user prefers as their tracking behavior.
        /// </summary>
        private bool alwaysAutoUpdateMyLocation = true;
        /// <summary>
        /// Defaults to true until assigned. Most other flags in this class start false.
        /// </summary>
        public bool AlwaysAutoUpdateMyLocation
        {
            get
            {
                return alwaysAutoUpdateMyLocation;
            }
            set
            {
                SetProperty(ref alwaysAutoUpdateMyLocation, value);
            }
        }

        public bool TrafficShowing
        {
            get
            {
                return trafficShowing;
            }
            set
            {
                SetProperty(ref trafficShowing, value);
            }
        }

        /// <summary>
        /// The MapViewState setter sets this to 0 whenever the value it is about to store is
        /// Birdseye and AlwaysShowBirdsEye is on.
        /// </summary>
        private int rotationAngle;

        public int RotationAngle
        {
            get
            {
                return rotationAngle;
            }
            set
            {
                SetProperty(ref rotationAngle, value);
            }
        }

        private MapType mapViewState;

        public MapType MapViewState
        {
            get
            {                
                return mapViewState;
            }
            set
            {
                // The whole bird's-eye block is skipped unless AlwaysShowBirdsEye is set. When it
                // is skipped, Aerial is stored as Aerial at any zoom and rotation is left alone.
                if (AlwaysShowBirdsEye)
                {
                    if (IsFifthState)
                    {
                        // In the fifth state the requested type is kept as given. The map view is
                        // re-applied through Activations with the center and zoom taken from
                        // HighFrequencyModel, which is never null.
                        Activations.SetMapView(HighFrequencyModel.MapCenter, HighFrequencyModel.MapZoomLevel, -1);
                    }
                    else if (value == MapType.Aerial && HighFrequencyModel.MapZoomLevel >= Map.Common.Constants.START_ZOOM_LEVEL_FOR_BIRDSEYE)
                    {
                        // Aerial becomes Birdseye only when the zoom is at or above
                        // START_ZOOM_LEVEL_FOR_BIRDSEYE. For example, with AlwaysShowBirdsEye set,
                        // IsFifthState clear and the zoom at or above that constant, assigning
                        // Aerial stores Birdseye. With the zoom below it, Aerial is stored
                        // unchanged.
                        value = MapType.Birdseye;
                    }

                    // Runs after both branches above. Any Birdseye value, whether passed in or
                    // produced just above, resets RotationAngle to 0 before the new map type is
                    // stored, so listeners see the rotation change first.
                    if (value == MapType.Birdseye)
                    {
                        RotationAngle = 0;
                    }
                }
                // Checked whether or not AlwaysShowBirdsEye is set. With high contrast on, Road is
                // stored as Custom; Aerial and Birdseye pass through untouched. A new
                // AccessibilitySettings is created on every assignment, so the current
                // high-contrast state is read each time.
                if (value == MapType.Road && new Windows.UI.ViewManagement.AccessibilitySettings().HighContrast)
                {
                    value = MapType.Custom;
                }
                // Stores the possibly rewritten value. Reading MapViewState right after assigning
                // Aerial or Road can therefore return Birdseye or Custom.
                SetProperty(ref mapViewState, value);

            }
        }

        #region Feedback
        private ICommand showThanksForFeedback;

        /// <summary>
        /// Invokes a notification that shows that feedback was received.
        /// </summary>
        public ICommand ShowThanksForFeedback
        {
            get
            {
                return showThanksForFeedback;
            }
            set
            {
                SetProperty(ref showThanksForFeedback, value);
            }
        }

        /// <summary>
        /// Logging control file model
        /// </summary>
        internal Map.Feedback.FeedbackSession FeedbackSession { get; set; }
        #endregion Feedback

        private bool trackingLocation;
        public bool TrackingLocation
        {
            get
            {
                return trackingLocation;
            }
            set
            {
                SetProperty(ref trackingLocation, value);
            }
        }

        private AppMode appMode;
        public AppMode AppMode
        {
            get
            {
                return appMode;
            }
            set
            {
                SetProperty(ref appMode, value);
            }
        }

        private bool clearCommandAvailable;
        public bool ClearCommandAvailable
        {
            get
            {
                return clearCommandAvailable;
            }
            set
            {
                SetProperty(ref clearCommandAvailable, value);
            }
        }

        private bool isPinnedToStart;
        public bool IsPinnedToStart
        {
            get
            {
                return isPinnedToStart;
            }
            set
            {
                SetProperty(ref isPinnedToStart, value);
            }
        }

        private bool alwaysShowZoom;
        public bool AlwaysShowZoom
        {
            get
            {
                return alwaysShowZoom;
            }
            set
            {
                SetProperty(ref alwaysShowZoom, value);
            }
        }

        /// <summary>
        /// The MapViewState setter reads this only at the moment a map type is assigned. Changing
        /// the flag later does not re-evaluate the map type already stored.
        /// </summary>
        private bool alwaysShowBirdsEye;
        public bool AlwaysShowBirdsEye
        {
            get
            {
                return alwaysShowBirdsEye;
            }
            set
            {
                SetProperty(ref alwaysShowBirdsEye, value);
            }
        }

        private bool appBarsOpen;
        public bool AppBarsOpen
        {
            get
            {
                return appBarsOpen;
            }
            set
            {
                SetProperty(ref appBarsOpen, value);
            }
        }

        private bool enableHistory;
        public bool EnableHistory
        {
            get
            {
                return enableHistory;
            }
            set
            {
                SetProperty(ref enableHistory, value);
            }
        }

        /// <summary>
        /// The avoid and transit preference properties are stored independently. This class does
        /// not combine them, check them against DirectionsMode, or pass them to any request.
        /// </summary>
        private bool avoidHighways;
        public bool AvoidHighways
        {
            get
            {
                return avoidHighways;
            }
            set
            {
                SetProperty(ref avoidHighways, value);
            }
        }

        private bool avoidTolls;
        public bool AvoidTolls
        {
            get
            {
                return avoidTolls;
            }
            set
            {
                SetProperty(ref avoidTolls, value);
            }
        }

        private bool avoidAirplanes;
        public bool AvoidAirplanes
        {
            get
            {
                return avoidAirplanes;
            }
            set
            {
                SetProperty(ref avoidAirplanes, value);
            }
        }

        private bool avoidTrains;
        public bool AvoidTrains
        {
            get
            {
                return avoidTrains;
            }
            set
            {
                SetProperty(ref avoidTrains, value);
            }
        }

        /// <summary>
        /// Unlike the boolean avoid flags around it, this preference is an AvoidTrainOption value.
        /// </summary>
        private AvoidTrainOption avoidExpressTrains;
        public AvoidTrainOption AvoidExpressTrains
        {
            get
            {
                return avoidExpressTrains;
            }
            set
            {
                SetProperty(ref avoidExpressTrains, value);
            }
        }

        private TransitPreferenceOption transitPreference;
        public TransitPreferenceOption TransitPreference
        {
            get
            {
                return transitPreference;
            }
            set
            {
                SetProperty(ref transitPreference, value);
            }
        }

        /// <summary>
        /// TransitDateTime - the date/time used for the request (bound to user-controls).
        /// </summary>
        public DateTime TransitRequestDateTime { get; set; }

        /// <summary>
        /// Auto-property, so a change in flow direction is not routed through SetProperty.
        /// </summary>
        public FlowDirection UiFlowDirection { get; set; }

        private Region appRegion;
        public Region AppRegion
        {
            get
            {
                return appRegion;
            }
            set
            {
                SetProperty(ref appRegion, value);
            }
        }

        /// <summary>
        /// Null until assigned, so readers must handle a missing region list.
        /// </summary>
        private List<Region> supportedRegions = null;
        public List<Region> SupportedRegions
        {
            get
            {
                return supportedRegions;
            }
            set
            {
                SetProperty(ref supportedRegions, value);
            }
        }

        /// <summary>
        /// Null until assigned, like SupportedRegions.
        /// </summary>
        private ObservableCollection<TransitModes> transitModes = null;
        public ObservableCollection<TransitModes> TransitModes
        {
            get
            {
                return transitModes;
            }
            set
            {
                SetProperty(ref transitModes, value);
            }
        }

        /// <summary>
        /// Defaults to true, the opposite of most flags in this class.
        /// </summary>
        private bool showRegionChangePanel=true;
        public bool ShowRegionChangePanel
        {
            get
            {
                return showRegionChangePanel;
            }
            set
            {
                SetProperty(ref showRegionChangePanel, value);
            }
        }

        #region Geolocation
        private bool locationAccurate;
        /// <summary>
        /// Whether last known location was accurate
        /// </summary>
        public bool LocationAccurate
        {
            get
            {
                return locationAccurate;
            }
            set
            {
                SetProperty(ref locationAccurate, value);
            }
        }

        /// <summary>
        /// The field name differs from the property it backs, LocationSvcsAvailable.
        /// </summary>
        private bool locationAvailable;
        /// <summary>
        /// Whether location services are available (separate from permissions - this means the service
        /// itself can be turned on and off).
        /// </summary>
        public bool LocationSvcsAvailable
        {
            get
            {
                return locationAvailable;
            }
            set
            {
                SetProperty(ref locationAvailable, value);
            }
        }
        #endregion Geolocation

        #region GeoBlock
        private DataTypes.GeoBlock.GeoBlockDataResult blockData;
        /// <summary>
        /// GeoBlock data result passed from the splash page into the MainPage/MapApplication
        /// </summary>
        public DataTypes.GeoBlock.GeoBlockDataResult BlockData
        {
            get
            {
                return blockData;
            }
            set
            {
                SetProperty(ref blockData, value);
            }
        }
        #endregion GeoBlock
        private string currentQuery;
        /// <summary>
        /// CurrentQuery, CurrentQueryLocation and CurrentSearchQueryType are separate strings, each
        /// null until assigned. Setting one does not clear or update the others.
        /// </summary>
        public string CurrentQuery
        {
            get
            {
                return currentQuery;
            }
            set
            {
                SetProperty(ref currentQuery, value);
            }
        }

        private string currentQueryLocation;
        public string CurrentQueryLocation
        {
            get
            {
                return currentQueryLocation;
            }
            set
            {
                SetProperty(ref currentQueryLocation, value);
            }
        }

        private string currentSearchQueryType;
        public string CurrentSearchQueryType
        {
            get
            {
                return currentSearchQueryType;
            }
            set
            {
                SetProperty(ref currentSearchQueryType, value);
            }
        }


        /// <summary>
        /// Backs MapReady despite the different name.
        /// </summary>
        private bool currentMapReady;
        public bool MapReady
        {
            get
            {
                return currentMapReady;
            }
            set
            {
                SetProperty(ref currentMapReady, value);
            }
        }

        private bool platformLoaded;
        /// <summary>
        /// Whether the platform has loaded
        /// </summary>
        public bool PlatformLoaded
        {
            get
            {
                return platformLoaded;
            }
            set
            {
                SetProperty(ref platformLoaded, value);
            }
        }

        private bool geoBlockDone;
        public bool GeoBlockDone
        {
            get
            {
                return geoBlockDone;
            }
            set
            {
                SetProperty(ref geoBlockDone, value);
            }
        }

        private bool? geoBlockPassed;
        /// <summary>
        /// Has three states: null until assigned, then true or false. It is separate from
        /// GeoBlockDone, and this class does not set either one when the other changes.
        /// </summary>
        public bool? GeoBlockPassed
        {
            get
            {
                return geoBlockPassed;
            }
            set
            {
                SetProperty(ref geoBlockPassed, value);
            }
        }

        private string bingLogoType;
        public string BingLogoType
        {
            get
            {
                return bingLogoType;
            }
            set
            {
                SetProperty(ref bingLogoType, value);
            }
        }

        private TemperatureUnit temperatureUnitType;
        public TemperatureUnit TemperatureUnitType
        {
            get
            {
                return temperatureUnitType;
            }
            set
            {
                SetProperty(ref temperatureUnitType, value);
            }
        }

        private DistanceUnit distanceUnitType;
        public DistanceUnit DistanceUnitType
        {
            get
            {
                return distanceUnitType;
            }
            set
            {
                SetProperty(ref distanceUnitType, value);
            }
        }

        // temporary placeholder for current unit type for comparison with unit type at the last query
        private DistanceUnit distanceUnitTypeAtLastQuery;
        public DistanceUnit DistanceUnitTypeAtLastQuery
        {
            get
            {
                return distanceUnitTypeAtLastQuery;
            }
            set
            {
                SetProperty(ref distanceUnitTypeAtLastQuery, value);
            }
        }

        /// <summary>
        /// Initialized here and guarded against null in the setter. That lets the MapViewState
        /// setter read MapCenter and MapZoomLevel without a null check.
        /// </summary>
        private HighFrequencyMapModel highFrequencyModel = new HighFrequencyMapModel();
        public HighFrequencyMapModel HighFrequencyModel
        {
            get
            {
                return this.highFrequencyModel;
            }
            set
            {
                if (value != null)
                {
                    SetProperty(ref highFrequencyModel, value);
                }
            }
        }

        private bool showProgressBar = false;
        public bool ShowProgressBar
        {
            get
            {
                return showProgressBar;
            }
            set
            {
                SetProperty(ref showProgressBar, value);
            }
        }

        private MapSearchDetails businessDetailsRequest;
        /// <summary>
        /// A cached request that is retriggered when the region has changed.
        /// </summary>
        public MapSearchDetails BusinessDetailsRequest
        {
            get
            {
                return businessDetailsRequest;
            }
            set
            {
                SetProperty(ref businessDetailsRequest, value);
            }
        }

        /// <summary>
        /// Backs VenueFloorCollection despite the different name.
        /// </summary>
        private FloorCollection floorCollection;
        public FloorCollection VenueFloorCollection
        {
            get
            {
                return floorCollection;
            }
            set
            {
                SetProperty(ref floorCollection, value);
            }
        }

        private MapSearch<SearchData> nearbySearchRequest;
        /// <summary>
        /// NearbySearchRequest and MapSearchRequest are separate request slots of the same type.
        /// Assigning one leaves the other as it was.
        /// </summary>
        public MapSearch<SearchData> NearbySearchRequest
        {
            get
            {
                return nearbySearchRequest;
            }
            set
            {
                SetProperty(ref nearbySearchRequest, value);
            }
        }

        private MapSearch<SearchData> mapSearchRequest;
        public MapSearch<SearchData> MapSearchRequest
        {
            get
            {
                return mapSearchRequest;
            }
            set
            {
                SetProperty(ref mapSearchRequest, value);
            }
        }

        private SearchData mapSearch;
        public SearchData MapSearch
        {
            get
            {
                return mapSearch;
            }
            set
            {
                SetProperty(ref mapSearch, value);
            }
        }

        private DirectionsDataResult directionsResult;
        public DirectionsDataResult DirectionsResult
        {
            get
            {
                return directionsResult;
            }
            set
            {
                SetProperty(ref directionsResult, value);
            }
        }

        /// <summary>
        /// Backs RoutesCollection, which is declared further down after CanAddCustomPin.
        /// </summary>
        private IResultCollection routesCollection;

        private string marketISO;
        public string MarketISO
        {
            get
            {
                return marketISO;
            }
            set
            {
                SetProperty(ref marketISO, value);
            }
        }


        /// <summary>
        /// Starts true. Nothing in this class sets it from MaxCustomPins or from the number of
        /// custom locations.
        /// </summary>
        private bool canAddCustomPin = true;
        public bool CanAddCustomPin
        {
            get
            {
                return this.canAddCustomPin;
            }
            set
            {
                SetProperty(ref canAddCustomPin, value);
            }
        }

        /// <summary>
        /// Same SetProperty pattern as the other collections, even though it is declared apart from
        /// its field.
        /// </summary>
        public IResultCollection RoutesCollection
        {
            get
            {
                return routesCollection;
            }
            set
            {
                SetProperty(ref routesCollection, value);
            }
        }

        private Rect windowRect;
        public Rect WindowRect
        {
            get
            {
                return windowRect;
            }
            set
            {
                SetProperty(ref windowRect, value);
            }
        }

        private bool isAnimationsEnabled = true;
        /// <summary>
        /// Indicates whether animations are enabled (bind to other stuff)
        /// </summary>
        public bool IsAnimationsEnabled
        {
            get
            {
                return this.isAnimationsEnabled;
            }
            set
            {
                SetProperty(ref isAnimationsEnabled, value);
            }
        }

        private NetworkConnectivityLevel networkConnectivityStatus;
        public NetworkConnectivityLevel NetworkConnectivityStatus
        {
            get
            {
                return networkConnectivityStatus;
            }
            set
            {
                SetProperty(ref networkConnectivityStatus, value);
            }
        }

        private NetworkConnectivityLevel previousNetworkConnectivityStatus;
        /// <summary>
        /// Current and previous connectivity are kept as separate fields. Assigning
        /// NetworkConnectivityStatus does not copy the old value here, so whoever updates the
        /// current level also sets this one.
        /// </summary>
        public NetworkConnectivityLevel PreviousNetworkConnectivityStatus
        {
            get
            {
                return previousNetworkConnectivityStatus;
            }
            set
            {
                SetProperty(ref previousNetworkConnectivityStatus, value);
            }
        }

        private string userId;
        public string UserId
        {
            get
            {
                return this.userId;
            }
            set
            {
                SetProperty(ref userId, value);
            }
        }

        private bool loggerInitialized = false;
        public bool LoggerInitialized
        {
            get
            {
                return loggerInitialized;
            }
            set
            {
                SetProperty(ref loggerInitialized, value);
            }
        }

        private string myLocationFixedAddress = null;
        public string MyLocationFixedAddress
        {
            get
            {
                return myLocationFixedAddress;
            }
            set
            {
                SetProperty(ref myLocationFixedAddress, value);
            }
        }

        private Bing.Maps.Location myLocationFixedLocation = null;
        /// <summary>
        /// MyLocationFixedAddress and MyLocationFixedLocation start null and are stored separately.
        /// Setting one does not update or clear the other.
        /// </summary>
        public Bing.Maps.Location MyLocationFixedLocation
        {
            get
            {
                return myLocationFixedLocation;
            }
            set
            {
                SetProperty(ref myLocationFixedLocation, value);
            }
        }

        /// <summary>
        /// Auto-properties, so assignments to MCDirectionsRequest and LastSavedFile are not routed
        /// through SetProperty.
        /// </summary>
        public DataTypes.Directions.MCDirectionsRequest MCDirectionsRequest { get; set; }

        public String LastSavedFile { get; set;  }

        private LayoutState appLayoutState;
        public LayoutState AppLayoutState
        {
            get
            {
                return appLayoutState;
            }
            set
            {
                SetProperty(ref appLayoutState, value);
            }
        }

        private bool dispatcherReady = false;
        public bool DispatcherReady
        {
            get
            {
                return dispatcherReady;
            }
            set
            {
                SetProperty(ref dispatcherReady, value);
            }
        }

        private bool microsoftAccountSignedIn;
        public bool MicrosoftAccountSignedIn
        {
            get
            {
                return microsoftAccountSignedIn;
            }
            set
            {
                // The assignment is handed to Dispatcher.DispatchOnUIThread as a lambda that
                // captures value, so the field changes only when that callback runs. If the
                // callback runs later, the getter can still return the old value just after the
                // setter returns. The five sign-in and connecting flags below use the same
                // pattern.
                Dispatcher.DispatchOnUIThread(() =>
                {
                    SetProperty(ref microsoftAccountSignedIn, value);
                }, false);
            }
        }

        private bool facebookSignedIn;
        public bool FacebookSignedIn
        {
            get
            {
                return facebookSignedIn;
            }
            set
            {
                Dispatcher.DispatchOnUIThread(() =>
                {
                    SetProperty(ref facebookSignedIn, value);
                }, false);
            }
        }

        private bool microsoftAccountConnecting;
        public bool MicrosoftAccountConnecting
        {
            get
            {
                return microsoftAccountConnecting;
            }
            set
            {
                Dispatcher.DispatchOnUIThread(() =>
                {
                    SetProperty(ref microsoftAccountConnecting, value);
                }, false);
            }
        }

        private bool facebookConnecting;
        public bool FacebookConnecting
        {
            get
            {
                return facebookConnecting;
            }
            set
            {
                Dispatcher.DispatchOnUIThread(() =>
                {
                    SetProperty(ref facebookConnecting, value);
                }, false);
            }
        }

        private bool microsoftAccountConnectingOrSignedIn = false;
        public bool MicrosoftAccountConnectingOrSignedIn
        {
            get
            {
                return microsoftAccountConnectingOrSignedIn;
            }
            set
            {
                Dispatcher.DispatchOnUIThread(() =>
                {
                    // Stored as its own field and never computed from MicrosoftAccountConnecting
                    // or MicrosoftAccountSignedIn. Code that changes those must also set this to
                    // keep the three in agreement.
                    SetProperty(ref microsoftAccountConnectingOrSignedIn, value);
                }, false);
            }
        }

        private bool facebookConnectingOrSignedIn = false;
        public bool FacebookConnectingOrSignedIn
        {
            get
            {
                return facebookConnectingOrSignedIn;
            }
            set
            {
                Dispatcher.DispatchOnUIThread(() =>
                {
                    // Like the Microsoft account flag above, it is not derived from
                    // FacebookConnecting or FacebookSignedIn and only changes when assigned.
                    SetProperty(ref facebookConnectingOrSignedIn, value);
                }, false);
            }
        }

        private bool readyToSearch = false;
        /// <summary>
        /// Whether the app model is ready to handle the search
        /// </summary>
        public bool ReadyToSearch
        {
            get
            {
                return readyToSearch;
            }
            set
            {
                SetProperty(ref readyToSearch, value);
            }
        }

        private bool badId = false;
        /// <summary>
        /// Whether the current user has a bad PUID/UID
        /// </summary>
        public bool BadId
        {
            get
            {
                return badId;
            }
            set
            {
                SetProperty(ref badId, value);
            }
        }

        private bool typeToSearchActive=false;
        /// <summary>
        /// Keeps track of whether a user triggered a type-to-search disambiguation flow (the user
        /// instead selected a city or institution polygon)
        /// </summary>
        public bool TypeToSearchActive
        {
            get
            {
                return typeToSearchActive;
            }
            set
            {
                SetProperty(ref typeToSearchActive, value);
            }
        }

        private FavoritesModel favoritesPageModel = new FavoritesModel();
        /// <summary>
        /// Gets or sets the FavoritesPageModel
        /// </summary>
        public FavoritesModel FavoritesPageModel
        {
            get
            {
                return this.favoritesPageModel;
            }
            set
            {
                // Null is ignored, and the field starts with a new FavoritesModel, so
                // FavoritesPageModel never returns null.
                if (value != null)
                {
                    SetProperty(ref favoritesPageModel, value);
                }
            }
        }
    }
}
