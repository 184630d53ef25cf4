using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Input;
using DataTypes.Favorites;
using Utils;
using Windows.Data.Json;

namespace DataTypes.MapSearch
{
    /// <summary>
    /// A business found by a search, with its address, contact data, ratings and, once the
    /// details request has answered, its details (UpdateEnhancedPart).
    /// </summary>
    public class BusinessData : FavoriteablePlace
    {
        /// <summary>
        /// Names of the address parts in AddressData; they are the placeholders of the address
        /// formats (see AddressFormatBase).
        /// </summary>
        public const string AddressPart = "Address";

        public const string CityPart = "City";

        public const string SubdivisionPart = "Subdivision";

        public const string PostalPart = "Postal";

        public const string CountryPart = "Country";

        /// <summary>
        /// Image of the details page of a business for which the details request found nothing.
        /// </summary>
        private const string DefaultImageUrl = "ms-appx:///Images/EnhancedDetails/business.png";

        private readonly Dictionary<string, string> addressData = new Dictionary<string, string>();
        private string address;
        private string singleLineAddress;
        private List<string> multiLineAddress;
        private string entityId;
        private int k;
        private string phonenumber;
        private string uRL;
        private string displayURL;
        private string culture;
        private string hoursOfOperation;
        private List<string> restaurantStructuredHoursOfOperations;
        private string creditCards;
        private string neighborhood;
        private string restaurantPrice;
        private int restaurantPriceEnum;
        private string currencySymbol;
        private List<string> cuisines;
        private List<string> amenities;
        private List<string> helperListForMoreInfoTitle;
        private List<CategoryDetail> categoryDetails;
        private double aggregrateRating;
        private uint reviewCount;
        private double distance;
        private bool isLocationApproximate;
        private bool detailsAvailable;
        private bool isStaticVenueDetail;
        private bool isHotel;
        private string hotelClass;
        private string hotelPriceLevel;
        private string reservationUrl;
        private string facebookPage;
        private string twitterPage;
        private string attributionUrl;
        private string attributionImageUrl;
        private List<AttributionItem> attributions;
        private string enhancedImageUrl;
        private string selectedImage;
        private ObservableCollection<PhotoItemData> photosInCurrentView;
        private EventDetailsData enhancedPart;
        private string externalLinkHysteresisImpressionGuid;
        private string ratingHysteresisImpressionGuid;
        private ICommand detailsCommand;
        private ICommand phoneCommand;
        private ICommand websiteCommand;
        private ICommand ratingsCommand;
        private ICommand attributionCommand;
        private ICommand feedbackCommand;
        private ICommand facebookCommand;
        private ICommand twitterCommand;
        private ICommand reserveATableCommand;

        public BusinessData()
        {
        }

        /// <summary>
        /// A copy of the business (see Clone).
        /// </summary>
        public BusinessData(BusinessData businessData)
        {
            this.Clone(businessData);
        }

        /// <summary>
        /// A business known by its address only, e.g. a favourite read back from the store.
        /// </summary>
        public BusinessData(string country, string city, string postal, string state, string street)
        {
            this.addressData[CountryPart] = country;
            this.addressData[CityPart] = city;
            this.addressData[PostalPart] = postal;
            this.addressData[SubdivisionPart] = state;
            this.addressData[AddressPart] = street;
        }

        public override PlaceType Kind
        {
            get { return PlaceType.Business; }
        }

        /// <summary>
        /// The parts of the address by name (AddressPart, CityPart, ...).
        /// </summary>
        public Dictionary<string, string> AddressData
        {
            get { return this.addressData; }
        }

        /// <summary>
        /// The street address.
        /// </summary>
        public string AddressLine
        {
            get { return this.GetAddressPart(AddressPart); }
            set { this.SetAddressPart(AddressPart, value); }
        }

        public string City
        {
            get { return this.GetAddressPart(CityPart); }
            set { this.SetAddressPart(CityPart, value); }
        }

        /// <summary>
        /// State or province.
        /// </summary>
        public string Subdivision
        {
            get { return this.GetAddressPart(SubdivisionPart); }
            set { this.SetAddressPart(SubdivisionPart, value); }
        }

        /// <summary>
        /// Postal code.
        /// </summary>
        public string Postal
        {
            get { return this.GetAddressPart(PostalPart); }
            set { this.SetAddressPart(PostalPart, value); }
        }

        /// <summary>
        /// Country, as its code (e.g. "US") or its name.
        /// </summary>
        public string Country
        {
            get { return this.GetAddressPart(CountryPart); }
            set { this.SetAddressPart(CountryPart, value); }
        }

        /// <summary>
        /// The address as one text, e.g. to find the business again for directions: the text
        /// set, else SingleLineAddress.
        /// </summary>
        public string Address
        {
            get { return this.address ?? this.SingleLineAddress; }
            set { this.SetProperty(ref this.address, value); }
        }

        /// <summary>
        /// The address on one line: the text set (the search formats it with Map.Search.Address),
        /// else the parts of AddressData formatted by the format of Country.
        /// </summary>
        public string SingleLineAddress
        {
            get
            {
                if (this.singleLineAddress != null)
                {
                    return this.singleLineAddress;
                }

                return LocationAddressFormatHelper.Instance.FormatAddress(this.addressData, AddressFormatBase.AddressType.Smart, this.Country);
            }

            set
            {
                this.SetProperty(ref this.singleLineAddress, value);
            }
        }

        /// <summary>
        /// The address in lines; null until it has been formatted.
        /// </summary>
        public List<string> MultiLineAddress
        {
            get { return this.multiLineAddress; }
            set { this.SetProperty(ref this.multiLineAddress, value); }
        }

        /// <summary>
        /// The label of the business's pin: its one-based number in the result list.
        /// </summary>
        public string PinLabel
        {
            get { return (this.Index + 1).ToString(CultureInfo.CurrentCulture); }
        }

        /// <summary>
        /// The image the details page shows when the details request found nothing.
        /// </summary>
        public string GetDefaultImageIfNoResultsReturnedFromEnhancedSearch
        {
            get { return DefaultImageUrl; }
        }

        /// <summary>
        /// The search service's id of the business; the details request asks for it.
        /// </summary>
        public string EntityId
        {
            get { return this.entityId; }
            set { this.SetProperty(ref this.entityId, value); }
        }

        /// <summary>
        /// Rank of the business in the reply.
        /// </summary>
        public int K
        {
            get { return this.k; }
            set { this.SetProperty(ref this.k, value); }
        }

        public string Phonenumber
        {
            get { return this.phonenumber; }
            set { this.SetProperty(ref this.phonenumber, value); }
        }

        /// <summary>
        /// The business's web site.
        /// </summary>
        public string URL
        {
            get { return this.uRL; }
            set { this.SetProperty(ref this.uRL, value); }
        }

        /// <summary>
        /// The web site as shown; the ratings link is built from it.
        /// </summary>
        public string DisplayURL
        {
            get { return this.displayURL; }
            set { this.SetProperty(ref this.displayURL, value); }
        }

        /// <summary>
        /// Culture of the business's texts.
        /// </summary>
        public string Culture
        {
            get { return this.culture; }
            set { this.SetProperty(ref this.culture, value); }
        }

        public string HoursOfOperation
        {
            get { return this.hoursOfOperation; }
            set { this.SetProperty(ref this.hoursOfOperation, value); }
        }

        /// <summary>
        /// Opening hours, one line per day or range of days.
        /// </summary>
        public List<string> RestaurantStructuredHoursOfOperations
        {
            get { return this.restaurantStructuredHoursOfOperations; }
            set { this.SetProperty(ref this.restaurantStructuredHoursOfOperations, value); }
        }

        public string CreditCards
        {
            get { return this.creditCards; }
            set { this.SetProperty(ref this.creditCards, value); }
        }

        public string Neighborhood
        {
            get { return this.neighborhood; }
            set { this.SetProperty(ref this.neighborhood, value); }
        }

        /// <summary>
        /// Price range as text, e.g. "$$".
        /// </summary>
        public string RestaurantPrice
        {
            get { return this.restaurantPrice; }
            set { this.SetProperty(ref this.restaurantPrice, value); }
        }

        /// <summary>
        /// Price range as a number of price steps.
        /// </summary>
        public int RestaurantPriceEnum
        {
            get { return this.restaurantPriceEnum; }
            set { this.SetProperty(ref this.restaurantPriceEnum, value); }
        }

        public string CurrencySymbol
        {
            get { return this.currencySymbol; }
            set { this.SetProperty(ref this.currencySymbol, value); }
        }

        public List<string> Cuisines
        {
            get { return this.cuisines; }
            set { this.SetProperty(ref this.cuisines, value); }
        }

        public List<string> Amenities
        {
            get { return this.amenities; }
            set { this.SetProperty(ref this.amenities, value); }
        }

        /// <summary>
        /// The parts of the details page shown under the more-info title.
        /// </summary>
        public List<string> HelperListForMoreInfoTitle
        {
            get { return this.helperListForMoreInfoTitle; }
            set { this.SetProperty(ref this.helperListForMoreInfoTitle, value); }
        }

        public List<CategoryDetail> CategoryDetails
        {
            get { return this.categoryDetails; }
            set { this.SetProperty(ref this.categoryDetails, value); }
        }

        /// <summary>
        /// Average rating, from 0 to 5.
        /// </summary>
        public double AggregrateRating
        {
            get { return this.aggregrateRating; }
            set { this.SetProperty(ref this.aggregrateRating, value); }
        }

        public uint ReviewCount
        {
            get { return this.reviewCount; }
            set { this.SetProperty(ref this.reviewCount, value); }
        }

        /// <summary>
        /// Distance from the point searched near, in kilometers; 0 when there is none.
        /// </summary>
        public double Distance
        {
            get { return this.distance; }
            set { this.SetProperty(ref this.distance, value); }
        }

        /// <summary>
        /// Whether the position is only the approximate position of the address.
        /// </summary>
        public bool IsLocationApproximate
        {
            get { return this.isLocationApproximate; }
            set { this.SetProperty(ref this.isLocationApproximate, value); }
        }

        /// <summary>
        /// Whether the details of the business have been received.
        /// </summary>
        public bool DetailsAvailable
        {
            get { return this.detailsAvailable; }
            set { this.SetProperty(ref this.detailsAvailable, value); }
        }

        /// <summary>
        /// Whether the business is a place of a venue map whose details are fixed.
        /// </summary>
        public bool IsStaticVenueDetail
        {
            get { return this.isStaticVenueDetail; }
            set { this.SetProperty(ref this.isStaticVenueDetail, value); }
        }

        public bool IsHotel
        {
            get { return this.isHotel; }
            set { this.SetProperty(ref this.isHotel, value); }
        }

        public string HotelClass
        {
            get { return this.hotelClass; }
            set { this.SetProperty(ref this.hotelClass, value); }
        }

        public string HotelPriceLevel
        {
            get { return this.hotelPriceLevel; }
            set { this.SetProperty(ref this.hotelPriceLevel, value); }
        }

        public string ReservationUrl
        {
            get { return this.reservationUrl; }
            set { this.SetProperty(ref this.reservationUrl, value); }
        }

        public string FacebookPage
        {
            get { return this.facebookPage; }
            set { this.SetProperty(ref this.facebookPage, value); }
        }

        public string TwitterPage
        {
            get { return this.twitterPage; }
            set { this.SetProperty(ref this.twitterPage, value); }
        }

        public string AttributionUrl
        {
            get { return this.attributionUrl; }
            set { this.SetProperty(ref this.attributionUrl, value); }
        }

        public string AttributionImageUrl
        {
            get { return this.attributionImageUrl; }
            set { this.SetProperty(ref this.attributionImageUrl, value); }
        }

        /// <summary>
        /// The sources of the business's data.
        /// </summary>
        public List<AttributionItem> Attributions
        {
            get { return this.attributions; }
            set { this.SetProperty(ref this.attributions, value); }
        }

        /// <summary>
        /// The main image of the details page.
        /// </summary>
        public string EnhancedImageUrl
        {
            get { return this.enhancedImageUrl; }
            set { this.SetProperty(ref this.enhancedImageUrl, value); }
        }

        /// <summary>
        /// The image chosen in the details page's photo list.
        /// </summary>
        public string SelectedImage
        {
            get { return this.selectedImage; }
            set { this.SetProperty(ref this.selectedImage, value); }
        }

        public ObservableCollection<PhotoItemData> PhotosInCurrentView
        {
            get { return this.photosInCurrentView; }
            set { this.SetProperty(ref this.photosInCurrentView, value); }
        }

        /// <summary>
        /// The event the business (the venue) holds; null for a plain business.
        /// </summary>
        public EventDetailsData EnhancedPart
        {
            get { return this.enhancedPart; }
            set { this.SetProperty(ref this.enhancedPart, value); }
        }

        /// <summary>
        /// Impression id logged when the web site is opened.
        /// </summary>
        public string ExternalLinkHysteresisImpressionGuid
        {
            get { return this.externalLinkHysteresisImpressionGuid; }
            set { this.SetProperty(ref this.externalLinkHysteresisImpressionGuid, value); }
        }

        /// <summary>
        /// Impression id logged when the ratings are opened.
        /// </summary>
        public string RatingHysteresisImpressionGuid
        {
            get { return this.ratingHysteresisImpressionGuid; }
            set { this.SetProperty(ref this.ratingHysteresisImpressionGuid, value); }
        }

        public ICommand DetailsCommand
        {
            get { return this.detailsCommand; }
            set { this.SetProperty(ref this.detailsCommand, value); }
        }

        public ICommand PhoneCommand
        {
            get { return this.phoneCommand; }
            set { this.SetProperty(ref this.phoneCommand, value); }
        }

        public ICommand WebsiteCommand
        {
            get { return this.websiteCommand; }
            set { this.SetProperty(ref this.websiteCommand, value); }
        }

        public ICommand RatingsCommand
        {
            get { return this.ratingsCommand; }
            set { this.SetProperty(ref this.ratingsCommand, value); }
        }

        public ICommand AttributionCommand
        {
            get { return this.attributionCommand; }
            set { this.SetProperty(ref this.attributionCommand, value); }
        }

        public ICommand FeedbackCommand
        {
            get { return this.feedbackCommand; }
            set { this.SetProperty(ref this.feedbackCommand, value); }
        }

        public ICommand FacebookCommand
        {
            get { return this.facebookCommand; }
            set { this.SetProperty(ref this.facebookCommand, value); }
        }

        public ICommand TwitterCommand
        {
            get { return this.twitterCommand; }
            set { this.SetProperty(ref this.twitterCommand, value); }
        }

        public ICommand ReserveATableCommand
        {
            get { return this.reserveATableCommand; }
            set { this.SetProperty(ref this.reserveATableCommand, value); }
        }

        /// <summary>
        /// Raises the change of Distance so that the view formats it again, e.g. after the user
        /// switched between miles and kilometers.
        /// </summary>
        public void BusinessDistanceValueRebind()
        {
            this.OnPropertyChanged("Distance");
        }

        /// <summary>
        /// Makes this business a copy of the source: its place data, favourite state, address,
        /// details and commands.
        /// </summary>
        public void Clone(BusinessData source)
        {
            if (source == null)
            {
                return;
            }

            this.Name = source.Name;
            this.OriginalName = source.OriginalName;
            this.Index = source.Index;
            this.LatLong = source.LatLong;
            this.RoutableLatLong = source.RoutableLatLong;
            this.DirectionsCommand = source.DirectionsCommand;
            this.NearbyCommand = source.NearbyCommand;
            this.SearchResultsFeedbackCommand = source.SearchResultsFeedbackCommand;
            this.IsAlreadyEnhanced = source.IsAlreadyEnhanced;
            this.FavoriteEntity = source.FavoriteEntity;
            this.IsFavorite = source.IsFavorite;
            this.FavoritesCommand = source.FavoritesCommand;
            this.EditCommand = source.EditCommand;
            foreach (KeyValuePair<string, string> part in new List<KeyValuePair<string, string>>(source.addressData))
            {
                this.SetAddressPart(part.Key, part.Value);
            }

            this.Address = source.address;
            this.SingleLineAddress = source.singleLineAddress;
            this.MultiLineAddress = source.MultiLineAddress;
            this.EntityId = source.EntityId;
            this.K = source.K;
            this.Phonenumber = source.Phonenumber;
            this.URL = source.URL;
            this.DisplayURL = source.DisplayURL;
            this.Culture = source.Culture;
            this.HoursOfOperation = source.HoursOfOperation;
            this.RestaurantStructuredHoursOfOperations = source.RestaurantStructuredHoursOfOperations;
            this.CreditCards = source.CreditCards;
            this.Neighborhood = source.Neighborhood;
            this.RestaurantPrice = source.RestaurantPrice;
            this.RestaurantPriceEnum = source.RestaurantPriceEnum;
            this.CurrencySymbol = source.CurrencySymbol;
            this.Cuisines = source.Cuisines;
            this.Amenities = source.Amenities;
            this.HelperListForMoreInfoTitle = source.HelperListForMoreInfoTitle;
            this.CategoryDetails = source.CategoryDetails;
            this.AggregrateRating = source.AggregrateRating;
            this.ReviewCount = source.ReviewCount;
            this.Distance = source.Distance;
            this.IsLocationApproximate = source.IsLocationApproximate;
            this.DetailsAvailable = source.DetailsAvailable;
            this.IsStaticVenueDetail = source.IsStaticVenueDetail;
            this.IsHotel = source.IsHotel;
            this.HotelClass = source.HotelClass;
            this.HotelPriceLevel = source.HotelPriceLevel;
            this.ReservationUrl = source.ReservationUrl;
            this.FacebookPage = source.FacebookPage;
            this.TwitterPage = source.TwitterPage;
            this.AttributionUrl = source.AttributionUrl;
            this.AttributionImageUrl = source.AttributionImageUrl;
            this.Attributions = source.Attributions;
            this.EnhancedImageUrl = source.EnhancedImageUrl;
            this.SelectedImage = source.SelectedImage;
            this.PhotosInCurrentView = source.PhotosInCurrentView;
            this.EnhancedPart = source.EnhancedPart;
            this.ExternalLinkHysteresisImpressionGuid = source.ExternalLinkHysteresisImpressionGuid;
            this.RatingHysteresisImpressionGuid = source.RatingHysteresisImpressionGuid;
            this.DetailsCommand = source.DetailsCommand;
            this.PhoneCommand = source.PhoneCommand;
            this.WebsiteCommand = source.WebsiteCommand;
            this.RatingsCommand = source.RatingsCommand;
            this.AttributionCommand = source.AttributionCommand;
            this.FeedbackCommand = source.FeedbackCommand;
            this.FacebookCommand = source.FacebookCommand;
            this.TwitterCommand = source.TwitterCommand;
            this.ReserveATableCommand = source.ReserveATableCommand;
        }

        /// <summary>
        /// Copies the details that the details request answered with (this business) into the
        /// business they were asked for. Values the answer lacks (null) leave the target's as
        /// they are; the target keeps its name, position, rank and favourite state.
        /// </summary>
        public void UpdateEnhancedPart(BusinessData target)
        {
            if (target == null)
            {
                return;
            }

            foreach (KeyValuePair<string, string> part in this.addressData)
            {
                if (!string.IsNullOrEmpty(part.Value))
                {
                    target.SetAddressPart(part.Key, part.Value);
                }
            }

            target.SingleLineAddress = this.singleLineAddress ?? target.singleLineAddress;
            target.MultiLineAddress = this.MultiLineAddress ?? target.MultiLineAddress;
            target.RoutableLatLong = this.RoutableLatLong ?? target.RoutableLatLong;
            target.Phonenumber = this.Phonenumber ?? target.Phonenumber;
            target.URL = this.URL ?? target.URL;
            target.DisplayURL = this.DisplayURL ?? target.DisplayURL;
            target.Culture = this.Culture ?? target.Culture;
            target.HoursOfOperation = this.HoursOfOperation ?? target.HoursOfOperation;
            target.RestaurantStructuredHoursOfOperations = this.RestaurantStructuredHoursOfOperations ?? target.RestaurantStructuredHoursOfOperations;
            target.CreditCards = this.CreditCards ?? target.CreditCards;
            target.Neighborhood = this.Neighborhood ?? target.Neighborhood;
            target.RestaurantPrice = this.RestaurantPrice ?? target.RestaurantPrice;
            target.RestaurantPriceEnum = this.RestaurantPriceEnum;
            target.CurrencySymbol = this.CurrencySymbol ?? target.CurrencySymbol;
            target.Cuisines = this.Cuisines ?? target.Cuisines;
            target.Amenities = this.Amenities ?? target.Amenities;
            target.HelperListForMoreInfoTitle = this.HelperListForMoreInfoTitle ?? target.HelperListForMoreInfoTitle;
            target.CategoryDetails = this.CategoryDetails ?? target.CategoryDetails;
            target.AggregrateRating = this.AggregrateRating;
            target.ReviewCount = this.ReviewCount;
            target.IsHotel = this.IsHotel;
            target.HotelClass = this.HotelClass ?? target.HotelClass;
            target.HotelPriceLevel = this.HotelPriceLevel ?? target.HotelPriceLevel;
            target.ReservationUrl = this.ReservationUrl ?? target.ReservationUrl;
            target.FacebookPage = this.FacebookPage ?? target.FacebookPage;
            target.TwitterPage = this.TwitterPage ?? target.TwitterPage;
            target.Attributions = this.Attributions ?? target.Attributions;
            target.EnhancedImageUrl = this.EnhancedImageUrl ?? target.EnhancedImageUrl;
            target.SelectedImage = this.SelectedImage ?? target.SelectedImage;
            target.PhotosInCurrentView = this.PhotosInCurrentView ?? target.PhotosInCurrentView;
            target.EnhancedPart = this.EnhancedPart ?? target.EnhancedPart;
            target.PhoneCommand = this.PhoneCommand ?? target.PhoneCommand;
            target.WebsiteCommand = this.WebsiteCommand ?? target.WebsiteCommand;
            target.FacebookCommand = this.FacebookCommand ?? target.FacebookCommand;
            target.TwitterCommand = this.TwitterCommand ?? target.TwitterCommand;
            target.ReserveATableCommand = this.ReserveATableCommand ?? target.ReserveATableCommand;
            target.DetailsAvailable = true;
        }

        /// <summary>
        /// Writes the place and the business's list data: id, rank, distance, rating, contact
        /// data and address. The details are not written; they are asked for again.
        /// </summary>
        public override JsonObject Serialize(string name = null, JsonObject root = null, JsonObject ret = null)
        {
            ret = base.Serialize(name, root, ret);
            this.EntityId.Serialize("EntityId", ret);
            this.K.Serialize("K", ret);
            this.Distance.Serialize("Distance", ret);
            this.AggregrateRating.Serialize("AggregrateRating", ret);
            ((double)this.ReviewCount).Serialize("ReviewCount", ret);
            this.IsLocationApproximate.Serialize("IsLocationApproximate", ret);
            this.Phonenumber.Serialize("Phonenumber", ret);
            this.URL.Serialize("URL", ret);
            this.DisplayURL.Serialize("DisplayURL", ret);
            this.address.Serialize("Address", ret);
            this.singleLineAddress.Serialize("SingleLineAddress", ret);
            SerializeStrings(this.MultiLineAddress, "MultiLineAddress", ret);
            JsonObject parts = new JsonObject();
            foreach (KeyValuePair<string, string> part in this.addressData)
            {
                part.Value.Serialize(part.Key, parts);
            }

            ret.SetNamedValue("AddressData", parts);
            return ret;
        }

        /// <summary>
        /// Reads what Serialize wrote, from root itself when name is null, else from root's
        /// object under name.
        /// </summary>
        public override Place Deserialize(string name, JsonObject root)
        {
            this.DeserializePlace(name, root);
            JsonObject json = name == null ? root : root.GetObject(name);
            if (json == null)
            {
                return this;
            }

            this.EntityId = json.GetString("EntityId");
            this.K = (int)JsonHelper.GetNumber(json, "K", this.K);
            this.Distance = JsonHelper.GetNumber(json, "Distance", this.Distance);
            this.AggregrateRating = JsonHelper.GetNumber(json, "AggregrateRating", this.AggregrateRating);
            this.ReviewCount = (uint)JsonHelper.GetNumber(json, "ReviewCount", this.ReviewCount);
            this.IsLocationApproximate = json.GetBool("IsLocationApproximate", this.IsLocationApproximate);
            this.Phonenumber = json.GetString("Phonenumber");
            this.URL = json.GetString("URL");
            this.DisplayURL = json.GetString("DisplayURL");
            this.Address = json.GetString("Address");
            this.SingleLineAddress = json.GetString("SingleLineAddress");
            this.MultiLineAddress = DeserializeStrings("MultiLineAddress", json);
            JsonObject parts = json.GetObject("AddressData");
            if (parts != null)
            {
                foreach (string key in parts.Keys)
                {
                    this.SetAddressPart(key, parts.GetString(key));
                }
            }

            return this;
        }

        private string GetAddressPart(string part)
        {
            string value;
            return this.addressData.TryGetValue(part, out value) ? value : null;
        }

        /// <summary>
        /// Stores an address part and raises the change of its property and of the address.
        /// </summary>
        private void SetAddressPart(string part, string value)
        {
            if (this.GetAddressPart(part) == value)
            {
                return;
            }

            this.addressData[part] = value;
            this.OnPropertyChanged(part == AddressPart ? "AddressLine" : part);
            this.OnPropertyChanged("AddressData");
            if (this.singleLineAddress == null)
            {
                this.OnPropertyChanged("SingleLineAddress");
            }
        }
    }
}
