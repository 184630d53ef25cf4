/*
 * Collects, checks, saves and sends a user's report about a computed route: a misplaced origin, a
 * misplaced destination, wrong steps, or free text. The route-data constructor takes a snapshot of
 * the places, geocoded names and points, request options and itinerary steps. The JSON constructor
 * rebuilds the same state from what Serialize wrote. Picking an option through SelectedFeedback
 * sets FeedbackType, which seeds NewLocation from the matching place; the step rows grow by one
 * each time a row gets its first step, until there is one row per step. Validate raises per-field
 * error flags, and Submit builds one JSON payload per feedback type, posts it through
 * SurfFeedbackSubmissionRequest and logs a click event for that type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Bing.Maps.Directions;
using DataTypes;
using DataTypes.Directions;
using DataTypes.MapSearch;
using Map.Common;
using Map.Diagnostics;
using Map.MapControl;
using Map.Requests;
using Map.Search;
using Map.Utils;
using Utils;
using Windows.Data.Json;
using BingDirections = Bing.Maps.Directions;

namespace Map.Feedback
{
    /// <summary>
    /// Specified feedback options for directions feedback.
    /// </summary>
    internal enum DirectionsFeedbackType
    {
        /// <summary>
        /// Given 4 explicitly so the unset state stays apart from ORIGIN_INCORRECT_LOCATION = 0 and
        /// the values 1 to 3 that follow it. A session starts here, and Submit sends nothing for
        /// it.
        /// </summary>
        BLANK = 4,
        ORIGIN_INCORRECT_LOCATION = 0,
        DESTINATION_INCORRECT_LOCATION,
        OTHER,
        INCORRECT_DIRECTIONS
    }

    /// <summary>
    /// Directions class implements the FeedbackSession.
    /// </summary>
    internal class DirectionsFeedbackSession : FeedbackSession
    {
        #region Constants
        /// <summary>
        /// Passed as the last argument of every SubmitFeedback call in this class, so all four
        /// payload kinds go under this one feedback type.
        /// </summary>
        private const string FeedbackTypeQueryParam = "Maps.Directions";
        /// <summary>
        /// Fallback returned by EntityID and SourceID when no other case matches.
        /// SubmitForDirections and SubmitForOther also pass it as the first argument of
        /// SubmitFeedback, the slot where SubmitForLocation passes EntityID.
        /// </summary>
        private const string SourceUnknownID = "Unknown";
        private const string SourceLocalID = "Local";
        private const string SourceDirectionsID = "Directions";
        /// <summary>
        /// The sub-scenario and problem strings below are sent as instrumentation properties and
        /// payload fields; SubScenarioName and ProblemType choose among them from FeedbackType.
        /// </summary>
        private const string SubScenarioValueNameForLocal = "Inaccurate local origin/destination";
        private const string SubScenarioValueNameForLocation = "Inaccurate location origin/destination";
        private const string SubScenarioValueNameForOther = "Directions Other";
        private const string SubScenarioValueNameForInaccurateDirections = "Inaccurate Directions";
        private const string ProblemOriginValue = "Origin is displayed at incorrect location";
        private const string ProblemDestinationValue = "Destination is displayed at incorrect location";
        private const string ProblemOtherValue = "Other";
        private const string ProblemInaccurateDirections = "Inaccurate Directions";
        #endregion

        #region Fields

        /// <summary>
        /// Master list of itinerary steps without the entry at index 0. Each row added by
        /// AddMoreInaccurateFeedback is filled from this list, so every row offers every step.
        /// </summary>
        private List<RouteStep> listRoutingSteps;

        /// <summary>
        /// One RouteStepFeedback row per step the user is reporting. It starts with one row and
        /// grows as rows get a step selected.
        /// </summary>
        private FeedbackList stepsFeedbackList;

        /// <summary>
        /// Holds the option text last accepted by the SelectedFeedback setter, not an enum value.
        /// This text is what Validate checks and what Serialize saves.
        /// </summary>
        private string selectedFeedback = string.Empty;
        private bool feedbackTypeInvalid;
        /// <summary>
        /// Taken from the page model's directions request in the route-data constructor. It stays
        /// null when no request exists or when the session is rebuilt from JSON, and
        /// GetRouteOptions then writes no route options.
        /// </summary>
        private DirectionsRequestOptions requestOptions;
        private WaypointCollection wayPoints;
        /// <summary>
        /// Starts at BLANK, so Submit does nothing and ProblemType and SubScenarioName return null
        /// until an option is chosen.
        /// </summary>
        private DirectionsFeedbackType feedbackType = DirectionsFeedbackType.BLANK;
        /// <summary>
        /// Suggested position for the origin or destination. The FeedbackType setter replaces it,
        /// and the location payloads and ReproURL read its LatLong.
        /// </summary>
        private CustomLocation newLocation;
        private string otherComments = string.Empty;
        private bool otherCommentsInvalid;
        private bool invalidFields;
        private GeoPoint geocodedToLatLong;
        private GeoPoint geocodedFromLatLong;
        /// <summary>
        /// Set only by the route-data constructor, from GetUniqueID; the JSON constructor leaves it
        /// null.
        /// </summary>
        private string uniqueID;
        #endregion

        #region Properties

        public FeedbackList StepsFeedbackList
        {
            get { return stepsFeedbackList; }
        }

        public string DirectionsFROM_TITLE
        {
            get
            {
                // OriginPlace must be set before this is read, since its Name fills the resource's
                // format slot.
                return String.Format(ResourceManager.Instance.FeedbackDirectionsFromTitle, OriginPlace.Name);
            }
        }

        public string DirectionsTO_TITLE
        {
            get
            {
                return String.Format(ResourceManager.Instance.FeedbackDirectionsToTitle, DestinationPlace.Name);
            }
        }

        public string DirectionsINCORRECT_ORIGIN_TYPE
        {
            get
            {
                return ResourceManager.Instance.FeedbackOriginIncorrect;
            }
        }

        public string DirectionsINCORRECT_DESTINATION_TYPE
        {
            get
            {
                return ResourceManager.Instance.FeedbackDestinationIncorrect;
            }
        }

        public string DirectionsINCORRECT_DIRECTIONS_TYPE
        {
            get
            {
                return ResourceManager.Instance.FeedbackDirectionsIncorrect;
            }
        }

        public string DirectionsOTHER_TYPE
        {
            get { return ResourceManager.Instance.FeedbackOther; }
        }

        public ObservableCollection<string> DirectionsOPTIONS
        {
            get
            {
                // Builds a new collection on every read. Example: when the origin was the current
                // location and the destination was not, the list is destination, directions,
                // other.
                ObservableCollection<string> options = new ObservableCollection<string>();

                // When the origin was the current location, no origin-location option is offered.
                if (OriginIsCurrent == false)
                {
                    options.Add(DirectionsINCORRECT_ORIGIN_TYPE);
                }

                if (DestinationIsCurrent == false)
                {
                    options.Add(DirectionsINCORRECT_DESTINATION_TYPE);
                }

                // These two options are always offered, after any location options.
                options.Add(DirectionsINCORRECT_DIRECTIONS_TYPE);
                options.Add(DirectionsOTHER_TYPE);

                return options;
            }
        }

        public string SelectedFeedback
        {
            get { return selectedFeedback; }
            set
            {
                bool choiceMade = true; //if selection does not match case is a programattic error
                // Options are matched by their displayed resource text. The three guarded branches
                // skip reassigning a type that is already set, because the FeedbackType setter
                // would rebuild NewLocation from the place and drop a point the user has already
                // moved. Such a repeat falls to the final else and changes nothing. OTHER has no
                // guard, and picking it again just resets NewLocation to null.
                if (value == DirectionsINCORRECT_DESTINATION_TYPE && FeedbackType != DirectionsFeedbackType.DESTINATION_INCORRECT_LOCATION)
                {
                    FeedbackType = DirectionsFeedbackType.DESTINATION_INCORRECT_LOCATION;
                }
                else if (value == DirectionsINCORRECT_ORIGIN_TYPE && FeedbackType != DirectionsFeedbackType.ORIGIN_INCORRECT_LOCATION)
                {
                    FeedbackType = DirectionsFeedbackType.ORIGIN_INCORRECT_LOCATION;
                }
                else if (value == DirectionsINCORRECT_DIRECTIONS_TYPE && FeedbackType != DirectionsFeedbackType.INCORRECT_DIRECTIONS)
                {
                    FeedbackType = DirectionsFeedbackType.INCORRECT_DIRECTIONS;
                }
                else if (value == DirectionsOTHER_TYPE)
                {
                    FeedbackType = DirectionsFeedbackType.OTHER;
                }
                else
                {
                    // Unknown text, or a repeat of the current location or directions option,
                    // leaves SelectedFeedback and the error flags as they were.
                    choiceMade = false;
                }

                if (choiceMade == true)
                {
                    //on choice selection clear out invalid flags and error border brush
                    ClearInvalidFlags();
                    // Stored after FeedbackType, so by the time this value changes, the type and
                    // NewLocation already match it.
                    SetProperty(ref selectedFeedback, value, "SelectedFeedback");
                }
            }
        }

        public bool FeedbackTypeInvalid
        {
            get { return feedbackTypeInvalid; }
            set { SetProperty(ref feedbackTypeInvalid, value, "FeedbackTypeInvalid"); }
        }


        public CustomLocation NewLocation
        {
            get { return newLocation; }
            set { SetProperty(ref newLocation, value, NewLocationKeyName); }
        }

        public string OtherComments
        {
            get { return otherComments; }
            set { SetProperty(ref otherComments, value, "OtherComments"); }
        }

        public bool OtherCommentsInvalid
        {
            get { return otherCommentsInvalid; }
            set { SetProperty(ref otherCommentsInvalid, value, "OtherCommentsInvalid"); }
        }

        public bool InvalidFields
        {
            get { return invalidFields; }
            set { SetProperty(ref invalidFields, value, "InvalidFields");  }
        }

        /// <summary>
        /// Origin and destination of the route. The titles, payloads and FeedbackType setter read
        /// their Name and LatLong.
        /// </summary>
        public Place OriginPlace { get; private set;  }
        public Place DestinationPlace { get; private set;  }

        /// <summary>
        /// Text sent as the geocoded destination. It starts as the destination's name and is
        /// replaced by a single-line address when the selected place has the same name.
        /// </summary>
        public string GeocodedTo { get; private set; }

        public string GeocodedFrom { get; private set; }

        public GeoPoint GeocodedToLatLong
        {
            get { return geocodedToLatLong; }
            private set { geocodedToLatLong = value; }
        }

        public GeoPoint GeocodedFromLatLong
        {
            get { return geocodedFromLatLong; }
            private set { geocodedFromLatLong = value; }
        }

        /// <summary>
        /// True when the page's origin was the current location. It decides whether
        /// DirectionsOPTIONS offers the origin option, and it is saved with the session.
        /// </summary>
        public bool OriginIsCurrent { get; private set; }

        public bool DestinationIsCurrent { get; private set; }

        /// <summary>
        /// Search result behind the destination, present only when the caller had one. When it is
        /// null, SourceID, EntityID, SubScenarioName and Submit fall back to the generic location
        /// path.
        /// </summary>
        public Place DestinationData { get; private set; }

        /// <summary>
        /// Origin Data is the original data from the Local Search request that created the Origin Place object.
        /// </summary>
        public Place OriginData { get; private set; }

        /// <summary>
        /// The feedback type i.e. Origin, Destination, Other, IncorrectDirections.
        /// </summary>
        public DirectionsFeedbackType FeedbackType
        {
            get
            {
                return feedbackType;
            }
            set
            {
                // Cleared first so that OTHER, INCORRECT_DIRECTIONS and BLANK leave no suggested
                // location behind.
                NewLocation = null;
                if (value == DirectionsFeedbackType.DESTINATION_INCORRECT_LOCATION)
                {
                    // Starts the suggestion at the current destination, with the same name and
                    // point, so the user moves it from there. DestinationPlace must be set.
                    NewLocation = new CustomLocation(DestinationPlace.Name, DestinationPlace.LatLong, PlaceType.Undefined);
                }
                else if (value == DirectionsFeedbackType.ORIGIN_INCORRECT_LOCATION)
                {
                    NewLocation = new CustomLocation(OriginPlace.Name, OriginPlace.LatLong, PlaceType.Undefined);
                }
                // Stored last, after NewLocation, so the type and its suggestion change together.
                SetProperty(ref feedbackType, value, FeedbackTypeKeyName);
            }
        }

        protected override string ReproURL
        {
            get
            {
                // Stays null unless the type is an origin or destination location and a suggestion
                // exists.
                string reproURL = null;
                Place originalLocationPlace = null;

                if (FeedbackType == DirectionsFeedbackType.DESTINATION_INCORRECT_LOCATION)
                {
                    originalLocationPlace = DestinationPlace;
                }
                else if (FeedbackType == DirectionsFeedbackType.ORIGIN_INCORRECT_LOCATION)
                {
                    originalLocationPlace = OriginPlace;
                }

                if (originalLocationPlace != null && NewLocation != null)
                {
                    // Map bounds are read from the app's page model on every get, so they reflect
                    // the map view when the URL is built. Each coordinate keeps at most five
                    // decimals with no trailing zeros: for example, 47.6062095 becomes 47.60621
                    // and 12.5 stays 12.5.
                    var pageModel = App.Current.Model;
                    // Latitude and Longitude will be stored as a culture invariant string i.e. 12.34,55.66.
                    // This is becuase when this will be deserialized we will have no idea as to what culture this was originally serialized in.
                    // The reverse parsing method can parse only the culture invariant formats.
                    reproURL = String.Format(CultureInfo.InvariantCulture, "bingmaps:?collection=name.Wrong Location~point.{0:0.#####}_{1:0.#####}_Original Location~point.{2:0.#####}_{3:0.#####}_Suggested Location&bb={4:0.#####}_{5:0.#####}~{6:0.#####}_{7:0.#####}",
                        originalLocationPlace.LatLong.Latitude, originalLocationPlace.LatLong.Longitude,
                        NewLocation.LatLong.Latitude, NewLocation.LatLong.Longitude,
                        pageModel.HighFrequencyModel.MapBounds.South, pageModel.HighFrequencyModel.MapBounds.West,
                        pageModel.HighFrequencyModel.MapBounds.North, pageModel.HighFrequencyModel.MapBounds.East);
                }
                return reproURL;
            }
        }

        #endregion


        #region Constructor


        /// <summary>
        /// Initializes a new instance of the DirectionsFeedbackSession class.
        /// </summary>
        /// <param name="data">DataTypes.Directions.LegalInfoData data object.</param>
        /// <param name="pageModel">DataTypes.AppPageModel object.</param>
        public DirectionsFeedbackSession(LegalInfoData data, AppPageModel pageModel)
        {
            // The places must be set before FeedbackType is assigned, because the setter reads
            // them for location types.
            OriginPlace = data.RouteData.Origin;
            DestinationPlace = data.RouteData.Destination;
            DestinationData = data.DestinationData;
            OriginData = data.OriginData;
            FeedbackType = DirectionsFeedbackType.BLANK;
            NewLocation = null;
            UpdateToCurrentMainMapControlZoomLevel();
            // Fresh collections. listRoutingSteps is replaced again below, once the itinerary is
            // read.
            stepsFeedbackList = new FeedbackList();
            listRoutingSteps = new List<RouteStep>();

            // In the case where a selected location was an autosuggest search result, we want to use the geo-coded point from Directions (on the routeData.Intersections or routeData.Itinerary) for the GeocodedToLatLong/GeocodedFromLatLong values
            if (pageModel.Origin != null && pageModel.Origin.LatLong != null)
            {
                GeocodedFromLatLong = pageModel.Origin.LatLong;
            }
            else
            {
                // Use the map pushpin location
                GeocodedFromLatLong = data.RouteData.Origin.LatLong;
            }

            // In the case where a selected location was an autosuggest search result, we want to use the geo-coded point from Directions (on the routeData.Intersections or routeData.Itinerary) for the GeocodedToLatLong/GeocodedFromLatLong values
            if (pageModel.Destination != null && pageModel.Destination.LatLong != null)
            {
                GeocodedToLatLong = pageModel.Destination.LatLong;
            }
            else
            {
                // Use the map pushpin location
                GeocodedToLatLong = data.RouteData.Destination.LatLong;
            }
            
            // Defaults to the place names; the checks below swap in an address for the place the
            // user selected.
            GeocodedFrom = OriginPlace.Name;
            GeocodedTo = DestinationPlace.Name;

            // Matching is by name only. If the selected place shares its name with the origin,
            // GeocodedFrom becomes its single-line address, and if origin and destination share
            // that name, both are replaced. A selected place of any other type keeps the name.
            if (data.SelectedPlace != null && data.RouteData.Origin.Name.Equals(data.SelectedPlace.Name))
            {
                // Prefer the one-line address.
                if (data.SelectedPlace is LocationData)
                {
                    GeocodedFrom = ((LocationData)data.SelectedPlace).SingleLineAddress;
                }
                else if (data.SelectedPlace is BusinessData)
                {
                    GeocodedFrom = ((BusinessData)data.SelectedPlace).SingleLineAddress;
                }
            }

            if (data.SelectedPlace != null && data.RouteData.Destination.Name.Equals(data.SelectedPlace.Name))
            {
                // Prefer the one-line address.
                if (data.SelectedPlace is LocationData)
                {
                    GeocodedTo = ((LocationData)data.SelectedPlace).SingleLineAddress;
                }
                else if (data.SelectedPlace is BusinessData)
                {
                    GeocodedTo = ((BusinessData)data.SelectedPlace).SingleLineAddress;
                }
            }


            // Without a directions request, the options and waypoints stay null, and
            // GetRouteOptions writes only an empty waypoint object.
            if (pageModel.MCDirectionsRequest != null)
            {
                this.requestOptions = pageModel.MCDirectionsRequest.RequestOptions;
                this.wayPoints = pageModel.MCDirectionsRequest.WayPoints;
            }

            // Both default to false when the page model has no origin or destination.
            OriginIsCurrent = false;
            DestinationIsCurrent = false;

            if (pageModel.Origin != null)
            {
                OriginIsCurrent = pageModel.Origin.Type == LocationType.CURRENT_LOCATION;
            }

            if (pageModel.Destination != null)
            {
                DestinationIsCurrent = pageModel.Destination.Type == LocationType.CURRENT_LOCATION;
            }

            // Drops the entry at index 0 and keeps the rest in itinerary order. Example: indices
            // 0, 1, 2 and 3 give steps 1, 2 and 3. Step 1 takes the Instruction when the entry is
            // DirectionsBaseData, and every other step takes the entry's Name.
            listRoutingSteps = data.RouteData.Itinerary
                                .Where(place => place.Index != 0) //Remove the 0th index
                                .Select(place =>
                                    {
                                        if (place.Index == 1 && place is DirectionsBaseData)
                                        {
                                            //Overriding Step 1 which is shown as "Start Walking" keyword
                                            return new RouteStep()
                                            {
                                                Index = place.Index,
                                                StepInstruction = ((DirectionsBaseData)place).Instruction
                                            };
                                        }
                                        else
                                        {
                                            return new RouteStep()
                                            {
                                                Index = place.Index,
                                                StepInstruction = place.Name 
                                            };
                                        }
                                    })
                                .ToList();

            //Create unique id string
            uniqueID = GetUniqueID(data);

            // Seeds the first, empty row so the view has one step picker from the start.
            AddMoreInaccurateFeedback();

            SetupCommands();
        }

        public void AddMoreInaccurateFeedback()
        {
            // Each row gets its own RouteStepsList, filled with the same RouteStep objects held by
            // the master list.
            RouteStepFeedback routeStepFeedback = new RouteStepFeedback(this);

            //Reload all step
            foreach (RouteStep routeStep in listRoutingSteps)
            {
                routeStepFeedback.StepsList.Add(routeStep);
            }
            //Add to collection
            stepsFeedbackList.Add(routeStepFeedback);
        }



        /// <summary>
        /// Gets a unique id for this feedback object. It will be order specific
        /// </summary>
        public override string UniqueID
        {
            get
            {
                return uniqueID;
            }
        }

        /// <summary>
        /// Gets a unique id from the data object INSTANCE passed in. This will be used to match the stored feedback to this instance.
        /// </summary>
        /// <param name="data">The data object.</param>
        /// <returns>A unique ID for this data instance</returns>
        public static string GetUniqueID(LegalInfoData data)
        {
            // Joins every itinerary entry, index 0 included, as its index, an underscore, its
            // point as stringified JSON and another underscore, in itinerary order. Example:
            // entries 0 and 1 give "0_" + point0 + "_1_" + point1 + "_". The same points in a
            // different order give a different ID.
            StringBuilder stringBuilder = new StringBuilder();
            foreach (var place in data.RouteData.Itinerary)
            {
                stringBuilder.AppendFormat(CultureInfo.InvariantCulture, "{0}_{1}_", place.Index, place.LatLong.Serialize().Stringify());
            }

            return stringBuilder.ToString();
        }

        #endregion

        #region EventTrace Properties
        private string EntityID
        {
            get
            {
                // Only the origin or destination location types with saved data get a real id,
                // which GetEntityID takes from that data. Every other case uses the Unknown id.
                if (FeedbackType == DirectionsFeedbackType.DESTINATION_INCORRECT_LOCATION && DestinationData != null)
                {
                    return FeedbackSession.GetEntityID(DestinationData);
                }
                else if (FeedbackType == DirectionsFeedbackType.ORIGIN_INCORRECT_LOCATION && OriginData != null)
                {
                    return FeedbackSession.GetEntityID(OriginData);
                }
                else
                {
                    return SourceUnknownID; // This is in accordance with the way it is set in the old map control.
                }
            }
        }

        /// <summary>
        /// Overriding the base class property.
        /// </summary>
        public override string SourceID
        {
            get
            {
                // Maps the reported place to a source name. Business data gives Local; location
                // data gives Address when its geo entity type is a street address, and
                // EntitySourceValueNameLocation otherwise. Example: DESTINATION_INCORRECT_LOCATION
                // with LocationData of another entity type returns EntitySourceValueNameLocation.
                // OTHER, BLANK, missing data, or data of neither type return Unknown.
                if (FeedbackType == DirectionsFeedbackType.DESTINATION_INCORRECT_LOCATION && DestinationData != null)
                {
                    if (DestinationData is BusinessData)
                    {
                        return SourceLocalID;
                    }
                    else if (DestinationData is LocationData)
                    {
                        if( GetGeoEntityType(DestinationData as LocationData) == GeoEntityTypeStreetAddress)
                        {
                            return "Address";
                        }
                        return EntitySourceValueNameLocation;
                    }
                }
                else if (FeedbackType == DirectionsFeedbackType.ORIGIN_INCORRECT_LOCATION && OriginData != null)
                {
                    if (OriginData is BusinessData)
                    {
                        return SourceLocalID;
                    }
                    else if (OriginData is LocationData)
                    { 
                        if( GetGeoEntityType(OriginData as LocationData) == GeoEntityTypeStreetAddress)
                        {
                            return "Address";
                        }
                        return EntitySourceValueNameLocation;
                    }
                }
                else if (FeedbackType == DirectionsFeedbackType.INCORRECT_DIRECTIONS)
                {
                    return SourceDirectionsID;
                }
                return SourceUnknownID; // This is in accordance with the way it is set in the old map control.
            }
        }

        /// <summary>
        /// Subscenario name for usage analysis. Navigation/Directions, Origin/Destination, Incorrect/Correct.
        /// </summary>
        private string SubScenarioName
        {
            get
            {
                // Whether data was saved decides the sub-scenario, not its kind: business and
                // location data both give the local name. A location type without data gives the
                // location name, and BLANK gives null.
                if ((FeedbackType == DirectionsFeedbackType.DESTINATION_INCORRECT_LOCATION && DestinationData != null) ||
                    (FeedbackType == DirectionsFeedbackType.ORIGIN_INCORRECT_LOCATION && OriginData != null))
                {
                    return SubScenarioValueNameForLocal;
                }
                else if (FeedbackType == DirectionsFeedbackType.DESTINATION_INCORRECT_LOCATION || FeedbackType == DirectionsFeedbackType.ORIGIN_INCORRECT_LOCATION)
                {
                    return SubScenarioValueNameForLocation;
                }
                else if (FeedbackType == DirectionsFeedbackType.OTHER)
                {
                    return SubScenarioValueNameForOther;
                }
                else if (FeedbackType == DirectionsFeedbackType.INCORRECT_DIRECTIONS)
                {
                    return SubScenarioValueNameForInaccurateDirections;
                }
                return null;
            }
        }

        /// <summary>
        /// Get the feedback type in the way it is required for usage collection.
        /// </summary>
        private string ProblemType
        {
            get
            {
                // One problem text per type. BLANK gives null, and Submit then leaves the
                // FeedbackType property out.
                if (FeedbackType == DirectionsFeedbackType.ORIGIN_INCORRECT_LOCATION)
                {
                    return ProblemOriginValue;
                }
                else if (FeedbackType == DirectionsFeedbackType.DESTINATION_INCORRECT_LOCATION)
                {
                    return ProblemDestinationValue;
                }
                else if (FeedbackType == DirectionsFeedbackType.OTHER)
                {
                    return ProblemOtherValue;
                }
                else if (FeedbackType == DirectionsFeedbackType.INCORRECT_DIRECTIONS)
                {
                    return ProblemInaccurateDirections;
                }
                return null;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Submits the feedback.
        /// </summary>
        /// <returns>bool to indicate the succcess of the operation.</returns>
        public async override Task<bool> Submit()
        {
            // Stays false for BLANK, which matches no branch below and logs no event.
            bool result = false;

            // Instrumentation properties are gathered once here and attached to whichever click
            // event the chosen branch logs.
            Map.Utils.MapInstrumentationPropertyBag properties = new MapInstrumentationPropertyBag();
            // Instrument feedback type.
            if (!ProblemType.IsNullOrEmpty())
            {
                properties.AddString("FeedbackType", ProblemType);
            }

            //Instrument subscenario
            if (!SubScenarioName.IsNullOrEmpty())
            {
                properties.AddString("FeedbackSubScenario", SubScenarioName);
            }

            //Instrument Submission result "FeedbackForDirections:OriginData, FeedbackForDirections:DestinationData, FeedbackForDirections:IncorrectOriginOrDestinationData, FeedbackForDirections:IncorrectDirections, FeedbackForDirections:Other".
            if (FeedbackType == DirectionsFeedbackType.ORIGIN_INCORRECT_LOCATION && OriginData != null)
            {
                // Means the original place(pushpin or origin data) was saved as data so we want to submit satori for it.
                if (OriginData is BusinessData)
                {
                    // Technically we are submitting business incorrect feedback with wrong location or correct location. But it is still a location feedback, right?
                    result = await this.SubmitForLocal(OriginData as BusinessData);
                }
                else if (OriginData is LocationData)
                {
                    result = await this.SubmitForLocation(OriginData as LocationData); // Location incorrect
                }
                // Logged after the submission finishes, whatever its result. It is also logged
                // when OriginData is neither business nor location data, in which case result
                // stays false.
                Map.Utils.Instrumentation.LogClientClickEvent("FeedbackForDirections:OriginData", "Feedback", properties);
            }
            else if (FeedbackType == DirectionsFeedbackType.DESTINATION_INCORRECT_LOCATION && DestinationData != null)
            {
                // Means the original place(pushpin or destination data) was saved as data so we want to submit satori for it.
                if (DestinationData is BusinessData)
                {
                    result = await this.SubmitForLocal(DestinationData as BusinessData);
                }
                else if (DestinationData is LocationData)
                {
                    result = await this.SubmitForLocation(DestinationData as LocationData);
                }
                Map.Utils.Instrumentation.LogClientClickEvent("FeedbackForDirections:DestinationData", "Feedback", properties);
            }
            else if (FeedbackType == DirectionsFeedbackType.DESTINATION_INCORRECT_LOCATION || FeedbackType == DirectionsFeedbackType.ORIGIN_INCORRECT_LOCATION)
            {
                // Means origin/destination data was not saved or was destroyed in the meantime. We still want to submit Satori as long as we have a new suggested location.
                result = await this.SubmitForLocation(null);
                // SubmitForLocation with null omits the geo entity type and builds the original
                // entity from the place's point and an identifier derived from null.
                Map.Utils.Instrumentation.LogClientClickEvent("FeedbackForDirections:IncorrectOriginOrDestinationData", "Feedback", properties);
            }
            else if (FeedbackType == DirectionsFeedbackType.INCORRECT_DIRECTIONS)
            {
                // Sends the selected steps with their complaint text; FeedbackList.Serialize
                // leaves out rows without a selected step.
                result = await this.SubmitForDirections();
                Map.Utils.Instrumentation.LogClientClickEvent("FeedbackForDirections:IncorrectDirections", "Feedback", properties);
            }
            else if (FeedbackType == DirectionsFeedbackType.OTHER)
            {
                result = await this.SubmitForOther();
                Map.Utils.Instrumentation.LogClientClickEvent("FeedbackForDirections:Other", "Feedback", properties);
            }
            // True only when the chosen submit method got OK or NoContent back.
            return result;
        }

        /// <summary>
        /// Validates the feedback.
        /// </summary>
        /// <returns>bool for succcess.</returns>
        public override bool Validate()
        {
            // Starts true. Each check below can set it to false and records its own error flag, so
            // all failing fields are flagged in one pass.
            bool valid = true;

            // The option picker is always checked; the comment text is checked only for OTHER, and
            // the step rows only for INCORRECT_DIRECTIONS.
            FeedbackTypeInvalid = ValidateString(SelectedFeedback, ref valid);
            if (FeedbackType == DirectionsFeedbackType.OTHER)
            {
                OtherCommentsInvalid = ValidateString(OtherComments, ref valid);
            }
            else if (FeedbackType == DirectionsFeedbackType.INCORRECT_DIRECTIONS)
            {
                StepsFeedbackList.ValidateSteps(ref valid);
            }
            
            // InvalidFields is the overall flag, the inverse of the result.
            InvalidFields = !valid;
            return valid;
        }

        /// <summary>
        /// Clear the invalidation flags.
        /// </summary>
        private void ClearInvalidFlags()
        {
            // Called when an option is accepted, so errors from an earlier Validate disappear once
            // the user picks again. The step rows' own flags are not touched here.
            FeedbackTypeInvalid = false;
            OtherCommentsInvalid = false;
            InvalidFields = false;
            return;
        }

        private JsonObject GetRouteOptions()
        {
            //Route Option
            JsonObject routeOptionsJSonData = new JsonObject();
            // Each enum option is written as its member name through Enum.GetName, so the payload
            // holds names rather than numbers. RouteIndex is the only numeric option.
            if (requestOptions != null)
            {
                routeOptionsJSonData.Add(AvoidOptionKeyName, JsonValue.CreateStringValue(Enum.GetName(requestOptions.Avoid.GetType(), requestOptions.Avoid)));
                routeOptionsJSonData.Add(DistanceUnitOptionKeyName, JsonValue.CreateStringValue(Enum.GetName(requestOptions.DistanceUnit.GetType(), requestOptions.DistanceUnit)));
                routeOptionsJSonData.Add(MaxSolutionsOptionKeyName, JsonValue.CreateStringValue(Enum.GetName(requestOptions.MaxSolutions.GetType(), requestOptions.MaxSolutions)));
                routeOptionsJSonData.Add(OptimizeOptionKeyName, JsonValue.CreateStringValue(Enum.GetName(requestOptions.Optimize.GetType(), requestOptions.Optimize)));
                routeOptionsJSonData.Add(RouteModeOptionKeyName, JsonValue.CreateStringValue(Enum.GetName(requestOptions.RouteMode.GetType(), requestOptions.RouteMode)));
                routeOptionsJSonData.Add(TimeTypeOptionKeyName, JsonValue.CreateStringValue(Enum.GetName(requestOptions.TimeType.GetType(), requestOptions.TimeType)));
                routeOptionsJSonData.Add(RouteIndexKeyName, JsonValue.CreateNumberValue((double)requestOptions.RouteIndex));
            }

            // Waypoints
            JsonObject wayPointJSonData = new JsonObject();
            // Waypoints are numbered in collection order from 0, each with its address,
            // coordinates and via-point flag.
            if (wayPoints != null)
            {
                int index = 0;
                JsonObject locationJsonObj;
                string keyName;

                foreach (Waypoint currentWayPoint in this.wayPoints)
                {
                    locationJsonObj = new JsonObject();
                    locationJsonObj.Add("Address", JsonValue.CreateStringValue(currentWayPoint.Address));
                    locationJsonObj.Add(LatitudeKeyName, JsonValue.CreateNumberValue(currentWayPoint.Location.Latitude));
                    locationJsonObj.Add(LongitudeKeyName, JsonValue.CreateNumberValue(currentWayPoint.Location.Longitude));
                    locationJsonObj.Add(IsViaPointKeyName, JsonValue.CreateBooleanValue(currentWayPoint.IsViaPoint));
                    keyName = WayPointKeyName + index.ToString(); // WayPointCollection_0, WayPointCollection_1,...
                    wayPointJSonData.Add(keyName, locationJsonObj);
                    index++;
                }
            }

            // The waypoint object is added even when it is empty, so the payload always has this
            // key.
            routeOptionsJSonData.Add(WayPointCollectionKeyName, wayPointJSonData);

            return routeOptionsJSonData;
        }

        #endregion

        #region Feedback Submission Methods

        /// <summary>
        /// Submits incorrect Directions feedback.
        /// </summary>
        /// <returns>bool indicating success.</returns>
        private async Task<bool> SubmitForDirections()
        {
            bool success = false;

            try
            {
                // The payload holds the sub-scenario, both endpoints, the problem, the selected
                // steps, the map center and bounds, the route options, and then the repro URL
                // through AddReproURL.
                JsonObject jsonData = new JsonObject();
                jsonData.Add(SubScenarioKeyName, JsonValue.CreateStringValue(SubScenarioName));
                AddJsonForFrom(jsonData);
                AddJsonForTo(jsonData);
                jsonData.Add(ProblemTypeKeyName, JsonValue.CreateStringValue(ProblemType));
                jsonData.Add(InaccurateStepsKeyName, stepsFeedbackList.Serialize());
                jsonData.Add(MapViewCenterKeyName, GetMapViewCenterJson());
                jsonData.Add(MapViewBoundingBoxKeyName, GetMapViewBoundingBoxJson());
                jsonData.Add(DirectionsOptionsKeyName, GetRouteOptions());
                AddReproURL(jsonData);

                // SourceID gives Directions for this type.
                HttpStatusCode statusCode = await SurfFeedbackSubmissionRequest.SubmitFeedback(SourceUnknownID, SourceID, jsonData, FeedbackTypeQueryParam);
                // Only OK and NoContent count as success. Any other status, or an exception
                // anywhere above, leaves false.
                if (statusCode == HttpStatusCode.OK || statusCode == HttpStatusCode.NoContent)
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are traced by message only and not rethrown, so callers see just
                // false.
                MapsEventSource.Log.TraceException(ex.Message);
            }

            return success;
        }

        /// <summary>
        /// Submits incorrect business feedback.
        /// </summary>
        /// <param name="business">Sent in business data.</param>
        /// <returns>bool indicating success.</returns>
        private async Task<bool> SubmitForLocal(BusinessData business)
        {
            bool success = false;

            try
            {
                // Unlike the other payloads, this one has no from or to fields. The business is
                // the original entity, and the suggested entity carries only NewLocation's point.
                JsonObject jsonData = new JsonObject();
                jsonData.Add(SubScenarioKeyName, JsonValue.CreateStringValue(SubScenarioName));
                jsonData.Add(ProblemTypeKeyName, JsonValue.CreateStringValue(ProblemType));
                jsonData.Add(OriginalEntityKeyName, SerializeBusinessInfoToJson(business));
                jsonData.Add(SuggestedEntityKeyName, SerializeSuggestedEntity(null));
                AddReproURL(jsonData);

                // The id from GetYPID of the business is sent as the first argument, where the
                // other methods pass Unknown or EntityID.
                HttpStatusCode statusCode = await SurfFeedbackSubmissionRequest.SubmitFeedback(GetYPID(business), SourceID, jsonData, FeedbackTypeQueryParam);
                if (statusCode == HttpStatusCode.OK || statusCode == HttpStatusCode.NoContent)
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                MapsEventSource.Log.TraceException(ex.Message);
            }

            return success;
        }

        /// <summary>
        /// Submits incorrect location feedback.
        /// </summary>
        /// <param name="location">Sent in location object.</param>
        /// <returns>bool indicating success.</returns>
        private async Task<bool> SubmitForLocation(LocationData location = null)
        {
            bool success = false;

            try
            {
                JsonObject jsonData = new JsonObject();
                jsonData.Add(SubScenarioKeyName, JsonValue.CreateStringValue(SubScenarioName));
                jsonData.Add(ProblemTypeKeyName, JsonValue.CreateStringValue(ProblemType));
                // When location is null, as in Submit's no-data branch, the geo entity type is
                // left out and SerializeOriginalEntity gets null.
                if(location != null)
                {
                    jsonData.Add(GeoEntityTypeKeyName, JsonValue.CreateStringValue(GetGeoEntityType(location)));
                }
                AddJsonForFrom(jsonData);
                AddJsonForTo(jsonData);
                jsonData.Add(OriginalEntityKeyName, SerializeOriginalEntity(location));
                jsonData.Add(SuggestedEntityKeyName, SerializeSuggestedEntity(null));
                AddReproURL(jsonData);

                // EntityID gives the id from saved data, or Unknown when there is none.
                HttpStatusCode statusCode = await SurfFeedbackSubmissionRequest.SubmitFeedback(EntityID, SourceID, jsonData, FeedbackTypeQueryParam);
                if (statusCode == HttpStatusCode.OK || statusCode == HttpStatusCode.NoContent)
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                MapsEventSource.Log.TraceException(ex.Message);
            }

            return success;
        }

        /// <summary>
        /// Submit other feedback as usage collection.
        /// </summary>
        /// <returns>bool op success of submission.</returns>
        private async Task<bool> SubmitForOther()
        {
            bool success = false;
            try
            {
                // Carries the free text and the map bounding box, but no steps, map center or
                // route options.
                JsonObject jsonData = new JsonObject();
                jsonData.Add(SubScenarioKeyName, JsonValue.CreateStringValue(SubScenarioName));
                jsonData.Add(ProblemTypeKeyName, JsonValue.CreateStringValue(ProblemType));
                AddJsonForFrom(jsonData);
                AddJsonForTo(jsonData);
                jsonData.Add(OtherFeedbackDetailsKeyName, JsonValue.CreateStringValue(OtherComments));
                jsonData.Add(MapViewBoundingBoxKeyName, GetMapViewBoundingBoxJson());
                AddReproURL(jsonData);

                HttpStatusCode statusCode = await SurfFeedbackSubmissionRequest.SubmitFeedback(SourceUnknownID, SourceID, jsonData, FeedbackTypeQueryParam);
                if (statusCode == HttpStatusCode.OK || statusCode == HttpStatusCode.NoContent)
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                MapsEventSource.Log.TraceException(ex.Message);
            }

            return success;
        }

        #endregion

        #region JSON Serialization Methods
        /// <summary>
        /// Create from field objects.
        /// </summary>
        /// <param name="jsonData">The object to be updated.</param>
        private void AddJsonForTo(JsonObject jsonData)
        {
            // The destination name goes through TrimFlowChars, while GeocodedTo goes through
            // RemoveFlowChars; the point is written by this class's GeoPoint Serialize overload.
            jsonData.Add(ToKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(DestinationPlace.Name)));
            jsonData.Add(GeocodedToKeyName, JsonValue.CreateStringValue(BiDiHelper.RemoveFlowChars(GeocodedTo)));
            jsonData.Add(GeocodedToLatLongKeyName, this.Serialize(GeocodedToLatLong));
        }

        /// <summary>
        /// Create from field objects.
        /// </summary>
        /// <param name="jsonData">The object to be upated.</param>
        private void AddJsonForFrom(JsonObject jsonData)
        {
            // Writes the same three fields as AddJsonForTo, for the origin; the submit methods add
            // From before To.
            jsonData.Add(FromKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(OriginPlace.Name)));
            jsonData.Add(GeocodedFromKeyName, JsonValue.CreateStringValue(BiDiHelper.RemoveFlowChars(GeocodedFrom)));
            jsonData.Add(GeocodedFromLatLongKeyName, this.Serialize(GeocodedFromLatLong));
        }

        /// <summary>
        /// Serializing a business result data / POI data.
        /// </summary>
        /// <param name="business">The business object.</param>
        /// <returns>Json string.</returns>
        private JsonObject SerializeBusinessInfoToJson(BusinessData business)
        {
            // A null business yields null instead of an object.
            if (business == null)
            {
                return null;
            }

            JsonObject jsonData = new JsonObject();
            // The address is built from the business through Search.Address and AddressFormat and
            // is always present. Name, phone and point are added only when set.
            Search.Address address = new Search.Address(business);
            AddressFormat addressFormat = AddressFormat.InitializeAddressData(address);
            jsonData.Add("Address", addressFormat.SerializeToJson());

            if (business.Name != null)
            {
                jsonData.Add(BusinessNameKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(business.Name)));
            }

            if (business.Phonenumber != null)
            {
                jsonData.Add(PrimaryPhoneKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(business.Phonenumber)));
            }

            if (business.LatLong != null)
            {
                jsonData.Add(GeoLocationKeyName, Serialize(business.LatLong));
            }

            JsonObject identifierJson = new JsonObject();
            identifierJson.Add("Identifier", JsonValue.CreateStringValue(FeedbackSession.GetYPID(business)));
            jsonData.Add("Identifier", identifierJson);
            // Segment is always 1 for business entities here.
            jsonData.Add(SegmentKeyName, JsonValue.CreateNumberValue(1d));

            return jsonData;
        }

        /// <summary>
        /// Serialize Suggested Entity JSON Data.
        /// </summary>
        /// <param name="id">Entity ID.</param>
        /// <returns>Returns stringified JSON.</returns>
        private JsonObject SerializeSuggestedEntity(string id)
        {
            // Always reads NewLocation.LatLong, so NewLocation must be set. Every caller here
            // passes null, so no identifier is added.
            JsonObject jsonData = new JsonObject();
            jsonData.Add(GeoLocationKeyName, Serialize(NewLocation.LatLong));
            if (id != null)
            {
                JsonObject identifierJson = new JsonObject();
                identifierJson.Add("Identifier", JsonValue.CreateStringValue(id));
                jsonData.Add("Identifier", identifierJson);
            }
            
            return jsonData;
        }

        /// <summary>
        /// Serialize Original Entity JSON Data.
        /// </summary>
        /// <param name="location">Location data.</param>
        /// <returns>Returns stringified JSON.</returns>
        private JsonObject SerializeOriginalEntity(LocationData location)
        {
            JsonObject jsonData = new JsonObject();

            // The point is the place as routed, not the suggestion. For types other than origin or
            // destination, no point is written.
            if (FeedbackType == DirectionsFeedbackType.ORIGIN_INCORRECT_LOCATION)
            {
                jsonData.Add(GeoLocationKeyName, Serialize(OriginPlace.LatLong));
            }
            else if (FeedbackType == DirectionsFeedbackType.DESTINATION_INCORRECT_LOCATION)
            {
                jsonData.Add(GeoLocationKeyName, Serialize(DestinationPlace.LatLong));
            }

            JsonObject identifierJson = new JsonObject();
            // The identifier is always written, from GetSatoriID of the location, which is null in
            // the no-data path.
            identifierJson.Add("Identifier", JsonValue.CreateStringValue(FeedbackSession.GetSatoriID(location)));
            jsonData.Add("Identifier", identifierJson);

            return jsonData;
        }
        #endregion

        #region JSON Serializing and Deserializing

        /// <summary>
        /// Initializes a new instance of the <see cref="DirectionsFeedbackSession"/> class.
        /// </summary>
        /// <param name="jsonObject">JsonObject data for the feedback session.</param>
        public DirectionsFeedbackSession(JsonObject jsonObject)
        {
            // Deserialize restores all state before SetupCommands runs. SerializeToJson writes no
            // route options or waypoints, so a rebuilt session has them null.
            Deserialize(jsonObject);
            SetupCommands();
        }

        /// <summary>
        /// Deserialize all the data into the object
        /// </summary>
        /// <param name="jsonFeedback">The json data</param>
        private void Deserialize(JsonObject jsonFeedback)
        {
            // The stored object is passed to CheckSerializedType before any field is read.
            CheckSerializedType(jsonFeedback);

            // The original-entity object holds the route state, and the suggested-entity object
            // holds the user's input.
            JsonObject inaccurateRouteJsonData = jsonFeedback.GetNamedObject(OriginalEntityKeyName);

            // Places are restored before SelectedFeedback is assigned below, because accepting the
            // option runs the FeedbackType setter, which reads them.
            OriginPlace = new Place().DeserializePlace(null, inaccurateRouteJsonData.GetNamedObject(OriginPlaceKeyName));
            DestinationPlace = new Place().DeserializePlace(null, inaccurateRouteJsonData.GetNamedObject(DestinationPlaceKeyName));
            GeocodedFrom = inaccurateRouteJsonData.GetNamedString(GeocodedFromKeyName);
            GeocodedTo = inaccurateRouteJsonData.GetNamedString(GeocodedToKeyName);
            ZoomLevel = inaccurateRouteJsonData.GetNamedNumber(ZoomLevelKeyName);

            //Load steps into routestepfeedback
            JsonObject jsonObjectStepData = inaccurateRouteJsonData.GetNamedObject(InaccurateStepsKeyName);

            // All saved steps go into one new row. The master list gets a separate copy of each
            // step, so here the row and the master list hold distinct objects.
            RouteStepFeedback routeStepFeedback = new RouteStepFeedback(this);
            stepsFeedbackList = new FeedbackList(); //Create empty list
            listRoutingSteps = new List<RouteStep>(); //Create empty list
            foreach (KeyValuePair<string, IJsonValue> entry in jsonObjectStepData)
            {
                var routeStep = new RouteStep();
                // Keys are the step indices written by SerializeAllSteps, so "3" becomes 3. A key
                // that is not a number in Int16 range makes Parse throw.
                routeStep.Index = Int16.Parse(entry.Key);
                routeStep.StepInstruction = jsonObjectStepData.GetNamedString(entry.Key);

                routeStepFeedback.StepsList.Add(routeStep);
                listRoutingSteps.Add(
                    new RouteStep()
                    {
                        Index = routeStep.Index,
                        StepInstruction = routeStep.StepInstruction
                    });  //Create a copy
            }
            //Add to collection
            stepsFeedbackList.Add(routeStepFeedback);

            // The two points are optional on read, although SerializeToJson always writes them;
            // when a point is absent, its backing field keeps its current value.
            if (inaccurateRouteJsonData.ContainsKey(GeocodedFromLatLongKeyName) == true)
            {
                Deserialize(inaccurateRouteJsonData.GetNamedObject(GeocodedFromLatLongKeyName), out geocodedFromLatLong);
            }

            if (inaccurateRouteJsonData.ContainsKey(GeocodedToLatLongKeyName) == true)
            {
                Deserialize(inaccurateRouteJsonData.GetNamedObject(GeocodedToLatLongKeyName), out geocodedToLatLong);
            }

            // These flags restore which location options DirectionsOPTIONS offers.
            OriginIsCurrent = inaccurateRouteJsonData.GetNamedBoolean(OriginIsCurrentKeyName);
            DestinationIsCurrent = inaccurateRouteJsonData.GetNamedBoolean(DestinationIsCurrentKeyName);

            JsonObject suggestedctRouteJsonData = jsonFeedback.GetNamedObject(SuggestedEntityKeyName);
            suggestedctRouteJsonData.Stringify();

            // Goes through the SelectedFeedback setter, so the stored text restores a type only if
            // it equals the current resource text. For a location option, this also sets a
            // NewLocation copied from the place.
            SelectedFeedback = suggestedctRouteJsonData.GetNamedString(FeedbackTypeSelectedKeyName);

            if (inaccurateRouteJsonData.ContainsKey(DestinationDataKeyName) == true)
            {
                DestinationData = new Place().DeserializePlace(null, inaccurateRouteJsonData.GetNamedObject(DestinationDataKeyName));
            }

            if (inaccurateRouteJsonData.ContainsKey(OriginDataKeyName) == true)
            {
                OriginData = new Place().DeserializePlace(null, inaccurateRouteJsonData.GetNamedObject(OriginDataKeyName));
            }

            // A stored suggestion replaces the one the setter just made, so a moved point survives
            // the round trip. This step must therefore come after SelectedFeedback.
            if (suggestedctRouteJsonData.ContainsKey(NewLocationKeyName))
            {
                NewLocation = CustomLocation.Deserialize(suggestedctRouteJsonData.GetNamedObject(NewLocationKeyName));
            }

            OtherComments = suggestedctRouteJsonData.GetNamedString(OtherFeedbackDetailsKeyName);
        }

        /// <summary>
        /// Serialize this object to a JSON string.
        /// </summary>
        /// <returns>The serialized JSON data.</returns>
        public override string Serialize()
        {
            // ToString returns this same JSON text.
            JsonObject jsonData = SerializeToJson();
            return jsonData.Stringify();
        }

        /// <summary>
        /// Serialize this object to a JSON object.
        /// </summary>
        /// <returns>The serialized JSON data.</returns>
        private JsonObject SerializeToJson()
        {
            JsonObject jsonData = new JsonObject();

            // Written under ClassTypeKeyName; Deserialize passes the whole object to
            // CheckSerializedType before reading anything else.
            jsonData.Add(ClassTypeKeyName, JsonValue.CreateStringValue(GetType().FullName));

            JsonObject inaccurateRouteJsonData = new JsonObject();

            // Search data is written only when present, matching the ContainsKey checks in
            // Deserialize.
            if (this.DestinationData != null)
            {
                inaccurateRouteJsonData.Add(DestinationDataKeyName, this.DestinationData.Serialize());
            }

            if (this.OriginData != null)
            {
                inaccurateRouteJsonData.Add(OriginDataKeyName, this.OriginData.Serialize());
            }

            inaccurateRouteJsonData.Add(OriginIsCurrentKeyName, JsonValue.CreateBooleanValue(OriginIsCurrent));
            inaccurateRouteJsonData.Add(DestinationIsCurrentKeyName, JsonValue.CreateBooleanValue(DestinationIsCurrent));

            inaccurateRouteJsonData.Add(OriginPlaceKeyName, OriginPlace.Serialize());
            inaccurateRouteJsonData.Add(DestinationPlaceKeyName, DestinationPlace.Serialize());
            inaccurateRouteJsonData.Add(GeocodedFromKeyName, JsonValue.CreateStringValue(GeocodedFrom));
            inaccurateRouteJsonData.Add(GeocodedToKeyName, JsonValue.CreateStringValue(GeocodedTo));
            inaccurateRouteJsonData.Add(GeocodedFromLatLongKeyName, this.Serialize(this.GeocodedFromLatLong));
            inaccurateRouteJsonData.Add(GeocodedToLatLongKeyName, this.Serialize(this.GeocodedToLatLong));
            inaccurateRouteJsonData.Add(ZoomLevelKeyName, JsonValue.CreateNumberValue(ZoomLevel));
            // Only the step texts are saved, each index once across all rows. Row selections and
            // complaint texts are not saved, so a restored session starts with one unselected row.
            inaccurateRouteJsonData.Add(InaccurateStepsKeyName, stepsFeedbackList.SerializeAllSteps());

            jsonData.Add(OriginalEntityKeyName, inaccurateRouteJsonData);

            JsonObject suggestedRouteJsonData = new JsonObject();

            // NewLocation is optional, matching the ContainsKey check on read.
            if (NewLocation != null)
            {
                suggestedRouteJsonData.Add(NewLocationKeyName, NewLocation.Serialize(null, null, null));
            }
            
            // The option is saved as its display text, not as the enum, and is written even when
            // empty.
            suggestedRouteJsonData.Add(FeedbackTypeSelectedKeyName, JsonValue.CreateStringValue(SelectedFeedback));
            suggestedRouteJsonData.Add(OtherFeedbackDetailsKeyName, JsonValue.CreateStringValue(OtherComments));

            jsonData.Add(SuggestedEntityKeyName, suggestedRouteJsonData);


            return jsonData;
        }

        /// <summary>
        /// Override ToString.
        /// </summary>
        /// <returns>The string version of this object.</returns>
        public override string ToString()
        {
            return Serialize();
        }

        #endregion //JSON Serializing and Deserializing

        #region Classes

        //Definitions
        internal class RouteStep
        {
            public string StepInstruction { get; set; }
            public int Index { get; set; }

            public override string ToString()
            {
                // The display text comes from the FeedbackRouteStepFormat resource, with the index
                // as the first argument and the instruction as the second.
                return String.Format(ResourceManager.Instance.FeedbackRouteStepFormat, Index, StepInstruction);
            }

            /// <summary>
            /// Serialize to JsonObject
            /// </summary>
            /// <returns>RouteStep in JsonObject</returns>
            public JsonObject Serialize()
            {
                // The index is written as a JSON number under StepIndex, next to the instruction
                // under StepDescription.
                JsonObject stepObject = new JsonObject();
                stepObject.Add("StepIndex", JsonValue.CreateNumberValue((double)this.Index));
                stepObject.Add("StepDescription", JsonValue.CreateStringValue(this.StepInstruction));

                return stepObject;
            }
        } //End Class RouteStep

        /// <summary>
        /// Just a list for steps
        /// </summary>
        internal class RouteStepsList : ObservableCollection<RouteStep>
        { }

        /// <summary>
        /// This represents a object selection handling which contains selected index and txt description
        /// </summary>
        internal class RouteStepFeedback : Bindable
        {
            /// <summary>
            /// Owning session, used to grow the row list when this row gets its first step.
            /// </summary>
            private DirectionsFeedbackSession feedbackSession;

            //Fields - Selected during UI
            private RouteStep selectedStepFeedback;
            /// <summary>
            /// Error flags for this row, set by FeedbackList.ValidateSteps and shown by the view.
            /// </summary>
            private bool routeStepInvalid;
            private bool txtComplaintInvalid;


            /// <summary>
            /// Initializes a new instance of the RouteStepFeedback class.
            /// </summary>
            public RouteStepFeedback(DirectionsFeedbackSession session)
            {
                feedbackSession = session;
                // Each row gets its own list, filled by AddMoreInaccurateFeedback or Deserialize.
                this.StepsList = new RouteStepsList();
            }

            /// <summary>
            /// Gets and sets the feedback title description.
            /// </summary>
            public string TxtComplaint
            {
                get; set;
            }

            /// <summary>
            /// Gets and Sets StepsList which contains the steps for the route.
            /// </summary>
            public RouteStepsList StepsList
            {
                get; set;
            }

            /// <summary>
            /// Gets and sets the selected route step.
            /// </summary>
            public RouteStep SelectedStepFeedback
            {
                get { return selectedStepFeedback; }
                set
                {
                    // Computed before the assignment: a row adds another only when it had no step
                    // yet and there are fewer rows than steps. Example with 3 steps: the first
                    // row's first pick makes 2 rows, the second row's makes 3, and the third row's
                    // adds none, since 3 is not greater than 3. Changing a row that already has a
                    // step adds nothing.
                    bool addMoreFeedback = selectedStepFeedback == null && this.StepsList.Count > feedbackSession.StepsFeedbackList.Count;
                    selectedStepFeedback = value;

                    if (addMoreFeedback == true)
                    {
                        feedbackSession.AddMoreInaccurateFeedback();
                    }
                }
            }

            public JsonObject Serialize()
            {
                // Stays null when no step is selected, which FeedbackList.Serialize uses to skip
                // the row.
                JsonObject jsonObject = null;

                if (selectedStepFeedback != null)
                {
                    //Route Step Selected
                    jsonObject = selectedStepFeedback.Serialize();

                    //Feedback
                    jsonObject.Add("ProblemDetails", JsonValue.CreateStringValue(this.TxtComplaint));
                }
                return jsonObject;
            }


            public string DirectionsFeedbackIncorrectStep
            {
                get { return ResourceManager.Instance.FeedbackIncorrectStep; }
            }


            public bool RouteStepInvalid
            {
                get { return routeStepInvalid; }
                set { SetProperty(ref routeStepInvalid, value, "RouteStepInvalid"); }
            }

            public bool TxtComplaintInvalid
            {
                get { return txtComplaintInvalid; }
                set { SetProperty(ref txtComplaintInvalid, value, "TxtComplaintInvalid"); }
            }


            /// <summary>
            /// Gets the "Describe the accurate route step" key name for contract KeyName.
            /// </summary>
            public string DirectionsFeedbackDescribeAccurateStep
            {
                get
                {
                    return  ResourceManager.Instance.FeedbackDescribeAccurateStep;
                }
            }

        } //End Class RouteStepFeedback

        /// <summary>
        /// This represents a group of selcted step    
        /// </summary>
        internal class FeedbackList : ObservableCollection<RouteStepFeedback>
        {
            public void ValidateSteps(ref bool valid)
            {
                // A single row only needs a selected step; its complaint text is not checked.
                if (this.Items.Count == 1)
                {
                    RouteStepFeedback singleItem = this.Items[0];
                    if (singleItem.SelectedStepFeedback == null)
                    {
                        singleItem.RouteStepInvalid = true;
                        valid = false;
                    }
                }
                else if (this.Items.Count > 1)
                {
                    //Multiple Selection handled here
                    List<int> indexdata = new List<int>();
                    // Rows with no step are skipped, which lets the trailing empty row pass. A
                    // step already used by an earlier row marks the later row invalid, and every
                    // selected row needs complaint text. Example: rows picking steps 2, 2 and none
                    // flag only the second row's step. With zero rows, nothing is checked.
                    foreach (RouteStepFeedback item in this.Items)
                    {
                        if (item.SelectedStepFeedback != null)
                        {
                            if (indexdata.Contains(item.SelectedStepFeedback.Index))
                            {
                                item.RouteStepInvalid = true;
                                valid = false;
                            }
                            else
                            {
                                item.RouteStepInvalid = false;
                                indexdata.Add(item.SelectedStepFeedback.Index);
                            }

                            if (string.IsNullOrEmpty(item.TxtComplaint))
                            {
                                item.TxtComplaintInvalid = true;
                                valid = false;
                            }
                            else
                            {
                                item.TxtComplaintInvalid = false;
                            }
                        }
                    }
                }
            }


            /// <summary>
            /// Serialize the steps into JSON object
            /// </summary>
            /// <returns></returns>
            public JsonObject Serialize()
            {
                // Keys are "Step" plus the selected index, so step 3 becomes "Step3".
                // ValidateSteps rejects repeated steps, so the keys are distinct once validation
                // has passed.
                JsonObject finalSerializeJsonObject = new JsonObject();

                foreach (RouteStepFeedback routeStepFeedback in this.Items)
                {
                    var stepObject = routeStepFeedback.Serialize();
                    if (stepObject != null)
                    {
                        string strIndex = "Step" + routeStepFeedback.SelectedStepFeedback.Index.ToString();
                        finalSerializeJsonObject.Add(strIndex, stepObject);
                    }
                }
                return finalSerializeJsonObject;
            }

            public JsonObject SerializeAllSteps()
            {
                // Rows hold the same step indices, so the ContainsKey check writes each index
                // once, keyed by its number as text, with the instruction as the value. Example:
                // two rows over steps 1 and 2 give the keys "1" and "2".
                JsonObject finalSerializeJsonObject = new JsonObject();

                foreach (RouteStepFeedback routeStepFeedback in this.Items)
                {
                    foreach (RouteStep routeStep in routeStepFeedback.StepsList)
                    {
                        string strIndex = routeStep.Index.ToString();
                        if (!finalSerializeJsonObject.ContainsKey(strIndex))
                        {
                            finalSerializeJsonObject.Add(strIndex, JsonValue.CreateStringValue(routeStep.StepInstruction));
                        }
                    }
                }
                return finalSerializeJsonObject;
            }


        } //End Class FeedbackList

        #endregion
    }
}
