/*
 * Holds the editable state of a feedback form for one item on an indoor venue map (a room, opening
 * space, shop or business area) and turns that state into requests to the feedback service. A
 * session is built either from VenueItemData or from JSON written earlier by Serialize. When built
 * from VenueItemData, every editable field is paired with a copy of its loaded value. Property
 * setters keep dependent state in step as the UI binds to them: choosing a feedback option
 * rewrites the editable fields, and marking the location empty enables or disables them. Validate
 * sets the invalid flags the form shows. Submit picks one or two submission paths from the item
 * kind, the loaded name and the chosen feedback; each path builds a JSON payload and treats HTTP
 * 200 or 204 as success.
 */
using Bing.Maps.VenueMaps;
using DataTypes.MapSearch;
using Map.Common;
using Map.Diagnostics;
using Map.MapControl;
using Map.Requests;
using Map.Search;
using Map.Utils;
using Requests;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Net;
using System.Threading.Tasks;
using Utils;
using Windows.Data.Json;
using Windows.UI.Xaml;

namespace Map.Feedback
{
    /// <summary>
    /// The item kind is fixed at construction. IsRoom covers rooms and opening spaces, and IsShop
    /// covers shops and business areas. An item that is neither still goes through the
    /// original-business path in Submit.
    /// </summary>
    internal class VenueItemDetailsFeedbackSession : FeedbackSession
    {
        /// <summary>
        /// Passed as the last argument of every SubmitFeedback call in this class.
        /// </summary>
        private const string FeedbackTypeQueryParam = "Maps.Local";

        // These constants are used to trigger changes real time in the UI
        public string FeedbackTypePromptNOT_IN_THIS_LOCATION
        {
            get { return Map.Common.ResourceManager.Instance.FeedbackVenueItemNotInThisSpace; }
        }

        public string FeedbackTypePromptINCORRECT_INFORMATION
        {
            get { return Map.Common.ResourceManager.Instance.FeedbackVenueItemIncorrectInfo; }
        }

        public string FeedbackPromptBUSINESS_CLOSED
        {
            get { return Map.Common.ResourceManager.Instance.FeedbackVenueItemBusinessClosed; }
        }


        /// <summary>
        /// Builds a new collection on each read, holding only the not-in-this-location and
        /// incorrect-information prompts. The business-closed prompt appears only as an
        /// instrumentation value in Submit. SelectedFeedback matches incoming values against these
        /// same two strings.
        /// </summary>
        public ObservableCollection<string> FeedbackOPTIONS
        {
            get
            {
                ObservableCollection<string> options = new ObservableCollection<string>();
                options.Add(FeedbackTypePromptNOT_IN_THIS_LOCATION);
                options.Add(FeedbackTypePromptINCORRECT_INFORMATION);

                return options;
            }
        }

        /// <summary>
        /// True for a room or opening space that had no name when loaded. Such an item is reported
        /// as a new entity rather than as an update.
        /// </summary>
        private bool EmptyVenue
        {
            get{return this.IsRoom && string.IsNullOrEmpty(InitialBusinessName);}
        }
        
        /// <summary>
        /// SubScenario values sent in every submission payload; SubScenarioName picks one of them.
        /// </summary>
        private const string SubScenarioValueNameForLocal = "Update info on local entity";
        private const string SubScenarioValueNameForVenue = "Update info on venue entity";
        private const string SubScenarioValueReportANewVenueEntity = "Report new venue entity";
        private const string SubScenarioValueReportANewLocalEntity = "Report new local entity";
        /// <summary>
        /// Source ids returned by SourceID and passed as the second argument of SubmitFeedback.
        /// </summary>
        private const string VenueSourceID = "Venue";
        private const string LocalSourceID = "Local_Venue";
        /// <summary>
        /// Starts true, and is kept in step with NewVenueType only through the IsThisBusiness
        /// setter.
        /// </summary>
        private bool isThisBusiness = true;
        private bool businessNameInvalid;
        private bool newVenueTypeInvalid;
        private bool feedbackTypeInvalid;
        private bool invalidFields;
        private NewVenueType newVenueType;
        private VenueDetailsType venueFeedbackType = VenueDetailsType.UPDATE_VENUE_INFORMATION;
        private VenueItemDetailsFeedbackType feedbackType = VenueItemDetailsFeedbackType.BLANK;
        private string businessName;
        private AddressFormat address;
        /// <summary>
        /// Snapshot taken with Address.Clone() in LoadState, or read from the original entity in
        /// Deserialize. SerializeDiffToJson compares Address against it with Equals.
        /// </summary>
        private AddressFormat InitialAddress;
        private string phoneNumber;
        /// <summary>
        /// Location from GetUserLocation at load time. It is null when no location was available,
        /// and the geolocation key is then left out of the original entity.
        /// </summary>
        private GeoCoordinates InitialUserLocation;
        private string websiteUrl;
        private Visibility extraFormVisible;
        /// <summary>
        /// Starts true and changes only through FieldsEnabled, which ignores writes while Address
        /// is null.
        /// </summary>
        private bool fieldsEnabled = true;
        private bool isUSMarket;

        /// <summary>
        /// Maps the flag onto NewVenueType: true selects BUSINESS and false selects NOT_A_BUSINESS.
        /// The invalid flags are cleared and the backing field and its notification are updated
        /// only when that type actually changes. Setting a value that already matches the current
        /// type does nothing.
        /// </summary>
        public bool IsThisBusiness
        {
            get { return isThisBusiness; }
            set
            {
                bool updateState = false;
                if (value && this.NewVenueType != NewVenueType.BUSINESS)
                {
                    updateState = true;
                    this.NewVenueType = NewVenueType.BUSINESS;
                }
                else if (!value && this.NewVenueType != NewVenueType.NOT_A_BUSINESS)
                {
                    updateState = true;
                    this.NewVenueType = NewVenueType.NOT_A_BUSINESS;
                }

                if (updateState)
                {
                    // Clearing first drops errors left over from the other form variant, whose
                    // required fields differ: the address is validated only for businesses.
                    ClearInvalidFlags();
                    SetProperty(ref isThisBusiness, value);
                }
            }
        }

        public bool BusinessNameInvalid
        {
            get
            {
                // In update mode with the location marked empty, no name is required, so this
                // reads false whatever was stored. Validate also skips the name check in that
                // state, and LocationIsEmpty raises a change for this property so the UI reads it
                // again.
                if (this.VenueFeedbackType != VenueDetailsType.ADD_NEW_VENUE_INFORMATION && LocationIsEmpty)
                {
                    return false;
                }

                return businessNameInvalid;

            }
            set { SetProperty(ref businessNameInvalid, value); }
        }

        public bool NewVenueTypeInvalid
        {
            get { return newVenueTypeInvalid; }
            set { SetProperty(ref newVenueTypeInvalid, value); }
        }

        public bool FeedbackTypeInvalid
        {
            get { return feedbackTypeInvalid; }
            set { SetProperty(ref feedbackTypeInvalid, value); }
        }

        public bool InvalidFields
        {
            get { return invalidFields; }
            set { SetProperty(ref invalidFields, value); }
        }

        protected override string ReproURL
        {
            get
            {
                // Example: VenueMapID "m1" and floor "2" make the link end with "?vm=m1, 2",
                // including the space after the comma that the format string contains.
                string urlRet = string.Format(CultureInfo.InvariantCulture, "bingmaps:?vm={0}, {1}",
                    BiDiHelper.TrimFlowChars(this.VenueMapID), BiDiHelper.TrimFlowChars(this.VenueFloor));

                if (this.VenueFeedbackType == VenueDetailsType.ADD_NEW_VENUE_INFORMATION)
                {
                    // For a new item the position is appended with at most five decimals and
                    // trailing zeros dropped. For example, latitude 47.1234567 and longitude
                    // -122.1 become "cp=47.12346~-122.1".
                    string positionUrl = string.Format(CultureInfo.InvariantCulture, "cp={0:0.#####}~{1:0.#####}",
                        this.VenueLatLong.Latitude, this.VenueLatLong.Longitude);

                    urlRet = urlRet + '&' + positionUrl;
                }

                return urlRet;
            }
        }
        public override string UniqueID
        {
            // Example: map id "m1" and geometry id 42 give "m1_42".
            get { return string.Format(CultureInfo.InvariantCulture, "{0}_{1}", this.VenueMapID, this.VenueGeometryID); }
        }

        /// <summary>
        /// Builds the same key from raw data using VenueId and GeometryId, the values the
        /// constructor copies into VenueMapID and VenueGeometryID. A session built from that data
        /// therefore has a UniqueID equal to this result, and the key can be computed without
        /// constructing a session.
        /// </summary>
        public static string GetUniqueID(VenueItemData venueData)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}_{1}", venueData.VenueId, venueData.GeometryId);
        }

        /// <summary>
        /// Follows the same branching as SubScenarioName. A room that had a loaded name gets Venue;
        /// an unnamed room gets Local_Venue when isThisBusiness is set and Venue otherwise. A shop
        /// or business area gets Local_Venue, and any other item gets null.
        /// </summary>
        public override string SourceID
        {
            get
            {
                // Legacy source ids for old browser. These are not used anymore but needs to be present for early version of IX Web
                if (this.IsRoom)
                {
                    if (!string.IsNullOrEmpty(this.InitialBusinessName))
                    {
                        return VenueSourceID;
                    }
                    else if (this.isThisBusiness)
                    {
                        return LocalSourceID;
                    }
                    else
                    {
                        return VenueSourceID;
                    }
                }
                else if (this.IsShop)
                {
                    return LocalSourceID;
                }

                return null;
            }
        }

        /// <summary>
        /// Example: an unnamed room reported as a business gives "Report new local entity", and the
        /// same room reported as not a business gives "Report new venue entity". A room with a
        /// loaded name always gives the venue update value, and a shop gives the local update
        /// value.
        /// </summary>
        private string SubScenarioName
        {
            get
            {
                if (this.IsRoom)
                {
                    // We are updating an existing venue entity if we had a business name for the current 
                    // entity
                    if (!string.IsNullOrEmpty(this.InitialBusinessName))
                    {
                        return SubScenarioValueNameForVenue;
                    }
                    else if (this.isThisBusiness)
                    {
                        return SubScenarioValueReportANewLocalEntity;
                    }
                    else
                    {
                        return SubScenarioValueReportANewVenueEntity;
                    }
                }
                else if (this.IsShop)
                {
                    return SubScenarioValueNameForLocal;
                }

                return null;
            }
        }

        /// <summary>
        /// Rooms and opening spaces use the room-name title; every other kind uses the
        /// business-name title.
        /// </summary>
        public string NameTitle
        {
            get
            {
                if (this.IsRoom)
                {
                    return Map.Common.ResourceManager.Instance.FeedbackRoomNameTitle;
                }

                return Map.Common.ResourceManager.Instance.FeedbackBusinessNameTitle;
            }
        }

        public string YPID
        {
            get;
            private set;
        }

        public string VenueMapID
        {
            get;
            private set;
        }

        public string VenueFloor
        {
            get;
            private set;
        }

        public int VenueGeometryID
        {
            get;
            private set;
        }

        public GeoPoint VenueLatLong
        {
            get;
            private set;
        }

        public string VenueName
        {
            get;
            private set;
        }

        public VenueDetailsType VenueFeedbackType
        {
            get { return venueFeedbackType; }
            set { SetProperty(ref venueFeedbackType, value); }
        }

        /// <summary>
        /// Shows the address only for a business and hides it for a non-business; other enum values
        /// leave visibility unchanged. Address is dereferenced without a null check, so it must
        /// already be assigned before this is set.
        /// </summary>
        public NewVenueType NewVenueType
        {
            get { return newVenueType; }
            set
            {
                switch (value)
                {
                    case NewVenueType.BUSINESS:
                        this.Address.Visible = Visibility.Visible;
                        break;
                    case NewVenueType.NOT_A_BUSINESS:
                        this.Address.Visible = Visibility.Collapsed;
                        break;
                }

                SetProperty(ref newVenueType, value);
            }
        }

        public VenueItemDetailsFeedbackType FeedbackType
        {
            get { return feedbackType; }
            set
            {
                // Not-in-this-location blanks the name, phone and website so the user can enter
                // the business that is really there, and the address follows FieldsEnabled. Any
                // other type, BLANK included, restores the loaded values and enables the address.
                // The change is announced under FeedbackTypeKeyName rather than under the property
                // name.
                if (value == VenueItemDetailsFeedbackType.NOT_IN_THIS_LOCATION)
                {
                    this.BusinessName = string.Empty;
                    this.PhoneNumber = string.Empty;
                    this.WebsiteUrl = string.Empty;
                    if (this.Address != null)
                    {
                        this.Address.Enabled = this.FieldsEnabled;
                    }
                }
                else
                {
                    this.BusinessName = this.InitialBusinessName;
                    this.PhoneNumber = this.InitialPhoneNumber;
                    this.WebsiteUrl = this.InitialWebsiteUrl;

                    if(this.Address != null)
                    {
                        this.Address.Enabled = true;
                    }
                }

                SetProperty(ref feedbackType, value, FeedbackTypeKeyName);
            }
        }

        /// <summary>
        /// Exposes the name as loaded, unaffected by user edits or by FeedbackType blanking
        /// BusinessName.
        /// </summary>
        public string OriginalBusinessName
        {
            get { return InitialBusinessName; }
        }

        public string BusinessName
        {
            get { return businessName; }
            set { SetProperty(ref businessName, value); }
        }

        public AddressFormat Address
        {
            get { return address; }
            set { SetProperty(ref address, value); }
        }

        public string PhoneNumber
        {
            get { return phoneNumber; }
            set { SetProperty(ref phoneNumber, value); }
        }

        public string WebsiteUrl
        {
            get { return websiteUrl; }
            set { SetProperty(ref websiteUrl, value); }
        }

        private bool IsRoom { get; set; }

        public Visibility ExtraFormVisible
        {
            get { return extraFormVisible; }
            set { SetProperty(ref extraFormVisible, value); }
        }

        private bool IsShop { get; set; }
        /// <summary>
        /// Current closed flag. SerializeDiffToJson compares it with InitialBusinessIsClosed, and
        /// SubmitForSuggested and SerializeSuggestedToJson read it directly to choose identifiers.
        /// </summary>
        private bool businessIsClosed;

        // Initial values for initialization or dirty checking
        private string InitialBusinessName = string.Empty;
        private string InitialPhoneNumber = string.Empty;
        private string InitialWebsiteUrl = string.Empty;
        private bool InitialBusinessIsClosed;
        private bool locationIsEmpty;

        public bool BusinessIsClosed
        {
            get { return businessIsClosed; }
            set { SetProperty(ref businessIsClosed, value); }
        }

        public bool LocationIsEmpty
        {
            get { return locationIsEmpty; }
            set
            {
                // For any item except an empty venue, marking the location empty disables the
                // editable fields and clearing the mark enables them. For an empty venue the
                // fields are left as they are.
                if (!EmptyVenue)
                {
                    this.FieldsEnabled = !value;

                }

                // Marking the location empty clears the summary error. Clearing the mark restores
                // that error if a name error was recorded, because BusinessNameInvalid hides that
                // error only while the location is empty.
                if (value)
                {
                    InvalidFields = false;
                }
                else if (businessNameInvalid)
                {
                    InvalidFields = true;
                }
                // Setting this property to false to trigger changes in some of the elements in the UI
                // like blanking other fields
                SetProperty(ref locationIsEmpty, value, IsEmptyKeyName);
                // BusinessNameInvalid's getter depends on LocationIsEmpty, so its change is raised
                // by hand here.
                OnPropertyChanged("BusinessNameInvalid");
            }
        }

        public string OtherFeedbackDetails
        {
            get { return otherFeedbackDetails; }
            set
            {
                SetProperty(ref otherFeedbackDetails, value);
            }
        }

        private string otherFeedbackDetails;
        private string selectedFeedback = string.Empty;

        public string SelectedFeedback
        {
            get { return selectedFeedback; }
            set
            {
                // Maps a prompt string onto FeedbackType, and records the string only when it
                // selects a different type, clearing the invalid flags first. A string matching
                // neither prompt, or the prompt of the type already selected, is ignored. For
                // example, the empty string that Deserialize reads back for an unchosen option
                // leaves FeedbackType at BLANK.
                bool updateState = true;

                if (value.Equals(FeedbackTypePromptNOT_IN_THIS_LOCATION) && this.FeedbackType != VenueItemDetailsFeedbackType.NOT_IN_THIS_LOCATION)
                {
                    this.FeedbackType = VenueItemDetailsFeedbackType.NOT_IN_THIS_LOCATION;
                }
                else if (value.Equals(FeedbackTypePromptINCORRECT_INFORMATION) && this.FeedbackType != VenueItemDetailsFeedbackType.INCORRECT_INFORMATION)
                {
                    this.FeedbackType = VenueItemDetailsFeedbackType.INCORRECT_INFORMATION;
                }
                else
                {
                    updateState = false;
                }

                if (updateState)
                {
                    ClearInvalidFlags();
                    SetProperty(ref selectedFeedback, value);
                }
            }
        }

        public bool FieldsEnabled
        {
            get { return fieldsEnabled; }
            set
            {
                // While Address is null neither the flag nor the address changes; otherwise both
                // are set together.
                if (this.Address != null)
                {
                    this.Address.Enabled = value;
                    SetProperty(ref fieldsEnabled, value);
                }
            }
        }

        public bool IsUSMarket
        {
            // Set once in the constructor by a case-insensitive comparison of the country or
            // region code with "us". A session rebuilt from JSON never sets it, so it stays false.
            get { return isUSMarket; }
        }

        public VenueItemDetailsFeedbackSession(VenueItemData venueData)
        {
            this.YPID = venueData.BusinessId;
            // An empty business id is replaced by "Unknown", the value SubmitForOriginalBusiness
            // starts from for its source id.
            if (string.IsNullOrEmpty(this.YPID))
            {
                this.YPID = "Unknown";
            }
            this.VenueName = venueData.VenueParentName;
            this.VenueMapID = venueData.VenueId;
            this.VenueFloor = venueData.FloorName;
            this.isUSMarket = venueData.CountryRegionCode.Equals("us", StringComparison.OrdinalIgnoreCase);
            this.VenueGeometryID = venueData.GeometryId;
            this.VenueLatLong = venueData.LatLong;
            this.IsRoom = venueData.VenueEntity.Type == VenueEntityType.Room ||
                venueData.VenueEntity.Type == VenueEntityType.OpeningSpace;
            this.IsShop = venueData.VenueEntity.Type == VenueEntityType.Shop ||
                venueData.VenueEntity.Type == VenueEntityType.BusinessArea;

            // LoadState must run before LocationIsEmpty is set. EmptyVenue reads
            // InitialBusinessName, and the LocationIsEmpty setter reaches FieldsEnabled, which
            // does nothing until Address exists.
            LoadState(venueData);
            this.LocationIsEmpty = this.EmptyVenue; 
            // An unnamed room starts in add-new mode with the location marked empty. Every other
            // item starts in update mode with the location not marked empty.
            this.VenueFeedbackType = this.EmptyVenue ? VenueDetailsType.ADD_NEW_VENUE_INFORMATION : VenueDetailsType.UPDATE_VENUE_INFORMATION;
            // A named room hides the extra form and the address, since SerializeSuggestedToJson
            // sends only a name for rooms.
            if (this.IsRoom && !string.IsNullOrEmpty(this.InitialBusinessName))
            {
                this.ExtraFormVisible = Visibility.Collapsed;
                this.Address.Visible = Visibility.Collapsed;
            }

            // Runs the FeedbackType setter's non-blanking branch, which copies the loaded name,
            // phone and website back into the editable fields and sets Address.Enabled to true.
            this.FeedbackType = VenueItemDetailsFeedbackType.BLANK;
            this.OtherFeedbackDetails = string.Empty;

            SetupCommands();
        }

        /// <summary>
        /// Rebuilds a session from JSON produced by Serialize. Deserialize throws if a required key
        /// is missing.
        /// </summary>
        public VenueItemDetailsFeedbackSession(JsonObject jsonObject)
        {
            Deserialize(jsonObject);
            SetupCommands();
        }

        private void LoadState(VenueItemData venueData)
        {
            // Each editable value is copied into its Initial counterpart right after it is set.
            // SerializeDiffToJson and SerializeInitialStateToJson later read those copies.
            this.BusinessName = venueData.Name;
            this.InitialBusinessName = this.BusinessName;

            this.Address = AddressFormat.InitializeAddressData(new Map.Search.Address(venueData.VenueEntity.Address));
            this.InitialAddress = this.Address.Clone();
            // Marks the editable address as required, so its own Validate checks it.
            this.Address.FieldsRequired = true;

            if (this.VenueFeedbackType == VenueDetailsType.ADD_NEW_VENUE_INFORMATION && this.isThisBusiness)
            {
                this.Address.Visible = Visibility.Visible;
            }

            this.PhoneNumber = venueData.PhoneNumber;
            this.InitialPhoneNumber = this.PhoneNumber;

            this.WebsiteUrl = venueData.URL;
            this.InitialWebsiteUrl = this.WebsiteUrl;

            this.BusinessIsClosed = false;
            this.InitialBusinessIsClosed = this.BusinessIsClosed;

            // The user location is kept only when one is available; otherwise the field is reset
            // to null.
            GeoPoint userLocation = GetUserLocation();
            if(userLocation != null)
            {
                InitialUserLocation = new GeoCoordinates(userLocation.Latitude, userLocation.Longitude);
            }
            else
            {
                InitialUserLocation = null;
            }
        }

        public override async Task<bool> Submit()
        {
            bool success = false;
            MapInstrumentationPropertyBag pb = new MapInstrumentationPropertyBag();
            // A feedback type outside these three cases adds no FeedbackType entry to the bag.
            switch (this.FeedbackType)
            {
                case VenueItemDetailsFeedbackType.NOT_IN_THIS_LOCATION:
                    pb.AddString("FeedbackType", this.FeedbackTypePromptNOT_IN_THIS_LOCATION);
                    break;
                case VenueItemDetailsFeedbackType.INCORRECT_INFORMATION:
                    pb.AddString("FeedbackType", this.FeedbackTypePromptINCORRECT_INFORMATION);
                    break;
                case VenueItemDetailsFeedbackType.BLANK:
                    pb.AddString("FeedbackType", String.Empty);
                    break;
            }

            // A shop or business area reported as not here, with a new name entered, sends the
            // suggestion first. If that succeeds and the business is marked closed, a second
            // request is sent against the original, and its result becomes the overall result.
            if (this.IsShop && this.FeedbackType == VenueItemDetailsFeedbackType.NOT_IN_THIS_LOCATION &&
                !string.IsNullOrEmpty(this.BusinessName))
            {
                success = await SubmitForSuggested();
                //If Business closed -> Submit for further selections
                Instrumentation.LogClientClickEvent("FeedbackForVenueMap:UpdateBusiness", "Feedback", pb);
                if (success && this.BusinessIsClosed)
                {
                    success = await SubmitForOriginalBusiness();
                    // The same property bag is reused, so the closed event carries both the
                    // FeedbackType and ProblemType entries.
                    pb.AddString("ProblemType", this.FeedbackPromptBUSINESS_CLOSED);
                    Instrumentation.LogClientClickEvent("FeedbackForVenueMap:BusinessClosed", "Feedback", pb);
                }
            }
            else if (this.IsRoom)
            {
                //If its an empty venue, that is a new venue item. or else updating existing venue item
                if (string.IsNullOrEmpty(this.InitialBusinessName))
                {
                    success = await SubmitForNewVenueOrLocalItem();
                    if (this.IsThisBusiness)
                    {
                        Instrumentation.LogClientClickEvent("FeedbackForVenueMap:NewLocalItem", "Feedback", pb);
                    }
                    else
                    {
                        Instrumentation.LogClientClickEvent("FeedbackForVenueMap:NewVenueItem", "Feedback", pb);
                    }
                }
                else
                {
                    success = await SubmitForSuggested();
                    Instrumentation.LogClientClickEvent("FeedbackForVenueMap:UpdateVenueItem", "Feedback", pb);
                }
            }
            else
            {
                success = await SubmitForOriginalBusiness();
                Instrumentation.LogClientClickEvent("FeedbackForVenueMap:OriginalBusiness", "Feedback", pb);
            }

            return success;
        }

        public override bool Validate()
        {
            // In add mode the name is always checked, and the address is checked only when the new
            // item is a business. In update mode a feedback option must be chosen, and the name is
            // checked only for not-in-this-location when the location is not marked empty. That is
            // the same case in which BusinessNameInvalid is not masked.
            bool valid = true;

            if (this.VenueFeedbackType == VenueDetailsType.ADD_NEW_VENUE_INFORMATION)
            {
                // ValidateString returns the flag for its field and takes valid by reference;
                // InvalidFields ends up as the negation of valid.
                BusinessNameInvalid = ValidateString(BusinessName, ref valid);
                // We only perform address validation for businesses
                if (this.NewVenueType == NewVenueType.BUSINESS && !this.Address.Validate())
                {
                    valid = false;
                }
            }
            else
            {
                FeedbackTypeInvalid = ValidateString(this.SelectedFeedback, ref valid);
                // We perform name validation only if user has changed first dropdown and 
                // want to provide business details
                if (this.FeedbackType == VenueItemDetailsFeedbackType.NOT_IN_THIS_LOCATION &&
                    !this.LocationIsEmpty)
                {
                    BusinessNameInvalid = ValidateString(BusinessName, ref valid);
                }
            }


            InvalidFields = !valid;
            return valid;
        }

        private void ClearInvalidFlags()
        {
            // Runs whenever the selected feedback or the new-item type changes, so errors from the
            // previous choice disappear. The address clears its own flags when it exists.
            this.FeedbackTypeInvalid = false;
            this.BusinessNameInvalid = false;
            this.NewVenueTypeInvalid = false;
            if (this.Address != null)
            {
                this.Address.ClearInvalidFlags();
            }

            InvalidFields = false;
        }

        /// <summary>
        /// Submits new venue or local item to feedback portal
        /// </summary>
        /// <returns></returns>
        private async Task<bool> SubmitForNewVenueOrLocalItem()
        {
            // The payload holds SubScenario, the venue details, the new-item suggestion and the
            // repro URL, and is sent with "NEW" as the first argument and SourceID as the second.
            // Status 200 or 204 counts as success. Any other status, or an exception whose message
            // is traced, returns false.
            bool success = false;

            try
            {
                string source = SourceID;

                JsonObject fieldsToInclude = new JsonObject();
                fieldsToInclude.Add("SubScenario", JsonValue.CreateStringValue(this.SubScenarioName));

                fieldsToInclude.Add(MapsExtensionKeyName, this.SerializeVenueDetailsToJson());
                fieldsToInclude.Add(SuggestedEntityKeyName, this.SerializeSuggestedEntityForNewVenueItem());

                this.AddReproURL(fieldsToInclude);

                HttpStatusCode statusCode = await SurfFeedbackSubmissionRequest.SubmitFeedback ("NEW", source, fieldsToInclude, FeedbackTypeQueryParam);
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
        /// Submits updated info to feedback portal
        /// </summary>
        /// <returns></returns>
        private async Task<bool> SubmitForSuggested()
        {
            bool success = false;

            try
            {
                JsonObject fieldsToInclude = new JsonObject();
                fieldsToInclude.Add("SubScenario", JsonValue.CreateStringValue(this.SubScenarioName));

                fieldsToInclude.Add(MapsExtensionKeyName, this.SerializeVenueDetailsToJson());

                JsonObject suggestedEntity = this.SerializeSuggestedToJson();
                // The suggestion is added only when SerializeSuggestedToJson produced at least one
                // key, which requires a name and the location not marked empty.
                if (suggestedEntity != null && suggestedEntity.Count > 0)
                {
                    fieldsToInclude.Add(SuggestedEntityKeyName, suggestedEntity);
                }

                if (!string.IsNullOrWhiteSpace(this.OtherFeedbackDetails))
                {
                    fieldsToInclude.Add("ReportComments", JsonValue.CreateStringValue(this.OtherFeedbackDetails));
                }

                // The first argument follows businessIsClosed, the same flag
                // SerializeSuggestedToJson uses to choose the identifier inside the suggestion.
                string sourceID = "Unknown";
                if (this.businessIsClosed)
                {
                    sourceID = "NEW";
                }
                
                this.AddReproURL(fieldsToInclude);

                // The local sourceID is passed first, and the SourceID property is passed second.
                HttpStatusCode statusCode = await SurfFeedbackSubmissionRequest.SubmitFeedback (sourceID, SourceID, fieldsToInclude, FeedbackTypeQueryParam);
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
        /// This method can be used to mark the original item corresponding to the given entity data
        /// as closed.
        /// </summary>
        /// <returns>Task object to wait for.</returns>
        private async Task<bool> SubmitForOriginalBusiness()
        {
            bool success = false;

            try
            {
                JsonObject fieldsToInclude = new JsonObject();
                fieldsToInclude.Add("SubScenario", JsonValue.CreateStringValue(this.SubScenarioName));

                fieldsToInclude.Add(MapsExtensionKeyName, this.SerializeVenueDetailsToJson());

                // The source id starts as YPID. It becomes "Unknown" in the shop case that follows
                // SubmitForSuggested in Submit, and for a room that is marked empty or has a name.
                string sourceID = this.YPID;
                if (this.IsShop && this.FeedbackType == VenueItemDetailsFeedbackType.NOT_IN_THIS_LOCATION &&
                    !string.IsNullOrEmpty(this.BusinessName))
                {
                    sourceID = "Unknown";
                }
                else if (this.IsRoom)
                {
                    // If the user selects empty venue, or if he modifies a room without a business id
                    // as unknown source id, we need to submit the feedback as unknown
                    if (this.LocationIsEmpty || !string.IsNullOrEmpty(this.BusinessName))
                    {
                        sourceID = "Unknown";
                    }
                }

                // The original entity is left out only for a room whose editable name is empty.
                if (!this.IsRoom || !string.IsNullOrEmpty(this.BusinessName))
                {
                    fieldsToInclude.Add(OriginalEntityKeyName, this.SerializeInitialStateToJson(sourceID));
                }

                // An empty venue has no loaded data to diff against, so no suggestion is built for
                // it.
                if (!this.EmptyVenue)
                {
                    JsonObject suggestedEntity = this.SerializeDiffToJson();

                    if (suggestedEntity != null && suggestedEntity.Count > 0)
                    {
                        fieldsToInclude.Add(SuggestedEntityKeyName, suggestedEntity);
                    }
                }

                // Comments are attached only when an option other than BLANK was chosen.
                if (this.FeedbackType != VenueItemDetailsFeedbackType.BLANK &&
                    !string.IsNullOrWhiteSpace(this.OtherFeedbackDetails))
                {
                    fieldsToInclude.Add("ReportComments", JsonValue.CreateStringValue(this.OtherFeedbackDetails));
                }

                this.AddReproURL(fieldsToInclude);
                //submit only if there is any suggestion
                //Empty venue feedback with Blank option do not have any suggestions
                if (fieldsToInclude.ContainsKey(SuggestedEntityKeyName) || fieldsToInclude.ContainsKey("ReportComments"))
                {
                    HttpStatusCode statusCode = await SurfFeedbackSubmissionRequest.SubmitFeedback (sourceID, this.SourceID, fieldsToInclude, FeedbackTypeQueryParam);

                    if (statusCode == HttpStatusCode.OK || statusCode == HttpStatusCode.NoContent)
                    {
                        success = true;
                    }
                }
                else
                {
                    // Skipping the request still counts as success, so Submit returns true for a
                    // form with nothing to send.
                    success = true;
                }
            }
            catch (Exception ex)
            {
                MapsEventSource.Log.TraceException(ex.Message);
            }

            return success;
        }

        private JsonObject SerializeToJson()
        {
            // Saves the full state for Serialize and Deserialize; this is separate from the
            // payloads sent to the service. It holds the class name checked by
            // CheckSerializedType, the loaded values under the original entity, the venue details,
            // and the current values under the suggested entity. Websites are written only when
            // non-null, and Deserialize reads them only when present.
            JsonObject jsonObject = new JsonObject();
            jsonObject.Add(ClassTypeKeyName, JsonValue.CreateStringValue(this.GetType().FullName));

            JsonObject originalEntity = new JsonObject();
            originalEntity.Add(IsRoomKeyName, JsonValue.CreateBooleanValue(this.IsRoom));
            originalEntity.Add(IsShopKeyName, JsonValue.CreateBooleanValue(this.IsShop));
            originalEntity.Add(PrimaryPhoneKeyName, JsonValue.CreateStringValue(this.InitialPhoneNumber));
            if (this.InitialWebsiteUrl != null)
            {
                originalEntity.Add(PrimaryWebsiteKeyName, JsonValue.CreateStringValue(this.InitialWebsiteUrl));
            }

            originalEntity.Add(BusinessNameKeyName, JsonValue.CreateStringValue(this.InitialBusinessName));
            originalEntity.Add("Identifier", JsonValue.CreateStringValue(this.YPID));
            originalEntity.Add(IsClosedKeyName, JsonValue.CreateBooleanValue(this.InitialBusinessIsClosed));
            originalEntity.Add("Address", this.InitialAddress.SerializeToJson());
            if (this.InitialUserLocation != null)
            {
                JsonObject latLon = new JsonObject();
                latLon.Add(LatitudeKeyName, JsonValue.CreateNumberValue(this.InitialUserLocation.Latitude));
                latLon.Add(LongitudeKeyName, JsonValue.CreateNumberValue(this.InitialUserLocation.Longitude));

                originalEntity.Add(GeoLocationKeyName, latLon);
            }

            jsonObject.Add(OriginalEntityKeyName, originalEntity);

            jsonObject.Add(MapsExtensionKeyName, this.SerializeVenueDetailsToJson());

            JsonObject suggestedEntity = new JsonObject();
            suggestedEntity.Add(PrimaryPhoneKeyName, JsonValue.CreateStringValue(this.PhoneNumber));
            if (this.WebsiteUrl != null)
            {
                suggestedEntity.Add(PrimaryWebsiteKeyName, JsonValue.CreateStringValue(this.WebsiteUrl));
            }

            suggestedEntity.Add(BusinessNameKeyName, JsonValue.CreateStringValue(this.BusinessName));
            suggestedEntity.Add(IsClosedKeyName, JsonValue.CreateBooleanValue(this.BusinessIsClosed));
            suggestedEntity.Add(OtherFeedbackDetailsKeyName, JsonValue.CreateStringValue(this.OtherFeedbackDetails));
            // The empty-location flag and the selected prompt are stored so Deserialize can
            // restore them; FeedbackType itself is rebuilt from the prompt.
            suggestedEntity.Add(IsEmptyKeyName, JsonValue.CreateBooleanValue(this.LocationIsEmpty));
            suggestedEntity.Add(FeedbackTypeSelectedKeyName, JsonValue.CreateStringValue(this.SelectedFeedback));
            suggestedEntity.Add("Address", this.Address.SerializeToJson());
            if (this.VenueLatLong != null)
            {
                suggestedEntity.Add(GeoLocationKeyName, this.Serialize(this.VenueLatLong));
            }

            jsonObject.Add(SuggestedEntityKeyName, suggestedEntity);

            return jsonObject;
        }

        public override string Serialize()
        {
            // Stringifies SerializeToJson; ToString returns the same text.
            JsonObject jsonObject = SerializeToJson();
            return jsonObject.Stringify();
        }

        private void Deserialize(JsonObject jsonFeedback)
        {
            this.CheckSerializedType(jsonFeedback);
            // GetNamed* calls throw if a required key is missing or has the wrong type. Only the
            // website and the geolocations are optional.
            JsonObject jsonSuggestedItem = jsonFeedback.GetNamedObject(SuggestedEntityKeyName);
            JsonObject originalEntity = jsonFeedback.GetNamedObject(OriginalEntityKeyName);

            // IsRoom and InitialBusinessName are read before any setter that evaluates EmptyVenue.
            this.IsRoom = originalEntity.GetNamedBoolean(IsRoomKeyName);
            this.IsShop = originalEntity.GetNamedBoolean(IsShopKeyName);
            this.InitialPhoneNumber = originalEntity.GetNamedString(PrimaryPhoneKeyName);
            if (originalEntity.ContainsKey(PrimaryWebsiteKeyName))
            {
                this.InitialWebsiteUrl = originalEntity.GetNamedString(PrimaryWebsiteKeyName);
            }

            this.InitialBusinessName = originalEntity.GetNamedString(BusinessNameKeyName);
            this.YPID = originalEntity.GetNamedString("Identifier");
            this.InitialBusinessIsClosed = originalEntity.GetNamedBoolean(IsClosedKeyName);
            this.InitialAddress = AddressFormat.InitializeAddressData(originalEntity.GetNamedObject("Address"));
            if (originalEntity.ContainsKey(GeoLocationKeyName))
            {
                JsonObject latLong = originalEntity.GetNamedObject(GeoLocationKeyName);
                this.InitialUserLocation = new GeoCoordinates(latLong.GetNamedNumber(LatitudeKeyName), latLong.GetNamedNumber(LongitudeKeyName));
            }

            JsonObject mapsExtension = jsonFeedback.GetNamedObject(MapsExtensionKeyName);
            this.VenueMapID = mapsExtension.GetNamedString(VenueMapIDKeyName);
            this.VenueFloor = mapsExtension.GetNamedString(VenueFloorKeyName);
            // The geometry id comes back as a JSON number and is cast to int.
            this.VenueGeometryID = (int)mapsExtension.GetNamedNumber(VenueGeometryIDKeyName);

            // Address is restored before SelectedFeedback because the FeedbackType setter that
            // SelectedFeedback can trigger touches Address.
            this.Address = AddressFormat.InitializeAddressData(jsonSuggestedItem.GetNamedObject("Address"));
            // Setting SelectedFeedback can run the FeedbackType setter, which overwrites the name,
            // phone and website with blanks or loaded values. Reading those fields afterwards
            // keeps the stored edits.
            this.SelectedFeedback = jsonSuggestedItem.GetNamedString(FeedbackTypeSelectedKeyName);
            this.PhoneNumber = jsonSuggestedItem.GetNamedString(PrimaryPhoneKeyName);
            if (jsonSuggestedItem.ContainsKey(PrimaryWebsiteKeyName))
            {
                this.WebsiteUrl = jsonSuggestedItem.GetNamedString(PrimaryWebsiteKeyName);
            }
            this.BusinessName = jsonSuggestedItem.GetNamedString(BusinessNameKeyName);
            this.BusinessIsClosed = jsonSuggestedItem.GetNamedBoolean(IsClosedKeyName);
            this.OtherFeedbackDetails = jsonSuggestedItem.GetNamedString(OtherFeedbackDetailsKeyName);
            if (jsonSuggestedItem.ContainsKey(GeoLocationKeyName))
            {
                GeoPoint venueLatLong;
                this.Deserialize(jsonSuggestedItem.GetNamedObject(GeoLocationKeyName), out venueLatLong);
                this.VenueLatLong = venueLatLong;
            }

            // An unnamed room is restored as "add new"; everything else as "update".
            this.VenueFeedbackType = this.EmptyVenue ? VenueDetailsType.ADD_NEW_VENUE_INFORMATION : VenueDetailsType.UPDATE_VENUE_INFORMATION;
            // Read last because its setter reaches Address through FieldsEnabled and evaluates
            // EmptyVenue from the restored IsRoom and InitialBusinessName.
            this.LocationIsEmpty = jsonSuggestedItem.GetNamedBoolean(IsEmptyKeyName);
        }

        private JsonObject SerializeVenueDetailsToJson()
        {
            // The venue map id, floor and geometry id go into every submission payload and into
            // the saved state.
            JsonObject mapsExtension = new JsonObject();
            mapsExtension.Add(VenueMapIDKeyName, JsonValue.CreateStringValue(this.VenueMapID));
            mapsExtension.Add(VenueFloorKeyName, JsonValue.CreateStringValue(this.VenueFloor));
            mapsExtension.Add(VenueGeometryIDKeyName, JsonValue.CreateNumberValue(this.VenueGeometryID));

            // Empty venue will be submitted as new entity even if the source is within the tree,
            // hence we don't want to send the is Empty flag in that case. We need to submit
            // it for both source null (ASRS) and source within the venue tree (BSA, Room or OpenSpace)
            if (this.LocationIsEmpty && !this.EmptyVenue)
            {
                mapsExtension.Add(IsEmptyKeyName, JsonValue.CreateBooleanValue(this.LocationIsEmpty));
            }

            return mapsExtension;
        }

        private JsonObject SerializeStateToJson()
        {
            // Combines the venue details, the original entity with YPID as its identifier, any
            // changed fields, and non-blank comments.
            JsonObject jsonObject = new JsonObject();
            jsonObject.Add(MapsExtensionKeyName, this.SerializeVenueDetailsToJson());

            jsonObject.Add(OriginalEntityKeyName, this.SerializeInitialStateToJson(this.YPID));

            JsonObject diffEntity = this.SerializeDiffToJson();
            if (diffEntity != null && diffEntity.Count > 0)
            {
                jsonObject.Add(SuggestedEntityKeyName, diffEntity);
            }

            if (!string.IsNullOrWhiteSpace(this.OtherFeedbackDetails))
            {
                jsonObject.Add(OtherFeedbackDetailsKeyName, JsonValue.CreateStringValue(this.OtherFeedbackDetails));
            }

            return jsonObject;
        }
	    private JsonObject SerializeInitialStateToJson(string businessId)
        {
            // Describes the item as loaded, leaving out null values rather than writing them, with
            // text passed through BiDiHelper.TrimFlowChars. The identifier is nested as an object
            // with its own Identifier key holding businessId. A segment value of 1 and the
            // lowercased market parameter are always added.
            JsonObject jsonObject = new JsonObject();

            if (this.InitialAddress != null)
            {
                jsonObject.Add("Address", this.InitialAddress.SerializeToJson());
            }

            if (this.InitialPhoneNumber != null)
            {
                jsonObject.Add(PrimaryPhoneKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(this.InitialPhoneNumber)));
            }

            if (this.InitialWebsiteUrl != null)
            {
                jsonObject.Add(PrimaryWebsiteKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(this.InitialWebsiteUrl)));
            }

            jsonObject.Add(IsClosedKeyName, JsonValue.CreateBooleanValue(this.InitialBusinessIsClosed));
            if (this.InitialBusinessName != null)
            {
                jsonObject.Add(BusinessNameKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(this.InitialBusinessName)));
            }

            JsonObject identifiers = new JsonObject();
            identifiers.Add("Identifier", JsonValue.CreateStringValue(businessId));
            jsonObject.Add("Identifier", identifiers);

            if (this.InitialUserLocation != null)
            {
                JsonObject latLon = new JsonObject();
                latLon.Add(LatitudeKeyName, JsonValue.CreateNumberValue(this.InitialUserLocation.Latitude));
                latLon.Add(LongitudeKeyName, JsonValue.CreateNumberValue(this.InitialUserLocation.Longitude));

                jsonObject.Add(GeoLocationKeyName, latLon);
            }

            jsonObject.Add(SegmentKeyName, JsonValue.CreateNumberValue(1));

            jsonObject.Add(MarketKeyName, JsonValue.CreateStringValue(Helper.GetMktParameter().ToLowerInvariant()));

            return jsonObject;
        }

        private JsonObject SerializeSuggestedEntityForNewVenueItem()
        {
            // Returns an empty object when no name was entered. With a name it always includes the
            // name and the venue position. Only a business also gets the address, any non-empty
            // phone and website, the BusinessNEWId identifier, the segment and the market.
            JsonObject jsonObject = new JsonObject();
            if (!string.IsNullOrEmpty(this.BusinessName))
            {
                jsonObject.Add(BusinessNameKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(this.BusinessName)));
                if (this.NewVenueType == NewVenueType.BUSINESS)
                {
                    jsonObject.Add("Address", this.Address.SerializeToJson());
                    if (!string.IsNullOrEmpty(this.PhoneNumber))
                    {
                        jsonObject.Add(PrimaryPhoneKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(this.PhoneNumber)));
                    }

                    if (!string.IsNullOrEmpty(this.WebsiteUrl))
                    {
                        jsonObject.Add(PrimaryWebsiteKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(this.WebsiteUrl)));
                    }

                    JsonObject identifiers = new JsonObject();
                    identifiers.Add("Identifier", JsonValue.CreateStringValue(BusinessNEWId));
                    jsonObject.Add("Identifier", identifiers);

                    jsonObject.Add(SegmentKeyName, JsonValue.CreateNumberValue(1));

                    jsonObject.Add(MarketKeyName, JsonValue.CreateStringValue(Helper.GetMktParameter().ToLowerInvariant()));
                }

                jsonObject.Add(GeoLocationKeyName, this.Serialize(this.VenueLatLong));
            }

            return jsonObject;
        }

        private JsonObject SerializeSuggestedToJson()
        {
            JsonObject jsonObject = new JsonObject();
            // We inlude the business if and only if it's a shop/BusinessArea and we have a bisiness Name
            // Why we ignore the edits to an empty venue? because feedback portal ignores the suggested changes
            // for new venue to be marked empty.
            if (this.IsShop && !string.IsNullOrEmpty(this.BusinessName) && !this.LocationIsEmpty)
            {
                jsonObject.Add(BusinessNameKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(this.BusinessName)));
                jsonObject.Add("Address", this.Address.SerializeToJson());
                if (!string.IsNullOrEmpty(this.PhoneNumber))
                {
                    jsonObject.Add(PrimaryPhoneKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(this.PhoneNumber)));
                }

                if (!string.IsNullOrEmpty(this.WebsiteUrl))
                {
                    jsonObject.Add(PrimaryWebsiteKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(this.WebsiteUrl)));
                }

                JsonObject identifiers = new JsonObject();

                // The identifier follows businessIsClosed, matching the first argument that
                // SubmitForSuggested sends.
                if (this.businessIsClosed)
                {
                    identifiers.Add("Identifier", JsonValue.CreateStringValue(BusinessNEWId));
                }
                else
                {
                    identifiers.Add("Identifier", JsonValue.CreateStringValue("Unknown"));
                }

                jsonObject.Add("Identifier", identifiers);

                jsonObject.Add(SegmentKeyName, JsonValue.CreateNumberValue(1));

                jsonObject.Add(MarketKeyName, JsonValue.CreateStringValue(Helper.GetMktParameter().ToLowerInvariant()));
            }            
            else if (this.IsRoom && !string.IsNullOrEmpty(this.BusinessName) && !this.LocationIsEmpty)
            { 
                // Update the existing business if we are getting a business name for an empty venue.
                jsonObject.Add(BusinessNameKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(this.BusinessName)));
            }

            // Both branches need a name and the location not marked empty; otherwise the object
            // stays empty and SubmitForSuggested leaves it out.
            return jsonObject;
           
        }

        private JsonObject SerializeDiffToJson()
        {
            // Adds only the fields that differ from the loaded values; string != compares
            // contents. Example: with a loaded name "Cafe" and phone "555-0100", changing only the
            // phone yields a single phone key.
            JsonObject jsonObject = new JsonObject();

            if (!this.LocationIsEmpty)
            {
                if (this.InitialBusinessName != this.BusinessName)
                {
                    jsonObject.Add(BusinessNameKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(this.BusinessName)));
                }

                // What counts as an address change is decided by AddressFormat.Equals.
                if (!this.InitialAddress.Equals(this.Address))
                {
                    jsonObject.Add("Address", this.Address.SerializeToJson());
                }

                if (this.InitialPhoneNumber != this.PhoneNumber)
                {
                    jsonObject.Add(PrimaryPhoneKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(this.PhoneNumber)));
                }

                if (this.InitialWebsiteUrl != this.WebsiteUrl)
                {
                    jsonObject.Add(PrimaryWebsiteKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(this.WebsiteUrl)));
                }
            }

            // The closed flag is compared even while the location is marked empty, so a closed
            // report survives that state when the other edits are ignored.
            if (this.InitialBusinessIsClosed != this.BusinessIsClosed)
            {
                jsonObject.Add(IsClosedKeyName, JsonValue.CreateBooleanValue(this.BusinessIsClosed));
            }

            return jsonObject;
        }

        /// <summary>
        /// Serialize to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns the full saved-state JSON text, the same as Serialize.
            return Serialize();
        }
    }

}
