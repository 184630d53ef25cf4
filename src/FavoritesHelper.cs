/*
 * Keeps the user's favorite places and routes in step between the in-memory favorites page model
 * and the roaming application settings. Places are stored as one composite value per entity id
 * under a "places" sub-container, and routes as one sub-container per route id holding origin,
 * destination and route composites, all below a shared "favorites" container. Add and remove
 * commands update the model lists, the on-map list and roaming storage together, while the load,
 * merge and reorder methods rebuild or reconcile the lists from storage. Entity ids built from
 * rounded coordinates, venue ids or business ids tie stored entries to model items. Any exception
 * while reading stored favorites wipes the places and routes containers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Utils;
using Windows.Devices.Geolocation;
using Windows.Storage;
using Windows.System;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using ApplicationDataCompositeValue = Windows.Storage.ApplicationDataCompositeValue;
using IDictionary = System.Collections.Generic.IDictionary<string, object>;

namespace Map
{
    using Landmarks;
    using Feedback;
    using global::Requests.MapSearch;
    using Common;
    using Map.MapControl;
    using Map.Utils;
    using Windows.UI.Xaml.Media;
    using DataTypes;
    using DataTypes.Favorites;
    using DataTypes.Directions;
    using System.Collections.ObjectModel;
    using DataTypes.MapSearch;
    using DataTypes.Venue;
    using Windows.Data.Xml.Dom;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Media.Imaging;
    using BusinessData = DataTypes.MapSearch.BusinessData;
    using VenueItemData = Map.MapControl.VenueItemData;

    /// <summary>
    /// Stateless static helper; all shared state lives in App.Current.Model (the favorites page
    /// model, selection, results) and in ApplicationData.Current.RoamingSettings.
    /// </summary>
    public class FavoritesHelper
    {
        /// <summary>
        /// Short keys under which favorite data is written into roaming composite values; renaming
        /// any of them stops previously saved favorites from being read back, because the read
        /// paths look up the same constants.
        /// </summary>
        private const string FavoritesContainerName           = "favorites";
        private const string FavoritePlacesContainerName      = "places";
        private const string FavoriteRoutesContainerName      = "routes";
        private const string FavoritesDescription             = "desc";
        private const string FavoritesRoute                   = "froute";
        private const string FavoritesRouteOrigin             = "rorigin";
        private const string FavoritesRouteDestination        = "rdestination";
        private const string FavoritesName                    = "name";
        private const string FavoritesRouteName               = "rname";
        private const string FavoritesRouteMode               = "rmode";
        private const string FavoritesRouteOptions            = "ropt";
        private const string FavoritesUrl                     = "url";
        private const string FavoritesAddress                 = "addr";
        private const string FavoritesZoomLevel               = "lvl";
        private const string FavoritesShowOnMap               = "show";
        private const string FavoritesEntityId                = "id";
        private const string FavoritesOrder                   = "order";
        private const string FavoritesGeoLat                  = "lat";
        private const string FavoritesGeoLon                  = "lon";
        private const string FavoritesIsBusiness              = "buss";
        private const string FavoritesCategory                = "categ";
        /// <summary>
        /// Stores the modification time as an invariant-culture string; the merge logic compares it
        /// against in-memory times, and only a strictly later stored time replaces local data.
        /// </summary>
        private const string FavoritesModified                = "time";
        private const string FavoritesVersion                 = "ver";
        private const string FavoritesPhone                   = "ph";
        private const string FavoritesCountry                 = "coun";
        private const string FavoritesCity                    = "cit";
        private const string FavoritesState                   = "st";
        private const string FavoritesPostalCode              = "po";
        private const string FavoritesStreet                  = "str";
        private const string FavoritesOriginalName            = "oname";

        /// <summary>
        /// Routes are told apart from places by their SummaryData type. Any exception thrown while
        /// saving is swallowed, so a failed save leaves the model changed but storage untouched,
        /// with no error shown.
        /// </summary>
        public static void SaveFavoriteToLocalSettings(FavoriteablePlace favorite)
        {
            try
            {
                if (favorite is SummaryData)
                {
                    SaveFavoriteRouteToLocalSettings(favorite as SummaryData);
                }
                else
                {
                    SaveFavoritePlaceToLocalSettings(favorite);
                }
            }
            catch (Exception /*ex*/)
            {
            }
        }

        /// <summary>
        /// Refreshes the result surface header first when the details view of a selected place is
        /// open, then writes the place under the places sub-container keyed by its
        /// FavoriteEntity.EntityId.
        /// </summary>
        private static void SaveFavoritePlaceToLocalSettings(FavoriteablePlace favorite)
        {
            AppPageModel pageModel = App.Current.Model;
            if (pageModel.SelectedPlace != null && pageModel.ShowDetails)
            {
                pageModel.Activations.RefreshResultSurfaceHeader();
            }

            var roamingFolder = ApplicationData.Current.RoamingSettings;
            ApplicationDataContainer containerFolder = null;
            // Creates the top-level favorites container on first use; otherwise the existing one
            // is opened.
            if (!roamingFolder.Containers.ContainsKey(FavoritesContainerName))
            {
                containerFolder = roamingFolder.CreateContainer(FavoritesContainerName, ApplicationDataCreateDisposition.Always);
            }
            else
            {
                containerFolder = roamingFolder.Containers[FavoritesContainerName];
            }

            if (containerFolder != null)
            {
                ApplicationDataContainer container = null;
                // When the places key is absent from the container's values, CreateContainer with
                // the Always disposition is used, which opens the sub-container if it already
                // exists instead of failing.
                if (containerFolder.Values != null && !containerFolder.Values.ContainsKey(FavoritePlacesContainerName))
                {
                    container = containerFolder.CreateContainer(FavoritePlacesContainerName, ApplicationDataCreateDisposition.Always);
                }
                else
                {
                    container = containerFolder.Values[FavoritePlacesContainerName] as ApplicationDataContainer;
                }

                ApplicationDataCompositeValue placeContainer = null;
                // A new composite is started for an id not yet stored; for an existing id the
                // stored composite is reused so keys that SaveEntityDetailsToCompositeValue does
                // not write stay as they were.
                if (container.Values != null && !container.Values.ContainsKey(favorite.FavoriteEntity.EntityId))
                {
                    placeContainer = new ApplicationDataCompositeValue();
                }
                else
                {
                    placeContainer = container.Values[favorite.FavoriteEntity.EntityId] as ApplicationDataCompositeValue;
                }

                if (placeContainer != null)
                {
                    string phone = string.Empty;
                    string country = string.Empty;
                    string city = string.Empty;
                    string postal = string.Empty;
                    string subdivision = string.Empty;
                    string streetAddress = string.Empty;

                    // Only business and venue favorites carry phone and structured address parts;
                    // every other kind is stored with empty strings for these fields.
                    if (favorite is BusinessData)
                    {
                        phone = (favorite as BusinessData).Phonenumber;
                        country = (favorite as BusinessData).Country;
                        city = (favorite as BusinessData).City;
                        postal = (favorite as BusinessData).Postal;
                        subdivision = (favorite as BusinessData).Subdivision;
                        streetAddress = (favorite as BusinessData).AddressLine;
                    }
                    else if (favorite is VenueItemData)
                    {
                        phone = (favorite as VenueItemData).PhoneNumber;
                        // Venue address parts are read only when both the venue entity and its
                        // address exist, so a venue without them keeps empty address strings.
                        if ((favorite as VenueItemData).VenueEntity != null &&
                            (favorite as VenueItemData).VenueEntity.Address != null)
                        {
                            country = (favorite as VenueItemData).VenueEntity.Address.CountryRegionCode;
                            city = (favorite as VenueItemData).VenueEntity.Address.Locality;
                            postal = (favorite as VenueItemData).VenueEntity.Address.PostalCode;
                            subdivision = (favorite as VenueItemData).VenueEntity.Address.AdminDistrict;
                            streetAddress = (favorite as VenueItemData).VenueEntity.Address.AddressLine;
                        }
                    }
                    SaveEntityDetailsToCompositeValue(placeContainer, favorite.FavoriteEntity, favorite.FavoriteEntity.EntityId, favorite.Name, favorite.LatLong, phone, country, city, postal, subdivision, streetAddress, favorite.OriginalName);
                    // Assigning the composite back under the entity id is the step that stores the
                    // finished record in roaming settings.
                    container.Values[favorite.FavoriteEntity.EntityId] = placeContainer;
                }
            }
        }

        /// <summary>
        /// Writes one favorite's fields into a composite value; does nothing when the composite or
        /// the entity details are null. The optional address parts default to empty strings, which
        /// is what route endpoints get.
        /// </summary>
        private static void SaveEntityDetailsToCompositeValue(ApplicationDataCompositeValue favoriteDetails, FavoriteEntityDetails favoriteEntity, string entityId, string name, GeoPoint latLong, string phoneNumber, string country = "", string city = "", string postal = "", string state = "", string streetAddress = "", string originalName = "")
        {
            if (favoriteDetails != null && favoriteEntity != null)
            {
                favoriteDetails[FavoritesEntityId] = entityId;
                favoriteDetails[FavoritesDescription] = favoriteEntity.Description;
                favoriteDetails[FavoritesAddress] = favoriteEntity.Address;
                favoriteDetails[FavoritesName] = name;
                favoriteDetails[FavoritesZoomLevel] = favoriteEntity.MapZoomLevel;
                favoriteDetails[FavoritesPhone] = phoneNumber;
                favoriteDetails[FavoritesOrder] = favoriteEntity.Order;
                favoriteDetails[FavoritesShowOnMap] = favoriteEntity.ShowOnMap;
                favoriteDetails[FavoritesUrl] = favoriteEntity.Url;
                favoriteDetails[FavoritesCountry] = country;
                favoriteDetails[FavoritesCity] = city;
                favoriteDetails[FavoritesPostalCode] = postal;
                favoriteDetails[FavoritesStreet] = streetAddress;
                favoriteDetails[FavoritesState] = state;
                favoriteDetails[FavoritesOriginalName] = originalName;
                // Coordinates are written only for a non-null point; CreateFavoritePlace and
                // CreateFavoriteRoute later cast both keys to double, so an entry stored without
                // them cannot be read back.
                if (latLong != null)
                {
                    favoriteDetails[FavoritesGeoLat] = latLong.Latitude;
                    favoriteDetails[FavoritesGeoLon] = latLong.Longitude;
                }

                favoriteDetails[FavoritesIsBusiness] = favoriteEntity.IsBusiness;
                // The category is stored as its integer value;
                // RetrieveEntityDetailsFromCompositeValue parses it back with Enum.Parse on the
                // numeric string.
                favoriteDetails[FavoritesCategory] = (int)favoriteEntity.Category;
                favoriteDetails[FavoritesModified] = favoriteEntity.ModifiedTime.ToString(CultureInfo.InvariantCulture);
                favoriteDetails[FavoritesVersion] = "1.0";
            }
        }

        /// <summary>
        /// Requires at least two waypoints: index 0 is the origin and index 1 the destination.
        /// FavoriteEntity must be a FavoriteRouteEntityDetails, since it is cast to that type for
        /// names, mode and options.
        /// </summary>
        private static void SaveFavoriteRouteToLocalSettings(SummaryData favorite)
        {
            RouteLocation origin = favorite.WayPoints[0];
            RouteLocation destination = favorite.WayPoints[1];

            var roamingFolder = ApplicationData.Current.RoamingSettings;
            ApplicationDataContainer containerFolder = null;
            if (!roamingFolder.Containers.ContainsKey(FavoritesContainerName))
            {
                containerFolder = roamingFolder.CreateContainer(FavoritesContainerName, ApplicationDataCreateDisposition.Always);
            }
            else
            {
                containerFolder = roamingFolder.Containers[FavoritesContainerName];
            }

            if (containerFolder != null)
            {
                ApplicationDataContainer container = null;
                if (!containerFolder.Containers.ContainsKey(FavoriteRoutesContainerName))
                {
                    container = containerFolder.CreateContainer(FavoriteRoutesContainerName, ApplicationDataCreateDisposition.Always);
                }
                else
                {
                    container = containerFolder.Containers[FavoriteRoutesContainerName];
                }

                ApplicationDataContainer routeContainer = null;
                // Each route gets its own sub-container named by its entity id; CreateContainer
                // with Always reuses one that already exists.
                if (container.Values != null && !container.Containers.ContainsKey(favorite.FavoriteEntity.EntityId))
                {
                    routeContainer = container.CreateContainer(favorite.FavoriteEntity.EntityId, ApplicationDataCreateDisposition.Always);
                }
                else
                {
                    routeContainer = container.Containers[favorite.FavoriteEntity.EntityId];
                }

                if (routeContainer != null)
                {
                    // Route origin container
                    ApplicationDataCompositeValue routeOrgContainer = new ApplicationDataCompositeValue();
                    // Origin and destination records share the route's entity details but get
                    // coordinate-based ids of their own, for example 47.123457_-122.987654 for an
                    // origin at 47.1234567, -122.9876543.
                    SaveEntityDetailsToCompositeValue(
                        routeOrgContainer,
                        favorite.FavoriteEntity,
                        GetLocationEntityId(origin.LatLong.Latitude, origin.LatLong.Longitude),
                        ((FavoriteRouteEntityDetails)favorite.FavoriteEntity).OriginName,
                        origin.LatLong,
                        string.Empty);
                    routeContainer.Values[FavoritesRouteOrigin] = routeOrgContainer;
                    // Route Destination container
                    ApplicationDataCompositeValue routeDestContainer = new ApplicationDataCompositeValue();
                    SaveEntityDetailsToCompositeValue(
                        routeDestContainer,
                        favorite.FavoriteEntity,
                        GetLocationEntityId(destination.LatLong.Latitude, destination.LatLong.Longitude),
                        ((FavoriteRouteEntityDetails)favorite.FavoriteEntity).DestinationName,
                        destination.LatLong,
                        string.Empty);
                    routeContainer.Values[FavoritesRouteDestination] = routeDestContainer;

                    // Route container
                    ApplicationDataCompositeValue routeDataContainer = new ApplicationDataCompositeValue();
                    // The route record carries the route id built from both endpoints and the
                    // mode, the destination name as its name, and coordinates taken from a freshly
                    // constructed GeoPoint rather than from a waypoint.
                    SaveEntityDetailsToCompositeValue(
                        routeDataContainer,
                        favorite.FavoriteEntity,
                        GetRouteEntityId(origin.LatLong.Latitude, origin.LatLong.Longitude, destination.LatLong.Latitude, destination.LatLong.Longitude, ((FavoriteRouteEntityDetails)favorite.FavoriteEntity).Mode),
                        ((FavoriteRouteEntityDetails)favorite.FavoriteEntity).DestinationName,
                        new GeoPoint(),
                        string.Empty
                        );
                    // route details
                    routeDataContainer[FavoritesRouteName] = ((FavoriteRouteEntityDetails)favorite.FavoriteEntity).RouteName;
                    // Mode and avoid options are stored as enum names so CreateFavoriteRoute can
                    // parse them back with Enum.Parse.
                    routeDataContainer[FavoritesRouteMode] = ((FavoriteRouteEntityDetails)favorite.FavoriteEntity).Mode.ToString();
                    routeDataContainer[FavoritesRouteOptions] = ((FavoriteRouteEntityDetails)favorite.FavoriteEntity).DirectionsOptions.ToString();
                    //Add to the container
                    routeContainer.Values[FavoritesRoute] = routeDataContainer;
                }
            }
        }

        /// <summary>
        /// Removes a favorite from the model lists and roaming storage. For a place, reset clears
        /// its description and, together with a current-location match, resets the current-location
        /// favorite; deleteFromMap controls removal from the on-map list.
        /// </summary>
        public static void RemoveFavorite(FavoriteablePlace place, Boolean reset = true, bool deleteFromMap = true)
        {
            AppPageModel pageModel = App.Current.Model;
            /// remove from pivot list
            if (place is SummaryData)
            {
                MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();
                propertyBag.AddString("Type", place.FavoriteEntity.Category.ToString());
                propertyBag.AddString("GridLayout", Enum.GetName(typeof(FlowDirection), pageModel.UiFlowDirection));
                Instrumentation.LogClientClickEvent("RemoveFavoriteRoute", "Favorites", propertyBag);

                pageModel.FavoritesPageModel.FavoriteRoutes.Remove(place);
                place.IsFavorite = false;
                RemoveFavoriteRouteFromLocalSettings(place.FavoriteEntity.EntityId);
                return;
            }
            else if (place is FavoriteablePlace)
            {
                MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();
                propertyBag.AddString("Type", place.FavoriteEntity.Category.ToString());
                propertyBag.AddString("GridLayout", Enum.GetName(typeof(FlowDirection), pageModel.UiFlowDirection));
                Instrumentation.LogClientClickEvent("RemoveFavoritePlace", "Favorites", propertyBag);

                pageModel.FavoritesPageModel.FavoritePlaces.Remove(place);
                place.IsFavorite = false;
                // With reset false the description is kept on the object, which lets a caller
                // re-save it later.
                if (reset)
                {
                    place.FavoriteEntity.Description = string.Empty;
                }

                // A renamed favorite gets its name from before it was favorited back, when one was
                // recorded.
                if (!string.IsNullOrEmpty(place.OriginalName))
                {
                    place.Name = place.OriginalName;
                }

                RemoveFavoritePlaceFromLocalSettings(place.FavoriteEntity.EntityId);
            }

            if (deleteFromMap)
            {
                /// remove from map if favorite is marked to appear on map
                var favoriteLandmark = pageModel.FavoritesPageModel.FavoritePlacesOnMap.Where(favPlace => favPlace.FavoriteEntity.EntityId == place.FavoriteEntity.EntityId);
                if (favoriteLandmark != null && favoriteLandmark.Any())
                {
                    pageModel.FavoritesPageModel.FavoritePlacesOnMap.Remove(favoriteLandmark.First());
                    if (pageModel.SelectedPlace == place)
                    {
                        pageModel.SelectedPlace = null;
                    }
                }
            }
            
            // if the fav removed was for home location, insert empty favorite as home tile
            if (place.FavoriteEntity.Category == FavoriteSpecialCategory.Home)
            {
                AddHomeFavoriteTile();
            }

            // The current location's coordinate id is compared with the removed id; a match means
            // the removed place was the current-location favorite, which is then reset.
            if (reset && pageModel.HighFrequencyModel.CurrentLocation != null && place.FavoriteEntity.EntityId == GetLocationEntityId(pageModel.HighFrequencyModel.CurrentLocation.Latitude, pageModel.HighFrequencyModel.CurrentLocation.Longitude))
            {
                pageModel.Activations.ResetMePoiFavorite();
            }
        }

        /// <summary>
        /// Deletes the stored composite for a place; does nothing when the id is null or empty or
        /// when any container level is missing.
        /// </summary>
        public static void RemoveFavoritePlaceFromLocalSettings(string entityId)
        {
            var settings = ApplicationData.Current.RoamingSettings;

            if (settings.Containers.ContainsKey(FavoritesContainerName) && !string.IsNullOrEmpty(entityId))
            {
                var folder = settings.Containers[FavoritesContainerName];
                if (folder != null && folder.Containers.ContainsKey(FavoritePlacesContainerName))
                {
                    var places = folder.Containers[FavoritePlacesContainerName];
                    if (places != null && places.Values != null && places.Values.ContainsKey(entityId))
                    {
                        places.Values.Remove(entityId);
                    }
                }
            }
        }

        /// <summary>
        /// Routes are stored as sub-containers, so removal deletes the whole container with its
        /// origin, destination and route records.
        /// </summary>
        public static void RemoveFavoriteRouteFromLocalSettings(string entityId)
        {
            var settings = ApplicationData.Current.RoamingSettings;

            if (settings.Containers.ContainsKey(FavoritesContainerName) && !string.IsNullOrEmpty(entityId))
            {
                var folder = settings.Containers[FavoritesContainerName];
                if (folder != null && folder.Containers.ContainsKey(FavoriteRoutesContainerName))
                {
                    var routes = folder.Containers[FavoriteRoutesContainerName];
                    if (routes != null && routes.Containers.Keys != null && routes.Containers.ContainsKey(entityId))
                    {
                        routes.DeleteContainer(entityId);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the in-memory places and routes with what roaming storage holds. A missing
        /// sub-container is passed on as null, which leaves that list untouched; any exception,
        /// such as a malformed stored entry, clears both stored containers.
        /// </summary>
        public static void RetrieveFavoritesFromLocalSettings()
        {
            try
            {
                AppPageModel pageModel = App.Current.Model;
                var settings = ApplicationData.Current.RoamingSettings;

                if (settings.Containers.ContainsKey(FavoritesContainerName) && settings.Containers[FavoritesContainerName].Values != null)
                {
                    ApplicationDataContainer placesContainer = null;
                    ApplicationDataContainer routesContainer = null;
                    if (settings.Containers[FavoritesContainerName].Containers.ContainsKey(FavoritePlacesContainerName))
                    {
                        placesContainer = settings.Containers[FavoritesContainerName].Containers[FavoritePlacesContainerName];
                    }

                    if (settings.Containers[FavoritesContainerName].Containers.ContainsKey(FavoriteRoutesContainerName))
                    {
                        routesContainer = settings.Containers[FavoritesContainerName].Containers[FavoriteRoutesContainerName];
                    }
                   
                    RetrieveFavoritePlacesFromLocalSettings(placesContainer);
                    RetrieveFavoriteRoutesFromLocalSettings(routesContainer);

                }
            }
            catch (Exception)
            {
                ClearRoamingData();
            }
        }

        /// <summary>
        /// Builds a fresh ObservableCollection of places ordered by their stored Order, replacing
        /// the existing collection object, so bindings to the old instance no longer see updates.
        /// </summary>
        public static void RetrieveFavoritePlacesFromLocalSettings(ApplicationDataContainer placesContainer)
        {
            AppPageModel pageModel = App.Current.Model;
            if (placesContainer != null &&
                placesContainer.Values != null &&
                placesContainer.Values.Any())
            {
                // roaming
                var places = from id in placesContainer.Values.Keys
                              where placesContainer.Values[id] is ApplicationDataCompositeValue
                              select CreateFavoritePlace(placesContainer.Values[id] as ApplicationDataCompositeValue, id);

                places = places.OrderBy(place => place.FavoriteEntity.Order);
                pageModel.FavoritesPageModel.FavoritePlaces = new System.Collections.ObjectModel.ObservableCollection<FavoriteablePlace>(places);
                Utils.Extensions.GetLastSelectedPlace(pageModel.FavoritesPageModel.FavoritePlaces, pageModel);
            }
        }

        /// <summary>
        /// Rebuilds a business favorite from stored fields; the single stored address string fills
        /// both the single-line address and a one-line multi-line address.
        /// </summary>
        private static BusinessData CreateBusinessFavorite(string name, GeoPoint geo, string entityId, string phoneNumber, FavoriteEntityDetails favoriteEntity, string country, string city, string postal, string state, string street, string originalName)
        {
            AppPageModel pageModel = App.Current.Model;
            BusinessData businessData = new BusinessData(country, city, postal, state, street);
            businessData.LatLong = geo;
            businessData.IsFavorite = true;
            businessData.FavoriteEntity = favoriteEntity;
            businessData.SingleLineAddress = favoriteEntity.Address;
            businessData.MultiLineAddress = new List<string>() { favoriteEntity.Address };
            businessData.Phonenumber = phoneNumber;
            businessData.Name = name;
            businessData.EntityId = entityId;
            businessData.OriginalName = originalName;
            SetupCommands(businessData);
            return businessData;
        }

        /// <summary>
        /// Attaches the commands a favorite tile or detail view binds to. Directions, favorite and
        /// edit commands are always replaced; nearby is added only when the platform is loaded,
        /// nearby is enabled and no nearby command exists yet; the rest depends on the concrete
        /// type.
        /// </summary>
        public static void SetupCommands(FavoriteablePlace placeData)
        {
            AppPageModel pageModel = App.Current.Model;
            placeData.DirectionsCommand = new CommandObject(param =>
            {
                pageModel.Activations.ActivateDirectionsBlade(true);
            })
            { Caption = Common.ResourceManager.Instance.DirectionsFlyOutButton };
            placeData.FavoritesCommand = new CommandObject(param => { ExecuteFavoritesCommand(param, placeData); });
            if (pageModel.PlatformLoaded && Helper.IsNearbyEnabled.Value && placeData.NearbyCommand == null)
            {
                placeData.NearbyCommand = new CommandObject(param => { pageModel.Activations.ActivateNearbyBlade(placeData, placeData.Name); })
                { Caption = Common.ResourceManager.Instance.NearbyButtonLabel, Tip = Common.ResourceManager.Instance.NearbyButtonTooltip };
            }
            placeData.EditCommand = new CommandObject((param) =>
            {
                ExecuteEditCommand(param, placeData);
            });
            if (placeData is BusinessData)
            {
                BusinessData businessData = placeData as BusinessData;
                // A phone command exists only for a non-empty number; it launches a tel URI only
                // when Helper.GetPhoneUri returns one.
                if (!businessData.Phonenumber.IsNullOrEmpty())
                {
                    businessData.PhoneCommand = new CommandObject(async param =>
                    {
                        var uri = Helper.GetPhoneUri(businessData.Phonenumber);
                        if (uri != null)
                        {
                            await Helper.LaunchTelUri(uri);
                        }
                    });
                }

                businessData.DetailsCommand = new CommandObject(param =>
                    {
                        pageModel.ShowDetails = true;
                    });

                if (!businessData.URL.IsNullOrEmpty())
                {
                    string url = businessData.URL;
                    Uri uri = null;
                    var success = Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out uri);
                    if (!success || !uri.IsAbsoluteUri)
                    {
                        url = "http://" + url;
                        success = Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out uri);
                        if (!success || !uri.IsAbsoluteUri)
                        {
                            uri = null;
                        }
                    }

                    if (uri != null)
                    {
                        businessData.WebsiteCommand = new CommandObject(async param =>
                        {
                            await Launcher.LaunchUriAsync(uri);
                        }) { Caption = ResourceManager.Instance.WebsiteTaskButton };
                    }
                }

                businessData.AttributionCommand = new CommandObject((object param) =>
                {
                    // Attribution links arrive as the command parameter; any parameter that is not
                    // an AttributionItem is ignored.
                    var attributionParam = param as AttributionItem;
                    if (attributionParam != null)
                    {
                        Windows.System.Launcher.LaunchUriAsync(new Uri(attributionParam.Url));
                    }
                });

                businessData.FeedbackCommand = new CommandObject(param =>
                {
                    // An open business feedback session is reused when its UniqueID equals this
                    // business's EntityId; otherwise a new session is created with a location
                    // built from the business name and coordinates.
                    BusinessDetailsFeedbackSession OldSession = pageModel.FeedbackSession as BusinessDetailsFeedbackSession;
                    if (OldSession == null ||
                        OldSession.UniqueID != businessData.EntityId)
                    {
                        BusinessDetailsFeedbackSession NewSession = new BusinessDetailsFeedbackSession(businessData);
                        NewSession.Place = new CustomLocation(businessData.Name, businessData.LatLong, PlaceType.CurrentLocation);
                        pageModel.FeedbackSession = NewSession;
                    }

                    pageModel.Activations.ActivateFeedbackBlade();
                })
                {
                    Caption = Common.ResourceManager.Instance.FeedbackProblemReportTitle
                };
            }
            else if (placeData is LocationData)
            {
                LocationData locationData = placeData as LocationData;

                locationData.DetailsCommand = new CommandObject(param =>
                {
                    pageModel.ShowDetails = true;
                });
                locationData.FeedbackCommand = new CommandObject(param =>
                {
                    // Location feedback reuses the session only when its UniqueID matches
                    // SearchResultsFeedbackSession.GetUniqueID for this location, and a new
                    // session receives the single-line address.
                    string address = locationData.SingleLineAddress;
                    SearchResultsFeedbackSession OldSession = pageModel.FeedbackSession as SearchResultsFeedbackSession;
                    if (OldSession == null ||
                        OldSession.UniqueID != SearchResultsFeedbackSession.GetUniqueID(locationData))
                    {
                        var NewSession = new SearchResultsFeedbackSession(address, locationData);
                        pageModel.FeedbackSession = NewSession;
                    }
                    pageModel.Activations.ActivateFeedbackBlade();
                })
                {
                    Caption = Common.ResourceManager.Instance.FeedbackProblemReportTitle
                };
                locationData.WeatherCommand = new CommandObject(async param =>
                {
                    // The weather command launches only when the location can build a weather app
                    // URI.
                    var uri = locationData.BuildWeatherAppUri();
                    if (uri != null)
                    {
                        await Launcher.LaunchUriAsync(uri);
                    }
                });
            }
            else if (placeData is VenueItemData)
            {
                VenueItemData venueItemData = placeData as VenueItemData;

                venueItemData.DetailsCommand = new CommandObject(param =>
                {
                    pageModel.ShowDetails = true;
                });

                venueItemData.FeedbackCommand = new CommandObject(param =>
                {
                    // Venue feedback follows the same reuse rule, keyed by
                    // VenueItemDetailsFeedbackSession.GetUniqueID.
                    VenueItemDetailsFeedbackSession OldSession = pageModel.FeedbackSession as VenueItemDetailsFeedbackSession;
                    if (OldSession == null ||
                        OldSession.UniqueID != VenueItemDetailsFeedbackSession.GetUniqueID(venueItemData))
                    {
                        VenueItemDetailsFeedbackSession newSession = new VenueItemDetailsFeedbackSession(venueItemData);
                        pageModel.FeedbackSession = newSession;
                    }

                    pageModel.Activations.ActivateFeedbackBlade();
                })
                {
                    Caption = Common.ResourceManager.Instance.FeedbackProblemReportTitle
                };
            }
        }

        /// <summary>
        /// Brings every place's nearby command in line with whether nearby is currently available:
        /// missing commands are created when it is, and all are cleared when it is not.
        /// </summary>
        public static void UpdateFavoritesCommandOnRegionChange()
        {
            AppPageModel pageModel = App.Current.Model;

            var nearbyEnabled = pageModel.PlatformLoaded && Helper.IsNearbyEnabled.Value;
            // update nearby command for the favorite list.
            foreach (FavoriteablePlace place in pageModel.FavoritesPageModel.FavoritePlaces)
            {
                if (nearbyEnabled)
                {
                    if (place.NearbyCommand == null)
                    {
                        // this is mostly for the old favorites which existed prior to adding nearby command.
                        place.NearbyCommand = new CommandObject(param => { pageModel.Activations.ActivateNearbyBlade(place, place.Name); })
                            { Caption = Common.ResourceManager.Instance.NearbyButtonLabel, Tip = Common.ResourceManager.Instance.NearbyButtonTooltip};
                    }
                }
                else
                {
                    place.NearbyCommand = null;
                }
            }
        }

        /// <summary>
        /// Rebuilds a plain location favorite; unlike businesses it keeps no phone or structured
        /// address, only the stored address string.
        /// </summary>
        private static LocationData CreateLocationFavorite(string name, GeoPoint geo, string entityId, FavoriteEntityDetails favoriteEntity, string originalName)
        {
            AppPageModel pageModel = App.Current.Model;
            LocationData locationResult = new LocationData();
            locationResult.Name = name;
            locationResult.SingleLineAddress = favoriteEntity.Address;
            locationResult.FavoriteEntity = favoriteEntity;
            locationResult.IsFavorite = true;
            locationResult.LatLong = geo;
            locationResult.OriginalName = originalName;
            SetupCommands(locationResult);
            return locationResult;
        }

        /// <summary>
        /// Turns one stored place composite into a model object. Coordinates, name and the required
        /// entity keys must be present; phone, address parts and original name fall back to empty
        /// strings when their key is missing.
        /// </summary>
        private static FavoriteablePlace CreateFavoritePlace(ApplicationDataCompositeValue favoriteDetails, string id)
        {
            GeoPoint location = new GeoPoint
            {
                Latitude = (double)favoriteDetails[FavoritesGeoLat],
                Longitude = (double)favoriteDetails[FavoritesGeoLon]
            };
            string name = favoriteDetails[FavoritesName] as string;
            FavoriteEntityDetails favoriteEntity = new FavoriteEntityDetails();
            RetrieveEntityDetailsFromCompositeValue(favoriteDetails, favoriteEntity, id);
            string originalName = favoriteDetails.Keys.Contains(FavoritesOriginalName) ? favoriteDetails[FavoritesOriginalName] as string : string.Empty;

            // The stored business flag alone decides the type, so venue favorites, which are saved
            // with the flag set, come back as BusinessData.
            if (favoriteEntity.IsBusiness)
            {
                string phone = favoriteDetails.Keys.Contains(FavoritesPhone) ? favoriteDetails[FavoritesPhone] as string : string.Empty;
                string country = favoriteDetails.Keys.Contains(FavoritesCountry) ? favoriteDetails[FavoritesCountry] as string : string.Empty;
                string city = favoriteDetails.Keys.Contains(FavoritesCity) ? favoriteDetails[FavoritesCity] as string : string.Empty;
                string postal = favoriteDetails.Keys.Contains(FavoritesPostalCode) ? favoriteDetails[FavoritesPostalCode] as string : string.Empty;
                string street = favoriteDetails.Keys.Contains(FavoritesStreet) ? favoriteDetails[FavoritesStreet] as string : string.Empty;
                string state = favoriteDetails.Keys.Contains(FavoritesState) ? favoriteDetails[FavoritesState] as string : string.Empty;
                return CreateBusinessFavorite(name, location, id, phone, favoriteEntity, country, city, postal, state, street, originalName);
            }
            else
            {
                return CreateLocationFavorite(name, location, id, favoriteEntity, originalName);
            }
        }

        /// <summary>
        /// Copies stored fields onto existing entity details. Zoom level, order, show-on-map,
        /// business flag, category and time are unboxed or parsed directly and throw when missing
        /// or of another type, which the load methods handle by clearing storage.
        /// </summary>
        private static void RetrieveEntityDetailsFromCompositeValue(ApplicationDataCompositeValue favoriteDetails, FavoriteEntityDetails entity, string entityId)
        {
            if (favoriteDetails != null && entity != null)
            {
                entity.Address = favoriteDetails[FavoritesAddress] as string;
                entity.Description = favoriteDetails[FavoritesDescription] as string;
                entity.EntityId = entityId;
                entity.MapZoomLevel = (int)favoriteDetails[FavoritesZoomLevel];
                entity.Order = (int)favoriteDetails[FavoritesOrder];
                entity.ShowOnMap = (bool)favoriteDetails[FavoritesShowOnMap];
                entity.Url = favoriteDetails[FavoritesUrl] as string;
                entity.IsBusiness = (bool)favoriteDetails[FavoritesIsBusiness];
                // The category is stored as an integer, so ToString gives a numeric string such as
                // "1", which Enum.Parse accepts.
                entity.Category = (FavoriteSpecialCategory)Enum.Parse(typeof(FavoriteSpecialCategory), favoriteDetails[FavoritesCategory].ToString());
                entity.ModifiedTime = DateTime.Parse(favoriteDetails[FavoritesModified] as string, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Replaces the routes collection with routes rebuilt from each stored sub-container,
        /// dropping any that CreateFavoriteRoute cannot build and ordering the rest by their stored
        /// Order.
        /// </summary>
        public static void RetrieveFavoriteRoutesFromLocalSettings(ApplicationDataContainer routesContainer)
        {
            AppPageModel pageModel = App.Current.Model;
            if (routesContainer != null &&
                routesContainer.Containers != null &&
                routesContainer.Containers.Any())
            {
                var routes = from id in routesContainer.Containers.Keys
                             let dict =
                                 new
                                 {
                                     id = id,
                                     favoriteDetails = routesContainer.Containers[id]
                                 }
                             where dict.favoriteDetails != null &&
                                   dict.favoriteDetails.Values != null
                             select CreateFavoriteRoute(dict.favoriteDetails, dict.id);

                routes = routes.Where((place) => place != null).OrderBy((place) => place.FavoriteEntity.Order);
                pageModel.FavoritesPageModel.FavoriteRoutes = new System.Collections.ObjectModel.ObservableCollection<FavoriteablePlace>(routes);
                
            }
        }

        /// <summary>
        /// Rebuilds a route from its three stored records and returns null when any of them is
        /// missing. The origin and destination only supply names, coordinates and details; the
        /// route record supplies name, mode, options and ordering.
        /// </summary>
        public static FavoriteablePlace CreateFavoriteRoute(ApplicationDataContainer favoriteDetails, string id)
        {
            FavoriteablePlace origin = null;
            FavoriteablePlace destination = null;

            ApplicationDataCompositeValue route = favoriteDetails.Values[FavoritesRoute] as ApplicationDataCompositeValue;
            ApplicationDataCompositeValue routeOrigin = favoriteDetails.Values[FavoritesRouteOrigin] as ApplicationDataCompositeValue;
            ApplicationDataCompositeValue routeDestination = favoriteDetails.Values[FavoritesRouteDestination] as ApplicationDataCompositeValue;
            // roaming
            if (route == null || routeOrigin == null || routeDestination == null)
            {
                return null;
            }

            // Place Origin
            origin = new FavoriteablePlace()
            {
                Name = routeOrigin[FavoritesName] as string,
                LatLong =
                    new GeoPoint()
                    {
                        Latitude = (double)routeOrigin[FavoritesGeoLat],
                        Longitude = (double)routeOrigin[FavoritesGeoLon]
                    },
                FavoriteEntity = new FavoriteEntityDetails()
            };
            RetrieveEntityDetailsFromCompositeValue(routeOrigin, origin.FavoriteEntity, routeOrigin[FavoritesEntityId] as string);
            // Place Destination
            destination = new FavoriteablePlace()
            {
                Name = routeDestination[FavoritesName] as string,
                LatLong =
                    new GeoPoint()
                    {
                        Latitude = (double)routeDestination[FavoritesGeoLat],
                        Longitude = (double)routeDestination[FavoritesGeoLon]
                    },
                FavoriteEntity = new FavoriteEntityDetails()
            };
            // Route options
            DirectionRouteMode mode = (DirectionRouteMode)Enum.Parse(typeof(DirectionRouteMode), route[FavoritesRouteMode] as string);
            // Avoid options default to None when the route record has no options key.
            DirectionAvoidOptions directionsOption = DirectionAvoidOptions.None;

            if (route.ContainsKey(FavoritesRouteOptions))
            {
                directionsOption = (DirectionAvoidOptions)Enum.Parse(typeof(DirectionAvoidOptions), route[FavoritesRouteOptions] as string);
            }
            RetrieveEntityDetailsFromCompositeValue(routeDestination, destination.FavoriteEntity, routeDestination[FavoritesEntityId] as string);
            // route Entity details Favorite 
            FavoriteRouteEntityDetails favoriteEntity = new FavoriteRouteEntityDetails();
            favoriteEntity.RouteName = route[FavoritesRouteName] as string;
            favoriteEntity.Mode = mode;
            favoriteEntity.DirectionsOptions = directionsOption;
            favoriteEntity.OriginName = origin.Name;
            favoriteEntity.DestinationName = destination.Name;
            // Reading the route record last sets EntityId to the sub-container's name and fills
            // order, time and the other shared fields from the route record rather than from
            // either endpoint.
            RetrieveEntityDetailsFromCompositeValue(route, favoriteEntity, id);
            // route
            SummaryData favRoute = new SummaryData();
            favRoute.AutomationName = favoriteEntity.RouteName;
            favRoute.FavoriteEntity = favoriteEntity;
            favRoute.Mode = mode;
            favRoute.DirectionsOptions = directionsOption;
            // The rebuilt summary has exactly two named waypoints, matching the index 0 and 1
            // layout that saving and GetFavoriteRouteIndex expect.
            favRoute.WayPoints = new List<RouteLocation>() { RouteLocation.newNamedLocation(origin.Name, origin.LatLong.Latitude, origin.LatLong.Longitude), RouteLocation.newNamedLocation(destination.Name, destination.LatLong.Latitude, destination.LatLong.Longitude) };
            return favRoute;
        }

        /// <summary>
        /// Merges roaming favorites into the existing in-memory lists instead of replacing them,
        /// then re-sorts places by order. All of it runs inside Dispatcher.DispatchOnUIThread, and
        /// any exception clears the stored places and routes.
        /// </summary>
        public static void LoadRoamingFavorites()
        {
            Dispatcher.DispatchOnUIThread(() =>
            {
                try
                {
                    var settings = ApplicationData.Current.RoamingSettings;

                    if (settings.Containers.ContainsKey(FavoritesContainerName) && settings.Containers[FavoritesContainerName].Values != null)
                    {
                        ApplicationDataContainer placesContainer = null;
                        ApplicationDataContainer routesContainer = null;
                        if (settings.Containers[FavoritesContainerName].Containers.ContainsKey(FavoritePlacesContainerName))
                        {
                            placesContainer = settings.Containers[FavoritesContainerName].Containers[FavoritePlacesContainerName];
                        }

                        if (settings.Containers[FavoritesContainerName].Containers.ContainsKey(FavoriteRoutesContainerName))
                        {
                            routesContainer = settings.Containers[FavoritesContainerName].Containers[FavoriteRoutesContainerName];
                        }

                        LoadRoamingFavoritePlaces(placesContainer);
                        LoadRoamingFavoriteRoutes(routesContainer);

                        RefreshFavoritesOrder();
                    }
                }
                catch (Exception)
                {
                    ClearRoamingData();
                }
            });
        }

        /// <summary>
        /// Deletes only the places and routes sub-containers; the top-level favorites container
        /// stays, so later saves recreate the sub-containers inside it.
        /// </summary>
        public static void ClearRoamingData()
        {
            var settings = ApplicationData.Current.RoamingSettings;

            if (settings.Containers.ContainsKey(FavoritesContainerName) && settings.Containers[FavoritesContainerName].Values != null)
            {
                if (settings.Containers[FavoritesContainerName].Containers.ContainsKey(FavoritePlacesContainerName))
                {
                    settings.Containers[FavoritesContainerName].DeleteContainer(FavoritePlacesContainerName);
                }

                if (settings.Containers[FavoritesContainerName].Containers.ContainsKey(FavoriteRoutesContainerName))
                {
                    settings.Containers[FavoritesContainerName].DeleteContainer(FavoriteRoutesContainerName);
                }
            }

        }

        /// <summary>
        /// Replaces the places collection with a copy sorted by Order; OrderBy is stable, so tiles
        /// with equal order, such as placeholder tiles, keep their relative positions.
        /// </summary>
        public static void RefreshFavoritesOrder()
        {
            AppPageModel pageModel = App.Current.Model;
            pageModel.FavoritesPageModel.FavoritePlaces = new ObservableCollection<FavoriteablePlace>(pageModel.FavoritesPageModel.FavoritePlaces.OrderBy(place => place.FavoriteEntity.Order));
        }

        /// <summary>
        /// Reconciles the in-memory places with roaming storage: known ids are updated when the
        /// stored copy is newer, unknown ids are created, and local places with coordinates whose
        /// ids are no longer stored are removed. An empty or missing container skips the whole
        /// merge, including the removal pass.
        /// </summary>
        public static void LoadRoamingFavoritePlaces(ApplicationDataContainer placesContainer)
        {
            AppPageModel pageModel = App.Current.Model;
            List<string> roamingList = new List<string>();
            if (placesContainer != null && placesContainer.Values != null && placesContainer.Values.Any())
            {
                // roaming
                foreach (var id in placesContainer.Values.Keys)
                {
                    var data = placesContainer.Values[id] as ApplicationDataCompositeValue;
                    if (data != null)
                    {
                        var modifiedTime = data[FavoritesModified] as string;
                        int indexOfTem = GetFavoriteItemIndex(id);
                        //update details of existing favorites pivot list.
                        if (indexOfTem >= 0)
                        {
                            var currentFavoritePlace = pageModel.FavoritesPageModel.FavoritePlaces[indexOfTem];
                            // Only a strictly later stored time wins; equal times keep the local
                            // copy. Only the entity details and name are refreshed, so the object,
                            // its commands and its list position stay as they were.
                            if (currentFavoritePlace != null && DateTime.Compare(DateTime.Parse(modifiedTime, CultureInfo.InvariantCulture), currentFavoritePlace.FavoriteEntity.ModifiedTime) > 0)
                            {
                                RetrieveEntityDetailsFromCompositeValue(data,
                                    currentFavoritePlace.FavoriteEntity, id);
                                currentFavoritePlace.Name = data[FavoritesName] as string;
                            }
                        }
                        else //create new fav as its not existing in memory
                        {
                            var category = (FavoriteSpecialCategory)Enum.Parse(typeof(FavoriteSpecialCategory), data[FavoritesCategory].ToString());
                            FavoriteablePlace place = CreateFavoritePlace(data, id);
                            // Favorites with a special category do not go into the ordinary list;
                            // among them the Home category is the one handled here.
                            if (category != FavoriteSpecialCategory.None)
                            {
                                FavoriteablePlace homePlace = null;
                                // update home favorite
                                if (category == FavoriteSpecialCategory.Home)
                                {
                                    homePlace = pageModel.FavoritesPageModel.HomeFavorite;
                                }
                                // remove favorite if exists before
                                if (homePlace != null && homePlace.LatLong != null && homePlace.FavoriteEntity != null)
                                {
                                    // An already configured home is replaced only when the stored
                                    // one is newer; the old home is then taken off the map and
                                    // deleted from storage.
                                    if (DateTime.Compare(DateTime.Parse(modifiedTime, CultureInfo.InvariantCulture), homePlace.FavoriteEntity.ModifiedTime) > 0)
                                    {
                                        if(pageModel.FavoritesPageModel.FavoritePlacesOnMap.Contains(homePlace))
                                        {
                                            pageModel.FavoritesPageModel.FavoritePlacesOnMap.Remove(homePlace);
                                        }
                                        RemoveFavoritePlaceFromLocalSettings(homePlace.FavoriteEntity.EntityId);

                                        if (category == FavoriteSpecialCategory.Home)
                                        {
                                            pageModel.FavoritesPageModel.HomeFavorite = place;
                                        }
                                         
                                    }
                                }
                                else if (category == FavoriteSpecialCategory.Home)
                                {
                                    pageModel.FavoritesPageModel.HomeFavorite = place;
                                }
                            }
                            else // other fav add it in favorite list
                            {
                                pageModel.FavoritesPageModel.FavoritePlaces.Add(place);
                            }
                           
                            // Newly created favorites flagged for the map are added to the on-map
                            // list whatever their category.
                            if (place.FavoriteEntity.ShowOnMap)
                            {
                                pageModel.FavoritesPageModel.FavoritePlacesOnMap.Add(place);
                            }

                        }
                        // Only ids whose value was a composite are recorded, so an entry of
                        // another type counts as absent and its local place is removed below.
                        roamingList.Add(id);
                    }
                }

                // go through local list and delete entries that are not present in the roaming list.
                var placesToDelete = (from place in pageModel.FavoritesPageModel.FavoritePlaces
                                      where place.FavoriteEntity != null && place.LatLong != null && !roamingList.Contains(place.FavoriteEntity.EntityId)
                                      select place).ToList();

                foreach (var item in placesToDelete)
                {
                    pageModel.FavoritesPageModel.FavoritePlaces.Remove(item);

                    // check if the place is a home favorite and save it or delete it.
                    if (item.FavoriteEntity.Category == FavoriteSpecialCategory.Home)
                    {
                        AddHomeFavoriteTile();
                    }

                    // remove from show on map
                    if (pageModel.FavoritesPageModel.FavoritePlacesOnMap.Contains(item))
                    {
                        pageModel.FavoritesPageModel.FavoritePlacesOnMap.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// Reconciles in-memory routes with stored route sub-containers: known routes take the
        /// stored names when the stored copy is newer, and unknown ones are rebuilt and appended.
        /// Unlike places, the removal pass runs even when the container is missing or empty, which
        /// removes every local route that has entity details.
        /// </summary>
        public static void LoadRoamingFavoriteRoutes(ApplicationDataContainer routesContainer)
        {
            AppPageModel pageModel = App.Current.Model;
            List<string> roamingList = new List<string>();
            if (routesContainer != null && routesContainer.Containers != null && routesContainer.Containers.Any())
            {
                // roaming
                foreach (var id in routesContainer.Containers.Keys)
                {
                    var data = routesContainer.Containers[id];
                    if (data != null && data.Values != null)
                    {
                        // update parts or add new route only if its not been similar to the current favorites
                        int indexOfTem = GetFavoriteRouteIndex(id);
                        if (indexOfTem >= 0)
                        {
                            var currentFavoriteRoute = pageModel.FavoritesPageModel.FavoriteRoutes[indexOfTem];
                            if (currentFavoriteRoute != null)
                            {
                                var route = data.Values[FavoritesRoute] as ApplicationDataCompositeValue;
                                var routeOrigin = data.Values[FavoritesRouteOrigin] as ApplicationDataCompositeValue;
                                var routeDestination = data.Values[FavoritesRouteDestination] as ApplicationDataCompositeValue;
                                // A stored route lacking any of its three records is skipped
                                // without changing the local route, but its id is still recorded
                                // below, so the local route is kept.
                                if (route == null || routeOrigin == null || routeDestination == null)
                                {
                                    continue;
                                }

                                var  modifiedTime = route[FavoritesModified] as string;
                                // Only the route, origin and destination names are refreshed from
                                // a newer stored copy; mode, options and order remain as they are
                                // in memory.
                                if (DateTime.Compare(DateTime.Parse(modifiedTime, CultureInfo.InvariantCulture),  currentFavoriteRoute.FavoriteEntity.ModifiedTime) > 0)
                                {
                                    FavoriteRouteEntityDetails favoriteDetail = (FavoriteRouteEntityDetails)currentFavoriteRoute.FavoriteEntity;
                                    favoriteDetail.RouteName = route[FavoritesRouteName] as string;
                                    favoriteDetail.OriginName = routeOrigin[FavoritesName] as string;
                                    favoriteDetail.DestinationName = routeDestination[FavoritesName] as string;
                                }
                            }
                        }
                        else
                        {
                            var newRoute = CreateFavoriteRoute(data, id);
                            if (newRoute != null)
                            {
                                pageModel.FavoritesPageModel.FavoriteRoutes.Add(newRoute);
                            }
                        }
                    }
                    // Every sub-container name is recorded, including ones whose data was null or
                    // could not be built.
                    roamingList.Add(id);
                }
               
            }

            // go through local list and delete entries that are not present in the roaming list.
            var routesToDelete = (from place in pageModel.FavoritesPageModel.FavoriteRoutes
                                 where place.FavoriteEntity != null && !roamingList.Contains(place.FavoriteEntity.EntityId)
                                 select place).ToList();

            foreach (var item in routesToDelete)
            {
                pageModel.FavoritesPageModel.FavoriteRoutes.Remove(item);
            }
        }

        /// <summary>
        /// Shows the removal prompt. A null place produces the multiple-item message; otherwise the
        /// message names the route or place. The remove command carries the place as its Id, which
        /// is how OnRemoveConfirm finds it, and cancel has no handler.
        /// </summary>
        public static async void ShowDeleteConfirmation(FavoriteablePlace place, UICommandInvokedHandler action)
        {
            var deleteMessage = Common.ResourceManager.Instance.FavDeleteMultiple;
            if (place != null)
            {
                deleteMessage = string.Format(Common.ResourceManager.Instance.FavDeleteSingle,
                    place is DataTypes.Directions.SummaryData
                        ? ((FavoriteRouteEntityDetails)place.FavoriteEntity).RouteName
                        : place.Name);
            }

            var dialog = new MessageDialog(deleteMessage);
            // use Removeandkeep as remove button label as it covers the scenario of remove fav from both page and map
            dialog.Commands.Add(new UICommand(Common.ResourceManager.Instance.FavRemoveLabel, action, place));
            dialog.Commands.Add(new UICommand(Common.ResourceManager.Instance.FavCancelLabel));
            await dialog.ShowAsync();
        }

        /// <summary>
        /// Reports whether the favorite matches an item in the current search results by kind and
        /// entity id. No results means false; kinds other than business, venue and location always
        /// count as present.
        /// </summary>
        public static bool IsFavoritePresentInCurrentResult(FavoriteablePlace favorite)
        {
            AppPageModel pageModel = App.Current.Model;
            if (pageModel.CurrentResults == null)
            {
                return false;
            }

            if (favorite.Kind == PlaceType.Business)
            {
                var match = pageModel.CurrentResults.Where(item => item.Kind == PlaceType.Business && (item as DataTypes.MapSearch.BusinessData).EntityId == favorite.FavoriteEntity.EntityId);
                if (!match.Any())
                {
                    return false;
                }
            }
            else if (favorite.Kind == PlaceType.VenueItem)
            {
                var match = pageModel.CurrentResults.Where(item => item.Kind == PlaceType.VenueItem && GetVenueEntityId(item as VenueItemData) == favorite.FavoriteEntity.EntityId);

                if (!match.Any())
                {
                    return false;
                }
            }
            else if (favorite.Kind == PlaceType.Location)
            {
                // Location results are compared by their rounded-coordinate id, so a result within
                // the sixth decimal place of the favorite's coordinates matches.
                var match = pageModel.CurrentResults.Where(item => item.Kind == PlaceType.Location && GetLocationEntityId(item.LatLong.Latitude, item.LatLong.Longitude) == favorite.FavoriteEntity.EntityId);
                if (!match.Any())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Search for entity id
        /// </summary>
        /// <param name="query">id string</param>
        /// <returns>search results</returns>
        public static async Task<SearchData> SearchForFavorite(string query)
        {
            // Runs a search for the query within the current map bounds and records the query with
            // the request's impression id on the favorites model. Returns null when no request can
            // be built; the recorded data is only set when the request has data after sending.
            SearchData searchResults = null;
            AppPageModel pageModel = App.Current.Model;
            var bound = pageModel.HighFrequencyModel.MapBounds;
            BoundBox box = new BoundBox() { North = bound.North, South = bound.South, East = bound.East, West = bound.West };
            var request = MapSearchHelper.GetAppropriateRequestForCharmRequest(query, SortType.relevance.ToString(), box, Instrumentation.ReuseOrCreateImpressionId(Instrumentation.ImpressionIdAction.CreateNewGuid, null, query));
            if (request != null)
            {
                // request the search
                searchResults = await request.SendAndParse();
                
                if (request.Data != null)
                {
                    pageModel.FavoritesPageModel.FavoritesSearchRequest = new FavoritesModel.FavoritesSearchData(query, request.Data.ImpressionGuid);
                }
            }

            return searchResults;
        }

        /// <summary>
        /// Toggles a place's favorite state. The kind decides how the entity id, display name and
        /// original name are derived; an unfavorited place is added to the model, saved and placed
        /// on the map, while a favorited one triggers the removal prompt.
        /// </summary>
        public static void ExecuteFavoritesCommand(object param, FavoriteablePlace place)
        {
            AppPageModel pageModel = App.Current.Model;
            string entityId = string.Empty;
            string name = string.Empty; // name of the location
            string originalName = string.Empty; // name of the place
            bool isBusiness = false;
            switch (place.Kind)
            {
                case PlaceType.Business:
                    entityId = ((BusinessData)place).EntityId;
                    // A business without its own id falls back to a coordinate id, the same form
                    // location favorites use.
                    if (string.IsNullOrEmpty(entityId))
                    {
                        entityId = GetLocationEntityId(place.LatLong.Latitude, place.LatLong.Longitude);
                    }

                    name = ((BusinessData)place).Name;
                    originalName = ((BusinessData)place).SingleLineAddress;
                    isBusiness = true;
                    break;
                case PlaceType.Location:
                    entityId = GetLocationEntityId(place.LatLong.Latitude, place.LatLong.Longitude);
                    name = ((LocationData)place).SingleLineAddress;
                    originalName = ((LocationData)place).SingleLineAddress;
                    break;
                case PlaceType.CurrentLocation:
                    entityId = GetLocationEntityId(place.LatLong.Latitude, place.LatLong.Longitude);
                    name = ((CustomLocation)place).FlyoutTitle;
                    originalName = ((CustomLocation)place).FlyoutTitle;
                    break;
                case PlaceType.VenueItem:
                    entityId = GetVenueEntityId(place as VenueItemData);
                    name = ((VenueItemData)place).Name;
                    // Venue favorites are flagged as businesses, so they are stored with the
                    // business fields and restored as BusinessData.
                    originalName = ((VenueItemData)place).Address;
                    isBusiness = true;
                    break;
                case PlaceType.CustomLocation:
                case PlaceType.PLACE_CUSTOM:
                case PlaceType.POIPlace:
                    entityId = GetLocationEntityId(place.LatLong.Latitude, place.LatLong.Longitude);
                    name = ((CustomLocation)place).FlyoutTitle;
                    originalName = ((CustomLocation)place).FlyoutTitle;
                    break;
            }

            if (!place.IsFavorite)
            {
                MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();
                // if the favorites is more than limit then show error and bailout
                if (pageModel.FavoritesPageModel.FavoritePlaces.Count >= 100 &&
                    !pageModel.FavoritesPageModel.ShowAddFavoriteMessage)
                {
                    ErrorManager.AddErrorEvent(ErrorTypes.Critical, ResourceManager.Instance.FavMaxErrorMessage, false);
                    return;
                }

                // Kinds not handled by the switch leave the id empty, and such places are never
                // added.
                if (string.IsNullOrEmpty(entityId))
                {
                    return;
                }
                // New favorites start on the map, use the current map zoom level and are stamped
                // with the current UTC time, which the roaming merge compares against.
                FavoriteEntityDetails favoriteEntity = new FavoriteEntityDetails() { EntityId = entityId, Address = originalName, ShowOnMap = true, IsBusiness = isBusiness, Description = string.Empty, Url = string.Empty, MapZoomLevel = (int)pageModel.HighFrequencyModel.MapZoomLevel, ModifiedTime = DateTime.Now.ToUniversalTime()};
                place.IsFavorite = true;
                place.FavoriteEntity = favoriteEntity;

                // dialog providing a description/rename texts for location while save.
                if (pageModel.FavoritesPageModel.ShowAddFavoriteMessage)
                {
                    // don't overwrite the showOnMap as user would have set it to disable in the dialog.
                    favoriteEntity.ShowOnMap = pageModel.FavoritesPageModel.CurrentFavorite.FavoriteEntity.ShowOnMap;
                    if (!string.IsNullOrEmpty(pageModel.FavoritesPageModel.CurrentFavorite.Name))
                    {
                        place.Name = pageModel.FavoritesPageModel.CurrentFavorite.Name;
                    }

                    if (!string.IsNullOrEmpty(pageModel.FavoritesPageModel.CurrentFavorite.FavoriteEntity.Description))
                    {
                        favoriteEntity.Description = pageModel.FavoritesPageModel.CurrentFavorite.FavoriteEntity.Description;
                    }

                    if (pageModel.FavoritesPageModel.AddFavoriteCategory == FavoriteSpecialCategory.None)
                    {
                        // The order is the count before appending, so with three places the new
                        // one gets order 3, matching its zero-based position at the end.
                        place.FavoriteEntity.Order = pageModel.FavoritesPageModel.FavoritePlaces.Count;
                        pageModel.FavoritesPageModel.FavoritePlaces.Add(place);
                    }
                    else if (pageModel.FavoritesPageModel.AddFavoriteCategory == FavoriteSpecialCategory.Home)
                    {
                        place.FavoriteEntity.Category = FavoriteSpecialCategory.Home;
                        var prevHomePlace = pageModel.FavoritesPageModel.HomeFavorite;
                        pageModel.FavoritesPageModel.HomeFavorite = place;
                        prevHomePlace.IsFavorite = false;

                        if (!string.IsNullOrEmpty(prevHomePlace.OriginalName))
                        {
                            prevHomePlace.Name = prevHomePlace.OriginalName;
                        }

                        // remove from map if lm exists before
                        if (pageModel.FavoritesPageModel.FavoritePlacesOnMap.Contains(prevHomePlace))
                        {
                            pageModel.FavoritesPageModel.FavoritePlacesOnMap.Remove(prevHomePlace);
                            if (pageModel.SelectedPlace == prevHomePlace)
                            {
                                pageModel.SelectedPlace = null;
                            }
                        }

                        // remove from local settings
                        if (prevHomePlace.LatLong != null && prevHomePlace.FavoriteEntity != null)
                        {
                            RemoveFavoritePlaceFromLocalSettings(prevHomePlace.FavoriteEntity.EntityId);
                        }
                    }

                    // Closing the dialog flag means the next add goes through the direct path and
                    // the 100-place limit again.
                    pageModel.FavoritesPageModel.ShowAddFavoriteMessage = false;
                    propertyBag.AddString("Type", place.FavoriteEntity.Category.ToString());
                    Instrumentation.LogClientClickEvent("AddFavoritePlaceFromFavoritesPage", "Favorites", propertyBag);
                }
                else
                {
                    // The direct path uses the name derived from the place kind above.
                    place.Name = name;
                    place.FavoriteEntity.Order = pageModel.FavoritesPageModel.FavoritePlaces.Count;
                    pageModel.FavoritesPageModel.FavoritePlaces.Add(place);
                    propertyBag.AddString("Type", place.FavoriteEntity.Category.ToString());

                    Instrumentation.LogClientClickEvent("AddFavoritePlaceFromMapPage", "Map", propertyBag);
                }
                // save the places after user adds an favorite.
                SaveFavoriteToLocalSettings(place);

                if (place is CustomLocation)
                {
                    // if the favorites are resulting page remove it from it and re-add the surface .
                    if (pageModel.ShowDetails && pageModel.CurrentResults != null && pageModel.CurrentResults.Contains(place))
                    {
                        pageModel.ResultBackStack.Pop();
                        pageModel.ShowDetails = false;
                    }
                    pageModel.SelectedPlace = place;
                    // The place moves from the custom-location collection into favorites, and the
                    // custom collection is serialized so it no longer contains it.
                    pageModel.CustomLocationCollection.Remove(place);
                    CustomLocation.SerializeCustomLocation();

                    if (!pageModel.FavoritesPageModel.FavoritePlacesOnMap.Contains(place))
                    {
                        pageModel.FavoritesPageModel.FavoritePlacesOnMap.Add(place);
                    }

                    (place as CustomLocation).DetailsCommand = new CommandObject(parameter => { pageModel.ShowDetails = true; });
                    (place as CustomLocation).ClearFromList = null;

                }
                else if (place is BusinessLandmarkData)
                {
                    // Business landmarks are added to the on-map list unconditionally; other
                    // places only when they are not already in the current results.
                    pageModel.FavoritesPageModel.FavoritePlacesOnMap.Add(place);
                }
                else
                {
                    if (!IsFavoritePresentInCurrentResult(place))
                    {
                        pageModel.FavoritesPageModel.FavoritePlacesOnMap.Add(place);
                    }
                }
                pageModel.FavoritesPageModel.CurrentFavorite = place;
            }
            else
            {
                // Removal looks the place up by entity id in the places list, so the prompt and
                // removal act on the stored favorite object even when a different object was
                // tapped.
                var favoritePlace = from favPlace in pageModel.FavoritesPageModel.FavoritePlaces
                               where favPlace.FavoriteEntity.EntityId == entityId
                               select favPlace;
                if (favoritePlace != null && favoritePlace.Any())
                {
                    ShowDeleteConfirmation(favoritePlace.FirstOrDefault(), OnRemoveConfirm);
                }
            }
        }

        /// <summary>
        /// Appends a blank placeholder tile that has no coordinates or id and is flagged for the
        /// map.
        /// </summary>
        public static void AddNewFavoriteTile()
        {
            AppPageModel pageModel = App.Current.Model;
            var result = new FavoriteablePlace() { FavoriteEntity = new FavoriteEntityDetails() { ShowOnMap = true } };
            pageModel.FavoritesPageModel.FavoritePlaces.Add(result);
        }

        /// <summary>
        /// Inserts a blank home placeholder at the front of the list; its order is the count before
        /// the insert, so it does not follow its position at index 0.
        /// </summary>
        public static void AddHomeFavoriteTile()
        {
            AppPageModel pageModel = App.Current.Model;
            var favoritePlaces = pageModel.FavoritesPageModel.FavoritePlaces;
            var indexOfTile = 0;
            var result = new FavoriteablePlace()
            {
                AutomationName = ResourceManager.Instance.FavAddHome, FavoriteEntity = new FavoriteEntityDetails() { ShowOnMap = true, Category = FavoriteSpecialCategory.Home, Order = pageModel.FavoritesPageModel.FavoritePlaces.Count }
            };
            favoritePlaces.Insert(indexOfTile, result);
        }

        /// <summary>
        /// Builds the error-bar button that cancels the add-favorite message by clearing
        /// ShowAddFavoriteMessage.
        /// </summary>
        public static ErrorHandler CreateFavoritesCloseHandler()
        {
            return new ErrorHandler(ResourceManager.Instance.FavCancelLabel, new ErrorHandler.ErrorButtonClickHandler(CloseAddFavoriteMessage));
        }

        private static void CloseAddFavoriteMessage(object sender, ErrorEvent error)
        {
            var pageModel = App.Current.Model;
            pageModel.FavoritesPageModel.ShowAddFavoriteMessage = false;
        }

        /// <summary>
        /// Rounds both coordinates to six decimals and joins them with an underscore in invariant
        /// culture, for example 47.1234567 and -122.9876543 give 47.123457_-122.987654, so points
        /// equal after rounding share one id.
        /// </summary>
        public static string GetLocationEntityId(double latitude, double longitude)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}_{1}", Math.Round(latitude, 6), Math.Round(longitude, 6));
        }

        /// <summary>
        /// Prefers the venue's business id; otherwise joins the parent venue name and the entity id
        /// with an underscore, and returns an empty string for a null venue or one with neither,
        /// which makes ExecuteFavoritesCommand refuse to add it.
        /// </summary>
        public static string GetVenueEntityId(VenueItemData venue)
        {
            if (venue != null)
            {
                if (!string.IsNullOrEmpty(venue.BusinessId))
                {
                    return venue.BusinessId;
                }

                if (venue.VenueEntity != null)
                {
                    return String.Format(CultureInfo.InvariantCulture, "{0}_{1}", venue.VenueParentName, venue.VenueEntity.Id);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Joins the rounded origin, a tilde, the rounded destination and the mode name, for
        /// example 47.123457_-122.987654~47.5_-122.25_driving, so the same endpoints with another
        /// mode form a separate favorite.
        /// </summary>
        public static string GetRouteEntityId(double orgLatitude, double orgLongitude, double destLatitude, double destLongitude, DirectionRouteMode mode)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}_{1}~{2}_{3}_{4}", Math.Round(orgLatitude, 6), Math.Round(orgLongitude, 6), Math.Round(destLatitude, 6), Math.Round(destLongitude, 6), mode.ToString());
        }

        /// <summary>
        /// Swaps the favorite at index for a fresh search result. With persistOldPlaceData the new
        /// object takes over the old entity details and name; otherwise it keeps its own details
        /// and only inherits the Home category, which requires its FavoriteEntity to be non-null.
        /// </summary>
        public static void ReplaceFavoriteWithNewSearchResult(FavoriteablePlace newPlace, int index, bool persistOldPlaceData = true)
        {
            AppPageModel pageModel = App.Current.Model;
            var place = pageModel.FavoritesPageModel.FavoritePlaces[index];
            if (persistOldPlaceData)
            {
                newPlace.FavoriteEntity = place.FavoriteEntity;
                newPlace.Name = place.Name;
            }
            else if (place.FavoriteEntity.Category == FavoriteSpecialCategory.Home)
            {
                newPlace.FavoriteEntity.Category = place.FavoriteEntity.Category;
            }
            pageModel.FavoritesPageModel.FavoritePlaces[index] = newPlace;
            // On the map the old object is replaced in place only when the new one is a business
            // landmark; otherwise it is removed from the on-map list.
            int lmindex = pageModel.FavoritesPageModel.FavoritePlacesOnMap.IndexOf(place);
            if (lmindex >= 0)
            {
                if (newPlace is BusinessLandmarkData)
                {
                    pageModel.FavoritesPageModel.FavoritePlacesOnMap[lmindex] = newPlace;
                }
                else
                {
                    pageModel.FavoritesPageModel.FavoritePlacesOnMap.RemoveAt(lmindex);
                }
            }
        }

        /// <summary>
        /// Swaps the route at index for a new summary while keeping the favorite's entity details,
        /// so its id, name and order survive.
        /// </summary>
        public static void ReplaceFavoriteWithNewRouteResult(SummaryData newRoute, int index)
        {
            var pageModel = App.Current.Model;
            var route = pageModel.FavoritesPageModel.FavoriteRoutes[index];
            newRoute.FavoriteEntity = route.FavoriteEntity;
            pageModel.FavoritesPageModel.FavoriteRoutes[index] = newRoute;
        }

        /// <summary>
        /// Rebuilds the on-map list from the places' show-on-map flags inside
        /// Dispatcher.DispatchOnUIThread: hidden favorites are removed, visible ones not on the map
        /// and not in the current results are added, and entries that are not in the places list
        /// are left as they are.
        /// </summary>
        public static void RefreshFavoriteLandmarks()
        {
            Dispatcher.DispatchOnUIThread(() =>
            {
                AppPageModel pageModel = App.Current.Model;
                var favoritesWithCoordinate = from item in pageModel.FavoritesPageModel.FavoritePlaces where item.LatLong != null select item;
                var favoriteLandmarkOnMap = new List<FavoriteablePlace>(pageModel.FavoritesPageModel.FavoritePlacesOnMap);
                foreach (var item in favoritesWithCoordinate)
                {
                    if (!item.FavoriteEntity.ShowOnMap)
                    {
                        favoriteLandmarkOnMap.Remove(item);
                    }
                    else if (!pageModel.FavoritesPageModel.FavoritePlacesOnMap.Contains(item))
                    {
                        if (!IsFavoritePresentInCurrentResult(item))
                        {
                            favoriteLandmarkOnMap.Add(item);
                        }
                    }
                }
                // Assigning a new collection replaces the on-map list in one step instead of
                // raising an event for each change.
                pageModel.FavoritesPageModel.FavoritePlacesOnMap = new ObservableCollection<FavoriteablePlace>(favoriteLandmarkOnMap);
            });
        }

        /// <summary>
        /// Handler for the remove button from ShowDeleteConfirmation; the place comes from the
        /// command's Id and is removed with the default reset and map removal.
        /// </summary>
        private static void OnRemoveConfirm(IUICommand command)
        {
            if (command != null)
            {
                var favPlace = command.Id as FavoriteablePlace;
                if (favPlace != null)
                {
                    RemoveFavorite(favPlace);
                }
            }
        }

        /// <summary>
        /// Writes the current list positions of places and routes back to roaming storage inside
        /// Dispatcher.DispatchOnUIThread; placeholder places without coordinates or details are
        /// filtered out so they do not take up positions.
        /// </summary>
        public static void UpdateOrderForFavorites()
        {
            Dispatcher.DispatchOnUIThread(() =>
            {
                AppPageModel pageModel = App.Current.Model;
                UpdateOrderForPlaces(pageModel.FavoritesPageModel.FavoritePlaces.Where((place) => place.FavoriteEntity != null && place.LatLong != null), FavoritePlacesContainerName);
                UpdateOrderForRoutes(pageModel.FavoritesPageModel.FavoriteRoutes, FavoriteRoutesContainerName);
            });
        }

        /// <summary>
        /// Gives each favorite its zero-based position as Order. Only stored entries whose order
        /// differs are rewritten and stamped with a new UTC time, which lets
        /// LoadRoamingFavoritePlaces on another device accept the change as newer.
        /// </summary>
        private static void UpdateOrderForPlaces(IEnumerable<FavoriteablePlace> favorites, string containerName)
        {
            var settings = ApplicationData.Current.RoamingSettings;
            ApplicationDataContainer currentFavoritiesContainer = null;
            if (settings.Containers.ContainsKey(FavoritesContainerName))
            {
                var favContainer = settings.Containers[FavoritesContainerName];
                if (favContainer != null && favContainer.Containers.ContainsKey(containerName))
                {
                    currentFavoritiesContainer = favContainer.Containers[containerName];
                }
            }

            // SORT: Every place's entity details
            if (currentFavoritiesContainer != null)
            {
                // Count and ElementAt walk the filtered sequence again on each pass, so positions
                // are taken over the filtered items, not the raw list.
                for (int i = 0; i < favorites.Count(); i++)
                {
                    var place = favorites.ElementAt(i);
                    if (place.FavoriteEntity != null && place.LatLong != null)
                    {
                        // The in-memory order is set even when no stored entry exists for the id.
                        place.FavoriteEntity.Order = i;
                        ApplicationDataCompositeValue existingPlace = null;
                        if (currentFavoritiesContainer.Values != null)
                        {
                            existingPlace = currentFavoritiesContainer.Values[place.FavoriteEntity.EntityId] as ApplicationDataCompositeValue;
                            if (existingPlace != null)
                            {
                                var oldIndex = (int)existingPlace[FavoritesOrder];
                                if (oldIndex != i)
                                {
                                    existingPlace[FavoritesOrder] = i;
                                    place.FavoriteEntity.ModifiedTime = DateTime.Now.ToUniversalTime();
                                    existingPlace[FavoritesModified] = place.FavoriteEntity.ModifiedTime.ToString(CultureInfo.InvariantCulture);
                                    currentFavoritiesContainer.Values[place.FavoriteEntity.EntityId] = existingPlace;
                                    // logging instrumentation on order change of favorites.
                                    MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();
                                    propertyBag.AddString("Type", place.FavoriteEntity.Category.ToString());
                                    propertyBag.AddString("GridLayout", Enum.GetName(typeof(FlowDirection), (MainPage.globalPage as MainPage).FlowDirection));
                                    Instrumentation.LogClientClickEvent("FavoritePlacesOrderChanged", "Favorites", propertyBag);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same reordering for routes, where the order and time live in the route record inside
        /// each route's sub-container rather than in a top-level composite.
        /// </summary>
        private static void UpdateOrderForRoutes(IEnumerable<FavoriteablePlace> favorites, string containerName)
        {
            var settings = ApplicationData.Current.RoamingSettings;
            ApplicationDataContainer currentFavoritiesContainer = null;
            if (settings.Containers.ContainsKey(FavoritesContainerName))
            {
                var favContainer = settings.Containers[FavoritesContainerName];
                if (favContainer != null && favContainer.Containers.ContainsKey(containerName))
                {
                    currentFavoritiesContainer = favContainer.Containers[containerName];
                }
            }

            // SORT: Every route's entity details
            if (currentFavoritiesContainer != null)
            {
                
                for (int i = 0; i < favorites.Count(); i++)
                {
                    var route = favorites.ElementAt(i);
                    if (route.FavoriteEntity != null)
                    {
                        route.FavoriteEntity.Order = i;
                        ApplicationDataContainer existingRouteContainer = null;
                        // Routes without a stored sub-container, or without a route record in it,
                        // only get their in-memory order updated.
                        if (currentFavoritiesContainer.Containers.Keys != null && currentFavoritiesContainer.Containers.ContainsKey(route.FavoriteEntity.EntityId))
                        {
                            existingRouteContainer = currentFavoritiesContainer.Containers[route.FavoriteEntity.EntityId];
                            if (existingRouteContainer != null && existingRouteContainer.Values != null && existingRouteContainer.Values.ContainsKey(FavoritesRoute))
                            {
                                ApplicationDataCompositeValue existingRoute = existingRouteContainer.Values[FavoritesRoute] as ApplicationDataCompositeValue;
                                if (existingRoute != null)
                                {
                                    var oldIndex = (int)existingRoute[FavoritesOrder];
                                    if (oldIndex != i)
                                    {
                                        existingRoute[FavoritesOrder] = i;
                                        route.FavoriteEntity.ModifiedTime = DateTime.Now.ToUniversalTime();
                                        existingRoute[FavoritesModified] = route.FavoriteEntity.ModifiedTime.ToString(CultureInfo.InvariantCulture);
                                        existingRouteContainer.Values[FavoritesRoute] = existingRoute;
                                        // logging instrumentation on order change of favorites.
                                        MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();
                                        propertyBag.AddString("Type", route.FavoriteEntity.Category.ToString());
                                        propertyBag.AddString("GridLayout", Enum.GetName(typeof(FlowDirection), (MainPage.globalPage as MainPage).FlowDirection));
                                        Instrumentation.LogClientClickEvent("FavoriteRoutesOrderChanged", "Favorites", propertyBag);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the index of the first place whose entity id equals key, or -1 when none
        /// matches.
        /// </summary>
        public static int GetFavoriteItemIndex(string key)
        {
            AppPageModel pageModel = App.Current.Model;
            var item = from place in pageModel.FavoritesPageModel.FavoritePlaces
                       where place.FavoriteEntity.EntityId == key
                       select place;
            if (item != null && item.Any())
            {
                return pageModel.FavoritesPageModel.FavoritePlaces.IndexOf(item.FirstOrDefault());
            }

            return -1;
        }

        /// <summary>
        /// Builds the route id from the first two waypoints and the given mode, then returns the
        /// index of the first favorite route with that id; returns -1 when there are fewer than two
        /// waypoints, an endpoint lacks coordinates or nothing matches.
        /// </summary>
        public static int GetFavoriteRouteIndex(SummaryData routeSummary, DirectionRouteMode mode)
        {
            AppPageModel pageModel = App.Current.Model;
            if (routeSummary != null && routeSummary.WayPoints != null && routeSummary.WayPoints.Count() >= 2)
            {
                RouteLocation origin = routeSummary.WayPoints[0];
                RouteLocation destination = routeSummary.WayPoints[1];
                if (origin != null && origin.LatLong != null && destination != null && destination.LatLong != null)
                {
                    string entityId = GetRouteEntityId(origin.LatLong.Latitude, origin.LatLong.Longitude, destination.LatLong.Latitude, destination.LatLong.Longitude, mode);
                    var item = from place in pageModel.FavoritesPageModel.FavoriteRoutes
                               where place.FavoriteEntity.EntityId == entityId
                               select place;
                    if (item != null && item.Any())
                    {
                        return pageModel.FavoritesPageModel.FavoriteRoutes.IndexOf(item.FirstOrDefault());
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Index of the first favorite route with this entity id, or -1.
        /// </summary>
        public static int GetFavoriteRouteIndex(string entityId)
        {
            AppPageModel pageModel = App.Current.Model;
            var item = from place in pageModel.FavoritesPageModel.FavoriteRoutes
                       where place.FavoriteEntity.EntityId == entityId
                       select place;
            if (item != null && item.Any())
            {
                return pageModel.FavoritesPageModel.FavoriteRoutes.IndexOf(item.First());
            }

            return -1;
        }

        // update the home address tile to empty string if user has not configured.
        public static void ResetHomeDetailsIfNotConfigured()
        {
            AppPageModel pageModel = App.Current.Model;
            // A home tile without coordinates counts as not configured.
            if (pageModel.FavoritesPageModel.HomeFavorite.LatLong == null)
            {
                var home = pageModel.FavoritesPageModel.HomeFavorite;
                home.Name = string.Empty;
            }
        }

        /// <summary>
        /// When the selection is cleared, a favorite that was only on the map because it was
        /// selected, with ShowOnMap off, is taken off the map again. lastPlace must be non-null
        /// whenever latestPlace is null.
        /// </summary>
        public static void UpdateLandmarkOnSelectedPlaceChanged(FavoriteablePlace lastPlace, FavoriteablePlace latestPlace)
        {
            var pageModel = App.Current.Model;
            // if a fav is made visible in fav list instead of map then remove from map list when its not selected.
            if (latestPlace == null && lastPlace.IsFavorite &&
            lastPlace.FavoriteEntity != null && !lastPlace.FavoriteEntity.ShowOnMap &&
            pageModel.FavoritesPageModel.FavoritePlacesOnMap.Contains(lastPlace))
            {
                pageModel.FavoritesPageModel.FavoritePlacesOnMap.Remove(lastPlace);
            }
        }

        public static void ExecuteRouteFavoritesCommand(object param, FavoriteablePlace place)
        {
            AppPageModel pageModel = App.Current.Model;
            // Ends the pan and zoom-after-search instrumentation before the route favorite is
            // toggled.
            InstrumentationHelperFunctions.Instrument_PanAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_End();
            RouteLocation origin = null;
            RouteLocation destination = null;
            DirectionAvoidOptions avoidOptions = DirectionAvoidOptions.None;
            string name = string.Empty;
            DirectionRouteMode mode = DirectionRouteMode.driving;
            switch(place.Kind)
            {
                case PlaceType.DirectionsTransitDirections:
                case PlaceType.DirectionsSummary:
                    // Only summary and transit summary kinds supply endpoints; their first two
                    // waypoints are the origin and destination, and the route name is formatted
                    // from their names.
                    origin = ((SummaryData)place).WayPoints[0];
                    destination = ((SummaryData)place).WayPoints[1];
                    name = string.Format(ResourceManager.Instance.FavRoutesOriginToDestination, origin.Name, destination.Name);
                    mode = ((SummaryData)place).Mode;
                    avoidOptions = ((SummaryData)place).DirectionsOptions;
                    break;
            }

            
            if (!place.IsFavorite)
            {
                // if the favorites is more than limit then show error and bailout
                if (pageModel.FavoritesPageModel.FavoriteRoutes.Count >= 50)
                {
                    // Always show error
                    ErrorManager.AddErrorEvent(ErrorTypes.Critical, ResourceManager.Instance.FavMaxErrorMessage, false);
                    return;
                }

                // Route favorites are not shown on the map; the id joins rounded endpoints and
                // mode, the same form saving and GetFavoriteRouteIndex use, so a route with equal
                // endpoints and mode is found as the same favorite.
                FavoriteRouteEntityDetails favoriteEntity = new FavoriteRouteEntityDetails()
                {
                    EntityId = GetRouteEntityId(origin.LatLong.Latitude, origin.LatLong.Longitude, destination.LatLong.Latitude, destination.LatLong.Longitude, mode),
                    ShowOnMap = false,
                    Description = string.Empty,
                    Url = string.Empty,
                    MapZoomLevel = (int)pageModel.HighFrequencyModel.MapZoomLevel,
                    ModifiedTime = DateTime.Now.ToUniversalTime(),
                    RouteName = name,
                    OriginName = origin.Name,
                    DestinationName = destination.Name,
                    Mode = mode,
                    DirectionsOptions = avoidOptions
                };
                place.IsFavorite = true;
                place.FavoriteEntity = favoriteEntity;
                // The count before appending gives the new route the next zero-based order.
                place.FavoriteEntity.Order = pageModel.FavoritesPageModel.FavoriteRoutes.Count;
                place.AutomationName = favoriteEntity.RouteName;
                pageModel.FavoritesPageModel.FavoriteRoutes.Add(place);
                // logging instrumentation on adding favorites.
                MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();
                propertyBag.AddString("Type", place.FavoriteEntity.Category.ToString());
                Instrumentation.LogClientClickEvent("AddFavoriteRouteFromMapPage", "Map", propertyBag);

                // save the places after user adds an favorite.
                SaveFavoriteToLocalSettings(place);

                pageModel.FavoritesPageModel.CurrentFavorite = place;
            }
            else
            {
                // Removal rebuilds the route id and finds the stored favorite with it, so the
                // prompt acts on the list's object rather than the tapped summary.
                var favoriteroute = from favPlace in pageModel.FavoritesPageModel.FavoriteRoutes
                                    where favPlace.FavoriteEntity.EntityId == GetRouteEntityId(origin.LatLong.Latitude, origin.LatLong.Longitude, destination.LatLong.Latitude, destination.LatLong.Longitude, mode)
                                    select favPlace;
                if (favoriteroute != null && favoriteroute.Any())
                {
                    ShowDeleteConfirmation(favoriteroute.FirstOrDefault(), OnRemoveConfirm);
                }
            }
        }

        public static void SearchForBusinessFavorite(BusinessData business)
        {
            AppPageModel pageModel = App.Current.Model;
            // Detail requests are sent for the model's selected place, and what they fill in is
            // decided by EnhancedDetailsMapSearchHelper.
            EnhancedDetailsMapSearchHelper.Instance.SendMissingDataRequests(pageModel.SelectedPlace);
        }

        /// <summary>
        /// Copies rich business detail fields and marks the destination's details as available;
        /// name, id, coordinates and favorite data of the destination are left as they are.
        /// </summary>
        private static void CopyBusinessDetails(BusinessData source, BusinessData destination)
        {
            if (source != null && destination != null)
            {
                destination.Cuisines = source.Cuisines;
                destination.CategoryDetails = source.CategoryDetails;
                destination.AggregrateRating = source.AggregrateRating;
                destination.CreditCards = source.CreditCards;
                destination.Culture = source.Culture;
                destination.DisplayURL = source.DisplayURL;
                destination.HoursOfOperation = source.HoursOfOperation;
                destination.Neighborhood = source.Neighborhood;
                destination.Phonenumber = source.Phonenumber;
                destination.RestaurantPrice = source.RestaurantPrice;
                destination.ReviewCount = source.ReviewCount;
                destination.RoutableLatLong = source.RoutableLatLong;
                destination.URL = source.URL;
                destination.DetailsAvailable = true;
            }
        }

        /// <summary>
        /// Opens the favorites blade for editing this place with the address input visible.
        /// </summary>
        public static void ExecuteEditCommand(object param, FavoriteablePlace place)
        {
            AppPageModel pageModel = App.Current.Model;
            pageModel.FavoritesPageModel.CurrentFavorite = place;
            pageModel.FavoritesPageModel.HideAddressInput = false;
            pageModel.Activations.ActivateFavoritesBlade(true);
        }

        /// <summary>
        /// Finds the favorite at the same rounded coordinates as the current-location item and
        /// edits that one; nothing happens when none matches.
        /// </summary>
        public static void ExecuteMePoiEditCommand(object param, CustomLocation place)
        {
            AppPageModel pageModel = App.Current.Model;
            var entityId = GetLocationEntityId(place.LatLong.Latitude, place.LatLong.Longitude);
            var match = from favPlace in pageModel.FavoritesPageModel.FavoritePlaces
                        where favPlace.FavoriteEntity.EntityId == entityId
                        select favPlace;

            if (match != null && match.Any())
            {
                var matchPlace = match.First();
                pageModel.FavoritesPageModel.CurrentFavorite = matchPlace;
                pageModel.FavoritesPageModel.HideAddressInput = false;
                pageModel.Activations.ActivateFavoritesBlade(true);
            }
        }

        /// <summary>
        /// Makes a place the home favorite. A configured home is first demoted to an ordinary
        /// favorite at the end of the list, saved, and replaced by a blank home tile.
        /// </summary>
        public static void SetAsHomeFavorite(FavoriteablePlace changeToHome)
        {
            AppPageModel pageModel = App.Current.Model;
            var result = pageModel.FavoritesPageModel.HomeFavorite;
            if (result != null && result.LatLong != null)
            {
                result.FavoriteEntity.Category = FavoriteSpecialCategory.None;
                if (!string.IsNullOrEmpty(result.OriginalName))
                {
                    result.Name = result.OriginalName;
                }
                // Removing and re-adding moves the demoted home to the end, so its order is the
                // last index, Count - 1.
                pageModel.FavoritesPageModel.FavoritePlaces.Remove(result);
                pageModel.FavoritesPageModel.FavoritePlaces.Add(result);
                result.FavoriteEntity.Order = pageModel.FavoritesPageModel.FavoritePlaces.Count - 1;
                SaveFavoritePlaceToLocalSettings(result);
                AddHomeFavoriteTile();
            }

            // delete the favoriteable location
            RemoveFavorite(changeToHome);
            // make home favorite
            changeToHome.FavoriteEntity.Category = FavoriteSpecialCategory.Home;
            // RemoveFavorite marked the place as not a favorite, so it is marked again before
            // saving as home with order 0.
            changeToHome.IsFavorite = true;
            changeToHome.FavoriteEntity.Order = 0;
            pageModel.FavoritesPageModel.HomeFavorite = changeToHome;
            SaveFavoriteToLocalSettings(changeToHome);

            // Reflect visible on map boolean for tile set as home
            if (changeToHome.FavoriteEntity.ShowOnMap)
            {
                pageModel.FavoritesPageModel.FavoritePlacesOnMap.Add(changeToHome);
            }
        }

        /// <summary>
        /// Fills in the details and edit commands of the current-location favorite only where they
        /// are missing, keeping any commands already set.
        /// </summary>
        public static void SetupCommandForMePoiFavorite(CustomLocation mePOIFavorite)
        {
            AppPageModel pageModel = App.Current.Model;

            if (mePOIFavorite != null)
            {
                if (mePOIFavorite.DetailsCommand == null)
                {
                    mePOIFavorite.DetailsCommand = new CommandObject(param => { pageModel.ShowDetails = true; });
                }

                if (mePOIFavorite.EditCommand == null)
                {
                    mePOIFavorite.EditCommand = new CommandObject((param) =>
                    {
                        FavoritesHelper.ExecuteEditCommand(param, mePOIFavorite);
                    });
                }
            }

        }
    }
}
