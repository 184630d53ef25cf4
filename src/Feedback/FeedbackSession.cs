using System;
using System.Globalization;
using System.Threading.Tasks;
using Bing.Maps;
using DataTypes;
using DataTypes.MapSearch;
using Map.Utils;
using Platform.Networking;
using Utils;
using Windows.Data.Json;

namespace Map.Feedback
{
    /// <summary>
    /// Base of the feedback forms (business details, directions, my location, search results,
    /// venue items and the base map). A session is the data of one report: the form binds to it,
    /// it is saved as JSON on suspend (PLM_FEEDBACK) and rebuilt from that JSON by
    /// GetFeedbackInstance, and Submit posts it to the feedback service. The JSON key names are
    /// shared by the saved sessions and the service payloads.
    /// </summary>
    internal abstract class FeedbackSession : Bindable
    {
        #region Constants

        /// <summary>
        /// Local settings key under which the open session is saved on suspend.
        /// </summary>
        public const string PLM_FEEDBACK = "PLM_FEEDBACK";

        /// <summary>
        /// Key of the full type name of the session class in its saved JSON.
        /// </summary>
        protected const string ClassTypeKeyName = "ClassType";

        protected const string OriginalEntityKeyName = "OriginalEntity";
        protected const string SuggestedEntityKeyName = "SuggestedEntity";
        protected const string PrimaryPhoneKeyName = "PrimaryPhone";
        protected const string PrimaryWebsiteKeyName = "PrimaryWebsite";
        protected const string BusinessNameKeyName = "Name";
        protected const string ZoomLevelKeyName = "ZoomLevel";
        protected const string IsClosedKeyName = "IsClosed";
        protected const string IncorrectlyMarkedClosedKeyName = "IncorrectlyMarkedClosed";
        protected const string GeoLocationKeyName = "GeoLocation";
        protected const string LatitudeKeyName = "Latitude";
        protected const string LongitudeKeyName = "Longitude";
        protected const string OtherFeedbackDetailsKeyName = "ReportComments";
        protected const string PlaceKeyName = "Place";
        protected const string SubScenarioKeyName = "SubScenario";
        protected const string ProblemTypeKeyName = "ProblemType";
        protected const string GeoEntityTypeKeyName = "GeoEntityType";
        protected const string SegmentKeyName = "Segment";
        protected const string MarketKeyName = "Market";
        protected const string SearchKeyName = "Search";
        protected const string MapViewCenterKeyName = "MapViewCenter";
        protected const string MapViewBoundingBoxKeyName = "MapViewBoundingBox";

        /// <summary>
        /// These keys are also the names under which the sessions raise the change of the
        /// property of that name (FeedbackType, NewLocation, CorrectedLocation, LocationIsEmpty).
        /// </summary>
        protected const string FeedbackTypeKeyName = "FeedbackType";
        protected const string NewLocationKeyName = "NewLocation";
        protected const string CorrectedLocationKeyName = "CorrectedLocation";
        protected const string IsEmptyKeyName = "LocationIsEmpty";

        protected const string FeedbackTypeSelectedKeyName = "FeedbackTypeSelected";
        protected const string ProblemTypeSelectedKeyName = "ProblemTypeSelected";
        protected const string SearchTypeSelectedKeyName = "SearchTypeSelected";

        // Directions
        protected const string OriginPlaceKeyName = "OriginPlace";
        protected const string DestinationPlaceKeyName = "DestinationPlace";
        protected const string OriginDataKeyName = "OriginData";
        protected const string DestinationDataKeyName = "DestinationData";
        protected const string OriginIsCurrentKeyName = "OriginIsCurrent";
        protected const string DestinationIsCurrentKeyName = "DestinationIsCurrent";
        protected const string FromKeyName = "From";
        protected const string ToKeyName = "To";
        protected const string GeocodedFromKeyName = "GeocodedFrom";
        protected const string GeocodedToKeyName = "GeocodedTo";
        protected const string GeocodedFromLatLongKeyName = "GeocodedFromLatLong";
        protected const string GeocodedToLatLongKeyName = "GeocodedToLatLong";
        protected const string InaccurateStepsKeyName = "InaccurateSteps";
        protected const string DirectionsOptionsKeyName = "DirectionsOptions";
        protected const string AvoidOptionKeyName = "Avoid";
        protected const string DistanceUnitOptionKeyName = "DistanceUnit";
        protected const string MaxSolutionsOptionKeyName = "MaxSolutions";
        protected const string OptimizeOptionKeyName = "Optimize";
        protected const string RouteModeOptionKeyName = "RouteMode";
        protected const string TimeTypeOptionKeyName = "TimeType";
        protected const string RouteIndexKeyName = "RouteIndex";
        protected const string IsViaPointKeyName = "IsViaPoint";
        protected const string WayPointCollectionKeyName = "WayPointCollection";

        /// <summary>
        /// Prefix of the waypoint keys, followed by the waypoint's index: WayPointCollection_0, ...
        /// </summary>
        protected const string WayPointKeyName = "WayPointCollection_";

        // Venue maps
        protected const string MapsExtensionKeyName = "MapsExtension";
        protected const string IsRoomKeyName = "IsRoom";
        protected const string IsShopKeyName = "IsShop";
        protected const string VenueMapIDKeyName = "VenueMapID";
        protected const string VenueFloorKeyName = "VenueFloor";
        protected const string VenueGeometryIDKeyName = "VenueGeometryID";

        /// <summary>
        /// Entity type of the first named entity of a street address location.
        /// </summary>
        protected const string GeoEntityTypeStreetAddress = "StreetAddress";

        /// <summary>
        /// Source of location reports; also the name under which Location changes are raised.
        /// </summary>
        protected const string EntitySourceValueNameLocation = "Location";

        /// <summary>
        /// Identifier of a business the service does not know yet.
        /// </summary>
        protected const string BusinessNEWId = "NEW";

        private const string UnknownID = "Unknown";
        private const string ReproURLKeyName = "ReproURL";
        private const string NorthKeyName = "North";
        private const string SouthKeyName = "South";
        private const string EastKeyName = "East";
        private const string WestKeyName = "West";

        /// <summary>
        /// Lowest zoom level of the map; a session below it has not taken a zoom level yet.
        /// </summary>
        private const double MinimumZoomLevel = 1;

        #endregion

        private double zoomLevel;
        private CommandObject submitCommand;
        private CommandObject cancelCommand;

        /// <summary>
        /// Key that tells whether an open session is about the same thing as a new request for
        /// feedback, in which case the open session (and what the user typed) is kept.
        /// </summary>
        public abstract string UniqueID { get; }

        /// <summary>
        /// Source the report is routed to by the feedback service (the "src" parameter).
        /// </summary>
        public abstract string SourceID { get; }

        /// <summary>
        /// Zoom level of the map in the form; taken from the main map when the session opens.
        /// </summary>
        public double ZoomLevel
        {
            get { return this.zoomLevel; }
            set { this.SetProperty(ref this.zoomLevel, value); }
        }

        /// <summary>
        /// The form's send button: validates the session, posts it and shows the thank-you note.
        /// </summary>
        public CommandObject SubmitCommand
        {
            get { return this.submitCommand; }
            private set { this.SetProperty(ref this.submitCommand, value); }
        }

        /// <summary>
        /// The form's cancel button: drops the session and closes the pane.
        /// </summary>
        public CommandObject CancelCommand
        {
            get { return this.cancelCommand; }
            private set { this.SetProperty(ref this.cancelCommand, value); }
        }

        /// <summary>
        /// A bingmaps: link that reopens the app on what the report is about; sent with the report
        /// by AddReproURL. The base link is the main map's current view; null when the map has
        /// no view yet.
        /// </summary>
        protected virtual string ReproURL
        {
            get
            {
                Location center = App.Current.Model.HighFrequencyModel.MapCenter;
                if (center == null)
                {
                    return null;
                }

                return string.Format(CultureInfo.InvariantCulture, "bingmaps:?cp={0:0.#####}~{1:0.#####}&lvl={2:0.#}",
                    center.Latitude, center.Longitude, App.Current.Model.HighFrequencyModel.MapZoomLevel);
            }
        }

        /// <summary>
        /// Posts the report; true when the service accepted it.
        /// </summary>
        public abstract Task<bool> Submit();

        /// <summary>
        /// Checks the form and flags the fields that fail; true when it can be sent.
        /// </summary>
        public abstract bool Validate();

        /// <summary>
        /// The session as a JSON string, with its class under ClassTypeKeyName.
        /// </summary>
        public abstract string Serialize();

        /// <summary>
        /// Rebuilds a session saved by Serialize, as the class named in it. Null when the string is
        /// not a saved session.
        /// </summary>
        public static FeedbackSession GetFeedbackInstance(string json)
        {
            JsonObject jsonObject;
            if (string.IsNullOrEmpty(json) || !JsonObject.TryParse(json, out jsonObject) || !jsonObject.ContainsKey(ClassTypeKeyName))
            {
                return null;
            }

            string classType = jsonObject.GetNamedString(ClassTypeKeyName, string.Empty);
            try
            {
                if (classType == typeof(BusinessDetailsFeedbackSession).FullName)
                {
                    return new BusinessDetailsFeedbackSession(jsonObject);
                }
                else if (classType == typeof(DirectionsFeedbackSession).FullName)
                {
                    return new DirectionsFeedbackSession(jsonObject);
                }
                else if (classType == typeof(MyLocationFeedbackSession).FullName)
                {
                    return new MyLocationFeedbackSession(jsonObject);
                }
                else if (classType == typeof(SearchResultsFeedbackSession).FullName)
                {
                    return new SearchResultsFeedbackSession(jsonObject);
                }
                else if (classType == typeof(VenueItemDetailsFeedbackSession).FullName)
                {
                    return new VenueItemDetailsFeedbackSession(jsonObject);
                }
                else if (classType == typeof(BaseMapFeedbackSession).FullName)
                {
                    return new BaseMapFeedbackSession(jsonObject);
                }
            }
            catch (Exception e)
            {
                // A draft that does not read back (missing key, older layout) is dropped.
                Map.Diagnostics.MapsEventSource.Log.TraceException(e.Message);
            }

            return null;
        }

        /// <summary>
        /// Identifier of a result for the service: the YP id of a business, the Satori id of a
        /// location, "Unknown" for any other place.
        /// </summary>
        public static string GetEntityID(Place place)
        {
            if (place is BusinessData)
            {
                return GetYPID((BusinessData)place);
            }
            else if (place is LocationData)
            {
                return GetSatoriID((LocationData)place);
            }

            return UnknownID;
        }

        /// <summary>
        /// The business's entity id (its YP id); "Unknown" when there is none.
        /// </summary>
        public static string GetYPID(BusinessData business)
        {
            if (business == null || string.IsNullOrEmpty(business.EntityId))
            {
                return UnknownID;
            }

            return business.EntityId;
        }

        /// <summary>
        /// The location's entity id (its Satori id); "Unknown" when there is none.
        /// </summary>
        public static string GetSatoriID(LocationData location)
        {
            if (location == null || string.IsNullOrEmpty(location.EntityId))
            {
                return UnknownID;
            }

            return location.EntityId;
        }

        /// <summary>
        /// True when the text is missing or blank, in which case valid is set to false; valid is
        /// left as it is otherwise.
        /// </summary>
        public static bool ValidateString(string text, ref bool valid)
        {
            bool invalid = string.IsNullOrWhiteSpace(text);
            if (invalid)
            {
                valid = false;
            }

            return invalid;
        }

        /// <summary>
        /// Called when the pane shows the session. A session that never took a zoom level (venue
        /// reports, drafts saved without one) would show the form's map at the whole world, so it
        /// takes the main map's zoom level.
        /// </summary>
        public void ResetIfNeeded()
        {
            if (this.ZoomLevel < MinimumZoomLevel)
            {
                this.UpdateToCurrentMainMapControlZoomLevel();
            }
        }

        /// <summary>
        /// Takes the zoom level of the main map for the map in the form.
        /// </summary>
        protected void UpdateToCurrentMainMapControlZoomLevel()
        {
            this.ZoomLevel = App.Current.Model.HighFrequencyModel.MapZoomLevel;
        }

        /// <summary>
        /// Creates the send and cancel commands of the form.
        /// </summary>
        protected void SetupCommands()
        {
            this.SubmitCommand = new CommandObject(parameter => this.SubmitAndClose());
            this.CancelCommand = new CommandObject(parameter => this.Close());
        }

        /// <summary>
        /// Throws when the JSON was saved by another session class, before any field is read.
        /// </summary>
        protected void CheckSerializedType(JsonObject json)
        {
            string classType = json.GetNamedString(ClassTypeKeyName, string.Empty);
            if (classType != this.GetType().FullName)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Feedback of type '{0}' cannot be read as {1}.", classType, this.GetType().FullName));
            }
        }

        /// <summary>
        /// Adds ReproURL to the report under "ReproURL" when there is one.
        /// </summary>
        protected void AddReproURL(JsonObject json)
        {
            string reproURL = this.ReproURL;
            if (!string.IsNullOrEmpty(reproURL))
            {
                json.Add(ReproURLKeyName, JsonValue.CreateStringValue(reproURL));
            }
        }

        /// <summary>
        /// The main map's center as { Latitude, Longitude }; a JSON null when the map has no view
        /// yet.
        /// </summary>
        protected IJsonValue GetMapViewCenterJson()
        {
            Location center = App.Current.Model.HighFrequencyModel.MapCenter;
            if (center == null)
            {
                return JsonValue.CreateNullValue();
            }

            return this.Serialize(center.Latitude, center.Longitude);
        }

        /// <summary>
        /// The main map's bounds as { North, South, East, West }; a JSON null when the map has no
        /// view yet.
        /// </summary>
        protected IJsonValue GetMapViewBoundingBoxJson()
        {
            LocationRect bounds = App.Current.Model.HighFrequencyModel.MapBounds;
            if (bounds == null)
            {
                return JsonValue.CreateNullValue();
            }

            return Serialize(bounds);
        }

        /// <summary>
        /// The user's location; null when it is not known.
        /// </summary>
        protected GeoPoint GetUserLocation()
        {
            Location location = Helper.GetCurrentLocation();
            if (location == null)
            {
                return null;
            }

            return new GeoPoint { Latitude = location.Latitude, Longitude = location.Longitude };
        }

        /// <summary>
        /// The user's location as { Latitude, Longitude }; null when it is not known.
        /// </summary>
        protected JsonObject GetUserLocationJson()
        {
            GeoPoint location = this.GetUserLocation();
            if (location == null)
            {
                return null;
            }

            return this.Serialize(location);
        }

        /// <summary>
        /// Entity type of the location's first named entity (e.g. GeoEntityTypeStreetAddress);
        /// empty when the location has none.
        /// </summary>
        protected string GetGeoEntityType(LocationData location)
        {
            if (location != null && location.Notes != null && location.Notes.NamedEntities != null &&
                location.Notes.NamedEntities.Count > 0 && location.Notes.NamedEntities[0].EntityType != null)
            {
                return location.Notes.NamedEntities[0].EntityType;
            }

            return string.Empty;
        }

        /// <summary>
        /// A point as { Latitude, Longitude }, the form of the GeoLocation entries.
        /// </summary>
        protected JsonObject Serialize(double latitude, double longitude)
        {
            JsonObject json = new JsonObject();
            json.Add(LatitudeKeyName, JsonValue.CreateNumberValue(latitude));
            json.Add(LongitudeKeyName, JsonValue.CreateNumberValue(longitude));
            return json;
        }

        protected JsonObject Serialize(GeoPoint point)
        {
            return this.Serialize(point.Latitude, point.Longitude);
        }

        /// <summary>
        /// Bounds as { North, South, East, West }.
        /// </summary>
        protected static JsonObject Serialize(LocationRect bounds)
        {
            JsonObject json = new JsonObject();
            json.Add(NorthKeyName, JsonValue.CreateNumberValue(bounds.North));
            json.Add(SouthKeyName, JsonValue.CreateNumberValue(bounds.South));
            json.Add(EastKeyName, JsonValue.CreateNumberValue(bounds.East));
            json.Add(WestKeyName, JsonValue.CreateNumberValue(bounds.West));
            return json;
        }

        /// <summary>
        /// Reads a point written by Serialize(latitude, longitude).
        /// </summary>
        protected void Deserialize(JsonObject json, out GeoCoordinates coordinates)
        {
            coordinates = new GeoCoordinates(json.GetNamedNumber(LatitudeKeyName), json.GetNamedNumber(LongitudeKeyName));
        }

        protected void Deserialize(JsonObject json, out GeoPoint point)
        {
            point = new GeoPoint { Latitude = json.GetNamedNumber(LatitudeKeyName), Longitude = json.GetNamedNumber(LongitudeKeyName) };
        }

        /// <summary>
        /// Reads bounds written by Serialize(LocationRect).
        /// </summary>
        protected static LocationRect DeserializeBounds(JsonObject json)
        {
            return new LocationRect(json.GetNamedNumber(NorthKeyName), json.GetNamedNumber(WestKeyName),
                json.GetNamedNumber(SouthKeyName), json.GetNamedNumber(EastKeyName));
        }

        /// <summary>
        /// Without a network the report stays open as a draft (it is saved on suspend) and the
        /// offline note is shown. Otherwise it is posted; once the service took it, the thank-you
        /// note is shown, the session is dropped and the pane closes.
        /// </summary>
        private async void SubmitAndClose()
        {
            if (!this.Validate())
            {
                return;
            }

            AppPageModel model = App.Current.Model;
            if (!NetworkManager.Instance.IsNetworkAvailable)
            {
                ShowThanksForFeedback(model, true);
                return;
            }

            bool submitted = await this.Submit();
            ShowThanksForFeedback(model, !submitted);
            if (submitted)
            {
                this.Close();
            }
        }

        private static void ShowThanksForFeedback(AppPageModel model, bool offline)
        {
            if (model.ShowThanksForFeedback != null)
            {
                model.ShowThanksForFeedback.Execute(offline);
            }
        }

        /// <summary>
        /// Drops the session from the page model, so the next report starts afresh, and closes the
        /// pane.
        /// </summary>
        private void Close()
        {
            AppPageModel model = App.Current.Model;
            if (model.FeedbackSession == this)
            {
                model.FeedbackSession = null;
            }

            model.Activations.DismissBlades();
        }
    }
}
