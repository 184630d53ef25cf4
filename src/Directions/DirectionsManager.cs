namespace Map.Directions
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using Bing.Maps;
    using Bing.Maps.Directions;
    using Common;
    using DataTypes;
    using DataTypes.Directions;
    using DataTypes.MapSearch;
    using Diagnostics;
    using global::Requests.MapSearch;
    using global::Utils;
    using Map.Landmarks;
    using Map.MapControl;
    using Map.Model;
    using Map.Requests;
    using Map.Utils;
    using Windows.UI;
    using Windows.UI.Core;
    using Windows.UI.ViewManagement;
    using Windows.UI.Xaml;
    using ResultCollection = Map.Model.ResultCollection;
    using Route = DataTypes.Directions.Route;

    /// <summary>
    /// Generates a Directions DataResult that includes all the data needed to display driving, walking, or transit
    /// directions. 
    /// </summary>
    public class DirectionsManager
    {
        /// <summary>
        /// Hook to the model
        /// </summary>
        private AppPageModel Model;

        /// <summary>
        /// Hook to the Map View
        /// </summary>
        private MapContainer MapContainer;

        /// <summary>
        /// DisambiguationAgent object
        /// </summary>
        private DisambiguationAgent disambiguationAgent;

        /// <summary>
        /// Route locations that use the current location
        /// </summary>
        private IEnumerable<RouteLocation> mostRecent;

        /// <summary>
        /// A list of routeable
        /// </summary>
        private IEnumerable<RouteableRequest> Requests;

        /// <summary>
        /// the routing requests for the DirectionsManager
        /// </summary>
        private MCDirectionsRequest McRouteRequest = null;

        /// <summary>
        /// Helper object
        /// </summary>
        private RouteArguments args;

        /// <summary>
        /// Lock object for Routes requests
        /// </summary>
        private object RouteRequestKey = new object();

        private bool changeMapView;
        
        private static bool ZoomIntoRoutePoint = true;

        /// <summary>
        /// Gets the DisambiguationAgent
        /// </summary>
        public DisambiguationAgent DisambiguationAgent { get { return this.disambiguationAgent; } }

        /// <summary>
        /// Initializes a new instance of the DirectionsManager class.
        /// </summary>
        public DirectionsManager()
        {
        }

        /// <summary>
        /// This method Serves specifically to establish inter-object connections
        /// hook to the mapContainer and model
        /// </summary>
        /// <param name="model">the App Page Model to use</param>
        /// <param name="mapContainer">the MapContainer to hook into</param>
        public void Initialize(AppPageModel model, MapContainer mapContainer)
        {
            this.Model = model;
            this.MapContainer = mapContainer;

            // Page model changes drive the directions UI, and position changes fill the
            // current-location entries.
            this.Model.PropertyChanged += this.PageModel_PropertyChanged;
            ((Bindable)(this.Model.HighFrequencyModel)).PropertyChanged += this.Location_PropertyChange;

            // Cancelling directions stops only the route request. Location searches keep running.
            this.Model.Activations.CancelDirections += CancelAnyDirectionsRouteRequests;
            this.Model.Activations.ClearMap += ClearDirectionsOnMap;
            // Opening the directions blade moves the selected place (or my location) into it.
            this.Model.Activations.ActivateDirectionsBlade += clearRoute => this.PrepareDirectionDataForDisplayInBlade(clearRoute);

            this.disambiguationAgent = new DisambiguationAgent(model, this);
            
            // By default, selecting a summary moves the map.
            this.changeMapView = true;
        }
        
        /// <summary>
        /// This will cancel the requests
        /// </summary>
        private void Cancel()
        {
            if (this.Requests != null)
            {
                foreach (var item in this.Requests)
                {
                    item.Request.Cancel();
                }
            }
        }
        
        /// <summary>
        /// Abstraction on where we collect the desired set of results from
        /// </summary>
        /// <returns>Wanted solution number</returns>
        public MaxSolutionsOption SolutionType()
        {
            // All modes ask for up to three routes, which matches the three placeholders in
            // InitializeRoutes.
            return MaxSolutionsOption.ThreeRoutes;
        }
        /// <summary>
        /// Query for directions using CalcRoute
        /// </summary>
        /// <param name="origin">the names of the location to start from</param>
        /// <param name="destination">the names of the location to end on</param>
        /// <param name="changeMapView">whether or not to change the mapview after sending the direction query. This is used for setting 
        /// the map viewport explicitly from within an event that fires as a result of a query</param>
        public void CalculateDirections(RouteLocation origin, RouteLocation destination, bool changeMapView = true)
        {
            this.changeMapView = changeMapView;

            // Let the system know that we are doing routing.
            this.Model.AppMode = AppMode.Routing;

            bool? geoOboBlockPassed = this.Model.GeoBlockPassed;
            // GetValueOrDefault is true only when a value is present and true, so an unknown geo
            // check blocks routing the same way a failed one does.
            if (geoOboBlockPassed.GetValueOrDefault() && geoOboBlockPassed.HasValue && IsRouteOptionAvailable())
            {
                // Only typed text is added to the roaming search history. Resolved places and the
                // user's position are not.
                if (origin.Type == LocationType.InputText)
                {
                    SearchHistory.RoamingSearchHistory.AddOrUpdateSearchString(origin.Name);
                }

                if (destination.Type == LocationType.InputText)
                {
                    SearchHistory.RoamingSearchHistory.AddOrUpdateSearchString(destination.Name);
                }

                // The disambiguation agent is reset before the new request, so lists from a
                // previous query do not carry over.
                this.DisambiguationAgent.Initialize();
                // The returned task is not awaited, so this method returns before the route
                // request has been set up.
                this.DoRouteRequest(origin, destination);
            }
        }

        /// <summary>
        /// Clears all the pending requests.
        /// </summary>
        private void ClearPendingRequests()
        {
            this.CancelAnyLocationRequests();
            this.CancelAnyDirectionsRouteRequests();
        }

        /// <summary>
        /// redraws the routes after the map is ready, used when restoring from imersive without a query
        /// </summary>
        private void redrawRouteLines()
        {
            // The listener is removed first, so a deferred redraw runs only once.
            this.Model.StopListeningFor("MapReady", new Action(redrawRouteLines));

            if(this.Model.CurrentResults != null && this.Model.CurrentResults.RouteLine != null && this.Model.CurrentResults.RouteLine.Count > 0)
            {
                // Only the first route line is refreshed for the current view.
                this.Model.CurrentResults.RouteLine[0].UpdatePolylineForViewChange();   
            }
        }

        /// <summary>
        /// Main directions processing method, normally runs in UI Thread
        /// </summary>
        public void ProcessDirectionResults(ResultCollection temp, bool changeMapView = true)
        {
            this.changeMapView = changeMapView;

            DispatchedHandler d = () =>
            {
                DirectionsDataResult directions = temp.Detail as DirectionsDataResult;
                // SelectedRoute must be a valid index into Routes for the stored result.
                var route = directions.Routes[directions.SelectedRoute];

                // Origin and destination are rebuilt as named locations with coordinates, so
                // restoring the result does not search for them again.
                this.Model.Origin = RouteLocation.newNamedLocation(route.Origin.Name, route.Origin.LatLong.Latitude, route.Origin.LatLong.Longitude);
                this.Model.Destination = RouteLocation.newNamedLocation(route.Destination.Name, route.Destination.LatLong.Latitude, route.Destination.LatLong.Longitude);
                temp.Query = this.Model.CurrentQuery;
                this.Model.DirectionsResult = directions;
                // Pushing the collection starts a new history branch, so forward history is
                // dropped.
                this.Model.ResultBackStack.PushCollection(temp);
                this.Model.ResultForwardStack.Clear();
                this.Model.SelectedPlace = null;

                // If the map is not ready yet, the redraw is deferred until the "MapReady" event.
                if(!this.Model.MapReady)
                {
                    this.Model.ListenFor("MapReady", new Action(redrawRouteLines));
                }
                else
                {
                    redrawRouteLines();
                }
            };

            // The dispatcher is called with false. The assignments depend on DispatchOnUIThread to
            // run on the UI thread.
            Dispatcher.DispatchOnUIThread(d, false);
        }

        /// <summary>
        /// Initializes a new instance of ClearRequests before setting RouteRequestArgumentHelper object.
        /// </summary>
        /// <param name="originHasFocus">the origin route argument of routabel requests</param>
        public void SetRoutableArgsToOriginDestinationAndClearAssociatedDisambiguationList(bool originHasFocus)
        {
            // Only the list for the field that has focus is cleared, and only its slot in the
            // arguments is replaced.
            if (originHasFocus)
            {
                this.DisambiguationAgent.ClearList(DisambiguationListType.Origin);

                if (this.args != null && this.args.Routable != null && this.args.Routable.Count > 0)
                {
                    // Slot 0 holds the origin and slot 1 the destination, as set up in
                    // SetupRouteRequestArgumentHelper.
                    this.args.Routable[0] = this.Model.Origin;
                }
            }
            else
            {
                this.DisambiguationAgent.ClearList(DisambiguationListType.Destination);

                if (this.args != null && this.args.Routable != null && this.args.Routable.Count > 1)
                {
                    this.args.Routable[1] = this.Model.Destination;
                }
            }
        }

        /// <summary>
        /// Packages up all the available data into either origin or destination for a route query.
        /// </summary>
        /// <param name="clearRoute">A temporary hack to make transit work... </param>
        /// <returns>True if it finds new route information, false if it goes with old information</returns>
        public bool PrepareDirectionDataForDisplayInBlade(bool clearRoute)
        {            
            bool transferLocation = false;
            bool businessLocation = false;
            string itemName = string.Empty;
            string itemAddress = string.Empty;
            string itemPhoneNumber = string.Empty;
            GeocodePoint gp = null;
            bool itemIsCurrentLoc = false;

            if ((this.MapContainer != null) && (null != this.Model))
            {
                if (clearRoute)
                {
                    // The user's position counts as the target only while both its pin and its
                    // flyout are visible. Otherwise the selected place is used.
                    if (this.MapContainer.MePoi != null && 
                        this.MapContainer.MePoi.Visibility == Visibility.Visible &&
                        this.MapContainer.MePoi.FlyoutVisibility == Visibility.Visible)
                    {
                        itemIsCurrentLoc = true;
                        transferLocation = true;
                    }
                    else if (this.Model.SelectedPlace != null)
                    {
                        this.SetupItemInformationFromSelectedPlace(ref transferLocation, ref businessLocation, ref gp, 
                            out itemName, out itemAddress, out itemPhoneNumber);
                    }

                    // When a target is found, all disambiguation lists are cleared and only the
                    // destination is set.
                    if (transferLocation)
                    {
                        this.DisambiguationAgent.ClearAllLists();
                        this.InitializeModelOriginAndDestination(businessLocation, itemName, itemAddress, itemPhoneNumber, 
                            gp, itemIsCurrentLoc);
                    }

                    // An empty origin defaults to the user's position, unless the destination
                    // already is the user's position, because that would route a place to itself.
                    if (this.Model.LocationSvcsAvailable && this.Model.Origin == RouteLocation.Empty 
                        && this.Model.Destination != RouteLocation.Current)
                    {
                        this.Model.Origin = RouteLocation.Current;
                    }
                }
            }

            return transferLocation;
        }

        /// <summary>
        /// Generate appropriate summary string for walking/driving overview route
        /// </summary>
        /// <param name="totalDistance">total distance of the route</param>
        /// <param name="totalTime">total time of the route in seconds</param>
        /// <param name="unit">Mile or Kilometer</param>
        /// <param name="useFormattedUnit">whether to use the abbreviated unit</param>
        /// <returns>Formatted string of distance and time for a given route</returns>
        public static string SetupDrivingWalkingSummary(double totalDistance, double totalTime, DistanceUnit unit, bool useFormattedUnit = true)
        {
            // Every unit other than Km falls back to the mile strings.
            string unitString = (unit == DistanceUnit.Km) ? ResourceManager.Instance.Kilometer : ResourceManager.Instance.Mile;

            string unitStringNonAbbrev = (unit == DistanceUnit.Km) ? ResourceManager.Instance.KilometerNonAbbreviated : ResourceManager.Instance.MileNonAbbreviated;

            if (!useFormattedUnit)
            {
                unitString = unitStringNonAbbrev;
            }

            double distance = DirectionsManager.ConvertDistance(totalDistance, unit);

            // The distance is rounded to one decimal place after the unit conversion, so the same
            // route can show slightly different values in km and in miles.
            double roundedDistance = Math.Round(distance, 1);

            double hours = TimeSpan.FromSeconds(totalTime).TotalHours;

            if (hours < 1)
            {
                // The minutes are rounded up, so any partial minute counts. For example, 90
                // seconds is 0.025 hours, which gives ceil(1.5) = 2 minutes.
                int minutes = (int)Math.Ceiling(hours * 60);

                // Zero seconds would read "0 minutes", so one minute is the smallest value ever
                // shown.
                if (minutes == 0)
                {
                    minutes = 1;
                }

                return string.Format(ResourceManager.Instance.DirectionsDistanceUnitsMinsOnly, roundedDistance, unitString, minutes);
            }

            // Whole hours are truncated, and the remainder is rounded up to minutes. For example,
            // 5430 s is 1.508 h, which gives 1 hour and ceil(30.5) = 31 minutes.
            int hourPortion = (int)hours;
            int minutesPortion = (int)Math.Ceiling((hours - hourPortion) * 60);

            return string.Format(ResourceManager.Instance.DirectionsDistanceUnitsHoursMins, roundedDistance, unitString, hourPortion, minutesPortion);
        }

        /// <summary>
        /// generate appropriate summary string for transit overview route
        /// </summary>
        /// <param name="departureTime">time to depart</param>
        /// <param name="arrivalTime">time to arrive</param>
        /// <param name="totalTime">amount of time spent on route</param>
        /// <returns>transit route summary string with departure time, arrival time, and total time required</returns>
        public static string SetupTransitSummary(string departureTime, string arrivalTime, double totalTime)
        {
            double hours = TimeSpan.FromSeconds(totalTime).TotalHours;

            if (hours < 1)
            {
                // Rounding is the same as in the driving summary: partial minutes round up, and
                // the result is at least 1.
                int minutes = (int)Math.Ceiling(hours * 60);

                if (minutes == 0)
                {
                    minutes = 1;
                }

                return string.Format(ResourceManager.Instance.TransitMinsOnlyDepartureArrivalTime, minutes, departureTime, arrivalTime);
            }

            // Whole hours are truncated, and the remaining fraction is rounded up to minutes.
            int hourPortion = (int)hours;
            int minutesPortion = (int)Math.Ceiling((hours - hourPortion) * 60);

            return string.Format(ResourceManager.Instance.TransitHoursMinsDepartureArrivalTime, hourPortion, minutesPortion, departureTime, arrivalTime);
        }

        /// <summary>
        /// Sets up remove time for transit display
        /// </summary>
        /// <param name="totalTime">total number of seconds</param>
        /// <returns>transit route duration for bubble display</returns>
        public static string SetupTransitDuration(double totalTime)
        {
            double hours = TimeSpan.FromSeconds(totalTime).TotalHours;

            if (hours < 1)
            {
                // The bubble duration uses the same rounding as the summaries, so the bubble and
                // the list always agree.
                int minutes = (int)Math.Ceiling(hours * 60);

                if (minutes == 0)
                {
                    minutes = 1;
                }

                return string.Format(ResourceManager.Instance.DirectionsMinsOnly, minutes);
            }

            int hourPortion = (int)hours;
            int minutesPortion = (int)Math.Ceiling((hours - hourPortion) * 60);

            return string.Format(ResourceManager.Instance.DirectionsHoursMins, hourPortion, minutesPortion);
        }

        /// <summary>
        /// Initiates routing request
        /// </summary>
        private async Task DoRouteRequest(RouteLocation origin, RouteLocation destination, int selectedRoute = 0)
        {
            var checkGeoBlock = this.Model.GeoBlockPassed;
            // Routing waits until the geo check has both finished and passed.
            if (!this.Model.GeoBlockDone || !(checkGeoBlock.GetValueOrDefault() && checkGeoBlock.HasValue))
            {
                return;
            }

            Instrumentation.LogClientClickEvent("DirOverviewRouteListing", "Directions List");

            // Setting up the request touches the model and the map, so it runs on the main view's
            // dispatcher.
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                CoreDispatcherPriority.Normal,
                () =>
                {
                    // Order matters: the arguments must exist before old requests are cleared, the
                    // searches are started and disambiguation reads both.
                    this.SetupRouteRequestArgumentHelper(origin, destination);
                    this.InitializeRouteRequest();
                    // This starts the location searches without awaiting them. Routing may start
                    // before they finish, and it stops again if either end still lacks
                    // coordinates.
                    this.GetOriginAndDestinationLocations(this.args);
                    this.DisambiguationAgent.SetupDisambiguationQueryOnOriginAndDestination(this.Requests, this.args);

                    // InitializeRouteRequest has just cleared the route request, so this normally
                    // goes ahead. It is skipped only if another request was set up in between.
                    if (!this.IsProcessingRouteRequest())
                    {
                        this.StartRouteRequest(selectedRoute);
                    }
                });
        }

        /// <summary>
        /// Gets the respective Lat/Long of all the input points (Origin and Destination) for routing
        /// </summary>
        /// <param name="args">The routing arguments. Basically, the origin and destinations from the Search box</param>
        private async void GetOriginAndDestinationLocations(RouteArguments args)
        {
            this.Model.ShowProgressBar = true;

            // Only input entries with a non-blank name get a search request. Current-location
            // entries are filled from the device position instead.
            var temp = args.Routable.Where(item => item != null && item.isInput && item.Name.Trim().Length > 0).ToList();

            // The query is deferred: it is evaluated again wherever mostRecent is enumerated. The
            // current-location entries are cleared here, so a stale position cannot be routed
            // before a fresh fill.
            this.mostRecent = args.Routable.Where(item => item != null && item.Type == LocationType.Current);

            foreach (RouteLocation item in this.mostRecent)
            {
                item.LatLong = null;
            }

            // Each place search is limited to the current map bounds and sorted by distance, and
            // each gets a new impression id.
            this.Requests = temp.Where(item => item.isInput).Select(item => new RouteableRequest
            {
                Item = item,
                Request = MapSearchHelper.GetAppropriateRequestForCharmRequest(
                    item.Name,
                    SortType.Distance.ToString(),
                    new DataTypes.BoundBox()
                    {
                        West = this.Model.HighFrequencyModel.MapBounds.West,
                        South = this.Model.HighFrequencyModel.MapBounds.South,
                        East = this.Model.HighFrequencyModel.MapBounds.East,
                        North = this.Model.HighFrequencyModel.MapBounds.North
                    },
                    Instrumentation.ReuseOrCreateImpressionId(Instrumentation.ImpressionIdAction.CreateNewGuid, null, item.Name),
                    null)
            }).ToList();

            // If a fix already exists, the current-location entries are filled before any search
            // is awaited.
            if (this.Model.HighFrequencyModel.CurrentLocation != null)
            {
                bool zeroLat = this.Model.HighFrequencyModel.CurrentLocation.Longitude == 0;
                bool zeroLon = this.Model.HighFrequencyModel.CurrentLocation.Latitude == 0;

                if(!zeroLat || !zeroLon)
                {
                    this.SetCurrentPoints();
                }
            }

            foreach (var item in this.Requests)
            {
                if (item.Request != null)
                {
                    SearchData result = await item.Request.SendAndParse();

                    // After each search the fill is tried again, because a location fix may have
                    // arrived while the request was awaited.
                    if (this.Model.HighFrequencyModel.CurrentLocation != null && (this.Model.HighFrequencyModel.CurrentLocation.Longitude != 0 || this.Model.HighFrequencyModel.CurrentLocation.Latitude != 0))
                    {
                        this.SetCurrentPoints();
                    }

                    this.LocationResults(result);
                }
                else
                {
                    this.Model.ShowProgressBar = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Checks whether a route request exists
        /// </summary>
        /// <returns>True if there is a route request</returns>
        private bool RouteRequest_NE_NULL()
        {
            return (null != this.McRouteRequest);
        }

        /// <summary>
        /// Cancels the McRouteRequest
        /// </summary>
        private void RouteRequest_Cancel()
        {
            this.McRouteRequest.Cancel();
        }

        /// <summary>
        /// Initializes a new instance of ClearRouteObjects.
        /// </summary>
        public void InitializeRouteRequest()
        {
            // Pending location and route requests are cancelled before the references are dropped.
            // Once a reference is dropped, the old request can no longer be reached to cancel it.
            lock (this.RouteRequestKey)
            {
                this.ClearPendingRequests();
                // The model's copy is cleared as well, so the avoid options shown in the summary
                // never come from a stale request.
                this.McRouteRequest = null;
                this.Model.MCDirectionsRequest = null;
            }
        }

        /// <summary>
        /// Checks to see if we currently have a route request ongoing
        /// </summary>
        /// <returns>True if not null, false otherwise</returns>
        private bool IsProcessingRouteRequest()
        {
            lock (this.RouteRequestKey)
            {
                // A non-null route request means routing is in progress. It is cleared only by
                // InitializeRouteRequest.
                if (this.RouteRequest_NE_NULL())
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// This will set the ball rolling on MC directions
        /// </summary>
        private void SetMCRouteRequest()
        {
            lock (this.RouteRequestKey)
            {
                this.McRouteRequest = this.SetupMCDirectionsRouteRequest();
                this.Model.MCDirectionsRequest = this.McRouteRequest;
                
                // The map control's own active-route line is hidden, because the route lines are
                // drawn from the converted results.
                this.MapContainer.Map.DirectionsRenderOptions.ActiveRoutePolylineOptions.Visible = false;
                // The map's directions manager receives the same options and waypoints that were
                // built for the request, so CalculateDirectionsAsync uses them.
                this.MapContainer.Map.DirectionsManager.RequestOptions = this.McRouteRequest.RequestOptions;
                this.MapContainer.Map.DirectionsManager.Waypoints = this.McRouteRequest.WayPoints;
            }
        }

        public bool WalkingAvailable()
        {
            return true;
        }

        public bool TransitAvailable()
        {
            return true;
        }

        public bool DrivingAvailable()
        {
            return true;
        }

        public bool IsRouteOptionAvailable()
        {      
            // Modes other than transit, walking and driving are never routable.
            switch (this.Model.DirectionsMode)
            {
                case DirectionRouteMode.Transit:
                    return this.TransitAvailable();
                case DirectionRouteMode.Walking:
                    return this.WalkingAvailable();
                case DirectionRouteMode.Driving:
                    return this.DrivingAvailable();
                default:
                    return false;
            }
        }

        /// <summary>
        /// Starts the route request, async
        /// </summary>
        public async void StartRouteRequest(int selectedRoute = 0)
        {
            // The lat/long search started and might have finished. Check if you can go ahead with the routing
            var checkGeoBlock = this.Model.GeoBlockPassed;
            // The geo check and mode availability are checked again here, because this also runs
            // straight from the location callback.
            if (checkGeoBlock.GetValueOrDefault() && checkGeoBlock.HasValue && this.IsRouteOptionAvailable())
            {
                if (this.IsProcessingRouteRequest())
                {
                    return;
                }

                if (!this.InitializeModelOriginAndDestination())
                {
                    return;
                }

                // Error check short route requests
                if (Helper.WalkingTooClose(this.Model.Origin.LatLong, this.Model.Destination.LatLong) ||
                    (Helper.DrivingAndTransitTooClose(this.Model.Origin.LatLong, this.Model.Destination.LatLong) && this.Model.DirectionsMode != DirectionRouteMode.Walking))
                {
                    this.Model.ShowProgressBar = false;
                    this.Model.Errors.DirectionsRouteNotLongEnough();
                    return;
                }

                // The check is repeated right before the request is set up, so a request created
                // in the meantime is not replaced.
                if (this.IsProcessingRouteRequest())
                {
                    return;
                }

                this.Model.ShowProgressBar = true;
                this.SetMCRouteRequest();
                Instrumentation.LogStartPerfEvent("TTGfromRoutingService");

                // The request is only awaited. The results reach the UI through the
                // DirectionsResult property change, not through this method.
                await this.GetMCDirectionResults();
            }
        }

        /// <summary>
        /// This will get the MC routes and process them
        /// </summary>
        private async Task GetMCDirectionResults()
        {
            RouteResponse routeResponse = await this.MapContainer.Map.DirectionsManager.CalculateDirectionsAsync();

            // Only a successful response is converted. Any other code shows its error, and then
            // disambiguation is reopened.
            if (routeResponse.ResponseCode == RouteResponseCode.Success)
            {
                List<Route> routes = await BingRoutesToDirectionsRoutes(routeResponse.Routes);

                string optimize = this.MapContainer.Map.DirectionsManager.RequestOptions.TimeType.ToString();

                DateTimeOffset timeType = this.MapContainer.Map.DirectionsManager.RequestOptions.TransitTime;

                DirectionsDataResult result = new DirectionsDataResult();

                InitializeRoutes(result);
                result.TimeOption = optimize;
                result.TransitTime = timeType;
                result.Routes = routes;

                // A success with no convertible routes, including a conversion that threw, is
                // reported as a connection error.
                if (routes == null || routes.Count == 0)
                {
                    this.UpdateStatusCode(RouteResponseCode.ConnectionError);
                }
                else
                {
                    // The active route is cleared before the new result is stored and set again
                    // afterwards, using the same index as the result's selected route, which is 0.
                    this.MapContainer.Map.DirectionsManager.ActiveRoute = null;
                    this.Model.DirectionsResult = result;
                    this.MapContainer.Map.DirectionsManager.ActiveRoute = routeResponse.Routes[result.SelectedRoute];
                }
            }
            else
            {
                this.UpdateStatusCode(routeResponse.ResponseCode);

                if(this.Model.DisambiguationParameters != null && this.Model.DisambiguationParameters.DirectionDisambiguationMode != DisambiguationMode.Off)
                {
                    // When disambiguation is active, its list is reopened in full and not limited
                    // to locations after a failed route.
                    this.Model.DisambiguationParameters.DisambigListCollapseMode = false;
                    this.Model.DisambiguationParameters.DisambigLocationsOnly = false;
                }
            }
        }

        /// <summary>
        /// Prepares the directions result with three empty routes
        /// </summary>
        /// <param name="ret">the directions result to prepare</param>
        /// <returns>the prepared directions result</returns>
        private static DirectionsDataResult InitializeRoutes(DirectionsDataResult ret)
        {
            // Three placeholder routes match the three-route maximum asked for, and the first one
            // is selected. Storing the converted routes afterwards replaces the placeholders.
            ret.Routes = new List<Route>();

            for (int i = 0; i < 3; i++)
            {
                ret.Routes.Add(new Route() { RouteExists = false, RouteLineExists = false });
            }

            ret.SelectedRoute = 0;

            return ret;
        }

        /// <summary>
        /// Builds the routing request for the map control from the model settings and the route arguments
        /// </summary>
        /// <returns>the prepared directions request</returns>
        private MCDirectionsRequest SetupMCDirectionsRouteRequest()
        {
            // The map's own options object is changed in place. Any setting not assigned below
            // keeps the value from the previous request.
            DirectionsRequestOptions options = this.MapContainer.Map.DirectionsManager.RequestOptions;
            // Formatted instructions are needed, because the EndLocation and TransitStop tags are
            // read from them.
            options.FormattedInstruction = true;

            switch (this.Model.DirectionsMode)
            {
                case DirectionRouteMode.Driving:
                    options.RouteMode = RouteModeOption.Driving;
                    options.MaxSolutions = this.SolutionType();
                    break;

                case DirectionRouteMode.Walking:
                    options.RouteMode = RouteModeOption.Walking;
                    options.MaxSolutions = this.SolutionType();
                    break;

                case DirectionRouteMode.Transit:
                    options.RouteMode = RouteModeOption.Transit;

                    // Transit modes other than the four handled keep the time type from the
                    // previous request.
                    if (this.Model.TransitMode == TransitMode.ArriveBy)
                    {
                        options.TimeType = TimeTypeOption.Arrival;
                    }
                    else if (this.Model.TransitMode == TransitMode.DepartAt || this.Model.TransitMode == TransitMode.LeaveNow)
                    {
                        options.TimeType = TimeTypeOption.Departure;
                    }
                    else if (this.Model.TransitMode == TransitMode.LastTrain)
                    {
                        options.TimeType = TimeTypeOption.LastAvailable;
                    }

                    // "Leave now" is stamped with the clock at the moment the request is built.
                    // The other modes use the time the user picked.
                    options.TransitTime = this.Model.TransitMode == TransitMode.LeaveNow ? DateTime.Now : this.Model.TransitRequestDateTime;
                    options.MaxSolutions = this.SolutionType();
                    break;
            }

            options.DistanceUnit = this.Model.DistanceUnitType == DistanceUnit.Km ? DistanceUnitOption.Kilometer : DistanceUnitOption.Mile;
            // The unit used for this query is stored, so later displays can tell that the unit has
            // changed since.
            this.Model.DistanceUnitTypeAtLastQuery = this.Model.DistanceUnitType;

            // avoid options
            options.Avoid = AvoidOption.None;

            // Highway and toll flags apply only to driving.
            if (this.Model.DirectionsMode == DirectionRouteMode.Driving)
            {
                if (this.Model.AvoidHighways)
                {
                    options.Avoid |= AvoidOption.Highways;
                }

                if (this.Model.AvoidTolls)
                {
                    options.Avoid |= AvoidOption.Tolls;
                }
            }
            else if (this.Model.DirectionsMode == DirectionRouteMode.Transit && this.Model.AppRegion.TwoLetterCode.ToLowerInvariant().Equals(@"-jp".ToLowerInvariant()))
            {
                if (this.Model.AvoidAirplanes)
                {
                    options.Avoid |= AvoidOption.Airline;
                }

                if (this.Model.AvoidTrains)
                {
                    // With AvoidTrains set, None avoids bullet trains, Express avoids express
                    // trains, and any other value adds no flag.
                    if (this.Model.AvoidExpressTrains == AvoidTrainOption.None)
                    {
                        options.Avoid |= AvoidOption.BulletTrain;
                    }
                    else if (this.Model.AvoidExpressTrains == AvoidTrainOption.Express)
                    {
                        options.Avoid |= AvoidOption.ExpressTrain;
                    }
                }

                if (this.Model.TransitPreference == TransitPreferenceOption.Default)
                {
                    options.Optimize = OptimizeOption.Time;
                }
                else if (this.Model.TransitPreference == TransitPreferenceOption.FewerTransfers)
                {
                    options.Optimize = OptimizeOption.MinimizeTransfers;
                }
                else if (this.Model.TransitPreference == TransitPreferenceOption.LowerFare)
                {
                    options.Optimize = OptimizeOption.MinimizeCost;
                }
                else if (this.Model.TransitPreference == TransitPreferenceOption.LessWalking)
                {
                    options.Optimize = OptimizeOption.MinimizeWalking;
                }
            }

            // the waypoints of the route
            Bing.Maps.Directions.WaypointCollection waypoints = new Bing.Maps.Directions.WaypointCollection();

            // Waypoints follow the routable order, origin first and destination last. Every entry
            // needs coordinates at this point.
            foreach (RouteLocation location in this.args.Routable)
            {
                waypoints.Add(new Bing.Maps.Directions.Waypoint(new Location(location.LatLong.Latitude, location.LatLong.Longitude)));
            }

            MCDirectionsRequest request = new MCDirectionsRequest();
            request.Init(this.MapContainer.Map.DirectionsManager);
            request.RequestOptions = options;
            request.WayPoints = waypoints;

            return request;
        }

        #region Route Response Conversion

        /// <summary>
        /// Converts the <seealso cref="RouteCollection"/> to System.Collections.List{Route} to be downloaded into 
        /// DirectionsResult.
        /// </summary>
        /// <param name="routes">A <seealso cref="RouteCollection"/> representing some routes</param>
        /// <returns>A Task representing parsing the DM routes into local ones. Has a promised return 
        /// of List{Route}</returns>
        public static async Task<List<Route>> BingRoutesToDirectionsRoutes(RouteCollection routes)
        {
            bool transitAvail = false;

            // One mode is worked out for the whole collection and stamped on every route.
            DirectionRouteMode directionMode = ConvertRouteModeOption(DirectionsManager.GetRouteMode(routes));

            List<Route> directionsRoutes = new List<Route>();

            try
            {
                // The provider text is static and reset on every conversion, so a route without
                // transit lines clears the previous text instead of keeping it.
                JapanLegalProviderInfo = "";

                // The provider is taken only from the first transit line of the first itinerary
                // item of the first leg of the first route. Every step of the chain is checked,
                // because non-transit routes have no transit lines.
                if (routes != null && routes.Count > 0 && routes[0].RouteLegs != null && routes[0].RouteLegs.Count > 0 && routes[0].RouteLegs[0].ItineraryItems != null &&
                    routes[0].RouteLegs[0].ItineraryItems.Count > 0 && routes[0].RouteLegs[0].ItineraryItems[0].TransitLines != null && routes[0].RouteLegs[0].ItineraryItems[0].TransitLines.Count > 0)
                {
                    JapanLegalProviderInfo = routes[0].RouteLegs[0].ItineraryItems[0].TransitLines[0].ProviderInfo;
                }

                // Null entries in the collection are skipped, so the returned list can be shorter
                // than the service's route count.
                foreach (var item in routes)
                {
                    // Make sure that we only process real routes. 
                    if (item != null)
                    {
                        Route temp = new Route()
                        {
                            Itinerary = new List<Place>(),
                            RouteOverview = new List<StepSummary>(),
                            RouteExists = true,
                            RouteMode = directionMode
                        };

                        temp.RouteLine = await GetRouteLine(item);
                        temp.RouteLineExists = true;

                        temp.Bound = new BoundBox();
                        temp.Bound.North = item.Bounds.North;
                        temp.Bound.South = item.Bounds.South;
                        temp.Bound.East = item.Bounds.East;
                        temp.Bound.West = item.Bounds.West;

                        temp.TotalDistance = item.TravelDistance;
                        temp.TotalTime = item.TravelDuration;
                        temp.Cost = 0d;
                        temp.LineSegmentIndex = new List<SegmentType>();

                        // Only the first alternate via of the first leg is kept. The field stays
                        // null when the service returns none.
                        if(item.RouteLegs != null && item.RouteLegs.Count > 0 && item.RouteLegs[0].AlternateVias != null && item.RouteLegs[0].AlternateVias.Count > 0)
                        {
                            temp.AlternateVia = new GeoPoint();
                            temp.AlternateVia.Longitude = item.RouteLegs[0].AlternateVias[0].Location.Longitude;
                            temp.AlternateVia.Latitude = item.RouteLegs[0].AlternateVias[0].Location.Latitude;
                        }

                        foreach (var routeLeg in item.RouteLegs)
                        {
                            // The cost is summed over all legs. It starts at 0, so routes without
                            // fares stay at 0, and 0 means no fare is shown.
                            temp.Cost += routeLeg.Cost;

                            List<StepSummary> tempRouteOverview = new List<StepSummary>();
                            double lastDistance = 0;
                            // Step numbering starts again at 1 for each route leg, and the
                            // distance carry starts again at 0.
                            int i = 1;

                            foreach (var itineraryItem in routeLeg.ItineraryItems)
                            {
                                DirectionsBaseData p = DirectionsDataFactory(tempRouteOverview, ref lastDistance, ref i, itineraryItem);
                                temp.Itinerary.Add(p);

                                
                                // Add the index segments.
                                SegmentType segment = new SegmentType();

                                // The segment colour comes from the first transit line only. Steps
                                // without lines keep the default colour of SegmentType.
                                if(itineraryItem.TransitLines != null && itineraryItem.TransitLines.Count > 0)
                                {
                                    segment.LineColor = itineraryItem.TransitLines[0].LineColor;
                                }

                                // Path indices come from the first detail entry. Steps whose
                                // maneuver type contains "Walk" are drawn with a non-solid line.
                                if(itineraryItem.ItineraryItemDetails != null && itineraryItem.ItineraryItemDetails.Count > 0)
                                {
                                    segment.StartIndexKey = itineraryItem.ItineraryItemDetails[0].StartPathIndex;
                                    segment.EndIndexKey = itineraryItem.ItineraryItemDetails[0].EndPathIndex;
                                    segment.Solid = (!itineraryItem.ItineraryItemDetails[0].ManeuverType.Contains("Walk"));
                                }
                                else
                                {
                                    // When a step has no details, its segment is made to cover the
                                    // whole path, from index 0 to the last point.
                                    segment.StartIndexKey = 0;
                                    segment.EndIndexKey = item.RoutePath.PathPoints.Count - 1;
                                    segment.Solid = true;
                                }

                                temp.LineSegmentIndex.Add(segment);

                                // The loop yields on every second itinerary item, so the UI thread
                                // gets turns while long transit itineraries are converted. The
                                // flag alternates and is shared across all legs and routes in this
                                // call.
                                if(transitAvail)
                                {
                                    await Task.Yield();
                                }

                                transitAvail = !transitAvail;
                            }//Itinerary

                            temp.RouteOverview.AddRange(tempRouteOverview);
                        }//RouteLeg

                        // Departure and arrival times are set only for transit. They come from the
                        // start of the first leg and the end of the last leg.
                        if(temp.RouteMode == DirectionRouteMode.Transit)
                        {                            
                            if(item.RouteLegs.Count > 0)
                            {
                                temp.DepartureTime = ProcessLongDate(item.RouteLegs.First().StartTime.ToString(CultureInfo.InvariantCulture));
                                temp.DepartureDateTime = item.RouteLegs.First().StartTime;
                                temp.ArrivalTime = ProcessLongDate(item.RouteLegs.Last().EndTime.ToString(CultureInfo.InvariantCulture));
                            }

                            // The destination step is added after the times are set, because it is
                            // only appended when DepartureTime is not empty.
                            AddEndDestinationForTransitRoute(temp);
                        }

                        directionsRoutes.Add(temp);
                    }//If(item != null)
                }//Foreach
            }
            catch (Exception)
            {
            }

            return directionsRoutes;
        }

        /// <summary>
        /// Gets the route line
        /// </summary>
        private static async Task<List<GeoPoint>> GetRouteLine(Bing.Maps.Directions.Route route)
        {
            // The counter is local, so every route line starts its own count of 100.
            int cycles = 0;

            // make sure we operate on a detached copy
            List<GeoPoint> detachedRouteLine = new List<GeoPoint>();

            // do manual conversion
            foreach (Location entry in route.RoutePath.PathPoints)
            {
                // make a new GeoPoint copy
                GeoPoint copy = new GeoPoint();
                copy.Latitude = entry.Latitude;
                copy.Longitude = entry.Longitude;

                // add the copy
                detachedRouteLine.Add(copy);

                // every x entries: release control
                cycles = (cycles + 1) % 100;
                if (cycles == 0)
                {
                    await Task.Yield();
                }
            }

            return detachedRouteLine;
        }

        /// <summary>
        /// Loops through the route collection that we receive to see what type of route was found.
        /// </summary>
        /// <param name="routes">The RouteCollection</param>
        /// <returns>Driving, bycyling or transit Route</returns>
        private static Bing.Maps.Directions.RouteModeOption GetRouteMode(Bing.Maps.Directions.RouteCollection routes)
        {
            foreach (var route in routes)
            {            
                // A route counts only if it has path points. The mode of its first non-empty leg's
                // first itinerary item stands for all routes.
                if (route != null && route.RoutePath.PathPoints.Count > 0)
                {
                    foreach (var routeLeg in route.RouteLegs)
                    {
                        if (routeLeg.ItineraryItems != null && routeLeg.ItineraryItems.Count > 0)
                        {
                            return routeLeg.ItineraryItems.First().RouteMode;
                        }
                    }
                }
            }

            // When no route has usable legs, the result falls back to driving, which matches the
            // default of ConvertRouteModeOption.
            return Bing.Maps.Directions.RouteModeOption.Driving;
        }

        /// <summary>
        /// Factory to produce a type of directions data derived from DirectionsBaseData. There are three categories of
        /// directions data: DrivingData, WalkingData, and TransitData.
        /// </summary>  
        /// <param name="item">The ItineraryItem containing directions data information</param>
        /// <param name="routeOverview">the overview of the route</param>
        /// <returns>A descendant of DirectionsBaseData</returns>
        private static DirectionsBaseData DirectionsDataFactory(List<StepSummary> routeOverview, ref double lastDistance, ref int i, ItineraryItem item)
        {
            var p = DirectionsManager.GetDirectionsData(item, routeOverview);

            if (p != null)
            {
                // "DepartStart" marks the first step in every mode.
                if (p.Maneuver.Equals("DepartStart"))
                {
                    p.StepType = StepType.Beginning;
                }

                if (p.Kind == PlaceType.DrivingDirectionsData || p.Kind == PlaceType.WalkingDirectionsData)
                {
                    if (p.Maneuver.Equals("ArriveFinish"))
                    {
                        p.StepType = StepType.Ending;
                    }

                    // WALKING/DRIVING HACK
                    lastDistance = WalkingDrivingAdjustDistanceHack(lastDistance, p);
                }
                else if (p.Kind == PlaceType.TransitWalkData)
                {
                    // A transit walk step that the service marks "ArriveFinish" is relabelled as
                    // an ordinary walk. The real ending step is appended separately, by
                    // AddEndDestinationForTransitRoute.
                    if (p.Maneuver.Equals("ArriveFinish"))
                    {
                        p.Maneuver = "Walk";
                        p.StepType = StepType.Walk;
                    }
                }

                // The index is assigned after the step has been classified, and it advances only
                // for steps that produced data. A null item leaves the numbering unchanged.
                p.Index = i++;
            }

            return p;
        }
        
        /// <summary>
        /// Abstract create Directions Bases Object
        /// </summary>
        /// <param name="itineraryItem">The ItineraryItem containing directions data information</param>
        /// <param name="routeOverview">the overview of the route</param>
        /// <returns>A descendant of DirectionsBaseData</returns>
        private static DirectionsBaseData GetDirectionsData(ItineraryItem itineraryItem, List<StepSummary> routeOverview)
        {
            DirectionsBaseData ret = null;

            // sanity check
            if (itineraryItem != null)
            {
                // transit?
                if (itineraryItem.RouteMode == RouteModeOption.Transit)
                {
                    // initialize transit bus info object
                    TransitBusInfo busInfo = new TransitBusInfo();

                    // get me the summary and setup my bus information
                    PlaceType placeType = PlaceType.TransitWalkData;
                    // placeType starts as a walk and is switched to bus data only when the item
                    // has child items.
                    StepSummary summary = DirectionsManager.ProcessTransitBusInfo(itineraryItem, busInfo, ref placeType);

                    // parse the instructions from the line 1 times        
                    string text = string.Empty;

                    // For ride steps, the text is the line's short name followed by the terminus.
                    // If both are blank, the flyout string is used instead.
                    if (placeType == PlaceType.TransitBusData)
                    {
                        if (itineraryItem.TransitLines != null && itineraryItem.TransitLines.Count > 0)
                        {
                            busInfo.AbbreviatedName = itineraryItem.TransitLines[0].AbbreviatedName;
                            busInfo.FlyoutString = busInfo.AbbreviatedName;

                            // When the line has no abbreviated name, the flyout falls back to the
                            // verbose name.
                            if (string.IsNullOrWhiteSpace(busInfo.FlyoutString))
                            {
                                busInfo.FlyoutString = itineraryItem.TransitLines[0].VerboseName;
                            }
                        }

                        text = busInfo.AbbreviatedName + " " + itineraryItem.TransitTerminus;

                        if (string.IsNullOrWhiteSpace(text))
                        {
                            text = busInfo.FlyoutString;
                        }
                    }
                    else
                    {
                        Regex regex = new Regex(@"<s*EndLocation\s*>([^<]*)<\s*/EndLocation\s*>");
                        // For walk steps, the text inside the EndLocation tag of the formatted
                        // instruction becomes a "to ..." phrase. Without the tag, the plain
                        // instruction text is used.
                        Match instructionTextMatch = regex.Match(itineraryItem.Instruction.FormattedText);

                        if (instructionTextMatch.Success)
                        {
                            text = string.Format(CultureInfo.CurrentCulture,
                                                 ResourceManager.Instance.StringOrderFormat,
                                                 ResourceManager.Instance.AnyRoute_To,
                                                 " ",
                                                 instructionTextMatch.Groups[1].Value);
                        }
                        else
                        {
                            text = itineraryItem.Instruction.Text;
                        }
                    }

                    // The raw invariant time strings are converted to local short times here, only
                    // when they are present.
                    if (!busInfo.DepartTime.IsNullOrEmpty())
                    {
                        busInfo.DepartTime = ProcessLongDate(busInfo.DepartTime);
                    }

                    if (!busInfo.ArriveTime.IsNullOrEmpty())
                    {
                        busInfo.ArriveTime = ProcessLongDate(busInfo.ArriveTime);
                    }

                    // The overview label is the line's abbreviated name, which is empty for walk
                    // steps.
                    summary.Info = busInfo.AbbreviatedName;

                    // Overview entries are added only for transit items, so walking and driving
                    // routes have an empty overview.
                    routeOverview.Add(summary);

                    // we have all required conversion description data
                    return TransitDataFactory(itineraryItem, busInfo, placeType, text);
                }
                else
                {
                    // transfer the location 
                    GeoPoint location = new GeoPoint();
                    location.Latitude = itineraryItem.ManeuverLocation.Latitude;
                    location.Longitude = itineraryItem.ManeuverLocation.Longitude;

                    // driving?
                    if (itineraryItem.RouteMode != RouteModeOption.Walking)
                    {
                        ret = new DrivingData()
                        {
                            LatLong = location,
                            Name = itineraryItem.Instruction.Text,
                            Instruction = itineraryItem.Instruction.Text,
                            Maneuver = itineraryItem.Instruction.Type,
                            Distance = itineraryItem.TravelDistance,
                            Duration = itineraryItem.TravelDuration,
                            Hint = HintsToString(itineraryItem.Hints),
                            Warning = WarningsToString(itineraryItem.Warnings),
                            RoadInfo = ItineraryItemDetailsToRoadInfo(itineraryItem.ItineraryItemDetails)
                        };
                    }
                    else
                    {
                        ret = new WalkingData()
                        {
                            LatLong = location,
                            Name = itineraryItem.Instruction.Text,
                            Instruction = itineraryItem.Instruction.Text,
                            Maneuver = itineraryItem.Instruction.Type,
                            Distance = itineraryItem.TravelDistance,
                            Duration = itineraryItem.TravelDuration,
                            Hint = HintsToString(itineraryItem.Hints),
                            Warning = WarningsToString(itineraryItem.Warnings)
                        };
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Add destination as last instruction for transit route
        /// </summary>
        /// <param name="route">Route</param>
        private static void AddEndDestinationForTransitRoute(Route route)
        {
            if (route != null)
            {
                // append name and instruction string members
                if (!string.IsNullOrEmpty(route.DepartureTime))
                {
                    // The final step is placed at the last point of the route line, which must
                    // therefore be present and non-empty.
                    var last = route.RouteLine.Last();
                    TransitWalkData transitWalkData = new TransitWalkData()
                    {
                        LatLong = new GeoPoint()
                        {
                            Latitude = last.Latitude,
                            Longitude = last.Longitude,
                        },
                        Name = "Destination",
                        Instruction = "Destination",
                        Maneuver = "ArriveFinish",
                        Distance = 0,
                        Duration = 0,
                        Hint = string.Empty,
                        ArrivalInstruction = string.Empty,
                        ArrivalManeuver = string.Empty,
                        ArriveTravelMode = string.Empty,
                        ArrivalTime = string.Empty,
                        DepartInstruction = string.Empty,
                        DepartManeuver = string.Empty,
                        DepartTravelMode = string.Empty,
                        DepartureTime = string.Empty,
                        StepType = StepType.Ending
                    };

                    route.Itinerary.Add(transitWalkData);
                }
            }
        }

        /// <summary>
        /// hack to support current behavior on UI, which is expecting
        /// the distance for walking and driving directions to be the
        /// distance left to travel instead of the total travel distance for the step
        /// </summary>
        /// <param name="lastDistance">the distance from the last step</param>
        /// <param name="p">directions data</param>
        /// <returns>the distance of the last direction</returns>
        private static double WalkingDrivingAdjustDistanceHack(double lastDistance, DirectionsBaseData p)
        {
            // Each walking or driving step is made to show the distance of the step before it, and
            // the step's own distance is passed on to the next one. For example, steps of 2.0, 0.5
            // and 1.2 show 0, 2.0 and 0.5, and 1.2 is returned as the carry. The first step of
            // each leg always shows 0, because the caller resets lastDistance per leg.
            double tempDistance = p.Distance;
            p.Distance = lastDistance;
            lastDistance = tempDistance;

            // The returned value must be fed back in as lastDistance for the next step, or the
            // shift breaks down.
            return lastDistance;
        }

        /// <summary>
        /// Create transit data to return for directions item
        /// </summary>
        /// <param name="itineraryItem">route item for the given step</param>
        /// <param name="busInfo">stop names and departure and arrival times</param>
        /// <param name="kind">transit kind for display</param>
        /// <param name="text">step instruction</param>
        /// <returns>route step data for a given route step</returns>
        private static DirectionsBaseData TransitDataFactory(ItineraryItem itineraryItem, TransitBusInfo busInfo, PlaceType kind, string text)
        {
            DirectionsBaseData ret = null;

            // sanity check
            if (itineraryItem != null)
            {
                // scrub the manuever type of destinations that represent final walking directions
                GeoPoint location = new GeoPoint();
                location.Latitude = itineraryItem.ManeuverLocation.Latitude;
                location.Longitude = itineraryItem.ManeuverLocation.Longitude;
                // By default the maneuver comes from the icon type, not from the instruction type.
                string maneuver = itineraryItem.IconType.ToString();

                // A step the service marks "TransitArrive" is shown with the walk icon.
                if (itineraryItem.Instruction.Type.Equals("TransitArrive"))
                {
                    maneuver = "Walk";
                }

                // populace the data
                if (kind == PlaceType.TransitWalkData)
                {
                    // A transit walk that begins the trip keeps "DepartStart", so the step factory
                    // can mark it as the beginning.
                    if (itineraryItem.Instruction.Type.Equals("DepartStart"))
                    {
                        maneuver = "DepartStart";
                    }

                    ret = new TransitWalkData
                                {
                                    LatLong = location,
                                    Name = text,
                                    Instruction = text,
                                    Maneuver = maneuver,
                                    Distance = itineraryItem.TravelDistance,
                                    Duration = itineraryItem.TravelDuration,
                                    Hint = HintsToString(itineraryItem.Hints),
                                    ArrivalInstruction = busInfo.ArriveText,
                                    ArrivalManeuver = busInfo.ArriveManuever,
                                    ArriveTravelMode = busInfo.ArriveTravelMode,
                                    ArrivalTime = busInfo.ArriveTime,
                                    DepartInstruction = busInfo.DepartText,
                                    DepartManeuver = busInfo.DepartManuever,
                                    DepartTravelMode = busInfo.DepartTravelMode,
                                    DepartureTime = busInfo.DepartTime
                                };
                }
                else
                {
                    ret = new TransitBusData
                    {
                        LatLong = location,
                        Name = text,
                        Instruction = text,
                        Maneuver = maneuver,
                        Distance = itineraryItem.TravelDistance,
                        Duration = itineraryItem.TravelDuration,
                        Hint = HintsToString(itineraryItem.Hints),
                        ArrivalInstruction = busInfo.ArriveText,
                        ArrivalManeuver = busInfo.ArriveManuever,
                        ArriveTravelMode = busInfo.ArriveTravelMode,
                        ArrivalTime = busInfo.ArriveTime,
                        DepartInstruction = busInfo.DepartText,
                        DepartManeuver = busInfo.DepartManuever,
                        DepartTravelMode = busInfo.DepartTravelMode,
                        DepartureTime = busInfo.DepartTime,
                        AbbreviatedName = busInfo.AbbreviatedName,
                        FlyoutString = busInfo.FlyoutString
                    };
                }
            }

            return ret;
        }

        /// <summary>
        /// Find the transit stop name in the instruction
        /// </summary>
        /// <param name="instruction">instruction string</param>
        /// <returns>transit stop name</returns>
        private static string GetTransitStopName(string instruction)
        {
            Regex regex = new Regex(@"<s*TransitStop\s*>([^<]*)<\s*/TransitStop\s*>");
            Match instructionTextMatch = regex.Match(instruction);

            if (instructionTextMatch.Success)
            {
                // Group 1 is the text between the TransitStop tags. A missing match gives an empty
                // string, which callers treat as "try the next fallback".
                return instructionTextMatch.Groups[1].Value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Get the text content for transit route step overview framles
        /// </summary>
        /// <param name="itineraryItem">route step item</param>
        /// <param name="busInfo">transit bus type and stop name</param>
        /// <returns>overview text for a given step</returns>
        private static StepSummary ProcessTransitBusInfo(ItineraryItem itineraryItem, TransitBusInfo busInfo)
        {
            PlaceType kind = default(PlaceType);
            return DirectionsManager.ProcessTransitBusInfo(itineraryItem, busInfo, ref kind);
        }

        /// <summary>
        /// Get the text content for transit route step overview framles
        /// </summary>
        /// <param name="itineraryItem">route step item</param>
        /// <param name="busInfo">transit bus type and stop name</param>
        /// <returns>overview text for a given step</returns>
        private static StepSummary ProcessTransitBusInfo(ItineraryItem itineraryItem, TransitBusInfo busInfo, ref PlaceType kind)
        {
            // Without child items, the step stays a walk, with a "Walk" overview entry and no stop
            // names.
            kind = PlaceType.TransitWalkData;

            StepSummary sum = new StepSummary();
            sum.ManueverType = "Walk";
            sum.Info = string.Empty;

            // sanity check
            if ((itineraryItem != null) && (null != itineraryItem.ChildItineraryItems) && (itineraryItem.ChildItineraryItems.Count > 0))
            {
                // process sub-routes
                int i = 0;
                // The stop texts are cleared before the loop, so that the blank checks below see
                // only values from this item.
                busInfo.DepartText = string.Empty;
                busInfo.DepartManuever = string.Empty;
                busInfo.ArriveText = string.Empty;
                busInfo.ArriveManuever = string.Empty;

                foreach (var item in itineraryItem.ChildItineraryItems)
                {
                    // set the control kind to a bus stop type
                    kind = PlaceType.TransitBusData;
                    // Any child item makes this a ride step, shown with the parent item's icon
                    // type.
                    sum.ManueverType = itineraryItem.IconType.ToString();

                    // simple state machine for first and last entries - those will be the
                    // start/stop route names
                    if (i == 0)
                    {
                        busInfo.DepartTime = item.Time.ToString(CultureInfo.InvariantCulture);
                        // The last detail with a name wins, because each match overwrites the
                        // previous one.
                        foreach (var details in item.ItineraryItemDetails)
                        {
                            if (details != null && details.Names != null && details.Names.Count > 0)
                            {
                                busInfo.DepartText = details.Names[0];
                                busInfo.DepartManuever = details.ManeuverType;
                            }
                        }

                        // Fallback order for the stop name: detail names, then the TransitStop tag
                        // in the formatted instruction, then the plain instruction text.
                        if(string.IsNullOrWhiteSpace(busInfo.DepartText))
                        {
                            if(item.Instruction != null && item.Instruction.FormattedText != null)
                            {
                                string data = DirectionsManager.GetTransitStopName(item.Instruction.FormattedText);

                                if(!string.IsNullOrWhiteSpace(data))
                                {
                                    busInfo.DepartText = data;
                                    busInfo.DepartManuever = item.Instruction.Type;
                                }
                            }
                        }

                        if(string.IsNullOrWhiteSpace(busInfo.DepartText) && item.Instruction != null)
                        {
                            busInfo.DepartText = item.Instruction.Text;
                            busInfo.DepartManuever = item.Instruction.Type;
                        }
                    }
                    else
                    {
                        // The child times are stored as invariant strings so that ProcessLongDate
                        // can parse them back.
                        busInfo.ArriveTime = item.Time.ToString(CultureInfo.InvariantCulture);
                        foreach (var details in item.ItineraryItemDetails)
                        {
                            if (details != null && details.Names != null && details.Names.Count > 0)
                            {
                                busInfo.ArriveText = details.Names[0];
                                busInfo.ArriveManuever = details.ManeuverType;
                            }
                        }

                        if (string.IsNullOrWhiteSpace(busInfo.ArriveText) && item.Instruction != null && item.Instruction.FormattedText != null)
                        {
                            string data = DirectionsManager.GetTransitStopName(item.Instruction.FormattedText);

                            if (!string.IsNullOrWhiteSpace(data))
                            {
                                busInfo.ArriveText = data;
                                busInfo.ArriveManuever = item.Instruction.Type;
                            }
                        }

                        if (string.IsNullOrWhiteSpace(busInfo.ArriveText) && item.Instruction != null)
                        {
                            busInfo.ArriveText = item.Instruction.Text;
                            busInfo.ArriveManuever = item.Instruction.Type;
                        }
                    }

                    // increment index
                    ++i;
                }
            }

            return sum;
        }

        /// <summary>
        /// Convert the date to the format per the current culture
        /// </summary>
        /// <param name="tmpTime">the time to convert</param>
        /// <returns>the formatted time</returns>
        private static string ProcessLongDate(string tmpTime)
        {
            // This pattern must match what DateTimeOffset.ToString(CultureInfo.InvariantCulture)
            // produces, because every caller formats the time that way first. A different input
            // throws FormatException. Inside the route conversion, that exception ends the
            // conversion through its catch block.
            const string format = "MM/dd/yyyy HH:mm:ss zzz";
            DateTimeOffset dt = DateTimeOffset.ParseExact(tmpTime, format, CultureInfo.InvariantCulture.DateTimeFormat);
            // Only the local short time pattern is kept, so the date and the offset are dropped
            // from the displayed text.
            return dt.ToString(DateTimeFormatInfo.CurrentInfo.ShortTimePattern);
        }

        /// <summary>
        /// Convert one or multiple BingMapsRest toolkit hints into a string for the Map
        /// </summary>
        /// <param name="hints">The HintCollection of the Map.DLL</param>
        /// <returns>1 or more strings</returns>
        private static string HintsToString(HintCollection hints)
        {
            // Each hint is followed by a newline, so a non-empty result always ends with one. No
            // hints give an empty string.
            StringBuilder sb = new StringBuilder(512);

            if (hints != null)
            {
                // disassemble hint collection
                foreach (var item in hints)
                {
                    sb.Append(item.Text + Environment.NewLine);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Convert one or multiple BingMapsRest toolkit warnings and turn them into a string for map.dll
        /// </summary>
        /// <param name="warns">The WarningCollection from the BingMapsRestToolkit</param>
        /// <returns>One or multiple strings</returns>
        private static string WarningsToString(WarningCollection warns)
        {
            // Warnings are joined by single spaces, with a trailing space.
            StringBuilder sb = new StringBuilder(512);

            if (warns != null)
            {
                // parse collection
                foreach (var item in warns)
                {
                    sb.Append(item.Message + " ");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Convert a collection of bing maps rest toolkit ItineraryItemDetails into a List of RoadInfo MAp objects
        /// </summary>
        /// <param name="detailsCollection">Bing map collection</param>
        /// <returns>map list of RoadInfo</returns>
        private static List<RoadInfo> ItineraryItemDetailsToRoadInfo(ItineraryItemDetailsCollection detailsCollection)
        {
            List<RoadInfo> info = new List<RoadInfo>();

            if (detailsCollection != null)
            {
                foreach (var details in detailsCollection)
                {
                    // new road info object
                    RoadInfo road = new RoadInfo();

                    // A null detail still adds an empty RoadInfo, so the list stays aligned with
                    // the detail collection.
                    if (details != null)
                    {
                        // indicate if we have an object name
                        if (details.Names != null)
                        {
                            foreach (var item in details.Names)
                            {
                                // Name stays null when the detail has no names. It becomes a list
                                // only once at least one name exists.
                                if (road.Name == null)
                                {
                                    road.Name = new List<string>();
                                }

                                string name = string.Empty;

                                // Null names are stored as empty strings, so the list positions
                                // are kept.
                                if (item != null)
                                {
                                    name = item;
                                }

                                road.Name.Add(name);
                            }
                        }

                        if (details.RoadType != null)
                        {
                            road.Type = details.RoadType;
                        }
                    }

                    // add to list
                    info.Add(road);
                }
            }

            return info;
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Assures that there are Origins and Destinations from which to perform routing within the app page model.
        /// Because of the way trasnit behaves, this function contains functionality to prefer results with latitude 
        /// and longitude (since Transit can only look up those)
        /// </summary>
        /// <returns>true if the Origin and Destinations are environed, false otherwise</returns>
        private bool InitializeModelOriginAndDestination()
        {
            // Routing needs both waypoints. Without arguments, StartRouteRequest stops here.
            if (this.args == null || this.args.Routable == null || this.args.Routable.Count == 0)
            {
                return false;
            }

            RouteableRequest o = null;
            RouteableRequest d = null;

            if (this.IsProcessingLocationRequest())
            {
                // Named locations are rebuilt only when location requests exist and none of them
                // is for typed text. When typed text is present, the routable entries are used as
                // they stand.
                if (!this.Requests.Any(item => item.Item.Type == LocationType.InputText))
                {
                    o = this.Requests.Where(item => item.Item == this.args.Routable.First()).FirstOrDefault();
                    d = this.Requests.Where(item => item.Item == this.args.Routable.Last()).FirstOrDefault();
                }
            }

            if (o != null)
            {
                RouteLocation preffered = this.args.Routable.First();
                this.Model.Origin = RouteLocation.newNamedLocation(preffered.Name, preffered.LatLong.Latitude, preffered.LatLong.Longitude);
            }
            else
            {
                // The first routable entry is always the origin, and the last is the destination.
                this.Model.Origin = this.args.Routable.First();
            }

            if (d != null)
            {
                 RouteLocation preffered = this.args.Routable.Last();
                 this.Model.Destination = RouteLocation.newNamedLocation(preffered.Name, preffered.LatLong.Latitude, preffered.LatLong.Longitude);
            }
            else
            {
                this.Model.Destination = this.args.Routable.Last();
            }

            // An origin or destination without coordinates, such as the user's position before any
            // fix, stops the request. Routing can be retried once locations arrive.
            if(this.Model.Destination == null || this.Model.Destination.LatLong == null || 
                    this.Model.Origin == null || this.Model.Origin.LatLong == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills Current Location object with a geopoint
        /// </summary>
        private void SetCurrentPoints()
        {
            // The current-location entries are filled only once per request. The list is cleared
            // right after the first fill, so later position changes do not move a route that is
            // already set up.
            if(this.mostRecent != null)
            {
                if (this.Model.HighFrequencyModel.CurrentLocation != null)
                {
                    // A position of exactly 0,0 is treated as no fix yet.
                    if (this.Model.HighFrequencyModel.CurrentLocation.Latitude != 0 || this.Model.HighFrequencyModel.CurrentLocation.Longitude != 0)
                    {
                        var temp = this.mostRecent;

                        this.mostRecent = null;

                        foreach (var item in temp)
                        {
                            item.LatLong = new GeoPoint()
                            {
                                Latitude = this.Model.HighFrequencyModel.CurrentLocation.Latitude,
                                Longitude = this.Model.HighFrequencyModel.CurrentLocation.Longitude
                            };
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is the callback that comes from the start location search of which the 
        /// lat long will be extracted
        /// </summary>
        /// <param name="result">A reference to the search result from the start location</param>
        private void LocationResults(SearchData result)
        {
            // The search result is matched back to its request by reference to the request's Data.
            // No match is reported as a location failure.
            RouteableRequest temp = this.Requests.Where(item => item.Request.Data == result).FirstOrDefault();
            if (temp == null)
            {   
                this.ShowLocationFailure();
                return;
            }

            this.DisambiguationAgent.DoDisambiguation(temp, temp.Request.Data);

            // The final callback is reached once every request has either active data or an
            // exception.
            bool finalCallback = this.Requests.All(item => ((item.Request.Data != null && item.Request.Data.ActiveData != null) || item.Request.RequestException != null));

            bool exists = this.Requests.Any(item => item.Request.RequestException != null);

            // A request that returned active data with no entries counts as "not found".
            bool empties = this.Requests.Where(item => item.Request.Data != null && item.Request.Data.ActiveData != null && 
                (item.Request.Data.ActiveData.Data == null || item.Request.Data.ActiveData.Data.Count == 0)).Count() > 0;

            // this is the unique case when you use your current position and itinerary home is passed in
            // it should skip waiting for the final callback because it doesn't have a place to see if it is defined 
            // while not alive for fail cases
            bool b = this.Requests.All(item => item.Item.Type == LocationType.Address);

            // When every request is of type Address, routing starts without waiting for the other
            // searches.
            if (b)
            {
                this.StartRouteRequest();
                return;
            }

            if (finalCallback)
            {
                // Failures are reported only after all requests have finished, so one error
                // message covers both ends.
                if (empties || exists)
                {
                    this.ShowLocationFailure();
                }
            }
        }

        /// <summary>
        /// Convert distance into desired unit
        /// </summary>
        /// <param name="distance">distance value to convert</param>
        /// <param name="convertTo">distance unit to convert</param>
        /// <returns>converted distance value</returns>
        private static double ConvertDistance(double distance, DistanceUnit convertTo)
        {
            return distance * Helper.GetDistanceConversionFactor(convertTo);
        }

        /// <summary>
        /// Serves specifically to create a object that will wrap up a list of Route Locations
        /// </summary>
        /// <param name="origin">The origin of the route</param>
        /// <param name="destination">The destination of the route</param>
        private void SetupRouteRequestArgumentHelper(RouteLocation origin, RouteLocation destination)
        {
            // The arguments always hold exactly two entries: index 0 is the origin and index 1 is
            // the destination.
            this.args = new RouteRequestArgumentHelper()
            {
                Routable = new List<RouteLocation>() 
            };

            // Add the origin
            this.args.Routable.Add(origin.Clone());

            // Add the destination.
            this.args.Routable.Add(destination.Clone());

            // The secure geocoder root is set only when either end is the user's position.
            if (origin.Type == LocationType.Current || destination.Type == LocationType.Current)
            {
                 this.args.UrlString = this.Model.SearchParameters.GeoCoderSecureRoot;
            }
        }

        /// <summary>
        /// Cancels the Requests for the routing. 
        /// </summary>
        private void CancelAnyDirectionsRouteRequests()
        {
            // The in-progress check takes the lock itself. The lock is taken again to cancel, so
            // another thread cannot clear the request at the same time.
            if (this.IsProcessingRouteRequest())
            {
                lock (this.RouteRequestKey)
                {
                    this.RouteRequest_Cancel();
                }
            }
        }

        /// <summary>
        /// Checks to see if we currently have a location request ongoing
        /// </summary>
        /// <returns>True or false accordingly</returns>
        private bool IsProcessingLocationRequest()
        {
            // Requests stays set after the searches finish, so this means that requests exist, not
            // that they are still running.
            return (null != this.Requests);
        }

        /// <summary>
        /// Initializes a new instance of Requests.
        /// </summary>
        private void InitializeLocationRequest()
        {
            this.Requests = null;
        }

        /// <summary>
        /// Cancels the Requests for the routing. 
        /// </summary>
        private void CancelAnyLocationRequests()
        {
            // Null entries and entries without a request are skipped while cancelling.
            if (this.IsProcessingLocationRequest())
            {
                foreach (var item in this.Requests)
                {
                    if (item != null)
                    {
                        if (item.Request != null)
                        {
                            item.Request.Cancel();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Do any error handling and disambiguation 
        /// </summary>
        private void ShowLocationFailure()
        {
            this.Model.ShowProgressBar = false;

            // The first and last routable entries are checked as start and end, so this relies on
            // args holding at least one entry.
            RouteLocation start = this.args.Routable[0];
            RouteLocation end = this.args.Routable[this.args.Routable.Count - 1];

            RouteableRequest foundStart = this.Requests.Where(item => item.Item == start && item.Request != null && item.Request.Data != null && 
                (item.Request.RequestException != null || item.Request.Data == null || item.Request.Data.ActiveData == null || 
                item.Request.Data.ActiveData.Data == null || item.Request.Data.ActiveData.Data.Count == 0)).FirstOrDefault();

            RouteableRequest foundEnd = this.Requests.Where(item => item.Item == end && item.Request != null && item.Request.Data != null && 
                (item.Request.RequestException != null || item.Request.Data == null || item.Request.Data.ActiveData == null || 
                item.Request.Data.ActiveData.Data == null || item.Request.Data.ActiveData.Data.Count == 0)).FirstOrDefault();

            // An HttpRequestException on any request shows the network error. Any other exception
            // shows the generic error instead, never both.
            bool isNetworkError = this.Requests.Any(item => item.Request != null && item.Request.RequestException is HttpRequestException);

            bool isGenericError = !isNetworkError && this.Requests.Any(item => item.Request != null && item.Request.RequestException != null);

            // The connection error, if any, is shown first, followed by the
            // origin-and-destination, origin or destination message.
            if (foundStart != null)
            {
                if(isNetworkError)
                {
                    this.Model.Errors.NetworkNotFound();   
                }
                else if(isGenericError)
                {
                    this.Model.Errors.GenericNetworkError();
                }

                if (foundEnd != null)
                {
                    this.Model.Errors.DirectionsOriginAndDestinationNotFound();
                }
                else
                {
                    this.Model.Errors.DirectionsOriginNotFound();
                }
            }
            else if (foundEnd != null)
            {
                this.Model.Errors.DirectionsDestinationNotFound();
            }

            MapInstrumentationPropertyBag impressionData = new MapInstrumentationPropertyBag();
            impressionData.AddString("src", "ShowLocationFailure");

            if (start != null)
            {
                impressionData.AddString("From", start.Name);
            }

            if (end != null)
            {
                impressionData.AddString("To", end.Name);
            }

            impressionData.AddString("Mode", DirectionMode.GetName(typeof(DirectionMode), this.Model.DirectionsMode));

            Instrumentation.LogTraceEvent("Not an exception", "Failed to find directions", impressionData);
            // After a failure the directions UI is still refreshed. It is skipped when either end
            // has no coordinates.
            this.ProcessDirectionsStateChange();
        }

        /// <summary>
        /// Process the state of the directions UI
        /// </summary>
        private async void ProcessDirectionsStateChange()
        {
            if (this.PrepareForDirections())
            {
                var model = this.Model;
                model.RoutesCollection = await this.CreateRouteCollection();

                this.Model.RoutesCollection.SetSelectedCollectionIndex(0);
                this.Model.ResultBackStack.PushCollection(this.Model.RoutesCollection);
                this.Model.ResultForwardStack.Clear();
                this.Model.SelectedPlace = null;

                this.Model.ShowProgressBar = false;

                Instrumentation.LogEndPerfEvent("TTGfromRoutingService");
            }
        }

        /// <summary>
        /// Sets the initial values before performing directions
        /// </summary>
        /// <returns>True if we are going to pursue routing</returns>
        private bool PrepareForDirections()
        {
            // The UI switches to directions only when both ends have coordinates. Otherwise
            // nothing in the view is changed.
            if (this.Model.Origin == null || this.Model.Origin.LatLong == null ||
                this.Model.Destination == null || this.Model.Destination.LatLong == null)
            {
                return false;
            }

            this.Model.ShowDetails = false;
            MainPage.globalPage.DismissBlades();
            this.Model.VerticalListHidden = false;

            return true;
        }

        private Task<ResultCollection> CreateRouteCollection()
        {
            return this.CreateRouteCollection(string.Empty, string.Empty, string.Empty);
        }

        public static string GetTransitRouteCost()
        {
            AppPageModel data = App.Current.Model;

            if (data.CurrentResults != null)
            {
                DirectionsDataResult directions = data.CurrentResults.Detail as DirectionsDataResult;

                // The fare is shown only when it is above 0. The yen sign is appended to the
                // invariant number text.
                if (directions.Routes[data.CurrentResults.CurrentIndex].Cost > 0)
                {
                    return string.Format("{0}{1}", directions.Routes[data.CurrentResults.CurrentIndex].Cost.ToInvarientString(), "円");
                }
            }

            return string.Empty;
        }
        
        /// <summary>
        /// Create filters for the driving and walking results
        /// </summary>
        /// <param name="filterStrings">the filter texts</param>
        /// <returns>observable collection of filters</returns>
        private ObservableCollection<Filter> SetupDrivingWalkingFilters(List<string> filterStrings)
        {
            ObservableCollection<Filter> filters = new ObservableCollection<Filter>();
            int index = 0;

            foreach (string s in filterStrings)
            {
                string routeTitle = string.Empty;
                // Routes are numbered in titles only when there is more than one route.
                if (this.Model.DirectionsResult.Routes.Count > 1)
                {
                    routeTitle = string.Format(CultureInfo.CurrentCulture,
                                               ResourceManager.Instance.RouteTitleFormat,
                                               index + 1);
                }
                else
                {
                    routeTitle = ResourceManager.Instance.RouteTitleText;
                }

                filters.Add(new DirectionsFilter()
                {
                    IndexDescription = string.Format(CultureInfo.CurrentCulture, "{0}", index + 1),
                    Description = filterStrings[index],
                    AutomationName = routeTitle,
                    AuxDescription = filterStrings[index],
                    Index = index++,
                    OnFilterSelect = this.FilterSelected
                });
            }

            return filters;
        }
        
        /// <summary>
        /// Create ResultCollection object for the routes from the driving, walking, or transit results
        /// </summary>
        /// <param name="userId">user identifier string</param>
        /// <param name="sessionId">session identifier string</param>
        /// <param name="impressionGuid">impression identifier</param>
        /// <returns>result collection</returns>
        private async Task<ResultCollection> CreateRouteCollection(string userId, string sessionId, string impressionGuid)
        {
            // prepare the new collection (doing so here has the benefit of forwarding the apporpriate impression information)
            ResultCollection ret = new ResultCollection(ResultCollectionType.Route, userId, sessionId, impressionGuid);

            // manage the results
            if ((this.Model.DirectionsResult != null) && (this.Model.DirectionsResult.Routes.Count > 0))
            {
                // determine if we are using transit mode           
                bool transitMode = this.Model.DirectionsResult.Routes.First().Itinerary.OfType<TransitBusData>().FirstOrDefault() != null;

                // Names are set before the accessibility labels are built, because the labels read
                // the step instructions changed here.
                this.SetOriginAndDestinationForAllRoutes(this.Model.DirectionsResult.Routes);
                await this.SetAutomationNameForRouteStepsOnAllRoutes(this.Model.DirectionsResult.Routes);

                // add the one generic back button object
                this.Model.DirectionsResult.ChangeRouteCommand = new CommandObject(param => this.Model.Activations.ActivateDirectionsBlade(true))
                {
                    Caption = ResourceManager.Instance.DirectionsListAlterRouteButton,
                    Tip = ResourceManager.Instance.DirectionsListAlterRouteButton,
                    AccessKey = ResourceManager.Instance.DirectionsListAlterRouteButtonAccessKey.ToCharArray()[0]
                };

                // initialize the route count and list of filters
                ObservableCollection<Filter> filters = new ObservableCollection<Filter>();
                int routes = 0;

                // predefine strings that will eventually form the filters
                List<string> strings = this.UpdateExpandoControl(transitMode);

                // create the filters
                if (transitMode)
                {
                    // iterate through each of the routes
                    int i = 0;

                    // construct the strings
                    foreach (var route in this.Model.DirectionsResult.Routes)
                    {
                        // unpack the unforces direction results 
                        double activeDuration = route.TotalTime;
                        string departureTime = route.DepartureTime;
                        string arrivalTime = route.ArrivalTime;

                        // unpack information
                        string routeTitle = string.Empty;
                        if (this.Model.DirectionsResult.Routes.Count > 1)
                        {
                            // The pre-increment gives titles that start at 1.
                            routeTitle = string.Format(CultureInfo.CurrentCulture,
                                                       ResourceManager.Instance.RouteTitleFormat,
                                                       ++i);
                        }
                        else
                        {
                            routeTitle = ResourceManager.Instance.RouteTitleText;
                        }

                        // add the route
                        filters.Add(new TransitFilter()
                        {
                            IndexDescription = string.Format(CultureInfo.CurrentCulture, "{0}", routes + 1),
                            Description = DirectionsManager.SetupTransitSummary(departureTime, arrivalTime, activeDuration),
                            AuxDescription = strings[routes],
                            AutomationName = routeTitle,
                            Index = routes++,
                            OnFilterSelect = this.FilterSelected
                        });
                    }
                }
                else
                {
                    // construct filter list
                    filters = this.SetupDrivingWalkingFilters(strings);
                }

                // seed the ui with route information for driving or walking mode 
                foreach (Route route in this.Model.DirectionsResult.Routes)
                {
                    // do all the real work
                    ret.AddResult(await this.CreateAResult(route));
                }

                // finalize items in the route collection, such as the filters in it
                ret.Filters = filters;
                // The filters are attached only when routes exist. Otherwise an empty route
                // collection is returned.
                ret.FilterTitle = ResourceManager.Instance.FavRoutesHeader;
            }

            // all done!
            return ret;
        }

        /// <summary>
        /// Fire off the route even if clicking on a different route in the route list
        /// </summary>
        /// <param name="arg1">filter that holds route index</param>
        /// <param name="arg2">unused</param>
        private void FilterSelected(Filter arg1, object arg2)
        {
            DirectionsFilter tempFilter = arg1 as DirectionsFilter;
            ResultCollection results = this.Model.CurrentResults as ResultCollection;

            if (results != null)
            {
                results.SetSelectedCollectionIndex(tempFilter.Index);
            }
        }

        /// <summary>
        /// Generates a ResultCollection for a single route view (Driving, Walking or Transit)
        /// </summary>
        /// <param name="route">The route to build the results for</param>
        /// <returns>A result collection of driving, walking, biking or transit objects</returns>
        private async Task<ResultCollection> CreateAResult(Route route)
        {
            bool yieldNow = false;

            // prepare the collection(s)
            ResultCollection tempResults = new ResultCollection(ResultCollectionType.Route);

            // sanity check the incoming route reference
            if (route.RouteExists)
            {
                // driving or walking specific summary control modeling
                SummaryData summary = null;

                if (route.RouteMode == DirectionRouteMode.Transit)
                {
                    tempResults.ResultKind = ResultCollectionType.TransitRoute;
                    summary = new TransitSummaryData();
                    summary.Mode = DirectionRouteMode.Transit;
                    // Building a result also sets the model's mode to the route's mode, so the
                    // mode follows the last route built.
                    this.Model.DirectionsMode = DirectionRouteMode.Transit;
                }
                else
                {
                    summary = new DrivingSummaryData();
                    summary.Mode = route.RouteMode;
                    this.Model.DirectionsMode = route.RouteMode;
                }

                summary.DirectionsOptions = this.GetDirectionsAvoidOptions();

                tempResults.Add(summary);

                // prepare route overview steps
                summary.RouteOverview = route.RouteOverview;

                // update boolean state
                summary.RouteExists = true;

                // update waypoints
                summary.WayPoints = new List<RouteLocation>();
                summary.WayPoints.Add(this.Model.Origin);
                summary.WayPoints.Add(this.Model.Destination);

                // prepare command for direction selection UI behavior
                summary.SummaryCommand = new CommandObject(x =>
                {
                    // A false changeMapView suppresses one map move. It is then reset, so the next
                    // selection moves the map again.
                    if (this.changeMapView)
                    {
                        // The best view is worked out from the collection's contents when the
                        // command runs, not when it is built.
                        BestView view = tempResults.GetBestMapView();
                        this.Model.Activations.SetMapView(view.Center, view.Zoom, -1);
                        // Moving the map to the whole route re-arms the zoom-in for the next step
                        // that is selected.
                        ZoomIntoRoutePoint = true;
                    }

                    this.changeMapView = true;
                });

                // iterate through the legs - transit routes only show a route with
                // a head and tail, so this must be performed before displaying
                // anything in the UI
                foreach (Place place in route.Itinerary)
                {
                    tempResults.Add(place);

                    // The loop yields on every second step while the result collection is filled.
                    if (yieldNow)
                    {
                        await Task.Yield();
                    }

                    yieldNow = !yieldNow;
                }

                LegalInfoData legalInfo = new LegalInfoData();

                // make sure that the legal information displays the correct string in japan
                // in the charm button
                legalInfo.LegalText = GetLegalDisclaimer();
                legalInfo.RouteData = route;
                legalInfo.SelectedPlace = this.Model.SelectedPlace;

                // make sure it says 'from ' or 'go to ' in the right context for 
                // named addresses, particularly businesses
                if (this.Model.SelectedPlace is DataTypes.MapSearch.BusinessData)
                {
                    DataTypes.MapSearch.BusinessData bizLocation = this.Model.SelectedPlace as DataTypes.MapSearch.BusinessData;

                    if (bizLocation != null)
                    {
                        // A business counts as the destination only if the address, the phone
                        // number and the name all match. The origin is tried only after that.
                        if ((this.Model.Destination.Type == LocationType.Business) && (bizLocation.Address == route.DestinationAddress) &&
                            (bizLocation.Phonenumber == route.DestinationPhoneNumber) && (bizLocation.Name == route.Destination.Name))
                        {
                            legalInfo.DestinationData = bizLocation;
                        }
                        else if ((this.Model.Origin.Type == LocationType.Business) && (bizLocation.Address == route.OriginAddress) &&
                                 (bizLocation.Phonenumber == route.OriginPhoneNumber) && (bizLocation.Name == route.Origin.Name))
                        {
                            legalInfo.OriginData = bizLocation;
                        }
                    }
                }
                else if (this.Model.SelectedPlace is LocationData)
                {
                    LocationData location = this.Model.SelectedPlace as LocationData;

                    if (location != null)
                    {
                        // A plain location is matched by name only, with the destination checked
                        // before the origin.
                        if (location.Name == route.Destination.Name)
                        {
                            legalInfo.DestinationData = location;
                        }
                        else if (location.Name == route.Origin.Name)
                        {
                            legalInfo.OriginData = location;
                        }
                    }
                }

                tempResults.Add(legalInfo);

                // Every per-route collection points at the same shared directions result.
                tempResults.Detail = this.Model.DirectionsResult;

                RouteSummaryInfo info = new RouteSummaryInfo();
                string temp = string.Empty;

                switch (route.RouteMode)
                {
                    case DirectionRouteMode.Driving:
                        {
                            temp = ResourceManager.Instance.DriveHint;
                            info.Distance = route.TotalDistance;
                            info.Duration = route.TotalTime;
                            tempResults.AuxData = info;
                            break;
                        }

                    case DirectionRouteMode.Walking:
                        {
                            temp = ResourceManager.Instance.WalkHint;
                            info.Distance = route.TotalDistance;
                            info.Duration = route.TotalTime;
                            tempResults.AuxData = info;
                            break;
                        }

                    case DirectionRouteMode.Transit:
                        {
                            temp = ResourceManager.Instance.TransitHint;
                            info.Distance = route.TotalDistance;
                            info.Duration = route.TotalTime;
                            info.DepartTime = route.DepartureTime;
                            info.ArrivalTime = route.ArrivalTime;
                            tempResults.AuxData = info;
                            break;
                        }
                }

                // The result name is the mode hint and the destination name on two lines.
                tempResults.Name = temp + Environment.NewLine + route.Destination.Name;

                if (route.RouteMode != DirectionRouteMode.Transit)
                {
                    // counter to track when to do the occasional task yield
                    int cycles = 0;
 
                    // do manual conversion from GeoPoint to location
                    List<Location> m_vecRoute = new List<Location>(route.RouteLine.Count);
                    foreach (Bing.Maps.Location entry in from loc in route.RouteLine select new Bing.Maps.Location(loc.Latitude, loc.Longitude))
                    {                        
                        m_vecRoute.Add(entry);

                        // every x entries: release control
                        cycles = (cycles + 1) % 100;
                        if (cycles == 0)
                        {
                            await Task.Yield();
                        }
                    }//foreach

                    List<IMapPolyline> lines = new List<IMapPolyline>();
                    // The third argument is true for driving and false for walking.
                    bool walk = (route.RouteMode != DirectionRouteMode.Walking);

                    lines.Add(new MapPolyline(DirectionsManager.GetRouteLineColor(), m_vecRoute, walk));
                    
                    // Update the route.
                    tempResults.RouteLine = lines;
                }
                else
                {
                    // Transit lines are built by segment, so each part can carry its own colour
                    // and style.
                    tempResults.RouteLine = Helper.CreateTransitPolyLine(route);
                }

                tempResults.BoundBox = route.Bound;
                tempResults.Query = this.Model.CurrentQuery;
            }

            return tempResults;
        }

        /// <summary>
        /// Gets the avoid options
        /// </summary>
        /// <returns>Outputs the avoid options based on the data model</returns>
        private DirectionAvoidOptions GetDirectionsAvoidOptions()
        {
            // The avoid options come from the last request that was sent. Without one, the summary
            // shows None.
            DirectionAvoidOptions avoidOptions = DirectionAvoidOptions.None;
            if (null != this.Model.MCDirectionsRequest && null != this.Model.MCDirectionsRequest.RequestOptions)
            {
                avoidOptions = (DirectionAvoidOptions)this.Model.MCDirectionsRequest.RequestOptions.Avoid;
            }

            return avoidOptions;
        }

        /// <summary>
        /// Update walking or driving filters
        /// </summary>
        /// <param name="transitResults">indicates if we are showing the transit filters</param>
        /// <returns>string list for expando control</returns>
        private List<string> UpdateExpandoControl(bool transitResults)
        {
            // prepare list control
            List<string> filterStrings = new List<string>();

            // No routes give an empty list, and no filters are built.
            if (this.Model.DirectionsResult.Routes.Count == 0)
            {
                return filterStrings;
            }

            // we have multiple options
            if (!transitResults)
            {
                foreach (Route route in this.Model.DirectionsResult.Routes)
                {
                    filterStrings.Add(DirectionsManager.SetupDrivingWalkingSummary(route.TotalDistance, route.TotalTime, this.Model.DistanceUnitType));
                }
            }
            else
            {
                // Transit entries show the fare with a yen suffix only when it is above 0,
                // followed by the icon overview.
                for (int i = 0; i < this.Model.DirectionsResult.Routes.Count(); i++)
                {
                    if (this.Model.DirectionsResult.Routes[i].Cost > 0)
                    {
                        filterStrings.Add(string.Format("{0}{1}{2}{3}", 
                            this.Model.DirectionsResult.Routes[i].Cost.ToInvarientString(), "円", " - ",
                            CreateTransitSummaryOverview(this.Model.DirectionsResult, i)));
                    }
                    else
                    {
                        filterStrings.Add(CreateTransitSummaryOverview(this.Model.DirectionsResult, i));
                    }
                }
            }

            // update result string
            return filterStrings;
        }

        /// <summary>
        /// Create a route overview string
        /// </summary>
        /// <param name="result">directions result</param>
        /// <param name="selectedRoute">selected route</param>
        /// <returns>transit summary route overview</returns>
        private static string CreateTransitSummaryOverview(DirectionsDataResult result, int selectedRoute)
        {
            StringBuilder sb = new StringBuilder();
            string prev = string.Empty;
            var model = App.Current.Model;
            int diffIcons = 0;

            var route = result.Routes[selectedRoute];

            foreach (var value in route.RouteOverview)
            {
                // diffIcons counts changes of maneuver type, including the first entry, which
                // changes from the empty start value.
                if (value.ManueverType != prev)
                {
                    prev = value.ManueverType;

                    // Only maneuver types that have an icon are added to the text. Unknown types
                    // still count as a change.
                    if (prev != null && MapContainer.ManeuverIcons.ContainsKey(prev))
                    {
                        string m_text = value.Info;

                        // clear out really big text - anything more than 5 chars long we will just skip
                        // since this was causes routes that don't resolve by bus or rail to freak out by
                        // listing things like "STATION"                                                                     
                        if (m_text.Length > 5)
                        {
                            m_text = string.Empty;
                        }

                        sb.Append(MapContainer.ManeuverIcons[prev] + "\u00A0" + m_text + "\u00A0");
                    }
                    
                    ++diffIcons;
                }
                else
                {
                    string maneuverType = value.ManueverType;

                    if (maneuverType != null && MapContainer.ManeuverIcons.ContainsKey(maneuverType))
                    {
                        string m_text = value.Info;

                        // clear out really big text - anything more than 5 chars long we will just skip
                        // since this was causes routes that don't resolve by bus or rail to freak out by
                        // listing things like "STATION"                                                                     
                        if (m_text.Length > 5)
                        {
                            m_text = string.Empty;
                        }

                        sb.Append(MapContainer.ManeuverIcons[maneuverType] + "\u00A0" + m_text + "\u00A0");
                    }
                }//else
            }//foreach

            // strip if filter summary string for routes without cost will 
            // contain repeatedly contain the same bus or rail icon to display nothing more than
            // WalkBus1Walk or WalkRail1Walk
            if (diffIcons == 1)
            {
                return string.Empty;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Setup driving or walking mode origin and destination names, typically from a halfway resolved object
        /// </summary>
        /// <param name="routes">directions routes</param>
        private void SetOriginAndDestinationForAllRoutes(List<DataTypes.Directions.Route> routes)
        {
            foreach (var route in routes)
            {
                if (route.RouteExists)
                {
                    // The first itinerary step decides whether the route is transit. The route
                    // must have at least one step.
                    bool transitMode = Convert.ToBoolean(route.Itinerary.First() is TransitData);

                    route.Origin = new Place(transitMode ? PlaceType.TransitWalkData : PlaceType.DrivingDirectionsData) { Name = this.Model.Origin.Name };
                    route.OriginAddress = this.Model.Origin.Address;
                    route.OriginPhoneNumber = this.Model.Origin.PhoneNumber;
                    route.Origin.LatLong = new GeoPoint()
                    {
                        Latitude = this.Model.Origin.LatLong.Latitude,
                        Longitude = this.Model.Origin.LatLong.Longitude
                    };

                    route.Destination = new Place(transitMode ? PlaceType.TransitWalkData : PlaceType.DrivingDirectionsData) { Name = this.Model.Destination.Name };
                    route.DestinationAddress = this.Model.Destination.Address;
                    route.DestinationPhoneNumber = this.Model.Destination.PhoneNumber;
                    route.Destination.LatLong = new GeoPoint()
                    {
                        Latitude = this.Model.Destination.LatLong.Latitude,
                        Longitude = this.Model.Destination.LatLong.Longitude
                    };

                    var firstDirection = route.Itinerary.OfType<DirectionsBaseData>().FirstOrDefault();
                    var allDirections = route.Itinerary.OfType<DirectionsBaseData>();

                    // scurb default value names from Charm
                    firstDirection.Name = this.Model.Origin.Name;
                    allDirections.LastOrDefault().Instruction = this.Model.Destination.Name;

                    if(transitMode)
                    {
                        // On transit routes the last step is the appended destination, so the step
                        // before it is given the "to destination" text.
                        DirectionsBaseData tData = allDirections.ElementAtOrDefault(allDirections.Count() - 2);

                        if(tData != null)
                        {
                            tData.Instruction = string.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.TransitDirectionStepToDestination, this.Model.Destination.Name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fill out the automation names for the individual route steps based on the loacalized string
        /// </summary>
        /// <param name="routes">the routes needing the steps localization</param>
        /// <returns>task running the automation name fix up on the ui thread</returns>
        private async Task SetAutomationNameForRouteStepsOnAllRoutes(List<DataTypes.Directions.Route> routes)
        {
            bool yieldNow = false;

            foreach (Route route in routes)
            {
                // iterate through each of the itinerary items (the directions control)
                if (route.RouteExists)
                {
                    List<Place> itinerary = route.Itinerary;

                    DirectionsBaseData firstDirection = itinerary.OfType<DirectionsBaseData>().FirstOrDefault();
                    // The first and last steps get origin and destination labels. Among the
                    // others, only walk steps get labels here.
                    firstDirection.AutomationName = string.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.AccDirectionsOriginItemFormatString,
                        string.Empty,
                        this.GetDirectionsStepHeader(firstDirection),
                        firstDirection.Instruction);

                    DirectionsBaseData lastDirection = itinerary.OfType<DirectionsBaseData>().LastOrDefault();
                    lastDirection.AutomationName = string.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.AccDirectionsDestinationItemFormatString,
                        string.Empty,
                        string.Empty,
                        Helper.ConvertFormattedDistance(lastDirection.Distance, this.Model.DistanceUnitType, false),
                        lastDirection.Instruction,
                        lastDirection.Hint);

                    foreach (DirectionsBaseData place in itinerary.OfType<DirectionsBaseData>().Where(place => place.StepType == StepType.Walk))
                    {
                        place.AutomationName = string.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.AccDirectionsResultsListItemFormatString,
                            string.Empty,
                            this.GetDirectionsStepHeader(place),
                            place.Instruction,
                            string.Empty);

                        // The loop yields after every second walk step is labelled. The flag is
                        // kept across routes.
                        if (yieldNow)
                        {
                            await Task.Yield();
                        }

                        yieldNow = !yieldNow;
                    }
                }
            }
        }

        /// <summary>
        /// Get the directions step header for a given direciton
        /// </summary>
        /// <param name="directionsBaseData">The direction to get the header for</param>
        /// <returns>the directions step header</returns>
        private string GetDirectionsStepHeader(DirectionsBaseData directionsBaseData)
        {
            TransitDirectionsStepConverter transitManueverConverter = new TransitDirectionsStepConverter();

            var p = directionsBaseData as TransitBusData;
            string ret;

            if (null != p)
            {
                // Ride steps get their header from the transit converter. Transit walk steps get
                // the walk text, and all other steps get none.
                ret = transitManueverConverter.Convert(directionsBaseData.Maneuver, null, null, null).ToString();
            }
            else
            {
                var wd = directionsBaseData as TransitWalkData;

                if (null != wd)
                {
                    ret = ResourceManager.Instance.WalkInstruction;
                }
                else
                {
                    ret = string.Empty;
                }
            }

            return ret;
        }

        /// <summary>
        /// Send the new route request
        /// </summary>
        private void DistanceUnitsChanged()
        {
            // redo the route and the route summary in the route listing control
            if (this.Model.CurrentResults != null)
            {
                if ((this.Model.CurrentResults.Filters != null) && (this.Model.CurrentResults.Filters.Any()))
                {
                    bool hasTransitFilter = this.Model.CurrentResults.Filters.Any(item => item is TransitFilter);

                    // Transit filters show times and fares, not distances, so only the driving and
                    // walking filters are rebuilt when the unit changes.
                    if (!hasTransitFilter)
                    {
                        List<string> filterNames = this.UpdateExpandoControl(false);
                        this.Model.CurrentResults.Filters = this.SetupDrivingWalkingFilters(filterNames);
                    }
                }

                // The step labels and bound distances are refreshed in the new unit.
                foreach (DirectionsBaseData direction in this.Model.CurrentResults.OfType<DirectionsBaseData>())
                {
                    direction.AutomationName = string.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.AccDirectionsResultsListItemFormatString,
                        string.Empty,
                        Helper.ConvertFormattedDistance(direction.Distance, this.Model.DistanceUnitType, false),
                        direction.Instruction,
                        direction.Hint);

                    direction.ForceDistanceValueRebind();
                }

                foreach (SummaryData summary in this.Model.CurrentResults.OfType<SummaryData>())
                {
                    summary.ForceNameValueRebind();
                }
            }
        }

        /// <summary>
        /// Creates directions or transit page depending on the mode
        /// </summary>
        private void CreateDirectionsPage()
        {
            if (this.Model.DirectionsResult != null)
            {
                this.ProcessDirectionsStateChange();
                Diagnostics.MapsEventSource.Log.TracePerformDirectionsStop();
            }
        }

        /// <summary>
        /// Initializes a new instance of InitializeModelOdOrgDstn.
        /// </summary>
        /// <param name="businessLocation">business flag</param>
        /// <param name="itemName">item name</param>
        /// <param name="itemAddress">item address</param>
        /// <param name="itemPhoneNumber">item phone number</param>
        /// <param name="gp">geocode point</param>
        /// <param name="itemIsCurrentLoc">is this our current location</param>
        private void InitializeModelOriginAndDestination(bool businessLocation, string itemName, string itemAddress, string itemPhoneNumber, GeocodePoint gp, bool itemIsCurrentLoc)
        {
            // The user's position wins over any selected place. Without a point, the destination
            // becomes typed text made from the address.
            if(itemIsCurrentLoc)
            {
                this.Model.Destination = RouteLocation.Current;
            }
            else if (gp != null)
            {
                if (businessLocation)
                {
                    this.Model.Destination = RouteLocation.newBusinessLocation(itemName, itemAddress, itemPhoneNumber, gp.Latitude, gp.Longitude);
                }
                else
                {
                    this.Model.Destination = RouteLocation.newNamedLocation(itemName, gp.Latitude, gp.Longitude);
                }
            }
            else
            {
                this.Model.Destination = RouteLocation.newInputLocation(itemAddress, null);
            }
        }

        /// <summary>
        /// Initializes a new instance of SetupItemInformationFromSelectedPlace.
        /// </summary>
        /// <param name="transferLocation">story the application location</param>
        /// <param name="businessLocation">whether or not this item was bizzo</param>
        /// <param name="gp">geocoding hints</param>
        /// <param name="itemName">the name of the item of interest</param>
        /// <param name="itemAddress">the street address of the item of interest</param>
        /// <param name="itemPhoneNumber">the phone number of the item of interest</param>
        private void SetupItemInformationFromSelectedPlace(ref bool transferLocation, ref bool businessLocation, ref GeocodePoint gp, out string itemName, out string itemAddress, out string itemPhoneNumber)
            
        {
            itemName = string.Empty;
            itemAddress = string.Empty;
            itemPhoneNumber = string.Empty;

            // Every known place type moves into the destination. Any other type leaves
            // transferLocation false, so the blade keeps its old data.
            transferLocation = true;

            if (this.Model.SelectedPlace is BusinessData)
            {
                // reference the basic search result
                BusinessData temp = this.Model.SelectedPlace as BusinessData;

                // transfer the data payload
                itemName = temp.Name;
                itemAddress = temp.Address;
                itemPhoneNumber = temp.Phonenumber;

                // if we have a routable lat long, use it to assist in geocoding
                if (null != temp.RoutableLatLong)
                {
                    gp = new GeocodePoint(temp.RoutableLatLong.Latitude, temp.RoutableLatLong.Longitude);
                }
                else if (null != temp.LatLong)
                {
                    gp = new GeocodePoint(temp.LatLong.Latitude, temp.LatLong.Longitude);
                }

                // we understand that it was a business when resolving later
                businessLocation = true;
            }
            else if (this.Model.SelectedPlace is LocationData)
            {
                // reference the basic search result
                LocationData temp = this.Model.SelectedPlace as LocationData;

                // transfer the data payload
                itemName = temp.Name;
                gp = new GeocodePoint((temp.RoutableLatLong ?? temp.LatLong).Latitude, (temp.RoutableLatLong ?? temp.LatLong).Longitude);
            }
            else if (this.Model.SelectedPlace is CustomLocation)
            {
                // reference the basic search result
                CustomLocation temp = this.Model.SelectedPlace as CustomLocation;

                // transfer the data payload
                itemName = temp.FlyoutTitle;
                gp = new GeocodePoint((temp.RoutableLatLong ?? temp.LatLong).Latitude, (temp.RoutableLatLong ?? temp.LatLong).Longitude);
            }
            else if (this.Model.SelectedPlace is VenueItemData)
            {
                // reference the basic search result
                VenueItemData temp = this.Model.SelectedPlace as VenueItemData;

                // transfer the data payload
                itemName = temp.Name;
                gp = new GeocodePoint((temp.RoutableLatLong ?? temp.LatLong).Latitude, (temp.RoutableLatLong ?? temp.LatLong).Longitude);

                // A venue that has an address is treated as a business, so its name, address and
                // phone number travel with it.
                if (!temp.Address.IsNullOrEmpty())
                {
                    itemAddress = temp.Address;
                    itemPhoneNumber = temp.PhoneNumber;

                    // we understand that it was a business when resolving later
                    businessLocation = true;
                }
            }
            else if (this.Model.SelectedPlace is TransitLandmarkData)
            {
                TransitLandmarkData temp = this.Model.SelectedPlace as TransitLandmarkData;
                itemName = temp.Name;
                gp = new GeocodePoint((temp.RoutableLatLong ?? temp.LatLong).Latitude, (temp.RoutableLatLong ?? temp.LatLong).Longitude);
            }
            else
            {
                transferLocation = false;
            }
        }

        /// <summary>
        /// Process down level status codes
        /// </summary>
        /// <param name="statusCode">base http status code</param>
        private void UpdateStatusCode(HttpStatusCode statusCode)
        {
            // HTTP codes are mapped to directions messages. 200 leaves the progress bar as it is,
            // and any unlisted code shows the generic error.
            switch ((int)statusCode)
            {
                case 400:
                    this.Model.ShowProgressBar = false;
                    this.Model.Errors.DirectionsCanNotResolveInput();
                    break;

                case 401:
                    this.Model.ShowProgressBar = false;
                    this.Model.Errors.GenericNetworkError();
                    break;

                case 404:
                    this.Model.ShowProgressBar = false;
                    this.Model.Errors.DirectionsCanNotGetDirectionsFromAToB();
                    break;

                case 502:
                case 503:
                    this.Model.ShowProgressBar = false;
                    this.Model.Errors.DirectionsCanNotConnect();
                    break;

                case 500:
                    this.Model.ShowProgressBar = false;
                    this.Model.Errors.DirectionsCanNotConnect();
                    break;

                case 200:
                    // do nothing if success
                    break;

                default:
                    this.Model.ShowProgressBar = false;
                    this.Model.Errors.GenericNetworkError();
                    break;
            }
        }

        /// <summary>
        /// Process down level Mc status codes
        /// </summary>
        /// <param name="statusCode">base Mc status code</param>
        private void UpdateStatusCode(RouteResponseCode statusCode)
        {
            // Any response code that is not listed, including Success, leaves the progress bar and
            // the messages unchanged.
            if (statusCode == RouteResponseCode.ServiceError)
            {
                this.Model.ShowProgressBar = false;
                this.Model.Errors.GenericNetworkError();
            }
            else if (statusCode == RouteResponseCode.ConnectionError)
            {
                this.Model.ShowProgressBar = false;
                this.Model.Errors.DirectionsCanNotGetDirectionsFromAToB();
            }
            else if (statusCode == RouteResponseCode.TransportError)
            {
                this.Model.ShowProgressBar = false;
                this.Model.Errors.DirectionsCanNotConnect();
            }
            else if (statusCode == RouteResponseCode.NotSupported)
            {
                this.Model.ShowProgressBar = false;
                this.Model.Errors.DirectionsCanNotGetDirectionsFromAToB();
            }
            else if (statusCode == RouteResponseCode.RouteNotFound)
            {
                this.Model.ShowProgressBar = false;
                this.Model.Errors.DirectionsCanNotGetDirectionsFromAToB();
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Reacts to changes of the page model that concern directions
        /// </summary>
        /// <param name="sender">the PageModel sending this call</param>
        /// <param name="e">Property changed parameters (Useful for property names)</param>
        private void PageModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "CurrentResults":
                    {
                        // New results re-arm the zoom-in for the first step that is selected.
                        ZoomIntoRoutePoint = true;
                        break;
                    }

                case "SelectedRoute":
                    {
                        // Selecting a route only updates the panel state. The return value is
                        // ignored.
                        this.PrepareForDirections();
                        break;
                    }

                case "SelectedPlace":
                    {
                        if (this.Model.SelectedPlace != null)
                        {
                            // update the route line for pojnt of interest
                            if (this.Model.SelectedPlace is DirectionsBaseData)
                            {
                                // update the map view only for user click events that change the route selection
                                if (App.ShouldChangeMapView)
                                {
                                    // nudge the user's point into visibility in the tall rete
                                    Windows.Foundation.Rect rect = this.Model.WindowRect;

                                    double width = rect.Width;
                                    double height = rect.Height;
                                    // The map centres on the step's point, using the window size
                                    // for the best view.
                                    Location here = new Location(this.Model.SelectedPlace.LatLong.Latitude, this.Model.SelectedPlace.LatLong.Longitude);
                                    BestView view;

                                    if (ZoomIntoRoutePoint)
                                    {
                                        // The first step selected after new results zooms in to at
                                        // least level 15. Later selections keep the user's zoom.
                                        double zoom = Math.Max(this.Model.HighFrequencyModel.MapZoomLevel, 15.0);
                                        view = MapContainer.BestMapView(here, zoom, width, height);
                                        ZoomIntoRoutePoint = false;
                                    }
                                    else
                                    {
                                        view = MapContainer.BestMapView(here, this.Model.HighFrequencyModel.MapZoomLevel, width, height);
                                    }

                                    this.Model.Activations.SetMapView(view.Center, view.Zoom, -1);
                                }

                                App.ShouldChangeMapView = true;
                            }
                            else if (this.Model.SelectedPlace is DrivingSummaryData)
                            {
                                DrivingSummaryData summary = this.Model.SelectedPlace as DrivingSummaryData;
                                (summary as SummaryData).SummaryCommand.Execute(null);
                                App.ShouldChangeMapView = true;
                            }
                            else if (this.Model.SelectedPlace is TransitSummaryData)
                            {
                                TransitSummaryData summary = this.Model.SelectedPlace as TransitSummaryData;
                                (summary as SummaryData).SummaryCommand.Execute(null);
                                App.ShouldChangeMapView = true;
                            }
                        }

                        break;
                    }

                case "DistanceUnitType":
                    {
                        this.DistanceUnitsChanged();
                        break;
                    }

                case "DirectionsResult":
                    {
                        // A new result re-arms the zoom-in and builds the page on the dispatcher.
                        // The call is not awaited.
                        ZoomIntoRoutePoint = true;
                        Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, this.CreateDirectionsPage);
                        break;
                    }

                case "AppRegion":
                    {
                        // A region change resets every avoid and transit preference, because some
                        // of them exist only in some regions.
                        this.ClearAllTransitOptions();
                        break;
                    }

                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Clears the route off the map, empties the origin and destination routelocations and clears off the disambiguation
        /// </summary>
        private void ClearDirectionsOnMap()
        {
            // Both ends are set to empty and the app returns to map mode.
            this.Model.Origin = RouteLocation.Empty;
            this.Model.Destination = RouteLocation.Empty;
            this.Model.AppMode = AppMode.Map;

            // Clear the disambiguationAgent list
            this.Model.DisambiguationParameters.OriginDisambiguationList.Clear();
            this.Model.DisambiguationParameters.DestinationDisambiguationList.Clear();

            // this state flushes up error behavior
            this.Model.DisambiguationParameters.DirectionDisambiguationList = new ObservableCollection<Place>();
            this.Model.DisambiguationParameters.DirectionDisambiguationMode = DisambiguationMode.Off;

            if (this.args != null && this.args.Routable != null)
            {
                this.args.Routable.Clear();
            }

            // Dropping the requests makes IsProcessingLocationRequest false until the next search.
            this.InitializeLocationRequest();
        }

        /// <summary>
        /// Re-initialize all transit options
        /// </summary>
        private void ClearAllTransitOptions()
        {
            this.Model.AvoidHighways = false;
            this.Model.AvoidTolls = false;
            this.Model.AvoidAirplanes = false;
            this.Model.AvoidTrains = false;
            this.Model.AvoidExpressTrains = AvoidTrainOption.None;
            this.Model.TransitPreference = TransitPreferenceOption.Default;
        }

        /// <summary>
        /// Sets the current points location in the data model when location changes
        /// </summary>
        /// <param name="sender">The Location model</param>
        /// <param name="e">Property Changed Event Args, used to find the currentLocation Property</param>
        private void Location_PropertyChange(object sender, PropertyChangedEventArgs e)
        {
            if ("CurrentLocation" == e.PropertyName)
            {
                // Each position update tries the fill again. The fill applies only while a request
                // is waiting for the user's position.
                this.SetCurrentPoints();
            } 
        }

        #endregion
        
        /// <summary>
        /// Gets the color to use for the route lines - returns black if high contrast mode is enabled,
        /// returns default color otherwise.
        /// </summary>
        /// <returns>The color to use for the route lines.</returns>
        public static Color GetRouteLineColor()
        {
            AccessibilitySettings settings = new AccessibilitySettings();

            // High contrast mode always takes the high-contrast route colour.
            if (settings.HighContrast)
            {
                return Constants.ROUTE_LINE_HIGH_CONTRAST_COLOR;
            }

            return Constants.ROUTE_LINE_COLOR;
        }

        /// <summary>
        /// Maps a route mode option from one type into the other.
        /// </summary>
        /// <param name="option">The option from Charm.</param>
        /// <returns>The enum of our local types.</returns>
        public static DirectionRouteMode ConvertRouteModeOption(RouteModeOption option)
        {
            switch (option)
            {
                case RouteModeOption.Driving:
                    return DirectionRouteMode.Driving;

                case RouteModeOption.Transit:
                    return DirectionRouteMode.Transit;

                case RouteModeOption.Walking:
                    return DirectionRouteMode.Walking;

                // Any unknown service mode is treated as driving.
                default:
                    return DirectionRouteMode.Driving;
            }
        }

        /// <summary>
        /// Gets the legal disclaimer based on region
        /// </summary>
        public string GetLegalDisclaimer()
        {
            // The Japanese legal text is used only when the region code equals "-jp". It includes
            // the provider text from the most recent conversion.
            if(this.Model.AppRegion != null && this.Model.AppRegion.TwoLetterCode != null && this.Model.AppRegion.TwoLetterCode.ToLowerInvariant().Equals(@"-jp".ToLowerInvariant()))
            {
                return string.Format(ResourceManager.Instance.DirectionsLegalJapan, DirectionsManager.JapanLegalProviderInfo);
            }
            else
            {
                return ResourceManager.Instance.DirectionsLegal;
            }
        }

        private static string JapanLegalProviderInfo { get; set; }
    }
}
