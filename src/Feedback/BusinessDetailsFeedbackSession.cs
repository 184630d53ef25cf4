using System;
using System.Net;
using System.Threading.Tasks;
using DataTypes.MapSearch;
using Map.Common;
using Map.Diagnostics;
using Map.MapControl;
using Map.Requests;
using Map.Search;
using Map.Utils;
using Utils;
using Windows.Data.Json;

namespace Map.Feedback
{
    /// <summary>
    /// Feedback session for the business details
    /// </summary>
    internal class BusinessDetailsFeedbackSession : FeedbackSession
    {
        /// <summary>
        /// Query string parameter for feedback type when calling the feedback service
        /// </summary>
        private const string FeedbackTypeQueryParam = "Maps.Local";

        /// <summary>
        /// The location to which the business was incorrectly pinned.
        /// </summary>
        private GeoCoordinates location;

        private GeoCoordinates InitialLocation;

        /// <summary>
        /// Indicates if the business has moved and may no longer be at the same location or address.
        /// </summary>
        private bool businessIsClosed;

        /// <summary>
        /// Initial value for the business closed property, with reference to which
        /// it is decided if the feedback should be submitted
        /// </summary>
        private bool InitialBusinessIsClosed;

        /// <summary>
        /// Indicates that the business is in fact not closed, but is incorrectly shown as closed.
        /// </summary>
        private bool businessIncorrectlyMarkedClosed;

        /// <summary>
        /// Indicates the type of other feedback
        /// </summary>
        private BusinessDetailsOtherFeedbackType otherFeedbackType;

        private string otherFeedbackDetails;

        /// <summary>
        /// Sessions are identified by the business's YP ID.
        /// </summary>
        public override string UniqueID
        {
            get
            {
                return YPID;
            }
        }

        public override string SourceID
        {
            get
            {
                return "Local";
            }
        }

        /// <summary>
        /// Gets the YP site ID for the business.
        /// </summary>
        public string YPID
        {
            get;
            private set;
        }

        #region Properties for validation and data-binding

        private string businessName;

        /// <summary>
        /// Business name as the user provided it
        /// </summary>
        public string BusinessName
        {
            get
            {
                return this.businessName;
            }
            set
            {
                SetProperty(ref this.businessName, value);
            }
        }

        public bool IsUSMarket
        {
            get
            {
                bool isUSMarket = false;

                if (this.InitialAddress != null)
                {
                    // This needs CountryCode to be non-null on the initial address; the comparison
                    // ignores case.
                    isUSMarket = this.InitialAddress.CountryCode.Equals("us", StringComparison.CurrentCultureIgnoreCase);
                }

                return isUSMarket;
            }
        }

        private AddressFormat address = null;

        /// <summary>
        /// Address format object to encapsulate the business address as provided by the user
        /// </summary>
        public AddressFormat Address
        {
            get
            {
                return this.address;
            }
            set
            {
                SetProperty(ref this.address, value);
            }
        }

        private string phoneNumber = null;

        /// <summary>
        /// Phone number provided by the user
        /// </summary>
        public string PhoneNumber
        {
            get
            {
                return this.phoneNumber;
            }
            set
            {
                SetProperty(ref this.phoneNumber, value);
            }
        }

        private string websiteUrl = null;

        /// <summary>
        /// Web site URL provided by the user
        /// </summary>
        public string WebsiteUrl
        {
            get
            {
                return this.websiteUrl;
            }
            set
            {
                SetProperty(ref this.websiteUrl, value);
            }
        }

        /// <summary>
        /// The location as provided by the user.
        /// </summary>
        public GeoCoordinates Location
        {
            get
            {
                return location;
            }
            set
            {
                SetProperty(ref this.location, value);
            }
        }

        private CustomLocation place;

        /// <summary>
        /// The place to which the business was incorrectly pinned.
        /// </summary>
        public CustomLocation Place
        {
            get
            {
                return place;
            }
            set
            {
                // Location is rebuilt from the pin's own coordinates, so a pin nudged off an
                // obscured address counts as a location change in SerializeDiffToJson. A null
                // value throws here, after the backing field has already been set.
                SetProperty(ref this.place, value);
                // Update the location based on the actual pin (which may have been jiggered to avoid an obsured address)
                Location = new GeoCoordinates(place.LatLong.Latitude, place.LatLong.Longitude);
            }
        }

        /// <summary>
        /// Indicates if the business is closed as provided by the user.
        /// </summary>
        public bool BusinessIsClosed
        {
            get
            {
                return businessIsClosed;
            }
            set
            {
                SetProperty(ref this.businessIsClosed, value);
            }
        }

        /// <summary>
        /// Indicates if we incorrectly show the business as closed.
        /// </summary>
        public bool BusinessIncorrectlyMarkedClosed
        {
            get
            {
                return businessIncorrectlyMarkedClosed;
            }
            set
            {
                SetProperty(ref this.businessIncorrectlyMarkedClosed, value);
            }
        }

        /// <summary>
        /// Indicates the type of other feedback
        /// </summary>
        public BusinessDetailsOtherFeedbackType OtherFeedbackType
        {
            get
            {
                return this.otherFeedbackType;
            }
            set
            {
                SetProperty(ref this.otherFeedbackType, value);
            }
        }

        /// <summary>
        /// Custom feedback details
        /// </summary>
        public string OtherFeedbackDetails
        {
            get
            {
                return this.otherFeedbackDetails;
            }
            set
            {
                SetProperty(ref this.otherFeedbackDetails, value);
            }
        }

        public string FeedbackPromptBUSINESS_CLOSED
        {
            get
            {
               return string.Format(ResourceManager.Instance.FeedbackLocalBusinessClosed, this.BusinessName);
            }
        }

        #endregion

        /// <summary>
        /// Initial address as provided on load
        /// </summary>
        AddressFormat InitialAddress = null;

        /// <summary>
        /// Initial value of BusinessName
        /// </summary>
        private string InitialBusinessName = string.Empty;

        /// <summary>
        /// Initial phone number provided on load
        /// </summary>
        private string InitialPhoneNumber = string.Empty;

        /// <summary>
        /// Web site URL provided on load
        /// </summary>
        private string InitialWebsiteUrl = string.Empty;

        #region Constructors

        /// <summary>
        /// Initialize a feedback session, pre-populating it using the business details
        /// </summary>
        /// <param name="businessData">The details of the business to report feedback for</param>
        public BusinessDetailsFeedbackSession(BusinessData businessData)
        {
            this.YPID = businessData.EntityId;

            // By default not incorrectly marked closed.
            this.BusinessIncorrectlyMarkedClosed = false;

            this.OtherFeedbackType = BusinessDetailsOtherFeedbackType.NONE;
            this.OtherFeedbackDetails = string.Empty;

            // The zoom level is captured before LoadState, so the saved state records the map view
            // that was showing when the session opened.
            UpdateToCurrentMainMapControlZoomLevel();

            // Load the business details from businessData into Properties
            LoadState(businessData);

            this.SetupCommands();
        }

        /// <summary>
        /// Initialize a feedback session from a serialized feedback session
        /// </summary>
        /// <param name="jsonObject">The serialized feedback session</param>
        public BusinessDetailsFeedbackSession(JsonObject jsonObject)
        {
            Deserialize(jsonObject);
            this.SetupCommands();
        }

        /// <summary>
        /// Restores both the original and the suggested values that SerializeToJson wrote. Every
        /// key read without a ContainsKey check must be present, or the Json API throws.
        /// </summary>
        private void Deserialize(JsonObject jsonFeedback)
        {
            CheckSerializedType(jsonFeedback);

            JsonObject jsonOriginalEntity = jsonFeedback.GetNamedObject(OriginalEntityKeyName);

            InitialPhoneNumber = jsonOriginalEntity.GetNamedString(PrimaryPhoneKeyName);
            InitialWebsiteUrl = jsonOriginalEntity.GetNamedString(PrimaryWebsiteKeyName);
            InitialBusinessName = jsonOriginalEntity.GetNamedString(BusinessNameKeyName);
            // The zoom level is restored from the saved state instead of being read from the map
            // control as the JsonObject constructor would otherwise need.
            ZoomLevel = jsonOriginalEntity.GetNamedNumber(ZoomLevelKeyName);

            // Here the identifier is a plain string. The service payload built in
            // SerializeInitialStateToJson nests it inside an object, so the two formats are not
            // interchangeable.
            this.YPID = jsonOriginalEntity.GetNamedString("Identifier");
            InitialBusinessIsClosed = jsonOriginalEntity.GetNamedBoolean(IsClosedKeyName);
            InitialAddress = AddressFormat.InitializeAddressData(jsonOriginalEntity.GetNamedObject("Address"));

            if (jsonOriginalEntity.ContainsKey(GeoLocationKeyName))
            {
                base.Deserialize(jsonOriginalEntity.GetNamedObject(GeoLocationKeyName), out InitialLocation);
            }

            JsonObject jsonSuggestedEntity = jsonFeedback.GetNamedObject(SuggestedEntityKeyName);

            PhoneNumber = jsonSuggestedEntity.GetNamedString(PrimaryPhoneKeyName);
            WebsiteUrl = jsonSuggestedEntity.GetNamedString(PrimaryWebsiteKeyName);
            BusinessName = jsonSuggestedEntity.GetNamedString(BusinessNameKeyName);
            BusinessIsClosed = jsonSuggestedEntity.GetNamedBoolean(IsClosedKeyName);
            OtherFeedbackDetails = jsonSuggestedEntity.GetNamedString(OtherFeedbackDetailsKeyName);
            Address = AddressFormat.InitializeAddressData(jsonSuggestedEntity.GetNamedObject("Address"));

            if (jsonSuggestedEntity.ContainsKey(GeoLocationKeyName))
            {
                base.Deserialize(jsonSuggestedEntity.GetNamedObject(GeoLocationKeyName), out this.location);
            }

            // Place is assigned after the suggested geo location is read, and its setter
            // overwrites Location with the pin's coordinates, so a restored session ends with
            // Location taken from Place.
            this.Place = CustomLocation.Deserialize(jsonSuggestedEntity.GetNamedObject(PlaceKeyName));
        }

        /// <summary>
        /// This is the format used to save and restore the session locally, with full original and
        /// suggested entities. It is not the diff that is sent to the service.
        /// </summary>
        private JsonObject SerializeToJson()
        {
            JsonObject feedback = new JsonObject();

            #region Common properties for all transports
            feedback.Add(ClassTypeKeyName, JsonValue.CreateStringValue(this.GetType().FullName));
            #endregion

            #region Original entity JSON
            JsonObject originalEntity = new JsonObject();

            originalEntity.Add(PrimaryPhoneKeyName, JsonValue.CreateStringValue(InitialPhoneNumber ?? string.Empty));
            originalEntity.Add(PrimaryWebsiteKeyName, JsonValue.CreateStringValue(InitialWebsiteUrl ?? string.Empty));
            originalEntity.Add(BusinessNameKeyName, JsonValue.CreateStringValue(InitialBusinessName ?? string.Empty));
            originalEntity.Add("Identifier", JsonValue.CreateStringValue(YPID));
            originalEntity.Add(IsClosedKeyName, JsonValue.CreateBooleanValue(InitialBusinessIsClosed));
            // InitialAddress and Address must be non-null here, because SerializeToJson is called
            // on them without a check.
            originalEntity.Add("Address", this.InitialAddress.SerializeToJson());
            originalEntity.Add(ZoomLevelKeyName, JsonValue.CreateNumberValue(ZoomLevel));

            if (this.InitialLocation != null)
            {
                originalEntity.Add(GeoLocationKeyName, Serialize(InitialLocation.Latitude, InitialLocation.Longitude));
            }

            feedback.Add(OriginalEntityKeyName, originalEntity);
            #endregion

            #region Suggested entity JSON
            JsonObject suggestedEntity = new JsonObject();

            suggestedEntity.Add(PrimaryPhoneKeyName, JsonValue.CreateStringValue(this.PhoneNumber ?? string.Empty));
            suggestedEntity.Add(PrimaryWebsiteKeyName, JsonValue.CreateStringValue(this.WebsiteUrl ?? string.Empty));
            suggestedEntity.Add(BusinessNameKeyName, JsonValue.CreateStringValue(this.BusinessName ?? string.Empty));
            suggestedEntity.Add(IsClosedKeyName, JsonValue.CreateBooleanValue(BusinessIsClosed));
            // OtherFeedbackDetails is passed without a null fallback, unlike the fields above.
            suggestedEntity.Add(OtherFeedbackDetailsKeyName, JsonValue.CreateStringValue(this.OtherFeedbackDetails));
            suggestedEntity.Add("Address", this.Address.SerializeToJson());

            if (Location != null)
            {
                suggestedEntity.Add(GeoLocationKeyName, Serialize(Location.Latitude, Location.Longitude));
            }

            // Place must be non-null, because Serialize is called on it without a check.
            suggestedEntity.Add(PlaceKeyName, Place.Serialize(null, null, null));

            feedback.Add(SuggestedEntityKeyName, suggestedEntity);
            #endregion

            return feedback;
        }

        private void LoadState(BusinessData businessData)
        {
            // The original name is preferred when present, so a display name that differs from it
            // is not taken as the baseline.
            if (!string.IsNullOrEmpty(businessData.OriginalName))
            {
                this.BusinessName = businessData.OriginalName;
            }
            else
            {
                this.BusinessName = businessData.Name;
            }

            this.InitialBusinessName = this.BusinessName;

            Map.Search.Address address = new Map.Search.Address(businessData);

            this.Address = AddressFormat.InitializeAddressData(address);
       
            // The address is cloned so that edits made through the bound Address object do not
            // also change the baseline used for the diff.
            this.InitialAddress = this.Address.Clone();

            this.Location = new GeoCoordinates(businessData.LatLong.Latitude, businessData.LatLong.Longitude);
            // Initial and current location share one GeoCoordinates instance. This holds because
            // the setters replace the object instead of changing it.
            this.InitialLocation = this.Location;

            this.PhoneNumber = businessData.Phonenumber;
            this.InitialPhoneNumber = this.PhoneNumber;

            this.WebsiteUrl = businessData.URL;
            this.InitialWebsiteUrl = this.WebsiteUrl;

            // Assum business is initialy open.
            this.BusinessIsClosed = false;
            // The closed state always starts as false on load, so ticking "closed" always produces
            // an IsClosed change.
            this.InitialBusinessIsClosed = this.BusinessIsClosed;
        }
        #endregion
        #region Public methods

        public async override Task<bool> Submit()
        {
            bool submitSucceeded = false;

            MapInstrumentationPropertyBag bag =
                new MapInstrumentationPropertyBag();

            try
            {
                // OriginalEntity can never be empty
                JsonObject originalEntity = new JsonObject();

                originalEntity.Add(OriginalEntityKeyName, SerializeInitialStateToJson());

                // Suggested entity can be empty when no changes are made to the phone, url, address in the Edit more dialog box.
                JsonObject suggestedEntity = SerializeDiffToJson();

                // An empty diff means the user changed nothing, so the service is not called, only
                // the usage event is logged, and the submit still counts as a success.
                if (suggestedEntity != null && suggestedEntity.Count > 0)
                {
                    bag.AddString("FeedbackType", "Business Info Update");
                    Instrumentation.LogClientClickEvent(
                        "FeedbackForLocalBusiness",
                        "Feedback",
                        bag);

                    originalEntity.Add(SuggestedEntityKeyName, suggestedEntity);

                    AddReproURL(originalEntity);

                    HttpStatusCode status = await SurfFeedbackSubmissionRequest.SubmitFeedback(YPID, this.SourceID, originalEntity, FeedbackTypeQueryParam);

                    // Both 200 and 204 count as accepted; any other status returns false without
                    // throwing.
                    if (status == HttpStatusCode.OK || status == HttpStatusCode.NoContent)
                    {
                        submitSucceeded = true;
                    }
                }
                else
                {
                    bag.AddString("FeedbackType", "No Feedback Supplied");
                    Instrumentation.LogClientClickEvent(
                        "FeedbackForLocalBusiness",
                        "Feedback",
                        bag);

                    submitSucceeded = true;
                }
            }
            catch (Exception e)
            {
                MapsEventSource.Log.TraceException(e.Message);
            }

            return submitSucceeded;
        }

        public override bool Validate()
        {
            return true;
        }

        public override string Serialize()
        {
            JsonObject serialized = SerializeToJson();

            return serialized.Stringify();
        }

        #region private methods
        /// <summary>
        /// This is the JSON object that is has to be expected by the feedback service.
        /// </summary>
        private JsonObject SerializeStateToJson()
        {
            //Create the serialized object
            JsonObject serialized = new JsonObject();

            // Original entity is alwayes expected.
            serialized.Add(OriginalEntityKeyName, SerializeInitialStateToJson());

            JsonObject suggestedEntity = SerializeDiffToJson();

            // Avoid including the suggested entity in the json blob is nothing has changed.
            if (suggestedEntity != null && suggestedEntity.Count > 0)
            {
                serialized.Add(SuggestedEntityKeyName, suggestedEntity);
            }

            return serialized;
        }

        /// <summary>
        /// Serialize the initial state of the BusinessDetailsFeedbackSession 
        /// </summary>
        /// <returns>A JSON object containing the initial state of the BusinessDetailsFeedbackSession </returns>
        private JsonObject SerializeInitialStateToJson()
        {
            JsonObject originalEntity = new JsonObject();

            if (this.InitialAddress != null)
            {
                originalEntity.Add("Address", this.InitialAddress.SerializeToJson());
            }

            if (InitialPhoneNumber != null)
            {
                // Bidi flow characters are trimmed so that formatting marks added for display are
                // not reported to the service.
                originalEntity.Add(PrimaryPhoneKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(InitialPhoneNumber)));
            }

            if (InitialWebsiteUrl != null)
            {
                originalEntity.Add(PrimaryWebsiteKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(InitialWebsiteUrl)));
            }

            if (InitialLocation != null)
            {
                originalEntity.Add(GeoLocationKeyName, Serialize(InitialLocation.Latitude, InitialLocation.Longitude));
            }

            originalEntity.Add(IsClosedKeyName, JsonValue.CreateBooleanValue(this.InitialBusinessIsClosed));

            if (InitialBusinessName != null)
            {
                originalEntity.Add(BusinessNameKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(InitialBusinessName)));
            }

            // The identifier is only added when YPID is non-empty; an empty YPID leaves the
            // original entity without it.
            if (!string.IsNullOrEmpty(YPID))
            {
                JsonObject identifier = new JsonObject();

                identifier.Add("Identifier", JsonValue.CreateStringValue(YPID));

                originalEntity.Add("Identifier", identifier);
            }

            return originalEntity;
        }

        /// <summary>
        /// Serialize the diff between the InitialState of the BusinessDetailsFeedbackSession and the CurrentState of the BusinessDetailsFeedbackSession as a JSON object
        /// </summary>
        /// <returns>A JSON object containing the diff between the InitialState of the BusinessDetailsFeedbackSession and the CurrentState of the BusinessDetailsFeedbackSession</returns>
        private JsonObject SerializeDiffToJson()
        {
            JsonObject suggestedEntity = new JsonObject();

            // InitialAddress must be non-null here, so a session is only valid for submitting once
            // LoadState or Deserialize has set it.
            if (!InitialAddress.Equals(this.Address))
            {
                suggestedEntity.Add("Address", this.Address.SerializeToJson());
            }

            // Strings are compared by value, so a null initial number and an empty current number
            // count as a change and an empty phone is sent.
            if (this.InitialPhoneNumber != this.PhoneNumber)
            {
                suggestedEntity.Add(PrimaryPhoneKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(PhoneNumber)));
            }

            if (this.InitialWebsiteUrl != this.WebsiteUrl)
            {
                suggestedEntity.Add(PrimaryWebsiteKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(WebsiteUrl)));
            }

            // Coordinates are compared exactly, so any move of the pin, however small, puts a geo
            // location into the suggested entity. InitialLocation and Location must both be
            // non-null here or this throws; in the JsonObject constructor they are null when the
            // saved session had no geo location key.
            if ((InitialLocation.Latitude != Location.Latitude) || (InitialLocation.Longitude != Location.Longitude))
            {
                suggestedEntity.Add(GeoLocationKeyName, Serialize(Location.Latitude, Location.Longitude));
            }

            if (this.InitialBusinessIsClosed != this.BusinessIsClosed)
            {
                suggestedEntity.Add(IsClosedKeyName, JsonValue.CreateBooleanValue(BusinessIsClosed));
            }

            // Unlike the other fields this flag has no initial value, so it is sent whenever it is
            // true.
            if (this.BusinessIncorrectlyMarkedClosed == true)
            {
                suggestedEntity.Add(IncorrectlyMarkedClosedKeyName, JsonValue.CreateBooleanValue(BusinessIncorrectlyMarkedClosed));
            }

            if (this.InitialBusinessName != this.BusinessName)
            {
                suggestedEntity.Add(BusinessNameKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(BusinessName)));
            }

            if (!string.IsNullOrEmpty(this.OtherFeedbackDetails))
            {
                suggestedEntity.Add(OtherFeedbackDetailsKeyName, JsonValue.CreateStringValue(this.OtherFeedbackDetails));
            }

            return suggestedEntity;
        }

        public override string ToString()
        {
            return Serialize();
        }
        #endregion // private methods
        #endregion // Public methods
    }
}
