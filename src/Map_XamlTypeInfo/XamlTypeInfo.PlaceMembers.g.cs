namespace Map.Map_XamlTypeInfo
{
    using System;
    using System.CodeDom.Compiler;
    using System.Windows.Input;
    

    internal partial class XamlTypeInfoProvider
    {
        private object get_223_NearbyAttractionsData_Name(object instance) {
        global::DataTypes.MapSearch.NearbyAttractionsData that = (global::DataTypes.MapSearch.NearbyAttractionsData)instance;
        return that.Name;
        }
        private void set_223_NearbyAttractionsData_Name(object instance, object Value) {
        global::DataTypes.MapSearch.NearbyAttractionsData that = (global::DataTypes.MapSearch.NearbyAttractionsData)instance;
        that.Name = (global::System.String)Value;
        }

        private object get_224_NearbyAttractionsData_AttractionDetailCommand(object instance) {
        global::DataTypes.MapSearch.NearbyAttractionsData that = (global::DataTypes.MapSearch.NearbyAttractionsData)instance;
        return that.AttractionDetailCommand;
        }
        private void set_224_NearbyAttractionsData_AttractionDetailCommand(object instance, object Value) {
        global::DataTypes.MapSearch.NearbyAttractionsData that = (global::DataTypes.MapSearch.NearbyAttractionsData)instance;
        that.AttractionDetailCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_225_LocationData_DetailsCommand(object instance) {
        global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
        return that.DetailsCommand;
        }
        private void set_225_LocationData_DetailsCommand(object instance, object Value) {
        global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
        that.DetailsCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_226_LocationData_FeedbackCommand(object instance) {
        global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
        return that.FeedbackCommand;
        }
        private void set_226_LocationData_FeedbackCommand(object instance, object Value) {
        global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
        that.FeedbackCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_227_LocationData_WeatherCommand(object instance) {
        global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
        return that.WeatherCommand;
        }
        private void set_227_LocationData_WeatherCommand(object instance, object Value) {
        global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
        that.WeatherCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_228_LocationData_IsGeoCoder(object instance) {
        global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
        return that.IsGeoCoder;
        }
        private void set_228_LocationData_IsGeoCoder(object instance, object Value) {
        global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
        that.IsGeoCoder = (global::System.Boolean)Value;
        }

        private object get_229_LocationData_IsLocationApproximate(object instance) {
        global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
        return that.IsLocationApproximate;
        }
        private void set_229_LocationData_IsLocationApproximate(object instance, object Value) {
        global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
        that.IsLocationApproximate = (global::System.Boolean)Value;
        }

        private object get_230_LocationData_ImageUri(object instance) {
        global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
        return that.ImageUri;
        }
        private void set_230_LocationData_ImageUri(object instance, object Value) {
        global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
        that.ImageUri = (global::System.String)Value;
        }

        private object get_231_LocationData_WeatherInfo(object instance) {
        global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
        return that.WeatherInfo;
        }
        private void set_231_LocationData_WeatherInfo(object instance, object Value) {
        global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
        that.WeatherInfo = (global::DataTypes.MapSearch.WeatherItemData)Value;
        }

        private object get_232_LocationData_PinLabel(object instance) {
        global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
        return that.PinLabel;
        }

        private object get_233_FavoriteablePlace_AutomationID(object instance) {
        global::DataTypes.Favorites.FavoriteablePlace that = (global::DataTypes.Favorites.FavoriteablePlace)instance;
        return ((global::Utils.Place)that).AutomationID;
        }

        private object get_234_FavoriteablePlace_EditCommand(object instance) {
        global::DataTypes.Favorites.FavoriteablePlace that = (global::DataTypes.Favorites.FavoriteablePlace)instance;
        return that.EditCommand;
        }
        private void set_234_FavoriteablePlace_EditCommand(object instance, object Value) {
        global::DataTypes.Favorites.FavoriteablePlace that = (global::DataTypes.Favorites.FavoriteablePlace)instance;
        that.EditCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_235_FavoriteablePlace_FavoriteEntity(object instance) {
        global::DataTypes.Favorites.FavoriteablePlace that = (global::DataTypes.Favorites.FavoriteablePlace)instance;
        return that.FavoriteEntity;
        }
        private void set_235_FavoriteablePlace_FavoriteEntity(object instance, object Value) {
        global::DataTypes.Favorites.FavoriteablePlace that = (global::DataTypes.Favorites.FavoriteablePlace)instance;
        that.FavoriteEntity = (global::DataTypes.Favorites.FavoriteEntityDetails)Value;
        }

        private object get_236_FavoriteablePlace_FavoritesCommand(object instance) {
        global::DataTypes.Favorites.FavoriteablePlace that = (global::DataTypes.Favorites.FavoriteablePlace)instance;
        return that.FavoritesCommand;
        }
        private void set_236_FavoriteablePlace_FavoritesCommand(object instance, object Value) {
        global::DataTypes.Favorites.FavoriteablePlace that = (global::DataTypes.Favorites.FavoriteablePlace)instance;
        that.FavoritesCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_237_FavoriteablePlace_IsFavorite(object instance) {
        global::DataTypes.Favorites.FavoriteablePlace that = (global::DataTypes.Favorites.FavoriteablePlace)instance;
        return that.IsFavorite;
        }
        private void set_237_FavoriteablePlace_IsFavorite(object instance, object Value) {
        global::DataTypes.Favorites.FavoriteablePlace that = (global::DataTypes.Favorites.FavoriteablePlace)instance;
        that.IsFavorite = (global::System.Boolean)Value;
        }

        private object get_238_FavoriteablePlace_ShowFavorite(object instance) {
        global::DataTypes.Favorites.FavoriteablePlace that = (global::DataTypes.Favorites.FavoriteablePlace)instance;
        return that.ShowFavorite;
        }
        private void set_238_FavoriteablePlace_ShowFavorite(object instance, object Value) {
        global::DataTypes.Favorites.FavoriteablePlace that = (global::DataTypes.Favorites.FavoriteablePlace)instance;
        that.ShowFavorite = (global::System.Boolean)Value;
        }

        private object get_239_FavoriteablePlace_IsPinnedToMap(object instance) {
        global::DataTypes.Favorites.FavoriteablePlace that = (global::DataTypes.Favorites.FavoriteablePlace)instance;
        return ((global::Utils.Place)that).IsPinnedToMap;
        }

        private object get_240_BusinessData_Kind(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return ((global::Utils.Place)that).Kind;
        }

        private object get_241_BusinessData_EnhancedImageUrl(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.EnhancedImageUrl;
        }
        private void set_241_BusinessData_EnhancedImageUrl(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.EnhancedImageUrl = (global::System.String)Value;
        }

        private object get_242_BusinessData_SelectedImage(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.SelectedImage;
        }
        private void set_242_BusinessData_SelectedImage(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.SelectedImage = (global::System.String)Value;
        }

        private object get_243_BusinessData_AddressLine(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.AddressLine;
        }
        private void set_243_BusinessData_AddressLine(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.AddressLine = (global::System.String)Value;
        }

        private object get_244_BusinessData_GetDefaultImageIfNoResultsReturnedFromEnhancedSearch(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.GetDefaultImageIfNoResultsReturnedFromEnhancedSearch;
        }

        private object get_245_BusinessData_PhotosInCurrentView(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.PhotosInCurrentView;
        }
        private void set_245_BusinessData_PhotosInCurrentView(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.PhotosInCurrentView = (global::System.Collections.ObjectModel.ObservableCollection<global::DataTypes.MapSearch.PhotoItemData>)Value;
        }

        private object get_246_PhotoItemData_Domain(object instance) {
        global::DataTypes.MapSearch.PhotoItemData that = (global::DataTypes.MapSearch.PhotoItemData)instance;
        return that.Domain;
        }
        private void set_246_PhotoItemData_Domain(object instance, object Value) {
        global::DataTypes.MapSearch.PhotoItemData that = (global::DataTypes.MapSearch.PhotoItemData)instance;
        that.Domain = (global::System.String)Value;
        }

        private object get_247_PhotoItemData_Attribution(object instance) {
        global::DataTypes.MapSearch.PhotoItemData that = (global::DataTypes.MapSearch.PhotoItemData)instance;
        return that.Attribution;
        }
        private void set_247_PhotoItemData_Attribution(object instance, object Value) {
        global::DataTypes.MapSearch.PhotoItemData that = (global::DataTypes.MapSearch.PhotoItemData)instance;
        that.Attribution = (global::System.String)Value;
        }

        private object get_248_PhotoItemData_EncodedUrl(object instance) {
        global::DataTypes.MapSearch.PhotoItemData that = (global::DataTypes.MapSearch.PhotoItemData)instance;
        return that.EncodedUrl;
        }
        private void set_248_PhotoItemData_EncodedUrl(object instance, object Value) {
        global::DataTypes.MapSearch.PhotoItemData that = (global::DataTypes.MapSearch.PhotoItemData)instance;
        that.EncodedUrl = (global::System.String)Value;
        }

        private object get_249_PhotoItemData_ImageUri(object instance) {
        global::DataTypes.MapSearch.PhotoItemData that = (global::DataTypes.MapSearch.PhotoItemData)instance;
        return that.ImageUri;
        }
        private void set_249_PhotoItemData_ImageUri(object instance, object Value) {
        global::DataTypes.MapSearch.PhotoItemData that = (global::DataTypes.MapSearch.PhotoItemData)instance;
        that.ImageUri = (global::System.Uri)Value;
        }

        private object get_250_BusinessData_MultiLineAddress(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.MultiLineAddress;
        }
        private void set_250_BusinessData_MultiLineAddress(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.MultiLineAddress = (global::System.Collections.Generic.List<System.String>)Value;
        }

        private object get_251_BusinessData_RestaurantStructuredHoursOfOperations(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.RestaurantStructuredHoursOfOperations;
        }
        private void set_251_BusinessData_RestaurantStructuredHoursOfOperations(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.RestaurantStructuredHoursOfOperations = (global::System.Collections.Generic.List<System.String>)Value;
        }

        private object get_252_BusinessData_HelperListForMoreInfoTitle(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.HelperListForMoreInfoTitle;
        }
        private void set_252_BusinessData_HelperListForMoreInfoTitle(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.HelperListForMoreInfoTitle = (global::System.Collections.Generic.List<System.String>)Value;
        }

        private object get_253_BusinessData_SingleLineAddress(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.SingleLineAddress;
        }
        private void set_253_BusinessData_SingleLineAddress(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.SingleLineAddress = (global::System.String)Value;
        }

        private object get_254_BusinessData_City(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.City;
        }
        private void set_254_BusinessData_City(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.City = (global::System.String)Value;
        }

        private object get_255_BusinessData_Subdivision(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.Subdivision;
        }

        private object get_256_BusinessData_Postal(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.Postal;
        }

        private object get_257_BusinessData_Country(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.Country;
        }

        private object get_258_BusinessData_AddressData(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.AddressData;
        }

        private object get_259_BusinessData_Address(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.Address;
        }

        private object get_260_BusinessData_ReservationUrl(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.ReservationUrl;
        }
        private void set_260_BusinessData_ReservationUrl(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.ReservationUrl = (global::System.String)Value;
        }

        private object get_261_BusinessData_FacebookPage(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.FacebookPage;
        }
        private void set_261_BusinessData_FacebookPage(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.FacebookPage = (global::System.String)Value;
        }

        private object get_262_BusinessData_HotelPriceLevel(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.HotelPriceLevel;
        }
        private void set_262_BusinessData_HotelPriceLevel(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.HotelPriceLevel = (global::System.String)Value;
        }

        private object get_263_BusinessData_IsHotel(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.IsHotel;
        }
        private void set_263_BusinessData_IsHotel(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.IsHotel = (global::System.Boolean)Value;
        }

        private object get_264_BusinessData_HotelClass(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.HotelClass;
        }
        private void set_264_BusinessData_HotelClass(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.HotelClass = (global::System.String)Value;
        }

        private object get_265_BusinessData_TwitterPage(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.TwitterPage;
        }
        private void set_265_BusinessData_TwitterPage(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.TwitterPage = (global::System.String)Value;
        }

        private object get_266_BusinessData_FacebookCommand(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.FacebookCommand;
        }
        private void set_266_BusinessData_FacebookCommand(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.FacebookCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_267_BusinessData_TwitterCommand(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.TwitterCommand;
        }
        private void set_267_BusinessData_TwitterCommand(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.TwitterCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_268_BusinessData_ReserveATableCommand(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.ReserveATableCommand;
        }
        private void set_268_BusinessData_ReserveATableCommand(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.ReserveATableCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_269_BusinessData_WebsiteCommand(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.WebsiteCommand;
        }
        private void set_269_BusinessData_WebsiteCommand(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.WebsiteCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_270_BusinessData_FeedbackCommand(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.FeedbackCommand;
        }
        private void set_270_BusinessData_FeedbackCommand(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.FeedbackCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_271_BusinessData_DetailsCommand(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.DetailsCommand;
        }
        private void set_271_BusinessData_DetailsCommand(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.DetailsCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_272_BusinessData_RatingsCommand(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.RatingsCommand;
        }
        private void set_272_BusinessData_RatingsCommand(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.RatingsCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_273_BusinessData_AttributionCommand(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.AttributionCommand;
        }
        private void set_273_BusinessData_AttributionCommand(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.AttributionCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_274_BusinessData_PhoneCommand(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.PhoneCommand;
        }
        private void set_274_BusinessData_PhoneCommand(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.PhoneCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_275_BusinessData_Phonenumber(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.Phonenumber;
        }
        private void set_275_BusinessData_Phonenumber(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.Phonenumber = (global::System.String)Value;
        }

        private object get_276_BusinessData_Culture(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.Culture;
        }
        private void set_276_BusinessData_Culture(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.Culture = (global::System.String)Value;
        }

        private object get_277_BusinessData_URL(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.URL;
        }
        private void set_277_BusinessData_URL(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.URL = (global::System.String)Value;
        }

        private object get_278_BusinessData_DisplayURL(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.DisplayURL;
        }
        private void set_278_BusinessData_DisplayURL(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.DisplayURL = (global::System.String)Value;
        }

        private object get_279_BusinessData_HoursOfOperation(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.HoursOfOperation;
        }
        private void set_279_BusinessData_HoursOfOperation(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.HoursOfOperation = (global::System.String)Value;
        }

        private object get_280_BusinessData_CreditCards(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.CreditCards;
        }
        private void set_280_BusinessData_CreditCards(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.CreditCards = (global::System.String)Value;
        }

        private object get_281_BusinessData_AttributionUrl(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.AttributionUrl;
        }
        private void set_281_BusinessData_AttributionUrl(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.AttributionUrl = (global::System.String)Value;
        }

        private object get_282_BusinessData_AttributionImageUrl(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.AttributionImageUrl;
        }
        private void set_282_BusinessData_AttributionImageUrl(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.AttributionImageUrl = (global::System.String)Value;
        }

        private object get_283_BusinessData_AggregrateRating(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.AggregrateRating;
        }
        private void set_283_BusinessData_AggregrateRating(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.AggregrateRating = (global::System.Double)Value;
        }

        private object get_284_BusinessData_ReviewCount(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.ReviewCount;
        }
        private void set_284_BusinessData_ReviewCount(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.ReviewCount = (global::System.UInt32)Value;
        }

        private object get_285_BusinessData_Neighborhood(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.Neighborhood;
        }
        private void set_285_BusinessData_Neighborhood(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.Neighborhood = (global::System.String)Value;
        }

        private object get_286_BusinessData_RestaurantPrice(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.RestaurantPrice;
        }
        private void set_286_BusinessData_RestaurantPrice(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.RestaurantPrice = (global::System.String)Value;
        }

        private object get_287_BusinessData_CurrencySymbol(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.CurrencySymbol;
        }
        private void set_287_BusinessData_CurrencySymbol(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.CurrencySymbol = (global::System.String)Value;
        }

        private object get_288_BusinessData_RestaurantPriceEnum(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.RestaurantPriceEnum;
        }
        private void set_288_BusinessData_RestaurantPriceEnum(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.RestaurantPriceEnum = (global::System.Int32)Value;
        }

        private object get_289_BusinessData_Cuisines(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.Cuisines;
        }
        private void set_289_BusinessData_Cuisines(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.Cuisines = (global::System.Collections.Generic.List<System.String>)Value;
        }

        private object get_290_BusinessData_Amenities(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.Amenities;
        }
        private void set_290_BusinessData_Amenities(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.Amenities = (global::System.Collections.Generic.List<System.String>)Value;
        }

        private object get_291_BusinessData_CategoryDetails(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.CategoryDetails;
        }
        private void set_291_BusinessData_CategoryDetails(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.CategoryDetails = (global::System.Collections.Generic.List<global::DataTypes.MapSearch.CategoryDetail>)Value;
        }

        private object get_292_CategoryDetail_CategoryId(object instance) {
        global::DataTypes.MapSearch.CategoryDetail that = (global::DataTypes.MapSearch.CategoryDetail)instance;
        return that.CategoryId;
        }
        private void set_292_CategoryDetail_CategoryId(object instance, object Value) {
        global::DataTypes.MapSearch.CategoryDetail that = (global::DataTypes.MapSearch.CategoryDetail)instance;
        that.CategoryId = (global::System.String)Value;
        }

        private object get_293_CategoryDetail_CategoryName(object instance) {
        global::DataTypes.MapSearch.CategoryDetail that = (global::DataTypes.MapSearch.CategoryDetail)instance;
        return that.CategoryName;
        }
        private void set_293_CategoryDetail_CategoryName(object instance, object Value) {
        global::DataTypes.MapSearch.CategoryDetail that = (global::DataTypes.MapSearch.CategoryDetail)instance;
        that.CategoryName = (global::System.String)Value;
        }

        private object get_294_CategoryDetail_Role(object instance) {
        global::DataTypes.MapSearch.CategoryDetail that = (global::DataTypes.MapSearch.CategoryDetail)instance;
        return that.Role;
        }
        private void set_294_CategoryDetail_Role(object instance, object Value) {
        global::DataTypes.MapSearch.CategoryDetail that = (global::DataTypes.MapSearch.CategoryDetail)instance;
        that.Role = (global::System.String)Value;
        }

        private object get_295_BusinessData_Distance(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.Distance;
        }
        private void set_295_BusinessData_Distance(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.Distance = (global::System.Double)Value;
        }

        private object get_296_BusinessData_EntityId(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.EntityId;
        }
        private void set_296_BusinessData_EntityId(object instance, object Value) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        that.EntityId = (global::System.String)Value;
        }

        private object get_297_BusinessData_Attributions(object instance) {
        global::DataTypes.MapSearch.BusinessData that = (global::DataTypes.MapSearch.BusinessData)instance;
        return that.Attributions;
        }
    }
}
