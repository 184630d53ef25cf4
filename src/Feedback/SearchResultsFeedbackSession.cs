/*
 * Holds one feedback form about search results, either for a result list (PlaceType LOCAL or
 * LOCATION) or for one location's details page (LOCATION_DETAILS), and submits it through
 * SurfFeedbackSubmissionRequest. A new session comes from a result collection plus map center, or
 * from a single LocationData, and both end in InitializeData, which builds the "shown first" rows,
 * blank fields and drop-downs; a saved draft is restored through Deserialize instead. The UI
 * writes localized problem and search strings, whose setters turn them into enums and clear
 * invalid flags. Validate checks the fields the chosen problem needs. Submit reads
 * SubScenarioName, which also sets EntitySource, builds customData by place type and problem type,
 * and treats HTTP 200 or 204 as success; Serialize and Deserialize keep the original and suggested
 * entity data as a JSON draft.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Bing.Maps;
using DataTypes;
using DataTypes.MapSearch;
using Map.Common;
using Map.Diagnostics;
using Map.MapControl;
using Map.Model;
using Map.Search;
using Map.Utils;
using Requests;
using Utils;
using Windows.Data.Json;

namespace Map.Feedback
{
    /// <summary>
    /// PlaceType decides most branches below: LOCAL and LOCATION sessions come from a result list
    /// and offer the not-returned and not-at-top problems, while LOCATION_DETAILS sessions come
    /// from one location and offer incorrect-location and other.
    /// </summary>
    internal class SearchResultsFeedbackSession : FeedbackSession
    {
        //shown first drop-down
        #region FEEDBACK_SHOWN_FIRST
        private ObservableCollection<string> feedbackShownFirstList = new ObservableCollection<string>();

        /// <summary>
        /// The UI picks a row of FeedbackSHOWN_FIRST_LIST, and this value is then used as an index
        /// into PlaceList by SubScenarioName, GetEntityId and
        /// GetSuggestedEntityForResultNotAtTopJson. The two line up only when InitializeData added
        /// a row for every place, since a location with a blank address gets no row.
        /// </summary>
        private int selectedShownFirstIndex;

        //the value received here is the user-selected item from the drop-list
        public ObservableCollection<string> FeedbackSHOWN_FIRST_LIST
        {
            get { return feedbackShownFirstList; }
        }

        public int SelectedShownFirstIndex
        {
            get
            {
                return selectedShownFirstIndex;
            }
            set
            {
                SetProperty(ref selectedShownFirstIndex, value, "SelectedShownFirstIndex");
            }
        }

        //we get this index and set the info (along with the value above).
        public List<Place> PlaceList { get; set; }
        #endregion

        /// <summary>
        /// Default for SourceID and for EntitySource, and a value that GetUniqueID(LocationData)
        /// treats the same as an empty id.
        /// </summary>
        private const string UnknownID = "Unknown";

        /// <summary>
        /// Nothing in this class assigns it again, so SourceID returns "Unknown" and Submit starts
        /// entityId from that unless a problem-type case replaces it.
        /// </summary>
        private string sourceId = UnknownID;
        public override string SourceID
        {
            get
            {
                return sourceId;

            }
        }

        #region keys
        /// <summary>
        /// PlaceType is stored under this key and the same string is passed as the property name
        /// when PlaceType changes; Submit also uses it as the customData key for the place search
        /// type.
        /// </summary>
        private const string SearchTypeKeyName = "PlaceType";
        private const string UniqueIDKeyName = "UniqueID";
        private const string RequestURIKeyName = "RequestURI";
        private const string ImpressionGUIDKeyName = "ImpressionGUID";
        private const string ClientIDKeyName = "ClientID";
        /// <summary>
        /// Written only for LOCATION_DETAILS sessions, and Deserialize restores PlaceList only when
        /// this key is present.
        /// </summary>
        private const string PlaceListKeyName = "PlaceList";

        /// <summary>
        /// Copied from the result collection by the list constructor and left empty by the details
        /// constructor; Submit adds each to customData only when it is non-empty.
        /// </summary>
        private string ImpressionGUID = string.Empty;
        private string ClientID = string.Empty;
        #endregion

        #region problem type
        /// <summary>
        /// Filled once by PopulateDropDowns with localized strings, and the SelectedProblemType
        /// setter compares incoming values against the same resource strings.
        /// </summary>
        private ObservableCollection<string> feedbackProblemTypeList = new ObservableCollection<string>();

        private SearchResultsProblemType feedbackProblemType = SearchResultsProblemType.BLANK;

        /// <summary>
        /// Fixed English values sent in JSON no matter which display language filled the
        /// drop-downs; "Other" serves both the problem type and the search type.
        /// </summary>
        private const string ProblemOtherValue = "Other";
        private const string ProblemBusinessValue = "Business";
        private const string ProblemAddressValue = "Address";
        private string selectedProblemType = string.Empty;

        public ObservableCollection<string> FeedbackTYPE_OF_PROBLEM
        {
            get { return feedbackProblemTypeList; }
        }

        public SearchResultsProblemType FeedbackProblemType
        {
            get { return feedbackProblemType; }
            set
            {
                SetProperty(ref feedbackProblemType, value, "FeedbackProblemType");
            }
        }

        public string SelectedProblemType
        {
            get
            {
                return selectedProblemType;
            }
            // Each branch fires only when the string matches and the enum is not already that
            // type, so choosing the problem already set, or any string that matches none of the
            // four resources, sets isValidValue false and leaves selectedProblemType and the
            // invalid flags as they were. A null value throws at value.Equals.
            set
            {
                bool isValidValue = true;
                if (value.Equals(ResourceManager.Instance.FeedbackSearchResultIncorrectLocation) && FeedbackProblemType != SearchResultsProblemType.INCORRECT_LOCATION)
                {
                    FeedbackProblemType = SearchResultsProblemType.INCORRECT_LOCATION;
                }
                else if (value.Equals(ResourceManager.Instance.FeedbackSearchResultNotReturned) && FeedbackProblemType != SearchResultsProblemType.RESULT_NOT_RETURNED)
                {
                    FeedbackProblemType = SearchResultsProblemType.RESULT_NOT_RETURNED;
                }
                else if (value.Equals(ResourceManager.Instance.FeedbackSearchResultNotAtTop) && FeedbackProblemType != SearchResultsProblemType.RESULT_NOT_AT_TOP)
                {
                    FeedbackProblemType = SearchResultsProblemType.RESULT_NOT_AT_TOP;
                }
                else if (value.Equals(ResourceManager.Instance.FeedbackSearchResultOtherProblem) && FeedbackProblemType != SearchResultsProblemType.OTHER)
                {
                    FeedbackProblemType = SearchResultsProblemType.OTHER;
                }
                else
                {
                    isValidValue = false;
                }

                // Only an accepted change stores the string and clears the invalid flags, so marks
                // left by Validate go away once the user picks a different problem.
                if (isValidValue)
                {
                    selectedProblemType = value;

                    ClearInvalidFlags();
                }
            }
        }

        /// <summary>
        /// Passed as the last argument to SubmitFeedback: details pages send "Maps.Location", every
        /// other place type sends "Maps.Search".
        /// </summary>
        private string FeedbackTypeQueryParam
        {
            get
            {
                return (PlaceType == SearchResultsPlaceType.LOCATION_DETAILS) ? "Maps.Location" : "Maps.Search";
            }
        }

        /// <summary>
        /// Maps the enum to fixed English text; INCORRECT_LOCATION and BLANK give an empty string.
        /// Submit calls this only for LOCATION and LOCAL sessions, whose drop-down lists only the
        /// not-returned and not-at-top entries.
        /// </summary>
        public string GetSelectedProblemTypeForJson()
        {
            string returnValue = string.Empty;
            switch (FeedbackProblemType)
            {
                case SearchResultsProblemType.RESULT_NOT_RETURNED: returnValue = ProblemTypeExpectedResultNotReturned; break;
                case SearchResultsProblemType.RESULT_NOT_AT_TOP: returnValue = ProblemTypeExpectedResultNotAtTop; break;
                case SearchResultsProblemType.OTHER: returnValue = ProblemOtherValue; break;
                default:
                    break;
            }
            return returnValue;
        }
        #endregion

        #region search type
        #region helper functions
        /// <summary>
        /// InitializeData sets it to "Unknown" and reading SubScenarioName overwrites it, so Submit
        /// reads SubScenarioName before passing EntitySource to SubmitFeedback. For OTHER on a list
        /// session it keeps its earlier value: "Unknown" for a new session, null for one restored
        /// from JSON, whose constructor never calls InitializeData.
        /// </summary>
        public string EntitySource { get; set; }

        private const string ProblemTypeExpectedResultNotReturned = "Expected result not returned";
        private const string ProblemTypeExpectedResultNotAtTop = "Expected result not at top";
        #endregion helper functions

        private ObservableCollection<string> feedbackSearchTypeList = new ObservableCollection<string>();

        /// <summary>
        /// BLANK until the user picks a search type; Validate and Submit look at it only for the
        /// RESULT_NOT_RETURNED problem.
        /// </summary>
        private SearchResultsSearchType feedbackSearchType = SearchResultsSearchType.BLANK;
        private string selectedSearchType = string.Empty;

        public ObservableCollection<string> FeedbackTYPE_OF_SEARCH
        {
            get { return feedbackSearchTypeList; }
        }

        public SearchResultsSearchType FeedbackSearchType
        {
            get { return feedbackSearchType; }
            set
            {
                SetProperty(ref feedbackSearchType, value, "FeedbackSearchType");
            }
        }

        public string SelectedSearchType
        {
            get
            {
                return selectedSearchType;
            }
            // Unlike the problem-type setter, a string that matches nothing resets
            // FeedbackSearchType to BLANK and still counts as accepted, and so does the type that is
            // already set. The only case that changes nothing is when the type is already BLANK.
            set
            {
                bool isValidValue = true;
                if (value.Equals(ResourceManager.Instance.FeedbackSearchResultForBusiness) && FeedbackSearchType != SearchResultsSearchType.BUSINESS)
                {
                    FeedbackSearchType = SearchResultsSearchType.BUSINESS;
                }
                else if (value.Equals(ResourceManager.Instance.FeedbackSearchResultForAddress) && FeedbackSearchType != SearchResultsSearchType.ADDRESS)
                {
                    FeedbackSearchType = SearchResultsSearchType.ADDRESS;
                }
                else if (value.Equals(ResourceManager.Instance.FeedbackSearchResultForOther) && FeedbackSearchType != SearchResultsSearchType.OTHER)
                {
                    FeedbackSearchType = SearchResultsSearchType.OTHER;
                }
                else if (FeedbackSearchType != SearchResultsSearchType.BLANK)
                {
                    FeedbackSearchType = SearchResultsSearchType.BLANK;
                }
                else
                {
                    isValidValue = false;
                }

                if (isValidValue)
                {
                    selectedSearchType = value;

                    ClearInvalidFlags();
                }
            }
        }

        /// <summary>
        /// Maps the search enum to "Address", "Business" or "Other", and BLANK to an empty string;
        /// only the RESULT_NOT_RETURNED case of Submit sends it.
        /// </summary>
        private string GetPlaceSearchTypeForJson()
        {
            string returnValue = string.Empty;
            switch (FeedbackSearchType)
            {
                case SearchResultsSearchType.ADDRESS: returnValue = ProblemAddressValue; break;
                case SearchResultsSearchType.BUSINESS: returnValue = ProblemBusinessValue; break;
                case SearchResultsSearchType.OTHER: returnValue = ProblemOtherValue; break;
                default:
                    break;
            }
            return returnValue;
        }
        #endregion

        #region place type
        /// <summary>
        /// Set by a constructor or by Deserialize before PopulateDropDowns runs, because that
        /// method picks the problem-type entries from it. In the list constructor it keeps the
        /// enum's default value when the result kind is none of Local, BusinessListingsNearby or
        /// Location.
        /// </summary>
        private SearchResultsPlaceType placeType;
        // according to type of search result, we may have to produce different custom messages
        public SearchResultsPlaceType PlaceType
        {
            get { return placeType; }
            set { SetProperty(ref placeType, value, SearchTypeKeyName); }
        }

        #endregion

        #region subscenario
        //sub-scenario will depend on which problem type is selected.

        private const string EntitySourceValueNameAddressRelevance = "AddressRelevance";
        /// <summary>
        /// These EntitySource values are chosen in SubScenarioName from the place type and problem
        /// type and go to SubmitFeedback as the entity source.
        /// </summary>
        private const string EntitySourceValueNameLocationRelevance = "LocationRelevance";
        private const string EntitySourceValueNameLocalRelevance = "LocalRelevance";
        private const string EntitySourceValueNameLocalLocalRelevance = "Local_LocalRelevance";

        /// <summary>
        /// Fixed English sub-scenario names, sent as SubScenario in customData and logged as
        /// telemetry after a successful submit.
        /// </summary>
        private const string SubScenarioValueNameLocationIncorrect = "Location result displayed at incorrect location";
        private const string SubScenarioValueNameLocalNotReturned = "Expected local result not returned";
        private const string SubScenarioValueNameLocationNotReturned = "Expected location result not returned";
        private const string SubScenarioValueNameLocalNotAtTop = "Expected local result not at top";
        private const string SubScenarioValueNameLocationNotAtTop = "Expected location result not at top";
        private const string SubScenarioValueNameSearchOther = "Search other";
        private const string SubScenarioValueNameLocationOther = "Location other";

        /// <summary>
        /// A getter with a side effect: besides returning the sub-scenario text it sets
        /// EntitySource, so Submit must read it before calling SubmitFeedback. Combinations not
        /// listed, such as LOCAL with INCORRECT_LOCATION or any type with BLANK, return an empty
        /// string. Because it indexes PlaceList, reading it can throw, which Submit's catch turns
        /// into a false result.
        /// </summary>
        private string SubScenarioName
        {
            get
            {
                string ret = String.Empty;
                if (PlaceType == SearchResultsPlaceType.LOCAL)
                {
                    switch (FeedbackProblemType)
                    {
                        case SearchResultsProblemType.RESULT_NOT_RETURNED:
                            {
                                ret = SubScenarioValueNameLocalNotReturned;
                                // For local results the not-returned and not-at-top problems use
                                // two different relevance sources, Local_LocalRelevance and
                                // LocalRelevance.
                                EntitySource = EntitySourceValueNameLocalLocalRelevance;
                                break;
                            }

                        case SearchResultsProblemType.RESULT_NOT_AT_TOP:
                            {
                                ret = SubScenarioValueNameLocalNotAtTop;
                                EntitySource = EntitySourceValueNameLocalRelevance;
                                break;
                            }

                        case SearchResultsProblemType.OTHER:
                            {
                                // Both LOCAL and LOCATION lists report OTHER as "Search other" and
                                // leave EntitySource as it was.
                                ret = SubScenarioValueNameSearchOther;
                                break;
                            }

                        default:
                            break;
                    }
                }
                else if (PlaceType == SearchResultsPlaceType.LOCATION)
                {
                    switch (FeedbackProblemType)
                    {
                        case SearchResultsProblemType.RESULT_NOT_RETURNED:
                            {
                                ret = SubScenarioValueNameLocationNotReturned;
                                EntitySource = EntitySourceValueNameLocationRelevance;
                                break;
                            }

                        case SearchResultsProblemType.RESULT_NOT_AT_TOP:
                            {
                                ret = SubScenarioValueNameLocationNotAtTop;
                                // Uses the row the user chose as the result that belongs on top,
                                // so that location's geo entity type decides between address and
                                // location relevance. The as cast passes null when the chosen
                                // place is not a LocationData, and an index outside PlaceList,
                                // such as -1, throws ArgumentOutOfRangeException.
                                if (this.GetGeoEntityType(this.PlaceList[this.SelectedShownFirstIndex] as LocationData) == GeoEntityTypeStreetAddress)
                                {
                                    EntitySource = EntitySourceValueNameAddressRelevance;
                                }
                                else
                                {
                                    EntitySource = EntitySourceValueNameLocationRelevance;
                                }
                                break;
                            }

                        case SearchResultsProblemType.OTHER:
                            {
                                ret = SubScenarioValueNameSearchOther;
                                break;
                            }

                        default:
                            break;
                    }
                }
                else if (PlaceType == SearchResultsPlaceType.LOCATION_DETAILS)
                {
                    switch (FeedbackProblemType)
                    {
                        case SearchResultsProblemType.INCORRECT_LOCATION:
                            {
                                ret = SubScenarioValueNameLocationIncorrect;
                                break;
                            }
                        case SearchResultsProblemType.OTHER:
                            {
                                ret = SubScenarioValueNameLocationOther;
                                break;
                            }
                        default:
                            break;
                    }

                    // Runs for every problem type on a details page, BLANK included, and reads
                    // PlaceList[0], the single location the details constructor stores.
                    if (this.GetGeoEntityType(this.PlaceList[0] as LocationData) == GeoEntityTypeStreetAddress)
                    {
                        this.EntitySource = "Address";
                    }
                    else
                    {
                        this.EntitySource = EntitySourceValueNameLocation;
                    }
                }

                return ret;
            }
        }
        #endregion

        #region required main fields
        private AddressFormat address;
        /// <summary>
        /// Clone of the blank US address taken before FieldsRequired is set on Address;
        /// GetSuggestedEntityForBusinessJson sends Address only when it no longer equals this
        /// snapshot.
        /// </summary>
        private AddressFormat InitialAddress;

        private string phoneNumber;
        private string websiteUrl;
        private string businessName;

        private GeoCoordinates location;
        /// <summary>
        /// Snapshot of Location taken in InitializeData, after the Place setter has copied the
        /// place's coordinates into Location; ReproURL uses it as the original point.
        /// </summary>
        private GeoCoordinates InitialLocation;

        /// <summary>
        /// Holds the map center for a list session or the location's own point for a details page;
        /// GetCorrectedLocationJson reports its coordinates as the suggested location.
        /// </summary>
        private Map.MapControl.CustomLocation place;
        private string otherFeedbackDetails;

        ///other detials data
        private string InitialBusinessName = string.Empty;
        /// <summary>
        /// Nothing assigns it again, so it stays empty and Submit adds the user's comments only
        /// when OtherFeedbackDetails is non-empty.
        /// </summary>
        private string InitialOtherFeedbackDetails = string.Empty;

        private string searchTermOrLocationName = string.Empty;
        /// <summary>
        /// Built by one of the two GetUniqueID overloads or restored from the draft, and exposed
        /// through UniqueID.
        /// </summary>
        private string uniqueID;

        public string BusinessName
        {
            get { return businessName; }
            set { SetProperty(ref businessName, value, "BusinessName"); }
        }

        public AddressFormat Address
        {
            get { return address; }
            set { SetProperty(ref address, value, "Address"); }
        }

        public string PhoneNumber
        {
            get { return phoneNumber; }
            set { SetProperty(ref phoneNumber, value, "PhoneNumber"); }
        }

        public string SearchTermOrLocationName
        {
            get { return searchTermOrLocationName; }
            set { SetProperty(ref searchTermOrLocationName, value, "SearchTermOrLocationName"); }
        }

        public string WebsiteUrl
        {
            get { return websiteUrl; }
            set { SetProperty(ref websiteUrl, value, "WebsiteUrl"); }
        }

        public GeoCoordinates Location
        {
            get { return location; }
            set { SetProperty(ref location, value, EntitySourceValueNameLocation); }
        }

        public CustomLocation Place
        {
            get { return place; }
            // The setter always replaces Location with the new place's coordinates, so a Location
            // the user moved is discarded whenever Place is set again. A null value throws when
            // place.LatLong is read.
            set
            {
                SetProperty(ref place, value, PlaceKeyName);
                // Default to centered location
                this.Location = new GeoCoordinates(place.LatLong.Latitude, place.LatLong.Longitude);
            }
        }

        public string OtherFeedbackDetails
        {
            get { return otherFeedbackDetails; }
            set
            {
                SetProperty(ref otherFeedbackDetails, value, "OtherFeedbackDetails");
            }
        }

        //invalid flags

        // problem type
        private bool otherFeedbackInvalid; // tb
        /// <summary>
        /// Set by Validate only for the OTHER problem, where the comment text is required.
        /// </summary>
        public bool OtherFeedbackInvalid
        {
            get { return otherFeedbackInvalid; }
            set
            {
                SetProperty(ref otherFeedbackInvalid, value, "OtherFeedbackInvalid");
            }
        }

        //expected result not at top.
        private bool selectedIndexInvalid;
        /// <summary>
        /// Validate only ever sets this to true, for RESULT_NOT_AT_TOP with no row chosen; it goes
        /// back to false only through ClearInvalidFlags.
        /// </summary>
        public bool SelectedIndexInvalid
        {
            get { return selectedIndexInvalid; }
            set
            {
                SetProperty(ref selectedIndexInvalid, value, "SelectedIndexInvalid");
            }
        }

        // search all
        private bool businessNameInvalid;
        public bool BusinessNameInvalid
        {
            get { return businessNameInvalid; }
            set { SetProperty(ref businessNameInvalid, value, "BusinessNameInvalid"); }
        }

        private bool searchTypeInvalid;
        public bool SearchTypeInvalid
        {
            get { return searchTypeInvalid; }
            set { SetProperty(ref searchTypeInvalid, value, "SearchTypeInvalid"); }
        }

        private bool feedbackTypeInvalid;
        public bool FeedbackTypeInvalid
        {
            get { return feedbackTypeInvalid; }
            set { SetProperty(ref feedbackTypeInvalid, value, "FeedbackTypeInvalid"); }
        }

        private bool invalidFields;
        /// <summary>
        /// Summary flag that Validate sets to the inverse of its result and ClearInvalidFlags
        /// resets.
        /// </summary>
        public bool InvalidFields
        {
            get { return invalidFields; }
            set
            {
                SetProperty(ref invalidFields, value, "InvalidFields");

            }
        }
        #endregion


        /// <summary>
        /// Restores a saved draft. Only a details page keeps its PlaceList, its one location; for
        /// a result list PlaceList stays null, so Submit paths that index it fail on a restored
        /// list session.
        /// </summary>
        public SearchResultsFeedbackSession(JsonObject jsonObject)
        {
            // Unlike the other constructors this path never runs InitializeData, so
            // FeedbackSHOWN_FIRST_LIST stays empty and EntitySource starts null; SetupCommands is
            // called here directly.
            Deserialize(jsonObject);
            SetupCommands();
        }

        #region Serialization
        /// <summary>
        /// Produces the draft string that the JSON constructor reads back; ToString returns the
        /// same text.
        /// </summary>
        public override string Serialize()
        {
            JsonObject jsonObject = SerializeToJson();
            return jsonObject.Stringify();
        }

        /// <summary>
        /// Writes the class name for CheckSerializedType, then an OriginalEntity object with what
        /// the session started from (initial name, address and location, zoom, request ids, search
        /// term, Place and, for details pages, PlaceList) and a SuggestedEntity object with the
        /// form's current values and selections.
        /// </summary>
        private JsonObject SerializeToJson()
        {
            JsonObject returnValue = new JsonObject();
            returnValue.Add(ClassTypeKeyName, JsonValue.CreateStringValue(GetType().FullName));

            // Add this particular feedback entry to the JSON object
            JsonObject originalEntityJsonObject = new JsonObject();

            originalEntityJsonObject.Add(BusinessNameKeyName, JsonValue.CreateStringValue((InitialBusinessName ?? string.Empty)));
            // InitialAddress has to be set first, by InitializeData or by Deserialize, or this
            // call throws.
            originalEntityJsonObject.Add("Address", this.InitialAddress.SerializeToJson());
            originalEntityJsonObject.Add(ZoomLevelKeyName, JsonValue.CreateNumberValue(this.ZoomLevel));

            originalEntityJsonObject.Add(RequestURIKeyName, JsonValue.CreateStringValue(this.RequestURI));
            originalEntityJsonObject.Add(ImpressionGUIDKeyName, JsonValue.CreateStringValue(this.ImpressionGUID));
            originalEntityJsonObject.Add(ClientIDKeyName, JsonValue.CreateStringValue(this.ClientID));

            originalEntityJsonObject.Add(UniqueIDKeyName, JsonValue.CreateStringValue(this.uniqueID));
            originalEntityJsonObject.Add(SearchKeyName, JsonValue.CreateStringValue(this.SearchTermOrLocationName));
            if (this.Place != null)
            {
                originalEntityJsonObject.Add(PlaceKeyName, this.Place.Serialize(null, null, null));
            }

            if (this.PlaceType == SearchResultsPlaceType.LOCATION_DETAILS)
            {
                // PlaceList is copied into an ObservableCollection so that SerializeList can be
                // called on it.
                new ObservableCollection<Place>(this.PlaceList).SerializeList(PlaceListKeyName, originalEntityJsonObject);
            }
          
            if (this.InitialLocation != null)
            {
                originalEntityJsonObject.Add(GeoLocationKeyName, Serialize(this.InitialLocation.Latitude, this.InitialLocation.Longitude));
            }      
               
            returnValue.Add(OriginalEntityKeyName, originalEntityJsonObject);

            JsonObject suggestedEntityJsonObject = new JsonObject();

            suggestedEntityJsonObject.Add(PrimaryPhoneKeyName, JsonValue.CreateStringValue((PhoneNumber ?? string.Empty)));
            suggestedEntityJsonObject.Add(PrimaryWebsiteKeyName, JsonValue.CreateStringValue((WebsiteUrl ?? string.Empty)));
            suggestedEntityJsonObject.Add(BusinessNameKeyName, JsonValue.CreateStringValue((BusinessName ?? string.Empty)));
            suggestedEntityJsonObject.Add("Address", this.Address.SerializeToJson());

            if (this.Location != null)
            {
                suggestedEntityJsonObject.Add(GeoLocationKeyName, Serialize(this.Location.Latitude, this.Location.Longitude));
            }

            suggestedEntityJsonObject.Add(OtherFeedbackDetailsKeyName, JsonValue.CreateStringValue((OtherFeedbackDetails ?? string.Empty)));
            // Both enums are stored as numbers, so reordering the members of
            // SearchResultsSearchType or SearchResultsPlaceType changes how drafts already saved
            // load back.
            suggestedEntityJsonObject.Add(FeedbackTypeKeyName, JsonValue.CreateNumberValue((double)this.feedbackSearchType));
            suggestedEntityJsonObject.Add(SearchTypeKeyName, JsonValue.CreateNumberValue((double)this.PlaceType));
            suggestedEntityJsonObject.Add(ProblemTypeSelectedKeyName, JsonValue.CreateStringValue((SelectedProblemType ?? string.Empty)));
            suggestedEntityJsonObject.Add(SearchTypeSelectedKeyName, JsonValue.CreateStringValue((SelectedSearchType ?? string.Empty)));
            returnValue.Add(SuggestedEntityKeyName, suggestedEntityJsonObject);
            return returnValue;
        }

        /// <summary>
        /// Order matters here: PlaceType comes first so PopulateDropDowns adds the right problem
        /// entries, the selections come next, and the suggested values last, so the saved Location
        /// overrides the one the Place setter writes.
        /// </summary>
        private void Deserialize(JsonObject jsonFeedback)
        {
            CheckSerializedType(jsonFeedback);

            JsonObject jsonObject = jsonFeedback.GetNamedObject(SuggestedEntityKeyName);

            // The number stored under SearchTypeKeyName is cast back to the place type enum, as
            // SerializeToJson wrote it.
            PlaceType = (SearchResultsPlaceType)(int)jsonObject.GetNamedNumber(SearchTypeKeyName);

            // populate the dropdown lists first so as to have the full lists to set indices for form elements
            PopulateDropDowns();
            // The SelectedProblemType and SelectedSearchType setters only accept strings that
            // match the current resource strings. A draft saved under another display language
            // will not restore these selections, and the problem type then stays at its default.
            this.SelectedProblemType = jsonObject.GetNamedString(ProblemTypeSelectedKeyName);
            this.SelectedSearchType = jsonObject.GetNamedString(SearchTypeSelectedKeyName);
            // The search type enum is written straight to the field after the setter has run,
            // since the setter resets the type that is already set to BLANK.
            this.feedbackSearchType = (SearchResultsSearchType)(int)jsonObject.GetNamedNumber(FeedbackTypeKeyName);

            JsonObject originalEntityJsonObject = jsonFeedback.GetNamedObject(OriginalEntityKeyName);

            InitialBusinessName = originalEntityJsonObject.GetNamedString(BusinessNameKeyName);
            InitialAddress = AddressFormat.InitializeAddressData((originalEntityJsonObject).GetNamedObject("Address"));
            // The zoom level is restored from the original entity data.
            this.ZoomLevel = originalEntityJsonObject.GetNamedNumber(ZoomLevelKeyName);

            this.uniqueID = originalEntityJsonObject.GetNamedString(UniqueIDKeyName);            

            this.RequestURI = originalEntityJsonObject.GetNamedString(RequestURIKeyName);
            this.SearchTermOrLocationName = originalEntityJsonObject.GetNamedString(SearchKeyName);
            this.ImpressionGUID = originalEntityJsonObject.GetNamedString(ImpressionGUIDKeyName);
            this.ClientID = originalEntityJsonObject.GetNamedString(ClientIDKeyName);

            if (originalEntityJsonObject.ContainsKey(PlaceKeyName))
            {
                // Setting Place also overwrites Location with the place's coordinates; the saved
                // suggested location is read afterwards and replaces it.
                this.Place = CustomLocation.Deserialize(originalEntityJsonObject.GetNamedObject(PlaceKeyName));
            }

            if (originalEntityJsonObject.ContainsKey(PlaceListKeyName))
            {
                var places = new ObservableCollection<Place>();
                places.DeserializeObservableCollection(PlaceListKeyName, originalEntityJsonObject, false);
                this.PlaceList = new List<Place>(places);
            }

            if (originalEntityJsonObject.ContainsKey(GeoLocationKeyName))
            {
                // Written through out straight into the field, and only when the draft has an
                // initial location; otherwise InitialLocation stays null.
                Deserialize(originalEntityJsonObject.GetNamedObject(GeoLocationKeyName), out this.InitialLocation);
            }

            PhoneNumber = jsonObject.GetNamedString(PrimaryPhoneKeyName);
            WebsiteUrl = jsonObject.GetNamedString(PrimaryWebsiteKeyName);
            BusinessName = jsonObject.GetNamedString(BusinessNameKeyName);
            OtherFeedbackDetails = jsonObject.GetNamedString(OtherFeedbackDetailsKeyName);
            // Address is assigned only at this point, after the selection setters have already run
            // and called ClearInvalidFlags, which is why that method checks Address for null.
            Address = AddressFormat.InitializeAddressData((jsonObject).GetNamedObject("Address"));

            if (jsonObject.ContainsKey(GeoLocationKeyName))
            {
                // Written straight into the location field, bypassing the Location setter, so the
                // coordinates the Place setter copied are replaced by the saved suggestion.
                Deserialize(jsonObject.GetNamedObject(GeoLocationKeyName), out this.location);
            }
        }
        #endregion

        #region JSON Helpers
        /// <summary>
        /// Returns the id of PlaceList[dataIndex] by its runtime type, through GetYPID for
        /// BusinessData or GetSatoriID for LocationData. An index at or past Count, or another
        /// Place type, gives an empty string; for example, with three places an index of 3 yields
        /// "". A negative index passes the Count check and throws from the list indexer.
        /// </summary>
        private string GetEntityId(int dataIndex)
        {
            string ypId = string.Empty;

            if (dataIndex < this.PlaceList.Count)
            {
                if (this.PlaceList[dataIndex] is BusinessData)
                {
                    ypId = FeedbackSession.GetYPID(this.PlaceList[dataIndex] as BusinessData);
                }
                else if (this.PlaceList[dataIndex] is LocationData)
                {
                    ypId = FeedbackSession.GetSatoriID(this.PlaceList[dataIndex] as LocationData);
                }
            }

            return ypId;
        }

        public override string UniqueID
        {
            get
            {
                return uniqueID;
            }
        }

        /// <summary>
        /// Encoded URI of the map search request the app model held when the session was built, or
        /// empty; Submit sends it as SearchCall only when it is non-empty.
        /// </summary>
        private string RequestURI = string.Empty;
        /// <summary>
        /// Builds a bingmaps: URI that reproduces the user's view, formatting each coordinate with
        /// invariant culture and up to five decimals, so 47.6062095 prints as 47.60621 and 12.5 as
        /// 12.5. The bb part is south_west~north_east of the current map bounds. With a BLANK
        /// problem, or when a needed point is null, the result is null.
        /// </summary>
        protected override string ReproURL
        {
            get
            {
                string reproURL = null;
                var appModel = App.Current.Model;

                // OTHER on a details page marks the original location only; it reads
                // InitialLocation without the null check that the next branch makes.
                if (this.feedbackProblemType == SearchResultsProblemType.OTHER && PlaceType == SearchResultsPlaceType.LOCATION_DETAILS)
                {
                    reproURL = String.Format(CultureInfo.InvariantCulture,
                        "bingmaps:?collection=name.Location~point.{0:0.#####}_{1:0.#####}&bb={2:0.#####}_{3:0.#####}~{4:0.#####}_{5:0.#####}",
                        this.InitialLocation.Latitude,
                        this.InitialLocation.Longitude,
                        appModel.HighFrequencyModel.MapBounds.South,
                        appModel.HighFrequencyModel.MapBounds.West,
                        appModel.HighFrequencyModel.MapBounds.North,
                        appModel.HighFrequencyModel.MapBounds.East);
                }
                else if (this.FeedbackProblemType == SearchResultsProblemType.INCORRECT_LOCATION)
                {
                    // An incorrect location needs both the original and the suggested point, which
                    // go into the URI as two named points; if either is null this branch returns
                    // null.
                    if ((this.InitialLocation != null)
                         && (this.Location != null))
                    {
                        reproURL = String.Format(CultureInfo.InvariantCulture,
                            "bingmaps:?collection=name.Wrong Location~point.{0:0.#####}_{1:0.#####}_Original Location~point.{2:0.#####}_{3:0.#####}_Suggested Location&bb={4:0.#####}_{5:0.#####}~{6:0.#####}_{7:0.#####}",
                            InitialLocation.Latitude,
                            InitialLocation.Longitude,
                            Location.Latitude,
                            Location.Longitude,
                            appModel.HighFrequencyModel.MapBounds.South,
                            appModel.HighFrequencyModel.MapBounds.West,
                            appModel.HighFrequencyModel.MapBounds.North,
                            appModel.HighFrequencyModel.MapBounds.East);
                    }
                }
                else if (this.FeedbackProblemType != SearchResultsProblemType.BLANK)
                {
                    // Any remaining problem reruns the search term centered on the user's
                    // location; when GetUserLocation returns null there is no URI.
                    GeoPoint currentGeoPoint = GetUserLocation();
                    if (currentGeoPoint != null)
                    {
                        reproURL = String.Format(CultureInfo.InvariantCulture, "bingmaps:?cp={0:0.#####}~{1:0.#####}&q={2}&bb={3:0.#####}_{4:0.#####}~{5:0.#####}_{6:0.#####}",
                        currentGeoPoint.Latitude,
                        currentGeoPoint.Longitude,
                        BiDiHelper.TrimFlowChars(SearchTermOrLocationName),
                        appModel.HighFrequencyModel.MapBounds.South,
                        appModel.HighFrequencyModel.MapBounds.West,
                        appModel.HighFrequencyModel.MapBounds.North,
                        appModel.HighFrequencyModel.MapBounds.East);
                    }
                }

                return reproURL;
            }
        }

        /// <summary>
        /// Concatenates the search term, the impression GUID and, if given, the map center with ";"
        /// separators, and uses no separator between term and GUID. Example: term "pizza", GUID
        /// "abc" and center 47.6, -122.3 give "pizzaabc;47.6;-122.3".
        /// </summary>
        public static string GetUniqueID(string searchTerm, Map.Model.ResultCollection resultSet, Bing.Maps.Location mapCenter = null)
        {
            StringBuilder uniqueIDStringBuilder = new StringBuilder(searchTerm);
            uniqueIDStringBuilder.Append(resultSet.ImpressionGuidUsed.ToString());

            if (mapCenter != null)
            {
                uniqueIDStringBuilder.Append(";");
                uniqueIDStringBuilder.Append(mapCenter.Latitude.ToString(System.Globalization.CultureInfo.InvariantCulture));
                uniqueIDStringBuilder.Append(";");
                uniqueIDStringBuilder.Append(mapCenter.Longitude.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }

            return uniqueIDStringBuilder.ToString();
        }

        /// <summary>
        /// Uses the location's id, but falls back to its single-line address when that id is empty
        /// or equals "Unknown".
        /// </summary>
        public static string GetUniqueID(LocationData location)
        {
            string uniqueID = FeedbackSession.GetSatoriID(location);
            if (string.IsNullOrEmpty(uniqueID) || uniqueID == UnknownID)
            {
                return location.SingleLineAddress;
            }
            else
            {
                return uniqueID;
            }
        }
        #endregion

        #region Initialization
        //constructor
        public SearchResultsFeedbackSession(string searchTerm, ResultCollection resultSet, Bing.Maps.Location mapCenter)
        {
            // Captures whatever search request the app model holds right now, so the session
            // records the call that produced these results only if it is built before another
            // search replaces that request.
            this.SetRequestURI();
            this.ImpressionGUID = resultSet.ImpressionGuidUsed;
            this.ClientID = resultSet.UserIdUsed;

            this.uniqueID = SearchResultsFeedbackSession.GetUniqueID(searchTerm, resultSet, mapCenter);

            this.SearchTermOrLocationName = searchTerm;

            this.PlaceList = new List<Place>();

            // Local and nearby-business results both count as LOCAL; any other result kind leaves
            // PlaceType at its default.
            if (resultSet.ResultKind == ResultCollectionType.Local || resultSet.ResultKind == ResultCollectionType.BusinessListingsNearby)
            {
                PlaceType = SearchResultsPlaceType.LOCAL;
            }
            else if (resultSet.ResultKind == ResultCollectionType.Location)
            {
                PlaceType = SearchResultsPlaceType.LOCATION;
            }

            // Pick out the results that are businesses or locations
            foreach (Place placeResult in resultSet.Data)
            {
                // Only businesses and locations are kept, so PlaceList positions can differ from
                // the original result positions; InitializeData labels rows with each place's own
                // Index + 1.
                if (placeResult is BusinessData || placeResult is LocationData)
                {
                    PlaceList.Add(placeResult);
                }
            }

            // fake query used for details pages
            this.Place = new Map.MapControl.CustomLocation(string.Empty, new global::Utils.GeoPoint { Longitude = mapCenter.Longitude, Latitude = mapCenter.Latitude }, global::Utils.PlaceType.MapView);
            // The session records the main map control's current zoom level, which Serialize
            // stores as ZoomLevel.
            this.UpdateToCurrentMainMapControlZoomLevel();
            // InitializeData has to follow the Place assignment, since it snapshots Location, now
            // the map center, as InitialLocation.
            InitializeData();
        }

        /// <summary>
        /// Stores the URL-encoded URI of the current search request, or an empty string when the
        /// app model holds none.
        /// </summary>
        private void SetRequestURI()
        {
            var appModel = App.Current.Model;
            if (appModel.MapSearchRequest != null)
            {
                this.RequestURI = Helper.EncodeUrl(appModel.MapSearchRequest.GetUri().ToString());
            }
            else
            {
                this.RequestURI = string.Empty;
            }
        }

        /// <summary>
        /// Builds one display row per place for FeedbackSHOWN_FIRST_LIST, resets every form field
        /// and fills the drop-downs. Example: a BusinessData with Index 2, name "Cafe" and address
        /// "1 Main St" becomes "3. Cafe - 1 Main St" with bidi decoration; the same business
        /// without an address becomes "3. Cafe".
        /// </summary>
        private void InitializeData()
        {
            string propertyValue;
            BiDiHelper bidiHelper;
            string placeName;
            string placeAddress;

            foreach (Place place in this.PlaceList)
            {
                propertyValue = null;

                bidiHelper = new BiDiHelper(CultureInfo.CurrentCulture.Name);

                placeName = string.Empty;
                placeAddress = string.Empty;

                if (place is BusinessData)
                {
                    BusinessData businessData = place as BusinessData;

                    placeName = bidiHelper.DecorateIfNotEmpty(businessData.Name);

                    if (!string.IsNullOrEmpty(businessData.SingleLineAddress) && !string.IsNullOrWhiteSpace(businessData.SingleLineAddress))
                    {
                        placeAddress = bidiHelper.DecorateIfNotEmpty(businessData.SingleLineAddress);
                        propertyValue = string.Format("{0}. {1} - {2}", businessData.Index + 1, placeName, placeAddress);
                    }
                    else
                    {
                        propertyValue = string.Format("{0}. {1}", businessData.Index + 1, placeName);
                    }

                    this.feedbackShownFirstList.Add(propertyValue);
                }
                else if (place is LocationData)
                {
                    LocationData locationData = place as LocationData;

                    // A location with a blank address gets no row at all, which shifts every later
                    // row one position against PlaceList.
                    if (!string.IsNullOrEmpty(locationData.SingleLineAddress) && !string.IsNullOrWhiteSpace(locationData.SingleLineAddress))
                    {
                        placeAddress = bidiHelper.DecorateIfNotEmpty(locationData.SingleLineAddress);
                        propertyValue = string.Format("{0}. {1}", locationData.Index + 1, locationData.SingleLineAddress);
                        this.feedbackShownFirstList.Add(propertyValue);
                    }
                }
            }

            // New Entry form is as per US Format.
            this.Address = new USAddressFormat();
            // The clone is taken before FieldsRequired is set, and it serves as the unedited
            // address that the business suggestion is compared with.
            this.InitialAddress = this.Address.Clone();
            // required fields
            this.Address.FieldsRequired = true;
            // Location at this point comes from the Place setter, so the original point is the map
            // center for lists or the result's point for details pages.
            this.InitialLocation = Location;
            OtherFeedbackDetails = string.Empty;
            PhoneNumber = string.Empty;
            WebsiteUrl = string.Empty;
            BusinessName = string.Empty;
            FeedbackProblemType = SearchResultsProblemType.BLANK;
            FeedbackSearchType = SearchResultsSearchType.BLANK;
            // Stays "Unknown" until a read of SubScenarioName picks a concrete source.
            EntitySource = UnknownID;
            this.PopulateDropDowns();
            SetupCommands();
        }

        /// <summary>
        /// Appends entries without clearing the lists, so it runs once per session: from
        /// InitializeData for new sessions, or from Deserialize for restored ones.
        /// </summary>
        private void PopulateDropDowns()
        {
            if (PlaceType == SearchResultsPlaceType.LOCATION_DETAILS)
            {
                //Feedback dropdown - Incorrect Location / Other Problem
                feedbackProblemTypeList.Add(ResourceManager.Instance.FeedbackSearchResultIncorrectLocation);
                feedbackProblemTypeList.Add(ResourceManager.Instance.FeedbackSearchResultOtherProblem);
            }
            else
            {
                //dropdown feedback sample entries -- Expected results not returned / Expected Result not at Top
                feedbackProblemTypeList.Add(ResourceManager.Instance.FeedbackSearchResultNotReturned);
                feedbackProblemTypeList.Add(ResourceManager.Instance.FeedbackSearchResultNotAtTop);
            }
            feedbackSearchTypeList.Add(ResourceManager.Instance.FeedbackSearchResultForBusiness);
            feedbackSearchTypeList.Add(ResourceManager.Instance.FeedbackSearchResultForAddress);
            feedbackSearchTypeList.Add(ResourceManager.Instance.FeedbackSearchResultForOther);

            // Selects the first row by default, so Validate's -1 check fails only if the UI clears
            // the selection.
            this.SelectedShownFirstIndex = 0;
        }       

        public SearchResultsFeedbackSession(string searchTerm, LocationData locationData)
        {
            this.SetRequestURI();
            this.SearchTermOrLocationName = searchTerm;
            this.uniqueID = SearchResultsFeedbackSession.GetUniqueID(locationData);
            // Set before InitializeData so the drop-downs receive the incorrect-location and other
            // entries.
            PlaceType = SearchResultsPlaceType.LOCATION_DETAILS;
            // A one-element list; SubScenarioName, Submit and the entity helpers read this
            // location as PlaceList[0].
            this.PlaceList = new List<Place>() { locationData };

            // The place carries the location's name and point, so Location and InitialLocation
            // both start at the result's coordinates.
            this.Place = new Map.MapControl.CustomLocation(locationData.Name, locationData.LatLong, global::Utils.PlaceType.MapView);
            this.UpdateToCurrentMainMapControlZoomLevel();

            InitializeData();
        }
        #endregion

        #region Submit and Validate

        /// <summary>
        /// Returns true only when the service answers 200 or 204. Any exception on the way,
        /// including an out-of-range PlaceList index, is logged by its message and turned into a
        /// false result rather than thrown.
        /// </summary>
        public override async Task<bool> Submit()
        {
            bool isSubmitted = false;
            try
            {
                JsonObject customData = new JsonObject();
                // Starts as SourceID ("Unknown"); details pages replace it with the chosen place's
                // id for INCORRECT_LOCATION and OTHER, and LOCAL not-returned reports send "NEW".
                string entityId = this.SourceID;

                // The sub scenario depends on the selected place type and problem type.
                customData.Add("SubScenario", JsonValue.CreateStringValue(this.SubScenarioName));
                if (!string.IsNullOrEmpty(this.RequestURI))
                {
                    customData.Add("SearchCall", JsonValue.CreateStringValue(this.RequestURI));
                }

                if (!string.IsNullOrEmpty(this.ImpressionGUID))
                {
                    customData.Add(ImpressionGUIDKeyName, JsonValue.CreateStringValue(this.ImpressionGUID));
                }

                if (!string.IsNullOrEmpty(this.ClientID))
                {
                    customData.Add(ClientIDKeyName, JsonValue.CreateStringValue(this.ClientID));
                }

                // The problem type text, the search term and the user's location are sent only for
                // list sessions; a details page is described by its entity and sub-scenario
                // instead.
                if (this.PlaceType == SearchResultsPlaceType.LOCATION || this.PlaceType == SearchResultsPlaceType.LOCAL)
                {
                    // ProblemType
                    customData.Add("ProblemType", JsonValue.CreateStringValue(this.GetSelectedProblemTypeForJson()));

                    // Search (Search Term)
                    customData.Add("Search", JsonValue.CreateStringValue(global::Utils.BiDiHelper.TrimFlowChars(this.searchTermOrLocationName)));

                    // Current User Location (as opposed to the Place used to generate the search results)
                    JsonObject currentUserLocation = this.GetUserLocationJson();
                    if (currentUserLocation != null)
                    {
                        customData.Add("UserLocation", currentUserLocation);
                    }
                }

                // Current Map Display Settings
                customData.Add("MapViewCenter", this.GetMapViewCenterJson());
                // The map center and bounding box are sent for every place type and problem type.
                customData.Add("MapViewBoundingBox", this.GetMapViewBoundingBoxJson());

                switch (this.FeedbackProblemType)
                {
                    case SearchResultsProblemType.INCORRECT_LOCATION:
                        customData.Add("OriginalEntity", this.GetOriginalEntityJson());

                        JsonObject locationSuggestedEntity = this.GetCorrectedLocationJson();
                        customData.Add("SuggestedEntity", locationSuggestedEntity);

                        // The geo entity type always comes from the first place, the details
                        // page's only location.
                        customData.Add("GeoEntityType", JsonValue.CreateStringValue(this.GetGeoEntityType(this.PlaceList[0] as LocationData)));

                        // Replace the sid with the entity id if it is the details page
                        if (this.PlaceType == SearchResultsPlaceType.LOCATION_DETAILS)
                        {
                            entityId = this.GetEntityId(this.SelectedShownFirstIndex);
                        }

                        // For an incorrect location the comments go as ProblemDescription; the
                        // other problem types send them as ReportComments.
                        if (this.InitialOtherFeedbackDetails != this.OtherFeedbackDetails)
                        {
                            customData.Add("ProblemDescription", JsonValue.CreateStringValue(this.OtherFeedbackDetails));
                        }
                        break;
                    case SearchResultsProblemType.RESULT_NOT_RETURNED:
                        JsonObject suggestedEntity = null;
                        // Only a business search sends the detailed business entity; address,
                        // other and BLANK search types send just the corrected location taken from
                        // Place.
                        if (this.FeedbackSearchType == SearchResultsSearchType.BUSINESS)
                        {
                            suggestedEntity = this.GetSuggestedEntityForBusinessJson();
                        }
                        else
                        {
                            suggestedEntity = this.GetCorrectedLocationJson();
                        }
                        customData.Add("SuggestedEntity", suggestedEntity);

                        customData.Add(SearchTypeKeyName, JsonValue.CreateStringValue(this.GetPlaceSearchTypeForJson()));

                        if (this.InitialOtherFeedbackDetails != this.OtherFeedbackDetails)
                        {
                            customData.Add("ReportComments", JsonValue.CreateStringValue(this.OtherFeedbackDetails));
                        }

                        if (this.PlaceType == SearchResultsPlaceType.LOCAL)
                        {
                            // A missing local result is reported as a new entity, while a missing
                            // location keeps the "Unknown" source id.
                            entityId = "NEW";
                        }
                        break;
                    // The first result is reported as the original entity and the user's chosen
                    // row as the one that should have been on top.
                    case SearchResultsProblemType.RESULT_NOT_AT_TOP:
                        customData.Add("OriginalEntity", this.GetOriginalEntityJson());
                        customData.Add("SuggestedEntity", this.GetSuggestedEntityForResultNotAtTopJson());

                        if (this.PlaceType == SearchResultsPlaceType.LOCATION)
                        {
                            // As in the other cases, the geo entity type is taken from the first
                            // place, not from the chosen row.
                            customData.Add("GeoEntityType", JsonValue.CreateStringValue(this.GetGeoEntityType(this.PlaceList[0] as LocationData)));
                        }
                        break;
                    case SearchResultsProblemType.OTHER:
                        if (this.PlaceType == SearchResultsPlaceType.LOCATION_DETAILS)
                        {
                            customData.Add("OriginalEntity", this.GetOriginalEntityJson());
                            entityId = this.GetEntityId(this.SelectedShownFirstIndex);
                        }

                        if (this.InitialOtherFeedbackDetails != this.OtherFeedbackDetails)
                        {
                            customData.Add("ReportComments", JsonValue.CreateStringValue(this.OtherFeedbackDetails));
                        }
                        break;
                    default:
                        break;
                }

                // AddReproURL runs after the switch, once every case has added its entries to
                // customData.
                this.AddReproURL(customData);

                var status = await Map.Requests.SurfFeedbackSubmissionRequest.SubmitFeedback(entityId, EntitySource, customData, this.FeedbackTypeQueryParam);

                HttpStatusCode responseStatus = status;
                // Any other status returns false without logging.
                if (responseStatus == HttpStatusCode.OK || responseStatus == HttpStatusCode.NoContent)
                {
                    isSubmitted = true;

                    // Log telemetry that the feedback was sent
                    MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();
                    // SubScenarioName is read again here, which sets EntitySource to the same
                    // value it already holds.
                    propertyBag.AddString("SubScenario", this.SubScenarioName);
                    propertyBag.AddString("ProblemType", this.SelectedProblemType);
                    propertyBag.AddString("Search", global::Utils.BiDiHelper.TrimFlowChars(this.SearchTermOrLocationName));
                    Instrumentation.LogClientClickEvent("FeedbackForSearchResults", "Feedback", propertyBag);
                }
            }
            catch (Exception exception)
            {
                MapsEventSource.Log.TraceException(exception.Message);
            }
            return isSubmitted;
        }

        /// <summary>
        /// Checks only what the chosen problem needs. Example: RESULT_NOT_RETURNED with BUSINESS
        /// requires the problem type, the search type, a business name and a valid address, while
        /// ADDRESS or OTHER search types need only the two selections. INCORRECT_LOCATION checks
        /// nothing beyond the problem type.
        /// </summary>
        public override bool Validate()
        {
            bool success = true;
            // ValidateString's result becomes the flag, and through the ref argument it can also
            // turn success false.
            FeedbackTypeInvalid = ValidateString(SelectedProblemType, ref success);

            if (FeedbackProblemType == SearchResultsProblemType.RESULT_NOT_RETURNED)
            {
                SearchTypeInvalid = ValidateString(SelectedSearchType, ref success);
                if (FeedbackSearchType == SearchResultsSearchType.BUSINESS)
                {
                    BusinessNameInvalid = ValidateString(BusinessName, ref success);
                    if (!Address.Validate())
                    {
                        success = false;
                    }
                }
            }
            else if (FeedbackProblemType == SearchResultsProblemType.RESULT_NOT_AT_TOP)
            {
                // -1 is the value for no chosen row; any other index is accepted here without a
                // range check against PlaceList.
                if (SelectedShownFirstIndex == -1)
                {
                    SelectedIndexInvalid = true;
                    success = false;
                }
            }
            else if (FeedbackProblemType == SearchResultsProblemType.OTHER)
            {
                OtherFeedbackInvalid = ValidateString(OtherFeedbackDetails, ref success);
            }
            InvalidFields = !success;
            return success;
        }

        /// <summary>
        /// Address can still be null here when a selection setter runs during Deserialize, before
        /// the address has been restored.
        /// </summary>
        private void ClearInvalidFlags()
        {
            FeedbackTypeInvalid = false;
            SearchTypeInvalid = false;
            BusinessNameInvalid = false;
            OtherFeedbackInvalid = false;
            SelectedIndexInvalid = false;
            if (Address != null)
            {
                Address.ClearInvalidFlags();
            }
            InvalidFields = false;
        }
        #endregion

        #region JSON Helper Functions
        /// <summary>
        /// Reports Place's coordinates rather than Location, nested as { GeoLocation: { latitude,
        /// longitude } } under the inherited key names.
        /// </summary>
        private JsonObject GetCorrectedLocationJson()
        {
            JsonObject correctedLocation = new JsonObject();

            correctedLocation.Add(LatitudeKeyName, JsonValue.CreateNumberValue(this.Place.LatLong.Latitude));
            correctedLocation.Add(LongitudeKeyName, JsonValue.CreateNumberValue(this.Place.LatLong.Longitude));

            JsonObject locationSuggestedEntity = new JsonObject();
            locationSuggestedEntity.Add(GeoLocationKeyName, correctedLocation);

            return locationSuggestedEntity;
        }

        /// <summary>
        /// Describes PlaceList[0], the first shown result. LOCAL sessions send its address, trimmed
        /// name and point; other sessions send the location's point with its address under the
        /// business-name key. When the place is of the other type, or a location has no point, only
        /// the Identifier is sent, and an empty PlaceList throws.
        /// </summary>
        private JsonObject GetOriginalEntityJson()
        {
            JsonObject originalEntity = new JsonObject();
            if (PlaceType == SearchResultsPlaceType.LOCAL)
            {
                BusinessData businessData = this.PlaceList[0] as BusinessData;

                if (businessData != null)
                {
                    Map.Search.Address address = new Map.Search.Address(businessData);
                    var addressFormat = AddressFormat.InitializeAddressData(address);

                    originalEntity.Add("Address", addressFormat.SerializeToJson());
                    originalEntity.Add(BusinessNameKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(businessData.Name)));
                    if (businessData.LatLong != null)
                    {
                        originalEntity.Add(GeoLocationKeyName, Serialize(businessData.LatLong));
                    }
                }
            }
            else
            {
                LocationData locationData = this.PlaceList[0] as LocationData;
                if (locationData != null && locationData.LatLong != null)
                {
                    originalEntity.Add(GeoLocationKeyName, Serialize(locationData.LatLong));
                    originalEntity.Add(BusinessNameKeyName, JsonValue.CreateStringValue(locationData.SingleLineAddress));
                }
            }

            JsonObject originalEntityIdentifierData = new JsonObject();
            originalEntityIdentifierData.Add("Identifier", JsonValue.CreateStringValue(this.GetEntityId(0)));
            originalEntity.Add("Identifier", originalEntityIdentifierData);

            return originalEntity;
        }

        /// <summary>
        /// Same shape as GetOriginalEntityJson but for the row the user chose, so the original and
        /// the suggestion can be compared entry by entry.
        /// </summary>
        private JsonObject GetSuggestedEntityForResultNotAtTopJson()
        {
            JsonObject suggestedEntity = new JsonObject();

            // Entities here are stored in a collection rather than a tuple
            if (PlaceType == SearchResultsPlaceType.LOCAL)
            {
                BusinessData businessData = this.PlaceList[SelectedShownFirstIndex] as BusinessData;

                if (businessData != null)
                {
                    Map.Search.Address address = new Map.Search.Address(businessData);
                    var addressFormat = AddressFormat.InitializeAddressData(address);

                    suggestedEntity.Add("Address", addressFormat.SerializeToJson());
                    suggestedEntity.Add(BusinessNameKeyName, JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(businessData.Name)));
                    if (businessData.LatLong != null)
                    {
                        suggestedEntity.Add(GeoLocationKeyName, Serialize(businessData.LatLong));
                    }
                }
            }
            else
            {
                LocationData locationData = this.PlaceList[SelectedShownFirstIndex] as LocationData;
                if (locationData != null && locationData.LatLong != null)
                {
                    suggestedEntity.Add(GeoLocationKeyName, Serialize(locationData.LatLong));
                    suggestedEntity.Add(BusinessNameKeyName, JsonValue.CreateStringValue(locationData.SingleLineAddress));
                }
            }

            JsonObject suggestedEntityIdentifierData = new JsonObject();
            suggestedEntityIdentifierData.Add("Identifier", JsonValue.CreateStringValue(this.GetEntityId(SelectedShownFirstIndex)));
            suggestedEntity.Add("Identifier", suggestedEntityIdentifierData);
            return suggestedEntity;
        } 

        /// <summary>
        /// Starts from the corrected location and then adds only what the user supplied: an address
        /// that differs from the blank snapshot, a non-empty phone or website, and a name that
        /// differs from InitialBusinessName. Example: typing "Cafe" into an empty name adds it,
        /// while an unchanged empty name is left out.
        /// </summary>
        private JsonObject GetSuggestedEntityForBusinessJson()
        {
            JsonObject suggestedEntityJson = this.GetCorrectedLocationJson();

            if (!InitialAddress.Equals(Address))
            {
                suggestedEntityJson.Add("Address", Address.SerializeToJson());
            }

            if (!string.IsNullOrEmpty(PhoneNumber))
            {
                suggestedEntityJson.Add(PrimaryPhoneKeyName, JsonValue.CreateStringValue(PhoneNumber));
            }

            if (!string.IsNullOrEmpty(WebsiteUrl))
            {
                suggestedEntityJson.Add(PrimaryWebsiteKeyName, JsonValue.CreateStringValue(WebsiteUrl));
            }

            if (InitialBusinessName != BusinessName)
            {
                suggestedEntityJson.Add(BusinessNameKeyName, JsonValue.CreateStringValue(BusinessName));
            }

            JsonObject suggestedEntityIdentifierData = new JsonObject();
            // A business that was not returned has no id of its own, so its identifier is the
            // BusinessNEWId constant.
            suggestedEntityIdentifierData.Add("Identifier", JsonValue.CreateStringValue(BusinessNEWId));
            suggestedEntityJson.Add("Identifier", suggestedEntityIdentifierData);
            return suggestedEntityJson;
        }
        #endregion

        #region Internal Functions
        /// <summary>
        /// Converting the session to a string yields the full JSON draft.
        /// </summary>
        public override string ToString()
        {
            return Serialize();
        }
        #endregion
    }
}
