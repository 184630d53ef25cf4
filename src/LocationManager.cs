/*
 * Tracks the device position from the platform Geolocator and turns each fix into the location
 * shown on the map, substituting a stored corrected position when one matches the raw fix. Raw
 * fixes arrive in geolocator_PositionChanged, become CurrentSystemLocation, and pass through
 * CheckForMatchingUserCorrectedPosition. They are then marshalled to the UI thread, where
 * PositionChanged copies them into the public properties and LocationChanged is raised. Pairs of
 * raw and corrected positions are kept in a capped list that is saved to and restored from app
 * local settings. In the Chinese market with simplified Chinese language, a throttled call to the
 * offset service can produce a corrected position that joins that list, while device access
 * changes and geolocator status changes both feed StatusChanged.
 */
namespace Map
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Threading.Tasks;
    
    using Bing.Maps;

    using global::Utils;
    using DataTypes;
    
    using Map.Common;
    using Map.Diagnostics;
    using Map.LocationOffset;
    
    using Windows.Data.Xml.Dom;
    using Windows.Devices.Enumeration;
    using Windows.Devices.Geolocation;
    using Windows.Storage;

    public class LocationManager
    {
        /// <summary>
        /// Selects the position source; only Real makes SetGeopositionState create a Geolocator,
        /// and None is the starting value before the constructor switches to Real.
        /// </summary>
        public enum GeopositionState
        { 
            None = 0, 
            Real
        }

        public enum LocationCorrectionType
        {
            None = 0,           // Default type. No misc. location correction/approximation has been applied to location
            UserApproximated,   // Applied when searching for location/address without a POI
            UserCorrected,      // Applied when user has explicitly hit the Update button.
            ChinaSkewCorrected  // Applied when location is updated w/ correction for China skew.
        }

        public const double UserCorrectedLocationAccuracy = 1.0;

        // maximum value allowed when correcting user location to map road or when updating Chinese
        // localized locations.
        public const double MaxHighConfidenceAccuracy = 10.0;

        // Maximum number of user corrected locations to track
        private const int MaximumUserCorrectedLocationCount = 10;

        // misc. names/values used when saving user corrected locations
        private const string UserCorrectedLocationSettingsContainerName = "UCLCont";
        /// <summary>
        /// Each saved pair is stored under this prefix plus a counter starting at 1, e.g. UCL1,
        /// UCL2, renumbered from 1 on every save.
        /// </summary>
        private const string UserCorrectedLocationSettingsValueNamePrefix = "UCL";
        /// <summary>
        /// Joins the two encoded positions of a pair into one settings value; restore splits on it
        /// and rejects any value that does not yield exactly two parts, so an encoded position
        /// containing this character would be dropped on load.
        /// </summary>
        private const char MapPositionValueSeperator = '|';
        
        /// <summary>
        /// Raised only from the dispatched UI-thread update, after PositionChanged has refreshed
        /// the properties; arguments are the displayed location, its accuracy, label and accuracy
        /// kind.
        /// </summary>
        public event Action<Bing.Maps.Location, double, string, AccuracyType> LocationChanged;

        /// <summary>
        /// Carries the latest status from access changes and geolocator status changes, and is
        /// raised again after each applied position.
        /// </summary>
        public event Action<PositionStatus> StatusChanged;
        
        public const string LastSystemLocationName = "LastSysLocName";
        /// <summary>
        /// Time of the last offset-service request; as a DateTime field it starts at
        /// DateTime.MinValue, so the first throttle check passes.
        /// </summary>
        private DateTime lastLocationServiceUpdateTime;
        /// <summary>
        /// Lazily filled cache for the configured throttle interval; null means the configuration
        /// has not been read yet.
        /// </summary>
        private TimeSpan? locationServiceTimeIntervalBetweenCalls;

        private Geolocator geolocator;
        
        private GeopositionState geopositionState = GeopositionState.None;
        /// <summary>
        /// Pairs of raw system position (Item1) and the position to display instead (Item2);
        /// matching, adding, capping and removal are delegated to MapPosition helpers that receive
        /// this field by ref.
        /// </summary>
        private List<Tuple<MapPosition, MapPosition>> userCorrectedLocationList;

        private AppPageModel mapAppPageModel;
        private DeviceAccessInformation accessInfo;
        /// <summary>
        /// Set when the access-change handler has just raised StatusChanged, so the next geolocator
        /// status event is swallowed instead of announcing a second status.
        /// </summary>
        private bool accessInfoRaisedEvent = false;

        private Bing.Maps.Location currentLocation;
        /// <summary>
        /// Position decoded from the LastSysLocName local setting; once loaded it takes precedence
        /// over new fixes in the path used when auto-update is off.
        /// </summary>
        private MapPosition lastSystemLocation;
        private int testMode;
        
        /// <summary>
        /// Restores saved pairs first so lookups see a non-null list; SetGeopositionState then
        /// creates the Geolocator and replaces the NotAvailable status with Initializing.
        /// Geolocator events are not attached here, so SubscribeGeoLocatorEvents must be called
        /// before any fix is received.
        /// </summary>
        public LocationManager(AppPageModel mapAppPageModel)
        {
            this.mapAppPageModel = mapAppPageModel;
            this.RestoreUserCorrectedLocationList();

            this.LocationCorrection = LocationCorrectionType.None;
            this.Accuracy = -1;
            this.geopositionState = GeopositionState.None;
            this.PositionStatus = PositionStatus.NotAvailable;
            this.SetGeopositionState(GeopositionState.Real);

            // Watches the location device's access permission so permission changes are reported
            // through StatusChanged independently of the geolocator.
            this.accessInfo = DeviceAccessInformation.CreateFromDeviceClass(DeviceClass.Location);
            this.accessInfo.AccessChanged += accessInfo_AccessChanged;
        }

        /// <summary>
        /// Maps device access to a status: Allowed gives Ready, denied by user or system gives
        /// Disabled, anything else Initializing. The suppression flag is set even when nobody
        /// listens to StatusChanged.
        /// </summary>
        void accessInfo_AccessChanged(DeviceAccessInformation sender, DeviceAccessChangedEventArgs args)
        {
            if (sender != null)
            {
                accessInfoRaisedEvent = true;

                switch (sender.CurrentStatus)
                {
                    case DeviceAccessStatus.Allowed:
                        this.PositionStatus = PositionStatus.Ready;
                        break;
                    case DeviceAccessStatus.DeniedByUser:
                    case DeviceAccessStatus.DeniedBySystem:
                        this.PositionStatus = PositionStatus.Disabled;
                        break;
                    default:
                        this.PositionStatus = PositionStatus.Initializing;
                        break;
                }

                if (this.StatusChanged != null)
                {
                    this.StatusChanged(this.PositionStatus);
                }
            }
        }

        public LocationCorrectionType LocationCorrection {
            get;
            private set;
        }

        /// <summary>
        /// Zero when the list is null; the restore path creates it in the constructor, so normally
        /// this is the stored pair count.
        /// </summary>
        public int UserCorrectedLocationListSize 
        {
            get 
            {
                if (userCorrectedLocationList != null)
                {
                    return userCorrectedLocationList.Count();
                }

                return 0;
            }
        }
        
        /// <summary>
        /// Looks up the stored corrected position for the current raw fix; unlike
        /// CheckForMatchingUserCorrectedPosition it neither falls back to the raw fix nor touches
        /// LocationCorrection, returning whatever the lookup writes to its out value.
        /// </summary>
        public MapPosition GetCurrentTrustedLocation()
        {
            MapPosition currentTrustedLocation = null;

            if (userCorrectedLocationList != null)
            {
                TryFindUserCorrectedLocation(CurrentSystemLocation, out currentTrustedLocation);
            }

            return currentTrustedLocation;
        }

        /// <summary>
        /// Reads the configuration entry once, with 60 as the default, and keeps the resulting
        /// TimeSpan for every later throttle check.
        /// </summary>
        private TimeSpan LocationServiceTimeIntervalBetweenCalls 
        {
            get {
                if( !locationServiceTimeIntervalBetweenCalls.HasValue) {
                    int minutesBetweenCalls = Platform.Configuration.ConfigurationManager.Custom.GetInt32("LocationOffsetServiceTimeIntervalBetweenCalls", 60);
                    locationServiceTimeIntervalBetweenCalls = TimeSpan.FromSeconds(minutesBetweenCalls);
                }
                return locationServiceTimeIntervalBetweenCalls.Value;
            }
        }

        public Bing.Maps.Location CurrentLocation
        {
            get 
            {
                return this.currentLocation;
            }

            // Also pushes the value into the page model's HighFrequencyModel so it stays in step
            // with the field.
            private set 
            {
                this.mapAppPageModel.HighFrequencyModel.CurrentLocation = value;
                this.currentLocation = value;
            }
        }
        
        public MapPosition CurrentSystemLocation 
        {
            get;
            private set;
        }

        public double Accuracy
        {
            get;
            private set;
        }

        public AccuracyType AccuracyKind
        {
            get;
            private set;
        }

        public string CurrentLabel
        {
            get;
            private set;
        }

        public PositionStatus PositionStatus
        {
            get;
            private set;
        }

        public void SetTestMode( int mode )
        {
            this.testMode = mode;
        }

        /// <summary>
        /// Only Real does more than record the state: it creates a high-accuracy Geolocator if none
        /// exists. Every call resets PositionStatus to Initializing, including a repeat call with
        /// the same state.
        /// </summary>
        public void SetGeopositionState(GeopositionState state)
        {
            GeopositionState      prevState = this.geopositionState;
            this.geopositionState = state;

            switch (geopositionState)
            {
                case GeopositionState.Real:
                    if (this.geolocator == null)
                    {
                        this.geolocator = new Geolocator();
                        this.geolocator.DesiredAccuracy = PositionAccuracy.High;
                    }
                    break;

                default:
                    break;
            }

            this.PositionStatus = PositionStatus.Initializing;
        }

        /// <summary>
        /// Creates the Geolocator if the state switch has not, then attaches the position and
        /// status handlers that drive automatic updates.
        /// </summary>
        public void SubscribeGeoLocatorEvents()
        {
            if( this.geolocator == null )
            {
                this.geolocator = new Geolocator();
                this.geolocator.DesiredAccuracy = PositionAccuracy.High;
            }

            this.geolocator.PositionChanged += geolocator_PositionChanged;
            this.geolocator.StatusChanged += geolocator_StatusChanged;
        }

        /// <summary>
        /// Set by ForceLocationUpdate and cleared by the dispatched update; while set, the equality
        /// check in UpdateCurrentPositionUIThread is bypassed so the map refreshes even for an
        /// unchanged position.
        /// </summary>
        private bool forceLocationUpdate;

        /// <summary>
        /// Without a geolocator it only re-applies the current system location. With auto-update
        /// on, a fresh fix is requested and its errors ignored; if the flag is still set
        /// afterwards, meaning no dispatched update has consumed it yet, the current system
        /// location is re-applied. A COMException outside the inner request falls back to the same
        /// re-apply.
        /// </summary>
        public async void ForceLocationUpdate()
        {
            if (geolocator == null)
            {
                ManuallyUpdateCurrentLocation();
                return;
            }

            try
            {
                forceLocationUpdate = true;

                if (this.mapAppPageModel.AlwaysAutoUpdateMyLocation)
                {
                    try
                    {
                        await geolocator.GetGeopositionAsync();
                    }
                    catch (Exception)
                    {
                    }
                }

                if( forceLocationUpdate ) 
                {
                    ManuallyUpdateCurrentLocation();
                }
            }
            catch (COMException)
            {
                ManuallyUpdateCurrentLocation();
            }
        }

        /// <summary>
        /// Re-runs the stored-correction lookup on the last raw fix and pushes the result to the
        /// UI, which also refreshes LocationCorrection.
        /// </summary>
        public void ManuallyUpdateCurrentLocation()
        {
            MapPosition sysLoc = this.CurrentSystemLocation;
            MapPosition usrLoc = CheckForMatchingUserCorrectedPosition(sysLoc);
            UpdateCurrentPositionUIThread(usrLoc);
        }

        private void OnLocationChanged()
        {
            if (this.LocationChanged != null)
            {
                this.LocationChanged(this.CurrentLocation, this.Accuracy, this.CurrentLabel, this.AccuracyKind);
            }
        }

        /// <summary>
        /// Resets LocationCorrection to None; if a stored pair matches, it returns that pair's
        /// corrected position and sets LocationCorrection from its AccuracyKind, otherwise it
        /// returns the input unchanged. For example, a match whose kind is USER_REPORTED yields
        /// UserCorrected, and one marked ADDRESS_APPROXIMATE yields UserApproximated.
        /// </summary>
        private MapPosition CheckForMatchingUserCorrectedPosition(MapPosition systemLocation)
        {
            MapPosition currentMapPosition = systemLocation;
            LocationCorrection = LocationCorrectionType.None;

            MapPosition userCorrectedLocation = null;
            if (TryFindUserCorrectedLocation(currentMapPosition, out userCorrectedLocation))
            {
                switch (userCorrectedLocation.AccuracyKind) 
                {
                    case AccuracyType.CHINA_SKEW_CORRECTED:
                        LocationCorrection = LocationCorrectionType.ChinaSkewCorrected;
                        break;
                    case AccuracyType.USER_REPORTED:
                        LocationCorrection = LocationCorrectionType.UserCorrected;
                        break;
                    case AccuracyType.LOCATION_APPROXIMATE:
                    case AccuracyType.ADDRESS_APPROXIMATE:
                        LocationCorrection = LocationCorrectionType.UserApproximated;
                        break;
                    default:
                        LocationCorrection = LocationCorrectionType.None;
                        break;
                }

                currentMapPosition = userCorrectedLocation;
            }

            return currentMapPosition;
        }

        /// <summary>
        /// Null input is ignored; the rest runs on the UI thread, so property updates and
        /// LocationChanged happen there.
        /// </summary>
        private void UpdateCurrentPositionUIThread(MapPosition currentMapPosition) 
        {
            if( currentMapPosition == null ) 
            {
                return;
            }

            Dispatcher.DispatchOnUIThread(new Windows.UI.Core.DispatchedHandler(
                () =>
                {
                    // Drops the update when not forced and latitude, longitude and accuracy all
                    // exactly equal the displayed ones; e.g. with 47.6, -122.3 at accuracy 20
                    // displayed, the same values are dropped, while the same point at accuracy 15
                    // goes through.
                    if( !forceLocationUpdate && 
                        ((this.CurrentLocation != null) &&
                            (currentMapPosition.Position.Latitude == this.CurrentLocation.Latitude) &&
                            (currentMapPosition.Position.Longitude == this.CurrentLocation.Longitude) &&
                            (currentMapPosition.Accuracy == this.Accuracy))) 
                    {
                        return; // No need to update map position
                    }

                    // Cleared before applying, so a pending forced refresh is consumed by the
                    // first position that reaches the UI.
                    forceLocationUpdate = false;                    
                    PositionChanged(currentMapPosition);
                    OnLocationChanged();
                }), 
                false);
        }

        /// <summary>
        /// Handles each new fix, ignoring incomplete event data. With auto-update off, further
        /// fixes are ignored once a system location exists and MePoi is ready; with it on, every
        /// fix is applied, possibly after the offset service corrects it. Any exception is reported
        /// through Debug.Fail and that fix is dropped.
        /// </summary>
        private void geolocator_PositionChanged(Geolocator sender, PositionChangedEventArgs args)
        {
            if( (args == null) || (args.Position == null) || 
                (args.Position.Coordinate == null) || (args.Position.Coordinate.Point == null)) 
            {
                return;
            }

            double lat          = args.Position.Coordinate.Point.Position.Latitude;
            double lon          = args.Position.Coordinate.Point.Position.Longitude;
            double accuracy     = args.Position.Coordinate.Accuracy;
            MapPosition currentMapPosition = null;
            try
            {
                if (!this.mapAppPageModel.AlwaysAutoUpdateMyLocation)
                {
                    if ((this.CurrentSystemLocation != null) && MePoi.MePoiReady)
                    {
                        return;
                    }

                    // Decodes the saved position only while the field is still null, so the
                    // settings lookup stops once a position has been loaded.
                    if ((this.lastSystemLocation == null) && ApplicationData.Current.LocalSettings.Values[LocationManager.LastSystemLocationName] != null)
                    {
                        string encodedMapPosition = (string)ApplicationData.Current.LocalSettings.Values[LocationManager.LastSystemLocationName];
                        MapPosition.TryParseEncodedMapPositionString(encodedMapPosition, out this.lastSystemLocation);
                    }

                    // A saved position takes precedence over the fresh fix: its corrected form is
                    // displayed, it becomes the current system location, and the live coordinates
                    // are discarded.
                    if (this.lastSystemLocation != null)
                    {
                        currentMapPosition = this.CheckForMatchingUserCorrectedPosition(this.lastSystemLocation);
                        if (currentMapPosition != null)
                        {
                            this.UpdateCurrentPositionUIThread(currentMapPosition);
                            this.CurrentSystemLocation = this.lastSystemLocation;
                            return;
                        }
                    }

                    // No saved position, so the live fix becomes the raw system location with
                    // EXACT kind and an empty label.
                    this.CurrentSystemLocation = new MapPosition(lat, lon, accuracy, string.Empty, AccuracyType.EXACT);
                    currentMapPosition = this.CheckForMatchingUserCorrectedPosition(this.CurrentSystemLocation);
                    UpdateCurrentPositionUIThread(currentMapPosition);
                }
                else
                {
                    // update the location that is displayed on map right away
                    if (Utils.Helper.IsChineseMarket && Utils.Helper.IsLanguageSimplifiedChinese())
                    {
                        // The raw fix is recorded first so both the service continuation and the
                        // fall-through below start from it.
                        this.CurrentSystemLocation = new MapPosition(lat, lon, accuracy, string.Empty, AccuracyType.EXACT);
                        currentMapPosition = this.CheckForMatchingUserCorrectedPosition(this.CurrentSystemLocation);
                        // The offset service is consulted only when no stored pair already
                        // corrects this point; a match skips the service and the fall-through
                        // below applies it.
                        if (currentMapPosition == null || this.LocationCorrection == LocationCorrectionType.None)
                        {
                            // Throttled to at most one request per configured interval, measured
                            // from the last request rather than the last success.
                            if (this.HasEnoughTimeElapsedSinceLastLocationServiceCall())
                            {
                                // This is the accuracy the offset request receives; if no request
                                // is made, it also becomes the fix's accuracy in the fall-through
                                // below.
                                accuracy = 501.0;

                                global::Map.LocationOffset.Location previousLocaiton = new global::Map.LocationOffset.Location(lat, lon);
                                List<global::Map.LocationOffset.Location> locationInput = new List<global::Map.LocationOffset.Location>() { previousLocaiton };
                                // If no offset is needed here, no time is recorded and the raw fix
                                // is applied below.
                                if (LocationOffsetHelper.IsLocationOffsetNeeded(locationInput, null))
                                {
                                    // Recording the time before the result arrives means a failed
                                    // or slow request still counts toward the throttle.
                                    lastLocationServiceUpdateTime = DateTime.UtcNow;

                                    Task<Tuple<global::Map.LocationOffset.Location, double>> task = LocationOffsetHelper.GetModifiedLocationAsync(previousLocaiton, null, accuracy);
                                    // The continuation starts from the raw system location as read
                                    // at that moment; only a completed task with a non-NaN
                                    // accuracy replaces it, and that pair is stored so later fixes
                                    // at the same raw point are corrected by lookup without a new
                                    // request.
                                    task.ContinueWith((Task<Tuple<global::Map.LocationOffset.Location, double>> task2) =>
                                        {
                                            currentMapPosition = this.CurrentSystemLocation;

                                            if (task2.Status == TaskStatus.RanToCompletion)
                                            {
                                                Tuple<global::Map.LocationOffset.Location, double> value = task2.Result;

                                                if (!double.IsNaN(value.Item2))
                                                {
                                                    accuracy = value.Item2;
                                                    currentMapPosition = new MapPosition(value.Item1.Latitude, value.Item1.Longitude, value.Item2, string.Empty, AccuracyType.EXACT);
                                                    this.AddUserCorrectedLocation(this.CurrentSystemLocation, currentMapPosition);
                                                }
                                            }
                                            UpdateCurrentPositionUIThread(currentMapPosition);
                                        }
                                    );
                                    // Returning skips the immediate raw update below, so nothing
                                    // is displayed for this fix until the continuation runs.
                                    return;
                                }
                            }
                        }
                    }

                    // immediately update the location to be displayed no matter what the accuracy is for now.
                    
                    this.CurrentSystemLocation = new MapPosition(lat, lon, accuracy, string.Empty, AccuracyType.EXACT);
                    // Default path for every other case: display the stored correction if one
                    // matches, otherwise the raw fix.
                    currentMapPosition = this.CheckForMatchingUserCorrectedPosition(this.CurrentSystemLocation);
                    UpdateCurrentPositionUIThread(currentMapPosition);
                }
            }
            catch (Exception ex)
            {
                Debug.Fail(string.Format(CultureInfo.InvariantCulture, "geolocator exception <{0}>:<{1}>:<{2}>", ex.HResult, ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Copies the chosen position into the public properties that LocationChanged then reads,
        /// and announces the geolocator's live status; exceptions are traced rather than thrown, so
        /// they do not escape the dispatched callback.
        /// </summary>
        private void PositionChanged(MapPosition mapPosition) 
        {
            try 
            {
                this.CurrentLocation = new Bing.Maps.Location(mapPosition.Position.Latitude, mapPosition.Position.Longitude);
                this.CurrentLabel = mapPosition.Label;
                this.Accuracy = mapPosition.Accuracy;
                this.AccuracyKind = mapPosition.AccuracyKind;
                // call back status changed with new status of "Ready"
                if (StatusChanged != null) 
                {
                    StatusChanged(GetGeolocationPositionStatus()); // primarily status will be "Ready"
                }
            }
            catch (Exception e) 
            {
                MapsEventSource.Log.TraceException(e.Message);
            }
        }

        /// <summary>
        /// Stores the geolocator's status and forwards it, except for the first status event after
        /// an access change, which is dropped because that change already reported a status; the
        /// flag is only cleared while someone listens.
        /// </summary>
        private void geolocator_StatusChanged(Geolocator sender, StatusChangedEventArgs args)
        {
            if (sender != null)
            {
                this.PositionStatus = sender.LocationStatus;
                if (this.StatusChanged != null)
                {
                    if (accessInfoRaisedEvent)
                    {
                        accessInfoRaisedEvent = false;
                        return;
                    }

                    this.StatusChanged(this.PositionStatus);
                }
            }
        }
        
        /// <summary>
        /// Prefers the live status of the geolocator and falls back to the last stored status when
        /// there is none.
        /// </summary>
        public PositionStatus GetGeolocationPositionStatus() 
        {
            if (this.geolocator != null) 
            {
                return this.geolocator.LocationStatus;
            } 
            else 
            {
                return this.PositionStatus;
            }
        }

        /// <summary>
        /// Hands the pair and the cap of MaximumUserCorrectedLocationCount to the MapPosition
        /// helper, which may reassign the list through ref, then saves the whole list.
        /// </summary>
        internal void AddUserCorrectedLocation(MapPosition systemLocation, MapPosition userCorrectedLocation)
        {
            MapPosition.AddUserCorrectedLocationToList(systemLocation, userCorrectedLocation, ref userCorrectedLocationList, MaximumUserCorrectedLocationCount);
            this.StoreUserCorrectedLocationList();
        }

        private bool TryFindUserCorrectedLocation(MapPosition currentMapPosition, out MapPosition userUpdatedLocation)
        {
            return MapPosition.TryFindUserCorrectedLocationInList(currentMapPosition, out userUpdatedLocation, ref userCorrectedLocationList);
        }

        /// <summary>
        /// Removes the pair for this raw position and saves again, so the deletion survives a
        /// restart.
        /// </summary>
        internal void RemoveUserCorrectedLocation(MapPosition systemLocation)
        {
            MapPosition.RemoveUserCorrectedLocationFromList(systemLocation, ref userCorrectedLocationList);
            this.StoreUserCorrectedLocationList();
        }

        /// <summary>
        /// Clears every pair and resets LocationCorrection so the displayed position is no longer
        /// reported as corrected.
        /// </summary>
        internal void RemoveAllUserCorrectedLocation()
        {
            MapPosition.RemoveAllUserCorrectedLocationFromList(ref userCorrectedLocationList);
            this.StoreUserCorrectedLocationList();
            this.LocationCorrection = LocationCorrectionType.None;
        }

        /// <summary>
        /// Rewrites the settings container from scratch: existing values are cleared, then each
        /// pair is saved as system|corrected under UCL1, UCL2 and so on in list order. Errors are
        /// traced, and the saved state stays as far as it got.
        /// </summary>
        private void StoreUserCorrectedLocationList()
        {
            try
            {
                var localSettings = ApplicationData.Current.LocalSettings;
                localSettings.CreateContainer(LocationManager.UserCorrectedLocationSettingsContainerName, ApplicationDataCreateDisposition.Always);

                if (localSettings.Containers.ContainsKey(LocationManager.UserCorrectedLocationSettingsContainerName))
                {
                    localSettings.Containers[LocationManager.UserCorrectedLocationSettingsContainerName].Values.Clear();

                    int valueId = 1;
                    foreach (var locationPair in this.userCorrectedLocationList)
                    {
                        string locationPairString = string.Format(CultureInfo.InvariantCulture, "{1}{0}{2}", MapPositionValueSeperator, locationPair.Item1.ToEncodedString(), locationPair.Item2.ToEncodedString());
                        localSettings.Containers[LocationManager.UserCorrectedLocationSettingsContainerName].Values.Add(string.Format(CultureInfo.InvariantCulture, "{0}{1}", LocationManager.UserCorrectedLocationSettingsValueNamePrefix, valueId++), locationPairString);
                    }
                }
            }
            catch (Exception e)
            {
                string errorString = string.Format(CultureInfo.InvariantCulture, "Exception saving user corrected locations to settings: {0}", e.Message);
                MapsEventSource.Log.TraceException(errorString);            
            }
        }

        /// <summary>
        /// Rebuilds the list from every value in the settings container; a value that does not
        /// split into two decodable positions is traced and skipped, while the others are still
        /// loaded.
        /// </summary>
        private void RestoreUserCorrectedLocationList()
        {
            // must always create a new instance even if all locations are not restored because a NULL check is made elsewhere for current cached user corrected locations.
            this.userCorrectedLocationList = new List<Tuple<MapPosition, MapPosition>>();

            try
            {
                var localSettings = ApplicationData.Current.LocalSettings;

                if (localSettings.Containers.ContainsKey(LocationManager.UserCorrectedLocationSettingsContainerName))
                {
                    foreach (var key in localSettings.Containers[LocationManager.UserCorrectedLocationSettingsContainerName].Values.Keys)
                    {
                        bool parseFailure = false;
                        MapPosition systemPosition = null;
                        MapPosition userCorrectedPosition = null;
                        string userCorrectedLocationString = localSettings.Containers[LocationManager.UserCorrectedLocationSettingsContainerName].Values[key].ToString();

                        string[] userCorrectedLocationPair = userCorrectedLocationString.Split(new char[] { LocationManager.MapPositionValueSeperator } );
                        if (userCorrectedLocationPair.Count() != 2)
                        {
                            parseFailure = true;
                        }
                        else if (!MapPosition.TryParseEncodedMapPositionString(userCorrectedLocationPair[0], out systemPosition))
                        {
                            parseFailure = true;
                        }
                        else if (!MapPosition.TryParseEncodedMapPositionString(userCorrectedLocationPair[1], out userCorrectedPosition))
                        {
                            parseFailure = true;
                        }

                        if (!parseFailure)
                        {
                            this.userCorrectedLocationList.Add(new Tuple<MapPosition, MapPosition>(systemPosition, userCorrectedPosition));
                        }
                        else
                        {
                            string errorString = string.Format(CultureInfo.InvariantCulture, "Failed to parse user corrected location from app settings: {0}", userCorrectedLocationString);
                            MapsEventSource.Log.TraceError(errorString);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string errorString = string.Format(CultureInfo.InvariantCulture, "Exception restoring user corrected locations from settings: {0}", e.Message);
                MapsEventSource.Log.TraceException(errorString);
            }
        }

        /// <summary>
        /// True only when strictly more than the interval has passed since the last request; e.g.
        /// with a 60-second interval, a request at time t blocks checks until after t plus 60
        /// seconds.
        /// </summary>
        private bool HasEnoughTimeElapsedSinceLastLocationServiceCall()
        {
            DateTime now = DateTime.UtcNow;
            if( (now - this.lastLocationServiceUpdateTime) <= this.LocationServiceTimeIntervalBetweenCalls ) {
                return false;
            }
            return true;
        }
    }
}
