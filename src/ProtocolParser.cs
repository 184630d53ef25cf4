namespace Map
{
    using Bing.Maps;
    using Bing.Maps.VenueMaps;
    using Common;
    using Contacts;
    using Controls;
    using DataTypes;
    using DataTypes.Directions;
    using DataTypes.MapSearch;
    using Diagnostics;
    using Model;
    using Platform.Configuration;
    using global::Requests;
    using global::Requests.MapSearch;
    using static SearchHistory;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Threading.Tasks;
    using Utils;
    using global::Utils;
    using Windows.ApplicationModel;
    using Windows.Foundation;
    using Windows.Storage;
    using Windows.UI.Core;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Media.Imaging;
    using Windows.UI.Xaml.Navigation;

    /// <summary>
    /// A utility class for parsing and executing protocol commands. Parsing occurs automatically when constructed, 
    /// and the created ProtocolParser object has all event properties populated so that the caller has immediate access.
    /// When properties / variables are looked up in the query string, a check of the Request Parameters dictionary is always
    /// performed before looking into a dictionary containing all query strings.  This is because the callers of this object
    /// (MainPage and ArgumentParser) both insert key/value pairs into the Request Parameters dictionary as part of the initial
    /// parsing process.  Request Parameters is trusted as the highest quality source.
    /// </summary>
    internal class ProtocolParser
    {
        /// <summary>
        /// Model to populate with parsed results
        /// </summary>
        private readonly AppPageModel model = null;

        private string queryString = string.Empty;

        /// <summary>
        /// event args passed in
        /// </summary>
        private Dictionary<string, string> queryValues = null;

        #region State values populated during parse of URL parameters

        private bool cpSpecified = false;

        private Location currentLocation = null;
        private double currentZoom = -1;

        private DispatcherTimer dispatchSearchTimer = null;

        // track if we've successfully set a custom collection or not
        private bool hasCollection = false;

        private bool isValidParameterSpecified = false;

        // track is zoom level was explicitly specified
        private bool zoomSpecified = false;

        #endregion

        /// <summary>
        /// Construct a new ProtocolParser object to parse the Uri.  This is the only constructor.
        /// </summary>
        /// <param name="uri">URI of query string to parse and execute</param>
        public ProtocolParser(Uri uri)
        {
            this.model = App.Current.Model;

            this.queryValues = Helper.ParseUrlQueryString(uri.Query);           
        }

        #region Public Static Methods

        /// <summary>
        /// Get the stored representation of the file
        /// </summary>
        /// <param name="filename">file to retrieve offline</param>
        /// <returns>a stored file representation</returns>
        public static async Task<string> GetOfflineData(string filename)
        {
            StreamReader reader = null;
            string storedData;
            try
            {
                // The path is relative to the package's Resources folder.
                Stream fileStream = await Package.Current.InstalledLocation.OpenStreamForReadAsync("Resources\\" + filename);

                using (reader = new StreamReader(fileStream))
                {
                    storedData = reader.ReadToEnd();
                }
            }
            catch(Exception ex)
            {                
                // A missing or unreadable resource is logged and returns an empty string, never
                // null.
                ErrorManager.AddErrorEvent(ErrorTypes.Unexpected, ex.Message, true, null);
                storedData = string.Empty;
            }

            return storedData;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Converts a string to a double, or throws ArgumentException.  This function exists so the various
        /// pieces of the parser can call a standard numerical conversion function and be done with it.
        /// </summary>
        /// <param name="doubleString">String to convert</param>
        /// <returns>double value</returns>
        private static double ConvertDoubleOrThrow(string doubleString)
        {
            double doubleValue;
            // Only a leading sign and a decimal point are allowed, with the invariant culture.
            // Exponents, thousands separators and surrounding whitespace all fail and throw, so
            // "1e3", "1,000" and " 5" are rejected.
            if (!double.TryParse(doubleString, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out doubleValue))
            {
                throw new ArgumentException("Can not convert " + doubleString + " to double");
            }

            return doubleValue;
        }

        /// <summary>
        /// Extracts a safe (decoded) string from the input.  If this parameter is missing / empty, it makes users
        /// account for the fact that the url decoding function will encounter a null.  Also, enforces a limit on the
        /// length of the input string.
        /// </summary>
        /// <param name="rawUrlNameInput">Raw input to extract a safe string from</param>
        /// <returns>string</returns>
        private static string ExtractSafeString(string rawUrlNameInput, int maxLength = 255)
        {
            string safeString = string.Empty;

            // A null, empty or whitespace input returns string.Empty, never null, so callers can
            // use the result without a null check.
            if (!rawUrlNameInput.IsNullOrWhiteSpace())
            {
                // truncate gross input which could be malicious, such as clients accidentally turning three lines of 
                // one letter pins into thousands of pins.
                if (rawUrlNameInput.Length > maxLength)
                {
                    rawUrlNameInput = rawUrlNameInput.Substring(0, maxLength);
                }

                // decode URL encoding
                safeString = WebUtility.UrlDecode(rawUrlNameInput);
            }
            
            return safeString;
        }

        /// <summary>
        /// Send the user instrumentation for a status they may trigger. This is done the same way from MainPage's OnNavigatedTo
        /// and from ParseLocationFromString
        /// </summary>
        /// <param name="status">Launch, resume, etc.</param>
        /// <param name="source">Source app, bing.com, Chrome, etc.</param>
        /// <param name="parameters">Parameters used to define app state</param>
        private static void InstrumentProtocolEvents(string status, string source, Dictionary<string, string> parameters)
        {
            // Events raised before the logger starts are queued so they are not lost.
            if (Instrumentation.IsLoggerInitialized)
            {
                // log event as normal
                Instrumentation.LogAppCycleEvent(status, source, parameters);
            }
            else
            {
                // create and queue up an instrumentation event to be sent once logging has been initialized
                AppCycleEventObject instrumentationEvent = new AppCycleEventObject(status, source, parameters);
                InstrumentationQueue.Enqueue(instrumentationEvent);
            }
        }

        /// <summary>
        /// Returns a BoundingBox defined by a string like one generated by ToAreaString().  This
        /// function throws ParseException if the region string is invalid.
        /// </summary>
        /// <param name="input">area to create bounding box from</param>
        /// <param name="bb">bounding box</param>
        private static void ParseAreaFromString(string input, out BoundingBox bb)
        {
            // '_' and '~' are treated the same as ',' so that "s_w~n_e", "s,w,n,e" and mixed forms
            // all split into the same four numbers, in the order south, west, north, east. For
            // example, "47.5_-122.4~47.7_-122.2" gives S=47.5, W=-122.4, N=47.7, E=-122.2.
            input = input.Replace('_', ',');
            input = input.Replace('~', ',');
            string[] split = input.Split(new[] { ',' });

            if (split.Length != 4)
            {
                throw new ArgumentException("Could not parse map area " + input);
            }

            bb = new BoundingBox()
            {
                SouthLatitude = ConvertDoubleOrThrow(split[0]),
                WestLongitude = ConvertDoubleOrThrow(split[1]),
                NorthLatitude = ConvertDoubleOrThrow(split[2]),
                EastLongitude = ConvertDoubleOrThrow(split[3])
            };
        }

        /// <summary>
        /// Helper function for the protocol version to open a link to the store where the user can update
        /// </summary>
        /// <param name="sender">button sender who triggered the click</param>
        /// <param name="errorEvent">error event of the button click</param>
        private static void UpgradeClick(object sender, ErrorEvent errorEvent)
        {
            object updateUrlObject;
            if (ConfigurationManager.Custom.TryGetValue("StoreUrl", out updateUrlObject))
            {
                Helper.SafeLaunchUri(((StringConfigurationItem)updateUrlObject).Value);
            }
        }

        /// <summary>
        /// Parse the protocol, set or validate parameters and execute protocol actions as requested.  This is the only function that a calling object
        /// should have to use (besides constructing the object).  Pre-condition:  this request should be made from the Windows UI thread.
        /// </summary>
        public void Execute()
        {
            // Without a model there is nothing to act on, so the activation is ignored.
            if (model == null)
            {
                return;
            }

            // switch to Map tab if in the app has been initialized
            if (model.PlatformLoaded)
            {
                model.Activations.NavigateToMap();
            }

            // are we done bootstrapping the map?  Otherwise, wait until we are
            if (!model.MapReady)
            {
                // The subscription is removed in MapReady once the map is ready, so the protocol
                // runs only once.
                model.ListenFor("MapReady", this.MapReady);
            }
            else // if it's already ready, just execute
            {
                this.ExecuteAfterMapReady();
            }
        }

        /// <summary>
        /// Do the real work of the protocol after we know the map is fully-initialize
        /// </summary>
        public async Task ExecuteAfterMapReady()
        {
            try
            {
                // make sure protocol is running a compatible version
                this.ValidateProtocolVersion();

                // first top priority entry, set the map view
                this.isValidParameterSpecified = this.UpdateViewFromPropertyBag();

                // look for an id collection in our parameters
                this.hasCollection = await this.ProcessIdCollectionFromPropertyBag(this.isValidParameterSpecified);

                // The id collection is tried first. The data-point collection is only read when no
                // id lookup produced a result.
                if (!this.hasCollection)
                {
                    // let the MapSearchHelper handle whether this is an ID search or not
                    this.hasCollection = this.ProcessCollectionFromPropertyBag(this.isValidParameterSpecified);
                }

                // A collection counts as a valid parameter even when no view was set, which stops
                // the later fallback to location tracking.
                this.isValidParameterSpecified = this.isValidParameterSpecified || this.hasCollection;

                this.ExecuteQueryFromPropertyBag();
            }
            catch (Exception e)
            {
                MapsEventSource.Log.TraceException(e.Message);
            }
        }

        #endregion

        #region Operation State Public Functions

        /// <summary>
        /// Function to parse a Bing Map latitude, longitude pair from a string
        /// </summary>
        /// <param name="separator">separator character in cp</param>
        /// <returns>cp value</returns>
        public Location ParseLocationFromString(char separator = '~')
        {
            string cp = this.GetQueryValue("cp");
            string[] cpSplit = null;

            if (!cp.IsNullOrEmpty())
            {
                cpSplit = this.GetQueryValue("cp").Split(new[] { separator });
            }
             
            // A missing cp or a count other than two throws ArgumentException, which callers
            // catch. "47.6~-122.3" gives (47.6,-122.3).
            if (cpSplit == null || cpSplit.Length != 2)
            {
                throw new ArgumentException("Location needs two numbers");
            }

            double latitude = ConvertDoubleOrThrow(cpSplit[0]);
            double longitude = ConvertDoubleOrThrow(cpSplit[1]);

            return new Location(latitude, longitude);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The DoDrivingDirectionsFromPropertyBag function will set store driving direction parameters on the property bag for later 
        /// injection into the app's driving direction form, if present.  Consumes two bag entries, "rtp" and optionally "mode".
        /// rtp could contain "pos.lat_lon" or "adr.addressString" for each end of the directions
        /// </summary>
        /// <returns>directions created</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "If driving directions is not set correctly, log that and continue")]
        private bool DoDrivingDirectionsFromPropertyBag()
        {
            // this method will return false if not set but not an error
            bool directionsSet = false;

            if (!Helper.IsDirectionEnabled.Value)
            {
                return false;
            }

            // get driving direction query
            string rtp = this.GetQueryValue("rtp");

            // if not present in the dictionary let client know we did not set driving directions
            if (rtp.IsNullOrEmpty())
            {
                return false;
            }
                       
            InstrumentProtocolEvents("Update", "Protocol", this.queryValues);

            // tokenize if we have expect end vertex
            string[] rtpSplit = rtp.Split('~');

            if (rtpSplit.Length != 2)
            {
                InstrumentProtocolEvents("Update", "Protocol", this.queryValues);

                if (rtpSplit.Length < 2)
                {
                    return false;
                }
            }

            RouteLocation startAddress = this.GetRouteFromProtocolInput(rtpSplit[0]);
            RouteLocation endAddress = this.GetRouteFromProtocolInput(rtpSplit[1]);

            try
            {
                // DataManager is created on ThreadPool thread; needs to be created on UI thread
                DispatchedHandler directionsChange = () =>
                {
                    // now call ourselves back with appropriate routing but on the UI thread
                    this.model.Origin = startAddress == null ? RouteLocation.Empty : startAddress;
                    this.model.Destination = endAddress == null ? RouteLocation.Empty : endAddress;

                    // When either end could not be parsed, the directions panel is opened with
                    // that end empty so the user can fill it in, instead of calculating a route.
                    Action calculate = () => MapContainer.DirectionsManager.CalculateDirections(this.model.Origin, this.model.Destination, true);
                    if (startAddress == null || endAddress == null)
                    {
                        this.model.Activations.ActivateDirectionsBlade(true);
                    }
                    else if (this.model.ReadyToSearch)
                    {
                        calculate();
                    }
                    else
                    {
                        // On a cold start the map is ready before the geo check has answered, and
                        // a route asked for before it is dropped; like a search, it waits.
                        this.model.ListenForOneShot("ReadyToSearch", calculate);
                    }
                };

                Dispatcher.DispatchOnUIThread(directionsChange, false);

                // Directions count as handled once the dispatch is queued, even when only one end
                // parsed.
                directionsSet = true;

                // set drive mode after origin/destination
                string travelmode = this.GetQueryValue("mode");
                string dirlimitationstring = this.GetQueryValue("limit");
                string dirtimestring = this.GetQueryValue("time");

                MainPage.globalPage.SetupDirectionsInputPanelFromProtocolActivation(
                    startAddress, 
                    endAddress, 
                    travelmode, 
                    dirlimitationstring, 
                    dirtimestring, 
                    false, 
                    false);
            }
            catch (Exception e)
            {
                MapsEventSource.Log.TraceException(e.Message);
            }

            return directionsSet;
        }

        /// <summary>
        /// The doSearchFromPropertyBag function will set searchbox text on the property bag 
        /// for later injection into the app's form, if present.  Consumes the "q" property bag entry.
        /// </summary>
        /// <returns>true if a search was executed</returns>
        private bool DoSearchFromPropertyBag()
        {
            #region PlaceSearch/Plaintext Search

            // this method will return false if not set but not an error
            string searchStr = string.Empty;

            // search string
            string searchTerm = this.GetQueryValue("q");
            if (!searchTerm.IsNullOrEmpty())
            {
                searchStr = searchTerm;

                // The search text is kept here for the delayed search in timer_Tick.
                this.queryString = searchStr;

                InstrumentProtocolEvents("Update", "Protocol", this.queryValues);
            }

            // check if this is a nearby category search
            searchTerm = this.GetQueryValue("nc");
            // "nc" returns true even when the category is not in the market's list, so nothing is
            // shown, and directions, venue and contact handling are still skipped.
            if (!searchTerm.IsNullOrEmpty() && searchTerm.Length > 0)
            {
                BoundBox bb = this.GetBoundBoxFromQueryString();
                if (bb == null)
                {
                    bb = App.Current.GetBoundingBoxFromSavedState();
                }

                if (bb == null)
                {
                    bb = new BoundBox
                    {
                        North = this.model.HighFrequencyModel.MapBounds.North,
                        South = this.model.HighFrequencyModel.MapBounds.South,
                        East = this.model.HighFrequencyModel.MapBounds.East,
                        West = this.model.HighFrequencyModel.MapBounds.West
                    };
                }

                GeoPoint gp = new GeoPoint();
                // The centre is the midpoint of the box, and the radius is half of its diagonal.
                // For example, a box from (47,-123) to (48,-122) is centred at (47.5,-122.5).
                gp.Latitude = 0.5 * (bb.South + bb.North);
                gp.Longitude = 0.5 * (bb.East + bb.West);

                // diagonal distance from center of the bounding box to an edge
                double radius = GeoMath.Distance(bb.North, bb.West, bb.South, bb.East) / 2;

                ObservableCollection<NearbyCategory> categories = FindInput.ReadCategorySetFromMarket();
                if (categories != null && categories.Any())
                {
                    // Category terms are matched with ordinal, case-sensitive equality, and only
                    // the first match is used.
                    IEnumerable<NearbyCategory> resultSet = categories.Where(item => item.SearchTerm.Equals(searchTerm));
                    if (resultSet != null && resultSet.Any())
                    {
                        // check for where parameter for nearby and update nearby caption with where
                        string whereParameter = this.GetQueryValue("where");
                        NearbyCategory category = resultSet.FirstOrDefault();

                        if (!string.IsNullOrEmpty(whereParameter))
                        {
                            category.Caption = string.Format(ResourceManager.Instance.NearbyResultsTitle, category.Caption, " ", whereParameter);
                        }

                        // CP should be populated with the center point
                        this.model.Activations.ActivateNearbyFilteredSearch(category);
                    }
                }
                return true;
            }

            searchTerm = this.GetQueryValue("where");
            if (!searchTerm.IsNullOrEmpty() && searchTerm.Length > 0)
            {
                InstrumentProtocolEvents("Update", "Protocol", this.queryValues);

                // "where" together with "q" makes one mixed search. "where" alone makes a geocode
                // search limited to the current map bounds, and its result is shown once it
                // arrives.
                if (searchStr.Length > 0)
                {
                    // venue data has been used to refine a map search; combine the where and the venue data
                    this.model.MapSearchRequest = new MapSearchMixed(
                        searchStr,
                        searchTerm,
                        SortType.BestMatch.ToString(),
                        null,
                        Instrumentation.ReuseOrCreateImpressionId(
                            Instrumentation.ImpressionIdAction.CreateNewGuid,
                            null,
                            searchStr));

                    InstrumentProtocolEvents("Update", "Protocol", this.queryValues);
                }
                else
                {
                    // UniqueID is read with mixed casing, but GetQueryValue lowers it to
                    // "uniqueid".
                    string uniqueId = this.GetQueryValue("UniqueID");

                    // where search without additional content; conduct a where search 
                    BoundBox viewBoundary = new BoundBox
                    {
                        North = this.model.HighFrequencyModel.MapBounds.North,
                        South = this.model.HighFrequencyModel.MapBounds.South,
                        East = this.model.HighFrequencyModel.MapBounds.East,
                        West = this.model.HighFrequencyModel.MapBounds.West
                    };

                    MapSearch<SearchData> whereSearch = new MapSearchWhere(
                        searchTerm,
                        SortType.BestMatch.ToString(),
                        viewBoundary,
                        Instrumentation.ReuseOrCreateImpressionId(
                            Instrumentation.ImpressionIdAction.CreateNewGuid,
                            null,
                            searchStr));

                    if (whereSearch != null)
                    {
                        // The handler is a one-shot listener, so it fires on the first Data event
                        // only.
                        whereSearch.ListenForOneShot("Data", () => this.OnWhereSearchReady(whereSearch, searchTerm, uniqueId));
                        whereSearch.SendAsync();
                    }
                }
                return true;
            }
            
            #endregion

            #region Charm Search

            // if we've not processed a host in the directions section but have a q search and haven't set the 
            // MapView during the map update, send off a charm search request
            if (searchStr.Length > 0 && !this.model.MapReady)
            {
                // look for saved view, if it exists set the MapView; otherwise we can't perform a search at all because
                // no MapView was present in the saved state or protocol.
                BoundBox boundingBox = App.Current.GetBoundingBoxFromSavedState();
                if (boundingBox != null)
                {
                    App.Current.RestoreState();
                    this.model.TrackingLocation = false;
                    this.model.MapSearchRequest = MapSearchHelper.GetAppropriateRequestForCharmRequest(
                                                                                            searchStr, 
                                                                                            SortType.BestMatch.ToString(), 
                                                                                            boundingBox,
                                                                                            Instrumentation.ReuseOrCreateImpressionId(
                                                                                                    Instrumentation.ImpressionIdAction.CreateNewGuid,
                                                                                                    null,
                                                                                                    searchStr));
                    return true;
                }

                // no previous saved view state, so use the timer to schedule search after we know where user is
                this.model.TrackingLocation = true;
                this.dispatchSearchTimer = new DispatcherTimer();
                // After 5 seconds the search runs near the current location if one is known by
                // then, and otherwise without a location. See timer_Tick.
                this.dispatchSearchTimer.Interval = TimeSpan.FromSeconds(5);
                this.dispatchSearchTimer.Tick += timer_Tick;
                this.dispatchSearchTimer.Start();
                return true;
            }

            // if we don't have a host, we haven't done a search, but we have a q search, send off a 
            // search request for the server to geocode 
            if (searchStr.Length > 0)
            {
                this.model.MapSearchRequest = MapSearchHelper.GetAppropriateRequestForCharmRequest(
                    searchStr,
                    SortType.BestMatch.ToString(), 
                    null,
                    SearchLibraryUtils.GetNewImpressionId());
                return true;
            }
            
            #endregion

            // we didn't conduct a search
            return false;
        }

        /// <summary>
        /// Helper function to extract out a BoundBox from the query string
        /// </summary>
        /// <returns>BoundBox with information from query string</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "If we can't create the bounding box will return null")]
        private BoundBox GetBoundBoxFromQueryString()
        {
            BoundBox bb = null;
            try
            {
                string boundBoxQueryValue = this.GetQueryValue("cp");
                if (!boundBoxQueryValue.IsNullOrEmpty())
                {
                    Location center = this.ParseLocationFromString('~');

                    double zoomLevel = 12;

                    string zoomValue = this.GetQueryValue("lvl");
                    // A bad lvl here falls back to 12. Unlike UpdateViewFromPropertyBag, this
                    // parse uses the current culture and has no range check.
                    if (!zoomValue.IsNullOrEmpty() && !double.TryParse(zoomValue, out zoomLevel))
                    {
                        zoomLevel = 12;
                    }

                    bb = GeoMath.CenterPointZoomLevelToBoundBox(center.Latitude, center.Longitude, zoomLevel, Windows.UI.Xaml.Window.Current.Bounds.Width, Windows.UI.Xaml.Window.Current.Bounds.Height);
                }
            }
            catch
            {
                bb = null;
            }

            return bb;
        }

        /// <summary>
        /// Lay out the search results panel with the minimum amount of input
        /// </summary>
        /// <param name="searchData">search data for the endpoint "where" search</param>
        /// <param name="searchTerm">search parameter sent to the where search endpoint</param>
        /// <param name="uniqueId">temp id identifying this activation</param>
        private void OnWhereSearchReady(MapSearch<SearchData> searchData, string searchTerm, string uniqueId)
        {
            if (searchData.Data.Locations.Any())
            {
                var collection = new ResultCollection(ResultCollectionType.SearchResultList) { Name = ResourceManager.Instance.ListSearchHeader + Environment.NewLine + searchTerm };

                var firstOrMatchedResultPlace = searchData.Data.Locations.FirstOrDefault();
                if (firstOrMatchedResultPlace == null)
                {
                    return;
                }

                // check whether this uniqueId string case-insensitively matches the EntityId of any returned results
                if (!uniqueId.IsNullOrEmpty())
                {
                    // The EntityId match is exact and case-sensitive. When it matches, only that
                    // one place is shown, with index 0. When it does not match, the first result
                    // is shown alone.
                    LocationData element = searchData.Data.Locations.Find(item => item.EntityId == uniqueId);
                    if (element != null)
                    {
                        firstOrMatchedResultPlace = element;
                        firstOrMatchedResultPlace.Index = 0;
                    }
                    else
                    {
                        // log that we received a unique id as part of the request but that it wasn't matched
                        var customProps = new MapInstrumentationPropertyBag();
                        customProps.AddString("ProtocolActivationIDMismatch", uniqueId);
                        Instrumentation.LogTraceEvent("Not an exception", searchTerm, customProps);
                    }

                    collection.Add(firstOrMatchedResultPlace);

                    if (firstOrMatchedResultPlace.Boundary != null)
                    {
                        collection.BoundBox = firstOrMatchedResultPlace.Boundary;
                    }
                }
                else
                {
                    if (firstOrMatchedResultPlace.Boundary != null)
                    {
                        // use first locations bounding box to set map view
                        collection.BoundBox = firstOrMatchedResultPlace.Boundary;
                    }

                    // Without a UniqueID, every result is added, and the first result's boundary
                    // sets the view.
                    collection.AddRange(searchData.Data.Locations);
                }


                Dispatcher.DispatchOnUIThread(
                    () =>
                    {
                        if (model.MapReady)
                        {
                            ExecuteCustomCollection(collection, firstOrMatchedResultPlace);
                            return;
                        }
                        else
                        {
                            // must re-listen on the UI thread to catch mapready
                            model.ListenForOneShot(
                                "MapReady",
                                () => { ExecuteCustomCollection(collection, firstOrMatchedResultPlace); });
                        }
                    },
                    false);
            }
        }

        /// <summary>
        /// The DoTrafficQueryFromPropertyBag function turns traffic on or off based upon a protocol activation string (trfc=1 or 0)
        /// else it turns traffic off.
        /// </summary>
        private void DoTrafficQueryFromPropertyBag()
        {
            string trafficParameter = this.GetQueryValue("trfc");

            if (!trafficParameter.IsNullOrEmpty())
            {
                // When traffic is turned off in configuration, the parameter is ignored.
                if (!Helper.IsTrafficEnabled.Value)
                {
                    return;
                }

                // Only "0" and "1" change traffic. Any other value is sent to instrumentation and
                // leaves traffic unchanged.
                if (trafficParameter == "0" || trafficParameter == "1")
                {
                    this.model.TrafficShowing = trafficParameter == "1";
                }
                else
                {
                    InstrumentProtocolEvents("Update", "Protocol", this.queryValues);
                }
            }
        }

        /// <summary>
        /// Process the custom collection either by id or by item data sent on the query string
        /// </summary>
        /// <param name="mapViewAlreadySet">whether the map view was set before this passing</param>
        /// <returns>true if a custom collection was sent down</returns>
        private bool ProcessCollectionFromPropertyBag(bool mapViewAlreadySet)
        {
            // holds multiple custom data points and properties of the custom ResultCollection
            string collectionData = this.GetQueryValue("collection");

            if (!collectionData.IsNullOrEmpty())
            {
                var collection = new ResultCollection(ResultCollectionType.CustomDataList) { Name = ResourceManager.Instance.ProtocolResultListName };

                // keep track of the first result place encountered
                Place firstResultPlace = null;

                string[] tokens = collectionData.Split('~');
                foreach (string token in tokens)
                {
                    // split on .
                    string name = token.Substring(0, token.IndexOf('.'));
                    string value = token.Substring(name.Length + 1, token.Length - name.Length - 1);

                    switch (name)
                    {
                        case "name":
                            collection.Name = ProtocolParser.ExtractSafeString(value);

                            // log a successful parse of the parameter
                            InstrumentProtocolEvents("Update", "Protocol", this.queryValues);

                            break;
                        case "point":
                            {
                                string[] pointTokens = value.Split('_');

                                GeoPoint pin = new GeoPoint();
                                string pinName = string.Empty;
                                string address = string.Empty;

                                // The point token has the form "lat_lon_name_address". Tokens
                                // after the fourth are ignored. A point with a single token leaves
                                // the longitude at its default.
                                for (int i = 0; i < pointTokens.Length; i++)
                                {
                                    switch (i)
                                    {
                                        case 0:
                                            // double.Parse throws FormatException on bad input,
                                            // and the latitude check throws
                                            // InvalidOperationException. Either one ends the whole
                                            // collection parse, not just this point.
                                            double latitude = double.Parse(pointTokens[0], CultureInfo.InvariantCulture);
                                            if (!Helper.IsValidLatitude(latitude))
                                            {
                                                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Invalid latitude specified through protocol activation: {0}", pointTokens[0]));
                                            }

                                            pin.Latitude = latitude;

                                            break;
                                        case 1:
                                            double longitude = double.Parse(pointTokens[1], CultureInfo.InvariantCulture);
                                            if (!Helper.IsValidLongitude(longitude))
                                            {
                                                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Invalid longitude specified through protocol activation: {0}", pointTokens[1]));
                                            }

                                            pin.Longitude = longitude;

                                            break;
                                        case 2:
                                            pinName = ProtocolParser.ExtractSafeString(pointTokens[2]);
                                            break;
                                        case 3:
                                            address = ProtocolParser.ExtractSafeString(pointTokens[3]);
                                            break;
                                    }
                                }
                                
                                // if there's a blank name, populate with a description
                                if (pinName.IsNullOrWhiteSpace())
                                {
                                    pinName = ResourceManager.Instance.ProtocolResultPinName;
                                }

                                // Points past the 25th are still parsed and validated, but they
                                // are not added to the collection.
                                if (collection.Count < 25)
                                {
                                    var place = new BusinessData
                                    {
                                        Name = pinName,
                                        LatLong = pin,
                                        Index = collection.Count,
                                        SingleLineAddress = address,
                                        MultiLineAddress = new List<string> { address }
                                    };

                                    collection.Add(place);
                                }

                                // if not already set, choose first place encountered to be the default center
                                firstResultPlace = firstResultPlace ?? collection.FirstOrDefault();
                            }
                            break;
                    }
                }

                // only set custom collection of more than 0 pushpins
                if (collection.Count == 0)
                {
                    return false;
                }

                // loc has been populated with 0-25 pushpins
                // let the accounting users know we are pinning this collection with 
                // more than one point
                if (collection.Count >= 1)
                {
                    InstrumentProtocolEvents("Update", "Protocol", this.queryValues);
                }

                Dispatcher.DispatchOnUIThread(
                    () =>
                    {
                        if (model.MapReady)
                        {
                            ExecuteCustomCollection(collection, firstResultPlace);
                            return;
                        }
                        else
                        {
                            // if the app was browsed into with a protocol string, CollectionData will only be
                            // present if the map has an entry. If the platform is still presenting the 
                            // splash screen, let's wait until the map is ready to present a custom 
                            // collection
                            model.ListenForOneShot(
                                "MapReady",
                                () => { ExecuteCustomCollection(collection, firstResultPlace); });
                        }
                    },
                    false);

                // we have a custom collection, so return true
                return true;
            }

            // we don't have a custom collection, so return false
            return false;
        }

        /// <summary>
        /// Process the custom from from an list of enitity ids
        /// </summary>
        /// <param name="mapViewAlreadySet">whether the map view was set already during protocol parsing</param>
        /// <returns>task returning true if an id collection was present</returns>
        private async Task<bool> ProcessIdCollectionFromPropertyBag(bool mapViewAlreadySet)
        {
            string idCollectionData = this.GetQueryValue("idcollection");

            if (!idCollectionData.IsNullOrEmpty())
            {
                var collection = new ResultCollection(ResultCollectionType.CustomIDList);

                collection.Name = ResourceManager.Instance.ProtocolResultListName;
                collection.Detail = string.Empty;

                string[] resultTokens = idCollectionData.Split('~');
                foreach (string token in resultTokens)
                {
                    // split on .
                    string name = token.Substring(0, token.IndexOf('.'));
                    string value = token.Substring(name.Length + 1, token.Length - name.Length - 1);

                    IdSearchType idSearchType = IdSearchType.UNKNOWN;

                    string entityId = value;

                    switch (name)
                    {
                        case "name":
                            collection.Name = ProtocolParser.ExtractSafeString(value);
                            break;

                        case "yp":
                            idSearchType = IdSearchType.YPID;
                            break;

                        case "satori":
                            idSearchType = IdSearchType.SATORIID;
                            break;

                    }

                    // Name tokens and unknown prefixes fall through without a lookup. Only "yp"
                    // and "satori" ids start an id search.
                    if (idSearchType != IdSearchType.UNKNOWN)
                    {
                        IdSearchHelper helper = new IdSearchHelper(idSearchType, entityId);

                        // Each id is looked up in turn and awaited, so N ids cost N sequential
                        // round trips. The loop stops after 25 venues have been found, and ids
                        // that fail do not count toward the 25.
                        BusinessData businessDataObject = await helper.DoIdSearch();

                        // if we receive a null entity, log the error and move on
                        if (businessDataObject == null)
                        {
                            // log that we received a unique id as part of the request but that it wasn't matched
                            var customProps = new MapInstrumentationPropertyBag();
                            customProps.AddString("ProtocolActivationInvalidID", entityId ?? string.Empty);
                            Instrumentation.LogTraceEvent("Not an exception", idCollectionData, customProps);
                        }
                        else
                        {
                            // The index is the position in the collection, so indexes stay dense
                            // when some ids fail to resolve.
                            businessDataObject.Index = collection.Count;
                            collection.Add(businessDataObject);
                        }
                    }

                    if (collection.Count >= 25)
                    {
                        break;
                    }
                }

                // only set custom collection of more than 0 venues
                if (collection.Count == 0)
                {
                    return false;
                }

                Place firstItem = collection.FirstOrDefault();

                Dispatcher.DispatchOnUIThread(
                    () =>
                    {
                        if (model.MapReady)
                        {
                            ExecuteCustomCollection(collection, firstItem);
                            return;
                        }
                        else
                        {
                            // if the app was browsed into with a protocol string, IdCollectionData will only be
                            // present if the map has an entry. If the platform is still presenting the 
                            // splash screen, let's wait until the map is ready to present a custom 
                            // collection
                            model.ListenForOneShot(
                                "MapReady",
                                () => { this.ExecuteCustomCollection(collection, firstItem); });
                        }
                    },
                    false);

                // we have a custom collection, so return true
                return true;
            }

            // we don't have a custom collection, so return false
            return false;
        }

        /// <summary>
        /// The UpdateViewFromPropertyBag function will take the properties which
        /// describes the map and make a request to set the MapView properties.
        /// </summary>
        /// <returns>true if all parameters were valid</returns>
        private bool UpdateViewFromPropertyBag()
        {
            // The view starts from the current map state, so any parameter that is not given keeps
            // its current value.
            this.currentLocation = this.model.HighFrequencyModel.MapCenter;
            this.currentZoom = this.model.HighFrequencyModel.MapZoomLevel;

            bool parametersValid = false;
            bool changeView = false;

            // CP is a lat/long pair
            string cp = this.GetQueryValue("cp");
            if (!cp.IsNullOrEmpty())
            {
                try
                {
                    this.currentLocation = this.ParseLocationFromString();

                    // check for cp value ranges
                    if (this.currentLocation.Latitude < -90 || this.currentLocation.Latitude > 90 ||
                        this.currentLocation.Longitude < -180 || this.currentLocation.Longitude > 180)
                    {
                        this.currentLocation = this.model.HighFrequencyModel.MapCenter;
                    }
                    else
                    {
                        this.cpSpecified = true;
                        changeView = true;
                    }
                }
                catch (ArgumentException)
                {
                    InstrumentProtocolEvents("Update", "Protocol", this.queryValues);
                    this.currentLocation = this.model.HighFrequencyModel.MapCenter;
                }
            }
                
            // LVL is the zoom level
            string lvl = this.GetQueryValue("lvl");
            if (!lvl.IsNullOrEmpty())
            {
                try
                {
                    this.currentZoom = ConvertDoubleOrThrow(lvl);

                    // zoom value cannot be greater than 20
                    if (this.currentZoom > 20 || this.currentZoom < 1)
                    {
                        this.currentZoom = 12;
                    }
                    else
                    {
                        this.zoomSpecified = true;
                        changeView = true;
                    }
                }
                catch (ArgumentException)
                {
                    InstrumentProtocolEvents("Update", "Protocol", this.queryValues);
                    this.currentZoom = 12;
                }
            }
            
            string bb = this.GetQueryValue("bb");
            if (!bb.IsNullOrEmpty())
            {
                try
                {
                    ParseAreaFromString(bb, out BoundingBox bbox);

                    // A box is rejected when it is inverted or out of range. The rule West > East
                    // also rejects boxes that cross the antimeridian, such as West 170 and East
                    // -170.
                    if (bbox == null || bbox.SouthLatitude > bbox.NorthLatitude || 
                        bbox.SouthLatitude < -90 || bbox.NorthLatitude > 90 ||
                        bbox.WestLongitude > bbox.EastLongitude ||
                        bbox.WestLongitude < -180 || bbox.EastLongitude > 180)
                    {
                        InstrumentProtocolEvents("Update", "Protocol", this.queryValues);
                    }
                    else if (!this.cpSpecified || !this.zoomSpecified)
                    {
                        // convert bounding box to a center coordinate / zoom level
                        GeoMath.BoundingBoxToCenterPointZoomLevel(
                            bbox,
                            this.model.WindowRect.Width,
                            this.model.WindowRect.Height,
                            out double latitude,
                            out double longitude,
                            out double zoomLevel);

                        this.currentLocation = new Location(latitude, longitude);
                        // An explicit lvl always wins over the zoom derived from the box.
                        if (!this.zoomSpecified)
                        {
                            this.currentZoom = zoomLevel;
                        }

                        parametersValid = true;
                        changeView = true;
                    }
                }
                catch (ArgumentException)
                {
                    InstrumentProtocolEvents("Update", "Protocol", this.queryValues);
                }
            }

            // ST (mapStyle) - "r" for road/Normal map, "x" for no road data road ONLY. "a" for aerial. 
            string mapStyle = this.GetQueryValue("sty");
            if (!mapStyle.IsNullOrEmpty())
            {
                // Style codes are matched without regard to case. Unknown codes and "o" leave the
                // style unchanged, and aerial needs the map style feature to be enabled.
                mapStyle = mapStyle.ToLower();
                switch (mapStyle)
                {
                    // case for o/h - deprecated
                    case "o":
                        break;

                    // case for a - aerial; need to add b - birdseye
                    case "a":
                        if (Helper.IsMapStyleEnabled.Value)
                        {
                            this.model.MapViewState = Bing.Maps.MapType.Aerial;
                        }

                        break; 

                    // case for r - standard
                    case "r":
                        this.model.MapViewState = Bing.Maps.MapType.Road;
                        break;
                }
            }

            // VM (viewmode) - not used by the platform
            string viewMode = this.GetQueryValue("vm");

            // When cp was given without lvl and no box set the view, the zoom is pinned to 12
            // rather than kept at the current map zoom.
            if (!parametersValid && this.cpSpecified && !this.zoomSpecified)
            {
                this.currentZoom = 12;
            }

            // User activation that only contains a zoom level indicates MyLocation
            if (this.zoomSpecified && this.queryValues.Count == 1)
            {
                this.model.TrackingLocation = true;
            }

            if (changeView)
            {
                this.model.Activations.SetMapView(currentLocation, currentZoom, -1);
            }

            // Only a usable box or a usable cp counts as a valid view. A valid lvl or sty on its
            // own returns false, so the later steps may still turn on location tracking.
            return parametersValid || this.cpSpecified;
        }

        /// <summary>
        /// Validates the specified protocol version string compared to the
        /// current app version returned from Windows.ApplicationModel.Package
        /// </summary>
        private void ValidateProtocolVersion()
        {
            // Get the protocol version
            string versionString = this.GetQueryValue("v");
            if (versionString.IsNullOrEmpty())
            {
                // Not an invalid parameter, just don't do anything
                return;
            }

            // We know the version string parameter exists
            int protocolVersion = int.Parse(versionString, CultureInfo.InvariantCulture);
            const int PreviousProtocolVersion = 3;

            // Continue this operation in all versions. If a throttling flight is running
            // we want to turn off this prompt. A flight requested version will indicate the
            // range which is inclusive has no error scenario
            if (protocolVersion <= PreviousProtocolVersion)
            {
                return;
            }

            // The configured value defaults to 1. With that default, every version above 3 is
            // ignored without a prompt.
            int updateProtocolInStore = 1;
            object flightValue;
            if (ConfigurationManager.Custom.TryGetValue("ProtocolVersionInStore", out flightValue))
            {
                updateProtocolInStore = ((Int32ConfigurationItem)flightValue).Value;
            }
            
            // if the store holds an update supporting the requested protocol, let them know an update is needed
            if (updateProtocolInStore >= protocolVersion)
            {
                List<ErrorHandler> errorHandlers = new List<ErrorHandler>();
                errorHandlers.Add(new ErrorHandler(ResourceManager.Instance.UpdateButtonText, UpgradeClick));

                ErrorManager.AddErrorEvent(
                    ErrorTypes.Unexpected,
                    ResourceManager.Instance.ProtocolVersionTooHigh,
                    true,
                    errorHandlers);
            }
        }

        /// <summary>
        /// Do parsing for a venue map
        /// </summary>
        /// <returns>true if we did a venue search</returns>
        private async Task<bool> DoVenueMapFromPropertyBag()
        {
            string venueMapString = this.GetQueryValue("vm");

            try
            {
                if (!venueMapString.IsNullOrEmpty())
                {
                    // GetVenueId splits the vm value into a venue id and an optional floor name.
                    string venueParameter = Helper.GetVenueId(venueMapString, out string targetFloorString);
                    MainPage.globalPage.Map.VenueManager.ActiveVenue = await MainPage.globalPage.Map.VenueManager.CreateVenueMapAsync(venueParameter);

                    if (MainPage.globalPage.Map.VenueManager.ActiveVenue != null &&
                        !targetFloorString.IsNullOrEmpty() &&
                        MainPage.globalPage.Map.VenueManager.ActiveVenue.Floors != null)
                    {
                        int targetFloorIndex = 0;

                        // have to fetch all floors and check
                        for (int i = 0; i < MainPage.globalPage.Map.VenueManager.ActiveVenue.Floors.Count; i++)
                        {
                            if (string.Compare(targetFloorString, MainPage.globalPage.Map.VenueManager.ActiveVenue.Floors[i].DisplayName, StringComparison.CurrentCultureIgnoreCase) == 0)
                            {
                                targetFloorIndex = i;
                                break;
                            }
                        }

                        // 0 is an invalid floor; the venue already loads on its default
                        if (targetFloorIndex > 0)
                        {
                            MainPage.globalPage.Map.VenueManager.ActiveVenue.ActiveFloor = targetFloorIndex;
                        }
                    }

                    // This returns true once a venue was requested, even if no venue was created.
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Show the contact results disambiguation page
        /// </summary>
        /// <returns>true if the searching parameter has no errors</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "If the contact cannot be found we should log the error and continue finding any other contacts")]
        private bool DoContactSearchFromPropertyBag()
        {
            bool validContactsParameter = false;
            ContactData contact = null;

            try
            {
                string contactParameter = this.GetQueryValue("contact");
                if (!contactParameter.IsNullOrWhiteSpace())
                {
                    string[] contactTokens = contactParameter.Split('_');

                    // The contact has the form "name_email_address_phone". Fewer than two parts is
                    // not a contact, and the address and phone are optional.
                    if (contactTokens.Length >= 2)
                    {
                        // Each field has its own length cap, applied before URL decoding. The
                        // email allows 350 characters and the other fields allow 200.
                        string firstName = ExtractSafeString(contactTokens[0], 200);
                        string email = ExtractSafeString(contactTokens[1], 350);
                        string address = null;
                        string phoneNumber = null;

                        // backwards compatible
                        if (contactTokens.Length > 2)
                        {
                            address = ExtractSafeString(contactTokens[2], 200);
                        }

                        if (contactTokens.Length > 3)
                        {
                            phoneNumber = ExtractSafeString(contactTokens[3], 200);
                        }

                        contact = new ContactData(firstName, null, email, address, phoneNumber);
                        validContactsParameter = true;
                    }
                }
            }
            catch (Exception e)
            {
                MapsEventSource.Log.TraceException(e.Message);
                contact = null;
                validContactsParameter = false;
            }

            // if the driving directions did not function, query 
            // contact content
            if (contact != null)
            {
                var contactHelper = new ContactHelper();
                contactHelper.ExecuteContactSearch(contact, ContactHelper.OnContactResultReadyListener);
            }

            return validContactsParameter;
        }

        /// <summary>
        /// Execute a custom collection of one or several places
        /// </summary>
        /// <param name="collection">collection bounding box and the ResultCollection to set on the page model</param>
        /// <param name="firstResultPlace">first place to be executed in the collection</param>
        private void ExecuteCustomCollection(ResultCollection collection, Place firstResultPlace)
        {
            if (collection == null)
            {
                return;
            }

            // When no usable cp was given, the view is fitted to the pins. Several pins give their
            // bounding box. A single pin is centred at zoom 18 for a business and zoom 12
            // otherwise.
            if (!this.cpSpecified || this.currentLocation == null)
            {
                if (collection.BoundBox == null)
                {
                    // A box built from pins has zero size when all the pins share one point.
                    if (collection.Count > 1)
                    {
                        collection.BoundBox = new BoundBox
                        {
                            East = collection.Max(item => item.LatLong.Longitude),
                            West = collection.Min(item => item.LatLong.Longitude),
                            North = collection.Max(item => item.LatLong.Latitude),
                            South = collection.Min(item => item.LatLong.Latitude)
                        };
                    }
                    else 
                    {
                        Place firstPlace = firstResultPlace ?? collection.FirstOrDefault();
                        if (firstPlace != null && firstPlace.LatLong != null)
                        {
                            double startZoomLevel = 12;
                            if (firstPlace is BusinessData)
                            {
                                startZoomLevel = 18;
                            }
                            else if (firstPlace is LocationData)
                            {
                                startZoomLevel = 12;
                            }

                            collection.BoundBox = GeoMath.CenterPointZoomLevelToBoundBox(firstPlace.LatLong.Latitude, firstPlace.LatLong.Longitude, startZoomLevel, this.model.WindowRect.Width, this.model.WindowRect.Height);
                        }
                    }
                }
            }

            // When cp was given, the view centres on cp, at the explicit lvl if there was one and
            // otherwise at the current zoom. This only happens when the collection carries no
            // boundary of its own.
            if (this.cpSpecified && collection.BoundBox == null)
            {
                double startZoomLevel = this.model.HighFrequencyModel.MapZoomLevel;
                if (this.zoomSpecified)
                {
                    startZoomLevel = this.currentZoom;
                }

                if (this.currentLocation != null)
                {
                    collection.BoundBox = GeoMath.CenterPointZoomLevelToBoundBox(this.currentLocation.Latitude, this.currentLocation.Longitude, startZoomLevel, this.model.WindowRect.Width, this.model.WindowRect.Height);
                }
            }

            Dispatcher.DispatchOnUIThread(
                () =>
                {
                    // always execute once we know which operations need to be run in which dependency chain
                    Utils.Extensions.PushCollection(model.ResultBackStack, collection);
                    model.ResultForwardStack.Clear();

                    if (firstResultPlace != null)
                    {
                        // The selection is dispatched separately so that it runs after the
                        // collection has been pushed.
                        Dispatcher.DispatchOnUIThread(
                            () =>
                            {
                                model.SelectedPlace = firstResultPlace;
                            },
                            true);
                    }
                },
                false);
        }

        /// <summary>
        /// ExecuteQueryFromPropertyBag evaluates all possible paths within the activation to pin point a 
        /// search request to the map in a way which the requestor would expect.
        /// </summary>
        private async Task ExecuteQueryFromPropertyBag()
        {
            // try most complex custom data collection first
            // otherwise try a search, then a driving directions blade, then a venue map, then a contact
            if (!this.hasCollection)
            {
                // searches take priority over directions
                bool parameterHandled = this.DoSearchFromPropertyBag();

                if (!parameterHandled)
                {
                    parameterHandled = this.DoDrivingDirectionsFromPropertyBag();
                }

                if (!parameterHandled)
                {
                    parameterHandled = await this.DoVenueMapFromPropertyBag();
                }

                if (!parameterHandled)
                {
                    parameterHandled = this.DoContactSearchFromPropertyBag();
                }

                this.isValidParameterSpecified = this.isValidParameterSpecified || parameterHandled;

                // show something at the end of the changes set off by the protocol.
                // this should not override a calculated result from the protocol, but also shouldn't be part of the conditional call
                this.DoTrafficQueryFromPropertyBag();
            }

            // As a last resort, an activation that set nothing usable falls back to following the
            // user's location.
            if (!this.isValidParameterSpecified && !this.model.TrackingLocation)
            {
                model.TrackingLocation = true;
            }

            // log that we received a protocol string
            InstrumentProtocolEvents("Update", "Protocol", this.queryValues);
        }

        /// <summary>
        /// Help function to extract a piece of the query string.  Check the properties first then the rest of
        /// the query string
        /// </summary>
        /// <param name="key">query string key</param>
        /// <returns>query string value</returns>
        private string GetQueryValue(string key)
        {
            string value = null;

            if (!key.IsNullOrEmpty())
            {
                // Keys are lowered with the invariant culture before lookup, so callers may pass
                // any casing. This only matches if the parsed dictionary holds lower-case keys.
                key = key.ToLowerInvariant();
                if (this.queryValues.ContainsKey(key))
                {
                    value = this.queryValues[key];
                }

                // Query strings built with an encoded "&amp;" are split so that the key arrives as
                // "amp;" plus the real key, so a missing plain key is retried under that form. For
                // example, "?a=1&amp;lvl=5" yields the key "amp;lvl" with the value "5".
                if (value == null)
                {
                    // When a % is used to encode the "&", the parsing is occur incorrectly
                    // The value of m=... becomes amp;m
                    var modifiedKey = "amp;" + key;
                    if (this.queryValues.ContainsKey(modifiedKey))
                    {
                        value = this.queryValues[modifiedKey];
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Parse input string and either create a latlong or an address route location
        /// </summary>
        /// <param name="protocolInput">target route location to parse</param>
        /// <returns>RouteLocation</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "If we can't create a place return null.")]
        private RouteLocation GetRouteFromProtocolInput(string protocolInput)
        {
            RouteLocation rtpPlace = null;

            // Prefixes are matched ordinally and are case-sensitive, so "ADR." and "POS." are not
            // recognised.
            if (protocolInput.StartsWith("adr.", StringComparison.Ordinal))
            {
                string searchString = protocolInput.Remove(0, 4);
                rtpPlace = RouteLocation.newInputLocation(searchString);

                // in order to convert a query into a send-to-map-able directions operation, we must 
                // add the address to the recent search list or else it won't be searchable 
                RoamingSearchHistory.AddOrUpdateSearchString(searchString);
            }
            else if (protocolInput.StartsWith("pos.", StringComparison.Ordinal))
            {
                string rtpOptions = protocolInput.Remove(0, 4);
                string[] rtpTokens = rtpOptions.Split('_');

                if ((rtpTokens != null) && (rtpTokens.Length >= 2))
                {
                    // double.Parse throws on bad numbers. This method does not catch it, so the
                    // exception ends the directions step and the rest of ExecuteAfterMapReady.
                    double latitude = double.Parse(rtpTokens[0], CultureInfo.InvariantCulture);
                    double longitude = double.Parse(rtpTokens[1], CultureInfo.InvariantCulture);

                    // make sure location values are valid
                    if (latitude >= -90 && latitude <= 90 && longitude >= -180 && longitude <= 180)
                    {
                        // The default label is the coordinates with four decimals, joined by the
                        // current culture's list separator. For example, "47.6062, -122.3321" in
                        // en-US. A third token replaces this label.
                        string padName = latitude.ToString(".0000") + CultureInfo.CurrentCulture.TextInfo.ListSeparator + " " + longitude.ToString(".0000");

                        if (rtpTokens.Length > 2)
                        {
                            padName = ExtractSafeString(rtpTokens[2]);
                        }

                        rtpPlace = RouteLocation.newNamedLocation(padName, latitude, longitude);
                    }
                }
            }
            else if (!protocolInput.IsEmpty())
            {
                InstrumentProtocolEvents("Update", "Protocol", this.queryValues);
            }

            return rtpPlace;
        }

        /// <summary>
        /// We want to execute this query after we know the map is primed and ready for interaction calls. Wait until the 
        /// platform has notified us that the map is no longer booting up
        /// </summary>
        private void MapReady()
        {
            // The event can fire while the map is not yet ready, so the handler keeps listening
            // until MapReady is true.
            if (model.MapReady)
            {
                model.StopListeningFor("MapReady", this.MapReady);

                // execute the remainder of the protocol
                this.ExecuteAfterMapReady();
            }
        }

        /// <summary>
        /// Handles the Tick event of the timer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void timer_Tick(object sender, object e)
        {
            // A null timer means the search has already been sent, so a late tick is ignored.
            if (this.dispatchSearchTimer == null)
            {
                return;
            }

            // if we didn't get my location, we can still search for what the user asked for, but without a location
            if (this.model.HighFrequencyModel.CurrentLocation != null)
            {
                // sort using the my location position
                double finalLatitude = this.model.HighFrequencyModel.CurrentLocation.Latitude;
                double finalLongitude = this.model.HighFrequencyModel.CurrentLocation.Longitude;
                double startZoomLevel = 12;

                BoundBox boundingBox = GeoMath.CenterPointZoomLevelToBoundBox(finalLatitude, finalLongitude, startZoomLevel, Windows.UI.Xaml.Window.Current.Bounds.Width, Windows.UI.Xaml.Window.Current.Bounds.Height);

                // do a search for a Place if we haven't already
                this.model.MapSearchRequest = MapSearchHelper.GetAppropriateRequestForCharmRequest(
                    this.queryString, 
                    SortType.BestMatch.ToString(), 
                    boundingBox,
                    Instrumentation.ReuseOrCreateImpressionId(
                        Instrumentation.ImpressionIdAction.CreateNewGuid,
                        null,
                        this.queryString));
            }
            else
            {
                // do a search for a Place if we haven't already
                this.model.MapSearchRequest = MapSearchHelper.GetAppropriateRequestForCharmRequest(
                    this.queryString, 
                    SortType.BestMatch.ToString(), 
                    null,
                    Instrumentation.ReuseOrCreateImpressionId(
                        Instrumentation.ImpressionIdAction.CreateNewGuid,
                        null,
                        this.queryString));
            }

            // The timer is stopped and released after one tick, so the delayed search runs only
            // once.
            this.dispatchSearchTimer.Stop();
            this.dispatchSearchTimer = null;
        }

        #endregion
    }
}
