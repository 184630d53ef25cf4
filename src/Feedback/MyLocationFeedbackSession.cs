/*
 * Holds the user's feedback about their own location, either a wrong address (FIX_ADDRESS) or a
 * wrong marker position (FIX_LOCATION). A session is built either from live data or from JSON
 * written by Serialize. Both paths compute UniqueID from the same inputs and then call
 * SetupCommands. Submit picks a path by FeedbackType and builds an OriginalEntity/SuggestedEntity
 * payload. It writes the corrected location or address into the shared App.Current.Model, sends
 * the payload through SurfFeedbackSubmissionRequest and logs a click event. Validate checks the
 * editable Address only for address feedback and mirrors the outcome into InvalidFields.
 */
using DataTypes;
using Map.Diagnostics;
using Map.MapControl;
using Map.Requests;
using Map.Search;
using Map.Utils;
using System;
using System.Net;
using System.Threading.Tasks;
using Utils;
using Windows.Data.Json;
using Location = Bing.Maps.Location;

namespace Map.Feedback
{
    internal class MyLocationFeedbackSession : FeedbackSession
    {
        /// <summary>
        /// Sent as the feedback type query parameter with every submission from this class.
        /// </summary>
        private const string FeedbackTypeQueryParam = "Maps.MyLocation";

        /// <summary>
        /// Comes from addressStr in the live constructor, or from InitialAddress.ToString() when
        /// restored from JSON; stays null if the restored data had no original address.
        /// </summary>
        public string AddressTITLE { get; private set; }

        AddressFormat address;
        public AddressFormat Address
        {
            get
            {
                return address;
            }
            set
            {
                SetProperty(ref address, value);
            }
        }

        CustomLocation correctedLocation;
        public CustomLocation CorrectedLocation
        {
            get
            {
                return correctedLocation;
            }
            set
            {
                SetProperty(ref correctedLocation, value, CorrectedLocationKeyName);
            }
        }

        bool invalidFields;
        public bool InvalidFields
        {
            get
            {
                return invalidFields;
            }
            set
            {
                SetProperty(ref invalidFields, value);
            }
        }

        MyLocationFeedbackType feedbackType;
        public MyLocationFeedbackType FeedbackType
        {
            get
            {
                return feedbackType;
            }
            set { SetProperty(ref feedbackType, value, FeedbackTypeKeyName); }
        }

        public string InitialAddressStr { get; set; }

        /// <summary>
        /// Null when the session started without a structured address; otherwise it is a Clone of
        /// the editable Address, so user edits leave it unchanged.
        /// </summary>
        public AddressFormat InitialAddress { get; private set; }

        /// <summary>
        /// `new` hides the base member, so code that reaches this object through a FeedbackSession
        /// reference reads the base InitialPlace, not this one.
        /// </summary>
        public new Place InitialPlace { get; set; }

        string uniqueID;
        public override string UniqueID
        {
            get
            {
                return uniqueID;
            }
        }

        /// <summary>
        /// Builds an identity key from the feedback kind plus its input. For example, isAddress
        /// true, no Address and addressStr "1 Main St" gives "True_1 Main St". For location
        /// feedback the key uses the place's JSON, and a null place gives just "False_".
        /// </summary>
        public static string GetUniqueID(bool isAddress, Place place, string addressStr, Address myLocationAddress)
        {
            string id = isAddress.ToString() + "_";
            if (isAddress)
            {
                if (myLocationAddress != null)
                {
                    id = id + myLocationAddress.Serialize();
                }
                else
                {
                    id = id + addressStr;
                }
            }
            else if (place != null)
            {
                JsonObject placeJson = place.Serialize();
                if (placeJson != null)
                {
                    id = id + placeJson.Stringify();
                }
            }

            return id;
        }

        /// <summary>
        /// Null unless the needed data exists. Coordinates use invariant culture and at most five
        /// decimals, so 47.6062095 becomes "47.60621" and 47.5 stays "47.5".
        /// </summary>
        protected override string ReproURL
        {
            get
            {
                string reproUrl = null;
                if (FeedbackType == MyLocationFeedbackType.FIX_ADDRESS &&
                    this.InitialPlace != null)
                {
                    reproUrl = string.Format(System.Globalization.CultureInfo.InvariantCulture, "bingmaps:?collection=name.Wrong Address~point.{0:0.#####}_{1:0.#####}_Location", InitialPlace.LatLong.Latitude, InitialPlace.LatLong.Longitude);
                }
                else if (FeedbackType == MyLocationFeedbackType.FIX_LOCATION &&
                    this.InitialPlace != null && CorrectedLocation != null)
                {
                    AppPageModel model = App.Current.Model;
                    // The bb part reads the map bounds live as south_west~north_east at the time
                    // the property is read; the bounds are not stored in the session.
                    reproUrl = string.Format(System.Globalization.CultureInfo.InvariantCulture, "bingmaps:?collection=name.Wrong Location~point.{0:0.#####}_{1:0.#####}_Original Location~point.{2:0.#####}_{3:0.#####}_Suggested Location&bb={4:0.#####}_{5:0.#####}~{6:0.#####}_{7:0.#####}",
                        InitialPlace.LatLong.Latitude, InitialPlace.LatLong.Longitude,
                        CorrectedLocation.LatLong.Latitude, CorrectedLocation.LatLong.Longitude,
                        model.HighFrequencyModel.MapBounds.South, model.HighFrequencyModel.MapBounds.West, 
                        model.HighFrequencyModel.MapBounds.North, model.HighFrequencyModel.MapBounds.East);
                }

                return reproUrl;
            }
        }

        /// <summary>
        /// place must be non-null, because place.Name and place.LatLong are read below. The
        /// corrected location starts as a copy of the original place's position.
        /// </summary>
        public MyLocationFeedbackSession(bool isAddress, Place place, string addressStr, Address myLocationAddress)
        {
            if (isAddress)
            {
                FeedbackType = MyLocationFeedbackType.FIX_ADDRESS;
            }
            else
            {
                FeedbackType = MyLocationFeedbackType.FIX_LOCATION;
            }

            this.uniqueID = GetUniqueID(isAddress, place, addressStr, myLocationAddress);

            InitialPlace = place;
            InitialAddressStr = addressStr;
            AddressTITLE = addressStr;

            CorrectedLocation = new CustomLocation(place.Name, place.LatLong, PlaceType.SearchResult);
            UpdateToCurrentMainMapControlZoomLevel();

            // Without a structured address, editing starts from an empty USAddressFormat and
            // InitialAddress stays null, so the serialized and submitted original entities omit
            // "Address".
            if (myLocationAddress == null)
            {
                Address = new USAddressFormat();
                InitialAddress = null;
            }
            else
            {
                Address = AddressFormat.InitializeAddressData(myLocationAddress);
                InitialAddress = Address.Clone();
            }

            // Set on whichever Address was chosen above, so it applies to the instance that
            // Validate later checks.
            Address.FieldsRequired = true;
            SetupCommands();
        }

        /// <summary>
        /// Expects JSON from SerializeToJson. Deserialize must run first so the key below is built
        /// from restored values. The key uses InitialAddressStr rather than an Address object,
        /// because null is passed for it.
        /// </summary>
        public MyLocationFeedbackSession(JsonObject jsonObject)
        {
            Deserialize(jsonObject);
            this.uniqueID = GetUniqueID(FeedbackType == MyLocationFeedbackType.FIX_ADDRESS, InitialPlace, InitialAddressStr, null);
            SetupCommands();
        }

        /// <summary>
        /// GetNamedObject throws when a key is missing, so the original entity, its place, the
        /// suggested entity, its Address and its place are all required. Only the original
        /// "Address" is optional.
        /// </summary>
        private void Deserialize(JsonObject jsonFeedback)
        {
            CheckSerializedType(jsonFeedback);
            ZoomLevel = jsonFeedback.GetNamedNumber(ZoomLevelKeyName);

            JsonObject suggestedEntityJsonObject = jsonFeedback.GetNamedObject(SuggestedEntityKeyName);
            JsonObject originalEntityJsonObject = jsonFeedback.GetNamedObject(OriginalEntityKeyName);

            InitialPlace = new Place().DeserializePlace(null, originalEntityJsonObject.GetNamedObject(PlaceKeyName));
            if (originalEntityJsonObject.ContainsKey("Address"))
            {
                InitialAddress = AddressFormat.InitializeAddressData(originalEntityJsonObject.GetNamedObject("Address"));
                AddressTITLE = InitialAddressStr = InitialAddress.ToString();
            }
            // Stored as a number by SerializeToJson and cast back to the enum here.
            FeedbackType = (MyLocationFeedbackType)suggestedEntityJsonObject.GetNamedNumber(FeedbackTypeSelectedKeyName);
            Address = AddressFormat.InitializeAddressData(suggestedEntityJsonObject.GetNamedObject("Address"));
            CorrectedLocation = CustomLocation.Deserialize(suggestedEntityJsonObject.GetNamedObject(PlaceKeyName));
        }

        /// <summary>
        /// Writes the layout that Deserialize reads back: class type, zoom level, OriginalEntity
        /// {place, optional Address} and SuggestedEntity {feedback type, Address, corrected place}.
        /// Any key change must be matched there.
        /// </summary>
        private JsonObject SerializeToJson()
        {
            JsonObject jsonFeedback = new JsonObject();

            jsonFeedback.Add(ClassTypeKeyName, JsonValue.CreateStringValue(this.GetType().FullName));

            jsonFeedback.Add(ZoomLevelKeyName, JsonValue.CreateNumberValue(ZoomLevel));

            JsonObject originalEntityJsonObject = new JsonObject();
            originalEntityJsonObject.Add(PlaceKeyName, InitialPlace.Serialize());
            if (InitialAddress != null)
            {
                originalEntityJsonObject.Add("Address", InitialAddress.SerializeToJson());
            }

            jsonFeedback.Add(OriginalEntityKeyName, originalEntityJsonObject);

            JsonObject suggestedEntityJsonObject = new JsonObject();
            suggestedEntityJsonObject.Add(FeedbackTypeSelectedKeyName, JsonValue.CreateNumberValue((double)FeedbackType));
            suggestedEntityJsonObject.Add("Address", Address.SerializeToJson());
            suggestedEntityJsonObject.Add(PlaceKeyName, CorrectedLocation.Serialize(null, null, null));

            jsonFeedback.Add(SuggestedEntityKeyName, suggestedEntityJsonObject);

            return jsonFeedback;
        }

        public override string Serialize()
        {
            return SerializeToJson().Stringify();
        }

        /// <summary>
        /// The same source ID is used for both feedback kinds.
        /// </summary>
        public override string SourceID
        {
            get
            {
                return "Address";
            }
        }

        private const string SubScenarioValueNameForLocation = "My Location Inaccurate Marker";
        private const string SubScenarioValueNameForAddress = "My Location Inaccurate Address";
        private const string SourceUnknownID = "Unknown";

        /// <summary>
        /// Null for any FeedbackType other than the two handled kinds.
        /// </summary>
        private string SubScenarioName
        {
            get
            {
                if (FeedbackType == MyLocationFeedbackType.FIX_ADDRESS)
                {
                    return SubScenarioValueNameForAddress;
                }
                else if(FeedbackType == MyLocationFeedbackType.FIX_LOCATION)
                {
                    return SubScenarioValueNameForLocation;
                }
                return null;
            }
        }

        /// <summary>
        /// Each request is awaited before its click event is logged. Any FeedbackType other than
        /// the two handled values returns false without sending or logging.
        /// </summary>
        public async override Task<bool> Submit()
        {
            var isSucceeded = false;
            MapInstrumentationPropertyBag properties = new MapInstrumentationPropertyBag();
            if (FeedbackType == MyLocationFeedbackType.FIX_LOCATION)
            {
                isSucceeded = await SubmitForLocation();
                properties.AddString("FeedbackType", "Fix Location");
                Instrumentation.LogClientClickEvent("FeedbackForMyLocation", "Feedback", properties);
            }
            else if (FeedbackType == MyLocationFeedbackType.FIX_ADDRESS)
            {
                isSucceeded = await SubmitForAddress();
                properties.AddString("FeedbackType", "Fix Address");
                Instrumentation.LogClientClickEvent("FeedbackForMyLocation", "Feedback", properties);
            }
            return isSucceeded;
        }

        /// <summary>
        /// Location feedback is always valid; only address feedback checks the editable Address
        /// fields.
        /// </summary>
        public override bool Validate()
        {
            bool validated = true;
            if (FeedbackType == MyLocationFeedbackType.FIX_ADDRESS)
            {
                validated = Address.Validate();
            }
            InvalidFields = !validated;
            return validated;
        }

        /// <summary>
        /// The suggested entity pairs the unchanged original address, if any, with the corrected
        /// position. Success means HTTP 200 or 204; any exception is traced and yields false.
        /// </summary>
        private async Task<bool> SubmitForLocation()
        {
            var succeeded = false;

            try
            {
                JsonObject jsonFeedback = new JsonObject();

                jsonFeedback.Add("SubScenario", JsonValue.CreateStringValue(SubScenarioName));

                jsonFeedback.Add("OriginalEntity", SerializeOriginalEntityToJson());

                JsonObject suggestedEntityJsonObject = new JsonObject();
                if (InitialAddress != null)
                {
                    suggestedEntityJsonObject.Add("Address", InitialAddress.SerializeToJson());
                }
                suggestedEntityJsonObject.Add("GeoLocation", Serialize(CorrectedLocation.LatLong));
                jsonFeedback.Add("SuggestedEntity", suggestedEntityJsonObject);

                AddReproURL(jsonFeedback);

                // The shared model is updated and the map recentred on the corrected point before
                // the request is sent, so these changes remain even when the submission fails.
                AppPageModel model = App.Current.Model;
                model.MyLocationFixedLocation = new Location(CorrectedLocation.LatLong.Latitude, CorrectedLocation.LatLong.Longitude);
                model.HighFrequencyModel.CurrentLocation = model.MyLocationFixedLocation;
                model.Activations.SetMapView(model.MyLocationFixedLocation, model.HighFrequencyModel.MapZoomLevel, -1);

                HttpStatusCode status = await SurfFeedbackSubmissionRequest.SubmitFeedback(SourceUnknownID, SourceID, jsonFeedback, FeedbackTypeQueryParam);

                if (status == HttpStatusCode.OK || status == HttpStatusCode.NoContent) { succeeded = true; }
            }
            catch (Exception ex)
            {
                MapsEventSource.Log.TraceException(ex.Message);
            }
            return succeeded;
        }

        /// <summary>
        /// The suggested entity pairs the edited Address with the original position, since only the
        /// address is being corrected.
        /// </summary>
        private async Task<bool> SubmitForAddress()
        {
            var succeeded = false;

            try
            {
                JsonObject jsonFeedback = new JsonObject();

                jsonFeedback.Add("SubScenario", JsonValue.CreateStringValue(SubScenarioName));

                jsonFeedback.Add("OriginalEntity", SerializeOriginalEntityToJson());

                JsonObject suggestedEntityJsonObject = new JsonObject();
                suggestedEntityJsonObject.Add("Address", Address.SerializeToJson());
                suggestedEntityJsonObject.Add("GeoLocation", Serialize(InitialPlace.LatLong));
                jsonFeedback.Add("SuggestedEntity", suggestedEntityJsonObject);

                AddReproURL(jsonFeedback);

                AppPageModel model = App.Current.Model;
                // Stored before the request is sent, so the corrected one-line address is kept
                // even if submission fails.
                model.MyLocationFixedAddress = Address.ToOneLineAddress();

                HttpStatusCode status = await SurfFeedbackSubmissionRequest.SubmitFeedback(SourceUnknownID, SourceID, jsonFeedback, FeedbackTypeQueryParam);

                if (status == HttpStatusCode.OK || status == HttpStatusCode.NoContent) { succeeded = true; }
            }
            catch (Exception ex)
            {
                MapsEventSource.Log.TraceException(ex.Message);
            }
            return succeeded;
        }

        /// <summary>
        /// Shared by both submit paths. It includes the original address only when one exists, and
        /// needs InitialPlace to be non-null.
        /// </summary>
        private JsonObject SerializeOriginalEntityToJson()
        {
            JsonObject originalEntityJsonObject = new JsonObject();

            if (InitialAddress != null)
            {
                originalEntityJsonObject.Add("Address", InitialAddress.SerializeToJson());
            }

            originalEntityJsonObject.Add(GeoLocationKeyName, Serialize(InitialPlace.LatLong));

            return originalEntityJsonObject;
        }

        /// <summary>
        /// string to show when serializing the Object
        /// </summary>
        public override string ToString()
        {
            // Returns the full serialized JSON, so any string display of the session shows its
            // complete state.
            return Serialize();
        }
    }
}
