/*
 * Turns the current state of the map page into a dictionary of share parameters and hands it to
 * MapPackageFactory, which builds a package that can produce a protocol string, a static map image
 * URL, a short text or the content of a system share request. Each of these outputs starts by
 * running GetShareScenarioIdForCurrentView. It records the view settings common to all shares,
 * picks one scenario from the selected place and the current result collection, and delegates to a
 * Fill helper that adds the keys for that scenario. All helpers write into the same dictionary
 * with Add, so a key can be written only once per request, which is why several helpers check
 * ContainsKey first. The page model and map container are only read here, and ShareMapSourceLoad
 * wires the share handler to the window's DataTransferManager.
 */
using Bing.Maps;
using Bing.Maps.VenueMaps;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;
using DataTypes;
using DataTypes.Directions;
using DataTypes.MapSearch;
using DataTypes.Suggests;
using Map.Common;
using Map.Contacts;
using Map.Directions;
using Map.Landmarks;
using Map.MapControl;
using Map.Model;
using Map.Nearby;
using Map.Search;
using Map.Utils;
using Utils;

namespace Map
{
    /// <summary>
    /// Holds the page model and map container given at construction and reads them on each share
    /// request; no share state is kept between calls, because each request builds a fresh
    /// dictionary.
    /// </summary>
    internal class MapShareManager
    {
        /// <summary>
        /// Used only by FillMapDataForShare, to read the MePoi marker and decide whether it goes
        /// into the share.
        /// </summary>
        private MapContainer MapContainer;
        /// <summary>
        /// Source of every scenario decision: selected place, details flag, result collection, view
        /// style, traffic, favorites and distance units.
        /// </summary>
        private AppPageModel PageModel;

        /// <summary>
        /// Stores both references without checking them, so a null argument only shows up on the
        /// first share call.
        /// </summary>
        internal MapShareManager(AppPageModel model, MapContainer mapContainer)
        {
            MapContainer = mapContainer;
            PageModel = model;
        }

        /// <summary>
        /// Gets the protocol string for the current map view
        /// </summary>
        internal string ProtocolString
        {
            get
            {
                // Scenario and data are rebuilt on every read, so the string matches the view at
                // the moment the property is read; no package means null.
                Dictionary<string, object> data = null;
                ShareScenarioId shareScenarioId = GetShareScenarioIdForCurrentView(out data);
                MapDataPackage package = MapPackageFactory.CreateMapDataPackage(shareScenarioId, data);
                if (package != null)
                {
                    return package.GetProtocolString(true);
                }
                return null;
            }
        }

        /// <summary>
        /// Generates URL for image of the current map view
        /// </summary>
        internal string GetMapImageUrl(StaticImageRequestPushpin pushpin = null, int zoom = 0, int imageWidth = 558, int imageHeight = 300)
        {
            // Derives the scenario and data the same way as ProtocolString and asks the resulting
            // package for a static image URL, or returns null when the factory yields no package.
            Dictionary<string, object> data = null;
            ShareScenarioId shareScenarioId = GetShareScenarioIdForCurrentView(out data);
            MapDataPackage package = MapPackageFactory.CreateMapDataPackage(shareScenarioId, data);
            if (package != null)
            {
                return package.GetMapImageUrl(null, 0, 558, 300);
            }
            return null;
        }

        /// <summary>
        /// Generates text for sharing text only for the current map view
        /// </summary>
        internal async Task<string> ShareText()
        {
            // Generate text for sharing
            Dictionary<string, object> data = null;
            // Picks one piece of text per scenario: an address for a plain map, the destination
            // name for directions, the search terms for a location search, a nearby title or
            // keywords for a business list, and the business name for details.
            ShareScenarioId shareScenarioId = GetShareScenarioIdForCurrentView(out data);
            MapDataPackage package = MapPackageFactory.CreateMapDataPackage(shareScenarioId, data);
            if (package != null)
            {
                switch (shareScenarioId)
                {
                    case ShareScenarioId.BasicMap:
                        {
                            BasicMapPackage basicPackage = package as BasicMapPackage;
                            // Only this case awaits: the address comes from a reverse geocoding
                            // call on the center stored in the package, with true passed as the
                            // third argument.
                            ReverseGeocodingResult result = await Helper.ReverseGeocoding(basicPackage.Center.Latitude, basicPackage.Center.Longitude, true);
                            return result.Address;
                        }
                    case ShareScenarioId.Direction:
                        return (package as DirectionPackage).DestinationName;
                    case ShareScenarioId.LocationSearch:
                        return (package as LocationSearchPackage).SearchKeywords;
                    case ShareScenarioId.BusinessSearch:
                        {

                            BusinessSearchPackage businessSearchPackage = package as BusinessSearchPackage;
                            // Example: with nearby category Coffee and pivot place Park, the
                            // resource format string receives Coffee, a single space and Park as
                            // its three arguments; with no pivot name only Coffee is returned, and
                            // with no category the plain search keywords are used.
                            if (!businessSearchPackage.NearbyCategory.IsNullOrWhiteSpace())
                            {
                                if (!businessSearchPackage.NearbyLocationName.IsNullOrWhiteSpace())
                                {
                                    return string.Format(ResourceManager.Instance.NearbyResultsTitle, businessSearchPackage.NearbyCategory, " ", businessSearchPackage.NearbyLocationName);
                                }
                                else
                                {
                                    return businessSearchPackage.NearbyCategory;
                                }
                            }
                            else
                            {
                                return businessSearchPackage.SearchKeywords;
                            }

                        }
                    case ShareScenarioId.BusinessSearchDetails:
                        {
                            var businessSearchDetailsPackage = package as BusinessSearchDetailsPackage;
                            // Falls back to the search keywords when the business name is null or
                            // empty.
                            return businessSearchDetailsPackage.BusinessName.IsNullOrEmpty() ? businessSearchDetailsPackage.SearchKeywords : businessSearchDetailsPackage.BusinessName;
                        }
                    // Scenarios without a case here, such as CustomResults or ContactSearch, end
                    // at the null return below, as does a null package.
                    default:
                        break;
                }
            }
            return null;
        }

        /// <summary>
        /// Calculates ShareScenarioId for current map view and fills data Dictionary accordingly.
        /// </summary>
        /// <param name="data">data dictionary to be filled</param>
        /// <returns>ShareScenarioId for the current map view</returns>
        private ShareScenarioId GetShareScenarioIdForCurrentView(out Dictionary<string, object> data)
        {
            // A new dictionary is made on each call; since Dictionary.Add throws on a key that is
            // already present, no two steps below may add the same key.
            data = new Dictionary<string, object>();
            //For all packages:
            //Center, zoom level, map style, show traffic
            data.Add("cp", PageModel.HighFrequencyModel.MapCenter);
            // Zoom is rounded to the nearest whole level by adding 0.5 and truncating: 12.4 gives
            // 12, 12.5 gives 13.
            data.Add("lvl", (int)(PageModel.HighFrequencyModel.MapZoomLevel + 0.5f));
            // Style letter codes: h for aerial, b for bird's eye, r for road; any other map type
            // keeps the default r.
            string mapViewState = "r";
            switch (PageModel.MapViewState)
            {
                case MapType.Aerial:
                    {
                        mapViewState = "h";
                        break;
                    }
                case MapType.Birdseye:
                    {
                        mapViewState = "b";
                        break;
                    }
                case MapType.Road:
                    {
                        mapViewState = "r";
                        break;
                    }
                default:
                    break;
            }
            data.Add("style", mapViewState);
            // Traffic visibility is stored as is, whatever scenario follows.
            data.Add("trfc", PageModel.TrafficShowing);

            // Branches are tried in order and the first match wins: a favorite selected in details
            // view, a business selected in details view, an empty result list, custom results,
            // search-like results, then directions. A result kind that matches none of them keeps
            // BasicMap.
            ShareScenarioId ret = ShareScenarioId.BasicMap;
            // The favorite test comes first, so a selected place that is also on the favorites map
            // is shared with its favorite pin rather than through the business branch.
            if (PageModel.SelectedPlace != null &&
                PageModel.ShowDetails &&
                PageModel.FavoritesPageModel.FavoritePlacesOnMap.Contains(PageModel.SelectedPlace))
            {
                ret = FillFavoritesDataForShare(data);
            }
            else if (PageModel.ShowDetails &&
                    (PageModel.SelectedPlace is BusinessLandmarkData ||
                    PageModel.SelectedPlace is SuggestsBusinessData))
            {
                // Reached for BusinessLandmarkData or SuggestsBusinessData selections; the helper
                // returns BasicMap if the selection is not a BusinessData.
                ret = FillBusinessLandMarkForShare(data);
            }
            else if (PageModel.CurrentResults == null || PageModel.CurrentResults.Count() == 0)
            {
                // Check if there are any any custom location pushpins
                if (PageModel.CustomLocationCollection.Any())
                {
                    // With custom pins and no results, the pins are shared both as a list of named
                    // places and as numbered pushpins.
                    ret = FillCustomLocationCollectionForShare(data);
                    FillCustomPinDataForShare(data);
                }
                else
                {
                    ret = ShareScenarioId.BasicMap;
                    FillCustomPinDataForShare(data);
                }
            }
            else if (PageModel.CurrentResults.ResultKind == ResultCollectionType.CustomResults)
            {
                // Custom result collections are handled before the search kinds, so they never
                // reach FillSearchDataForShare from here.
                ret = FillCustomPointCollectionForShare(data);
            }
            else if (PageModel.CurrentResults.ResultKind == ResultCollectionType.Businesses
                     || PageModel.CurrentResults.ResultKind == ResultCollectionType.MixedSearch
                     || PageModel.CurrentResults.ResultKind == ResultCollectionType.Venue
                     || PageModel.CurrentResults.ResultKind == ResultCollectionType.Location
                     || PageModel.CurrentResults.ResultKind == ResultCollectionType.Contact
                     || PageModel.CurrentResults.ResultKind == ResultCollectionType.LiveTile)
            {
                // Businesses, mixed, venue, location, contact and live tile results all go through
                // one search helper, which then picks a scenario from the first result or the
                // selection.
                ret = FillSearchDataForShare(data);
            }
            else if (PageModel.CurrentResults.ResultKind == ResultCollectionType.Direction
                     || PageModel.CurrentResults.ResultKind == ResultCollectionType.TransitDirection)
            {
                // Driving, walking and transit results share one helper, which tells transit apart
                // from the itinerary itself.
                ret = FillDirectionDataForShare(data);
            }

            // Runs after the scenario helpers for every scenario, adding the MePoi pin when it
            // qualifies and the raw map type under mapstyle next to the letter code stored under
            // style.
            FillMapDataForShare(data);

            return ret;
        }

        /// <summary>
        /// Fill custom pushpin data for share.
        /// </summary>
        /// <param name="data"></param>
        private void FillCustomPinDataForShare(Dictionary<string, object> data)
        {
            // A null or empty collection adds no key, so custompushpins exists only when there is
            // at least one custom pin.
            if (PageModel.CustomLocationCollection != null && PageModel.CustomLocationCollection.Any())
            {
                data.Add("custompushpins", FillCustomPushPinResults(PageModel.CustomLocationCollection));
            }
        }

        // Custom collection of locations
        private ShareScenarioId FillCustomLocationCollectionForShare(Dictionary<string, object> data)
        {
            var locationResults = new ShareItemList();
            // Only the first 25 custom entries are read and of those only CustomLocation items
            // become share places; with 30 entries the last 5 are never looked at, even if some of
            // the first 25 are skipped.
            foreach (Place item in PageModel.CustomLocationCollection.Take(25))
            {
                if (item is CustomLocation)
                {
                    CustomLocation customLoc = item as CustomLocation;
                    var locationResult = new SharePlace(); 
                    locationResult.Name = customLoc.Name;
                    locationResult.Geo = new GeoCoordinates(customLoc.LatLong.Latitude, customLoc.LatLong.Longitude);
                    locationResults.Items.Add(locationResult);
                }
            }
            // The list goes under the same key the location search scenario uses, which is why
            // LocationSearch is returned.
            data.Add("locationMoreResults", locationResults);
            return ShareScenarioId.LocationSearch;
        }

        // Custom collection of search results or pushpins
        private ShareScenarioId FillCustomPointCollectionForShare(Dictionary<string, object> data)
        {
            // Only BusinessData entries are listed here, while the pushpins added below come from
            // every non-null entry of the collection, capped at 25.
            var locationResults = new ShareItemList();
            foreach (Place item in PageModel.CurrentResults)
            {
                if (item is BusinessData)
                {
                    BusinessData bizData = item as BusinessData;
                    var locationResult = new SharePlace();
                    locationResult.Name = bizData.Name;
                    locationResult.Geo = new GeoCoordinates(bizData.LatLong.Latitude, bizData.LatLong.Longitude);
                    locationResults.Items.Add(locationResult);
                }
            }
            data.Add("locationMoreResults", locationResults);
            data.Add("custompushpins", FillCustomPushPinResults(PageModel.CurrentResults));
            // The collection's own name is passed so the package can title the custom results.
            data.Add("customCollectionName", PageModel.CurrentResults.Name);
            return ShareScenarioId.CustomResults;
        }

        // Filling data for business land mark details for share
        private ShareScenarioId FillBusinessLandMarkForShare(Dictionary<string, object> data)
        {
            // The caller also sends SuggestsBusinessData and BusinessLandmarkData selections; any
            // that is not a BusinessData yields BasicMap with no scenario keys added.
            DataTypes.MapSearch.BusinessData businessData = PageModel.SelectedPlace as DataTypes.MapSearch.BusinessData;
            if (businessData == null)
            {
                return ShareScenarioId.BasicMap;
            }
            // Metadata keys and item keys do not overlap, so the order of these two calls does not
            // affect the Add calls.
            AddBusinessMetaDataToShare(data, businessData.Cuisines, businessData.Neighborhood, businessData.RestaurantPrice, businessData.CreditCards, businessData.HoursOfOperation);
            AddBusinessItemToShareData(data, businessData);
            return ShareScenarioId.BusinessSearchDetails;
        }

        /// <summary>
        /// Filling data for favorites for share
        /// </summary>
        /// <param name="data"></param>
        private ShareScenarioId FillFavoritesDataForShare(Dictionary<string, object> data)
        {
            // Venue items are converted to BusinessData so both kinds go through one mapping; a
            // business selection is used directly.
            if (PageModel.SelectedPlace is BusinessData || PageModel.SelectedPlace is VenueItemData)
            {
                BusinessData bData = PageModel.SelectedPlace as BusinessData;
                VenueItemData vmItemData = PageModel.SelectedPlace as VenueItemData;
                if (vmItemData != null)
                {
                    bData = VenueMapsHelper.VenueItemToBusinessData(vmItemData);
                }

                // If the conversion gives null, control falls through to the BasicMap return at
                // the end.
                if (bData != null)
                {
                    BusinessSearchListItem bItem = new BusinessSearchListItem();
                    bItem.Address = bData.SingleLineAddress;
                    bItem.OneLineAddress = bData.SingleLineAddress;
                    bItem.MultiLineAddress = bData.MultiLineAddress;
                    bItem.IsLocationApproximate = bData.IsLocationApproximate;
                    bItem.Phone = bData.Phonenumber;
                    bItem.City = bData.City;
                    bItem.Loc = new GeoCoordinates(bData.LatLong.Latitude, bData.LatLong.Longitude);
                    bItem.Name = bData.Name;
                    data.Add("businessname", bItem.Name);
                    data.Add("businessitem", bItem);
                    // The favorite pin uses the favorites style and no label, marking the place
                    // differently from ordinary search pins.
                    data.Add("favoritepushpin", GetFavoritePin(bData));
                    AddBusinessMetaDataToShare(data, bData.Cuisines, bData.Neighborhood, bData.RestaurantPrice, bData.CreditCards, bData.HoursOfOperation);
                    return ShareScenarioId.BusinessSearchDetails;
                }
            }
            else if (PageModel.SelectedPlace.Kind == PlaceType.Location)
            {
                // Location favorites get their one-line address repeated as a single-element
                // multi-line list, no phone or city, and no business metadata.
                DataTypes.MapSearch.LocationData locationData = PageModel.SelectedPlace as DataTypes.MapSearch.LocationData;
                if (locationData != null)
                {
                    BusinessSearchListItem bItem = new BusinessSearchListItem();
                    List<string> address = new List<string>();
                    address.Add(locationData.SingleLineAddress);
                    bItem.MultiLineAddress = address;
                    bItem.OneLineAddress = locationData.SingleLineAddress;
                    bItem.IsLocationApproximate = locationData.IsLocationApproximate;
                    bItem.Loc = new GeoCoordinates(locationData.LatLong.Latitude, locationData.LatLong.Longitude);
                    bItem.Name = locationData.Name;
                    data.Add("businessname", bItem.Name);
                    data.Add("businessitem", bItem);
                    data.Add("favoritepushpin", GetFavoritePin(locationData));
                    return ShareScenarioId.BusinessSearchDetails;
                }
            }
            return ShareScenarioId.BasicMap;
        }

        /// <summary>
        /// Filling data for business or location search display once user selects a search result
        /// </summary>
        /// <param name="data"></param>
        private ShareScenarioId FillSearchDataForShare(Dictionary<string, object> data)
        {
            // An empty or null result collection shares as a plain map.
            if (PageModel.CurrentResults == null || !PageModel.CurrentResults.Any())
            {
                return ShareScenarioId.BasicMap;
            }

            // The query keywords are added first so later branches can add a fallback under
            // searchKeywords only when this step added nothing.
            if (!PageModel.CurrentResults.Query.IsNullOrEmpty())
            {
                data.Add("searchKeywords", PageModel.CurrentResults.Query);
            }

            // Marks a mixed search when the current query type equals the page model's mixed root
            // search parameter.
            if (PageModel.CurrentSearchQueryType == PageModel.SearchParameters.MixedRoot)
            {
                data.Add("mixedQuery", true);
            }

            if (!PageModel.CurrentQueryLocation.IsNullOrEmpty())
            {
                data.Add("searchQueryLocation", PageModel.CurrentQueryLocation);
            }

            if (!PageModel.CurrentResults.NearbySearchTerm.IsNullOrEmpty())
            {
                data.Add("nearbySearchTerm", PageModel.CurrentResults.NearbySearchTerm);
                // The display category is looked up from the nearby term in
                // NearbyUtils.MarketCategories and stored beside the term.
                string nearbyCategory = NearbyUtils.MarketCategories[PageModel.CurrentResults.NearbySearchTerm];
                data.Add("nearbyCategory", nearbyCategory);
            }

            // The nearby pivot name is added only when the pivot exists and has a non-empty name.
            if (PageModel.CurrentResults.NearbyPivotPlace != null && !PageModel.CurrentResults.NearbyPivotPlace.Name.IsNullOrEmpty())
            {
                data.Add("nearbyLocationName", PageModel.CurrentResults.NearbyPivotPlace.Name);
            }

            // In details view one selected place is shared, and the scenario is
            // BusinessSearchDetails for every selection type, including one that matches none of
            // the branches below.
            if (PageModel.ShowDetails)
            {
                if (PageModel.SelectedPlace is BusinessData)
                {
                    BusinessData item = PageModel.SelectedPlace as BusinessData;
                    if (item == null)
                    {
                        return ShareScenarioId.BasicMap;
                    }
                    AddBusinessMetaDataToShare(data, item.Cuisines, item.Neighborhood, item.RestaurantPrice, item.CreditCards, item.HoursOfOperation);
                    AddBusinessItemToShareData(data, item);
                }
                else if (PageModel.SelectedPlace is VenueItemData)
                {
                    var vItem = PageModel.SelectedPlace as VenueItemData;
                    AddVenueItemToShareData(data, vItem);
                    AddBusinessMetaDataToShare(data, vItem.Cuisines, vItem.Neighborhood, vItem.RestaurantPrice, vItem.CreditCards, vItem.HoursOfOperation);
                    // The venue map URL is added only when the result detail is a VenueMap; the
                    // venue's parent and floor names are added in every case.
                    VenueMap mapResult = PageModel.CurrentResults.Detail as VenueMap;
                    if (mapResult != null)
                    {
                        data.Add("vmurl", VenueMapsHelper.GetVenueMapUrl(mapResult, false));
                    }
                    data.Add("venueparent", vItem.VenueParentName);
                    data.Add("venuefloor", vItem.FloorName);
                }
                else if (PageModel.SelectedPlace is DataTypes.MapSearch.LocationData)
                {
                    DataTypes.MapSearch.LocationData locationData = PageModel.SelectedPlace as DataTypes.MapSearch.LocationData;
                    var locationResult = new SharePlace();
                    locationResult.Address = locationData.SingleLineAddress;
                    locationResult.Name = locationData.Name;
                    locationResult.Geo = new GeoCoordinates(locationData.LatLong.Latitude, locationData.LatLong.Longitude);

                    // The LocationDetails flag tells the package that the details belong to a
                    // location rather than a business.
                    data.Add("LocationDetails", true);
                    data.Add("businessname", locationData.Name);

                    // Falls back to the collection name when the query did not supply keywords.
                    if (!data.ContainsKey("searchKeywords"))
                    {
                        data.Add("searchKeywords", PageModel.CurrentResults.Name);
                    }

                    data.Add("searchpushpins", FillSearchResults(PageModel.SelectedPlace));
                }
                else if (PageModel.SelectedPlace is ContactPlace)
                {
                    var contact = PageModel.SelectedPlace as ContactPlace;
                    var locationResult = new SharePlace();
                    locationResult.Address = contact.SingleLineAddress;
                    locationResult.Name = contact.Name;
                    locationResult.Geo = new GeoCoordinates(contact.LatLong.Latitude, contact.LatLong.Longitude);

                    // The shared name comes from ContactHelper rather than the place name, and the
                    // contact's original address string is the keyword fallback.
                    data.Add("businessname", ContactHelper.GetDisplayNameForContact(contact));

                    if (!data.ContainsKey("searchKeywords"))
                    {
                        data.Add("searchKeywords", contact.OriginalAddressString);
                    }

                    data.Add("searchpushpins", FillSearchResults(PageModel.SelectedPlace));
                }
                else if (PageModel.SelectedPlace is CustomLocation)
                {
                    // The custom place is wrapped in a one-element list so
                    // FillCustomPushPinResults gives its pin the label 1; the single-place
                    // FillSearchResults overload sets no label.
                    Place aPlace = PageModel.SelectedPlace as CustomLocation;
                    List<Place> customLocCollection = new List<Place>();
                    var locationResult = new SharePlace();
                    locationResult.Name = aPlace.Name;
                    locationResult.Geo = new GeoCoordinates(aPlace.LatLong.Latitude, aPlace.LatLong.Longitude);

                    data.Add("businessname", aPlace.Name);
                    customLocCollection.Add(aPlace);
                    data.Add("searchpushpins", FillCustomPushPinResults(customLocCollection));
                }
                return ShareScenarioId.BusinessSearchDetails;
            }
            else if (PageModel.CurrentResults != null && PageModel.CurrentResults.Any())
            {
                // Without details, the kind of the first result decides the list shape, so a mixed
                // collection is shaped by its first entry and entries of other types are skipped
                // in the loop.
                if (PageModel.CurrentResults.ElementAt(0).Kind == PlaceType.Business)
                {
                    var bList = new ShareItemList();
                    // The listing is capped at the first 25 results.
                    foreach (Place bItem in PageModel.CurrentResults.Take(25))
                    {
                        if (bItem is BusinessData)
                        {
                            var bData = bItem as DataTypes.MapSearch.BusinessData;
                            BusinessSearchListItem item = new BusinessSearchListItem();
                            item.Address = bData.AddressLine;
                            item.MultiLineAddress = bData.MultiLineAddress;
                            item.OneLineAddress = bData.SingleLineAddress;
                            item.IsLocationApproximate = bData.IsLocationApproximate;
                            item.Phone = bData.Phonenumber;
                            item.City = bData.City;
                            item.Loc = new GeoCoordinates(bData.LatLong.Latitude, bData.LatLong.Longitude);
                            item.Name = bData.Name;
                            item.Distance = bData.Distance;
                            // Suggest results whose entity type is EventId also carry their
                            // description as an event description.
                            var sData = bItem as DataTypes.Suggests.SuggestsBusinessData;
                            if (sData != null && sData.EntityType.Equals("EventId"))
                            {
                                item.EventDescription = sData.Description;
                            }
                            bList.Items.Add(item);
                        }
                    }
                    data.Add("businessSearchResults", bList);
                    // Pushpins come from the whole collection, where FillSearchResults drops
                    // Custom kinds and stops at 25, so they can differ from the business list
                    // above.
                    data.Add("searchpushpins", FillSearchResults(PageModel.CurrentResults));
                    return ShareScenarioId.BusinessSearch;
                }
                else if (PageModel.CurrentResults.ElementAt(0).Kind == PlaceType.Location && PageModel.CurrentResults.Any())
                {
                    // Location results are listed as share places with address, name and
                    // coordinates, again from the first 25 results only.
                    var lList = new ShareItemList();
                    foreach (Place lItem in PageModel.CurrentResults.Take(25))
                    {
                        if (lItem is DataTypes.MapSearch.LocationData)
                        {
                            var lData = lItem as DataTypes.MapSearch.LocationData;
                            var locationResult = new SharePlace();
                            locationResult.Address = lData.SingleLineAddress;
                            locationResult.Name = lData.Name;
                            locationResult.Geo = new GeoCoordinates(lData.LatLong.Latitude, lData.LatLong.Longitude);
                            lList.Items.Add(locationResult);
                        }
                    }
                    if (!data.ContainsKey("searchKeywords"))
                    {
                        data.Add("searchKeywords", PageModel.CurrentResults.Name);
                    }
                    // The list goes under locationMoreResults and the pins under searchpushpins,
                    // the keys the location scenarios share.
                    data.Add("locationMoreResults", lList);
                    data.Add("searchpushpins", FillSearchResults(PageModel.CurrentResults));
                    if (PageModel.CurrentResults.ResultKind == ResultCollectionType.CustomResults)
                    {
                        return ShareScenarioId.CustomResults;
                    }
                    return ShareScenarioId.LocationSearch;
                }
                else if (PageModel.CurrentResults.ElementAt(0).Kind == PlaceType.Contact && PageModel.CurrentResults.Any())
                {
                    // Contact results are listed like locations, plus the contact's name and
                    // addresses for the package.
                    var lList = new ShareItemList();
                    foreach (Place contactitem in PageModel.CurrentResults.Take(25))
                    {
                        if (contactitem is ContactPlace)
                        {
                            var contact = contactitem as ContactPlace;
                            var locationResult = new SharePlace();
                            locationResult.Address = contact.SingleLineAddress;
                            locationResult.Name = contact.Name;
                            locationResult.Geo = new GeoCoordinates(contact.LatLong.Latitude, contact.LatLong.Longitude);
                            lList.Items.Add(locationResult);

                            // Only the first contact's display name and the first address of each
                            // type, home, work or other, are kept; the ContainsKey guards stop a
                            // second Add of the same key.
                            if (!data.ContainsKey("contactName"))
                            {
                                data.Add("contactName", ContactHelper.GetDisplayNameForContact(contact));
                            }

                            switch (contact.AddressType)
                            {
                                case ContactPlace.ContactAddressType.Home:
                                    if (!data.ContainsKey("contactHomeAddr"))
                                    {
                                        data.Add("contactHomeAddr", contact.OriginalAddressString);
                                    }
                                    break;
                                case ContactPlace.ContactAddressType.Work:
                                    if (!data.ContainsKey("contactWorkAddr"))
                                    {
                                        data.Add("contactWorkAddr", contact.OriginalAddressString);
                                    }
                                    break;
                                case ContactPlace.ContactAddressType.Other:
                                    if (!data.ContainsKey("contactOtherAddr"))
                                    {
                                        data.Add("contactOtherAddr", contact.OriginalAddressString);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    if (!data.ContainsKey("searchKeywords"))
                    {
                        data.Add("searchKeywords", PageModel.CurrentResults.Name);
                    }
                    data.Add("locationMoreResults", lList);
                    data.Add("searchpushpins", FillSearchResults(PageModel.CurrentResults));
                    return ShareScenarioId.ContactSearch;
                }
                else if (PageModel.CurrentResults.ResultKind == ResultCollectionType.Venue && PageModel.CurrentResults.Any())
                {

                    // A venue collection whose detail is not a VenueMap shares as a plain map.
                    var mapResult = PageModel.CurrentResults.Detail as VenueMap;
                    if (mapResult != null)
                    {
                        AddVenueToShareData(data, mapResult);
                        return ShareScenarioId.BusinessSearchDetails;
                    }
                    return ShareScenarioId.BasicMap;
                }
            }
            // Reached when the first result is of a kind none of the branches handles.
            return ShareScenarioId.BasicMap;
        }

        /// <summary>
        /// Adding meta data for basic business view
        /// </summary>
        /// <param name="data">data Dictionary that holds all details for sharing parameters</param>
        /// <param name="cuisines">Cuisines</param>
        /// <param name="neighborhood">Neigborhood</param>
        /// <param name="price">Price</param>
        /// <param name="paymentOptions">Payment Options</param>
        /// <param name="hours">Regular Hours</param>
        private void AddBusinessMetaDataToShare(Dictionary<string, object> data, List<string> cuisines, string neighborhood, string price, string paymentOptions, string hours)
        {
            // Each field is added only when present; cuisines are joined with single spaces, so
            // Thai and Vegan become Thai Vegan.
            if (cuisines != null && cuisines.Count > 0)
            {
                data.Add("cuisinemetadata", string.Join(" ", cuisines));
            }
            if (!string.IsNullOrEmpty(neighborhood))
            {
                data.Add("neighbormetadata", neighborhood);
            }
            if (!string.IsNullOrEmpty(price))
            {
                data.Add("pricemetadata", price);
            }
            if (!string.IsNullOrEmpty(paymentOptions))
            {
                data.Add("paymentmetadata", paymentOptions);
            }
            if (!string.IsNullOrEmpty(hours))
            {
                data.Add("hoursmetadata", hours);
            }
        }

        /// <summary>
        /// Adding data for business view
        /// </summary>
        /// <param name="data">data Dictionary that holds all details for sharing parameters</param>
        /// <param name="item">Business data item</param>
        private void AddBusinessItemToShareData(Dictionary<string, object> data, DataTypes.MapSearch.BusinessData item)
        {

            // Yellow page id
            if (!item.DisplayURL.IsNullOrEmpty())
            {
                // The business id is the text after lid= up to the next ampersand or the end.
                // Example: for x?lid=123&y=1, startIndex is 2 and endIndex 9, so Substring(6, 3)
                // gives 123.
                int startIndex = item.DisplayURL.IndexOf("lid=");
                // When lid= is absent startIndex is -1 and the search starts at 0, but the result
                // is then unused because the branch below is skipped.
                int endIndex = item.DisplayURL.IndexOf("&", startIndex + 1);
                string ypid = string.Empty;
                if (startIndex > -1)
                {
                    if (endIndex < 0)
                    {
                        endIndex = item.DisplayURL.Length;
                    }
                    ypid = item.DisplayURL.Substring(startIndex + 4, endIndex - startIndex - 4);
                }
                // The key is added whenever DisplayURL is non-empty, holding an empty string when
                // no lid= was found.
                data.Add("ypid", ypid);
            }

            data.Add("businessname", item.Name);
            BusinessSearchListItem resultItem = new BusinessSearchListItem();
            resultItem.Address = item.AddressLine;
            if (item.MultiLineAddress != null)
            {
                resultItem.MultiLineAddress = item.MultiLineAddress;
            }
            // The one-line address and the approximate flag are set only when structured address
            // data exists, and the one-line value is the address line.
            if (item.AddressData != null)
            {
                resultItem.OneLineAddress = item.AddressLine;
                resultItem.IsLocationApproximate = item.IsLocationApproximate;
            }
            resultItem.Phone = item.Phonenumber;
            resultItem.City = item.City;
            resultItem.Loc = new GeoCoordinates(item.LatLong.Latitude, item.LatLong.Longitude);
            resultItem.Name = item.Name;
            resultItem.Distance = item.Distance;
            data.Add("businessitem", resultItem);
            // The details view shares a single unlabelled pin at the business location.
            data.Add("searchpushpins", FillSearchResults(item));
        }

        /// <summary>
        /// Adding data for Venue Maps view
        /// </summary>
        /// <param name="data">data Dictionary that holds all details for sharing parameters</param>
        /// <param name="vm">Venue item data</param>
        private void AddVenueToShareData(Dictionary<string, object> data, VenueMap vm)
        {
            // Venue details are mapped onto the same business item shape as businesses, so the
            // package can treat both alike.
            data.Add("businessname", vm.Name);
            BusinessSearchListItem resultItem = new BusinessSearchListItem();
            // Without an address the item gets null address fields and an empty multi-line list
            // rather than null.
            if (vm.Address != null)
            {
                resultItem.Address = vm.Address.AddressLine;
                resultItem.OneLineAddress = vm.Address.AddressLine;
                // The Address wrapper built from the venue address supplies the multi-line form.
                Address mapsAddress = new Address(vm.Address);
                resultItem.MultiLineAddress = mapsAddress.AddressLines;
            }
            else
            {
                resultItem.Address = null;
                resultItem.OneLineAddress = null;
                resultItem.MultiLineAddress = new List<string>();
            }
            resultItem.Phone = vm.PhoneNumber;
            resultItem.Loc = new GeoCoordinates(vm.Location.Latitude, vm.Location.Longitude);
            resultItem.Name = vm.Name;
            data.Add("businessitem", resultItem);
            // The venue location is wrapped in a bare Place so the single-place pin builder can be
            // reused.
            GeoPoint gpoint = new GeoPoint();
            gpoint.Latitude = vm.Location.Latitude;
            gpoint.Longitude = vm.Location.Longitude;
            data.Add("searchpushpins", FillSearchResults(new Place { LatLong = gpoint }));
            var ypid = vm.BusinessId;
            // Unlike AddBusinessItemToShareData, the business id key is left out when the id is
            // empty.
            if (!ypid.IsNullOrEmpty())
            {
                data.Add("ypid", ypid);
            }
            // The venue map URL is always added for a venue shared through this helper.
            data.Add("vmurl", VenueMapsHelper.GetVenueMapUrl(vm, false));
        }

        /// <summary>
        /// Adding data for Venue Maps view
        /// </summary>
        /// <param name="data">data Dictionary that holds all details for sharing parameters</param>
        /// <param name="vitem">Venue item data</param>
        private void AddVenueItemToShareData(Dictionary<string, object> data, VenueItemData vitem)
        {
            // Venue items use their single address as both the address and the one-line address.
            data.Add("businessname", vitem.Name);
            BusinessSearchListItem resultItem = new BusinessSearchListItem();
            resultItem.Address = vitem.Address;
            resultItem.MultiLineAddress = vitem.MultiLineAddress;
            resultItem.OneLineAddress = vitem.Address;
            resultItem.Phone = vitem.PhoneNumber;
            resultItem.Loc = new GeoCoordinates(vitem.LatLong.Latitude, vitem.LatLong.Longitude);
            resultItem.Name = vitem.Name;
            data.Add("businessitem", resultItem);
            data.Add("searchpushpins", FillSearchResults(vitem));

            // The business id key is added only when the venue item has an id.
            var ypid = vitem.BusinessId;
            if (!ypid.IsNullOrEmpty())
            {
                data.Add("ypid", ypid);
            }
        }

        /// <summary>
        /// Filling push pins data shared
        /// </summary>
        /// <param name="entityItems">place collection</param>
        /// <returns>List of Push pins</returns>
        private IEnumerable<StaticImageRequestPushpin> FillSearchResults(ICollection<Place> entityItems)
        {
            // Null entries and Custom places are dropped before numbering, so labels run without
            // gaps over the kept items: for business, custom, location the labels are 1 and 2. The
            // query is deferred and is evaluated when the package enumerates it.
            var ret = entityItems
                      .Where(item => item != null && (item.Kind != PlaceType.Custom))
                      .Select((item, resultOrdinal) => new StaticImageRequestPushpin
                      {
                          Label = (resultOrdinal + 1).ToString(),
                          Latitude = item.LatLong.Latitude,
                          Longitude = item.LatLong.Longitude,
                          Style = ((int)PushPinStyle.LocationDefault).ToString()
                      });

            // At most 25 pins are produced.
            return ret.Take(25);
        }

        /// <summary>
        /// Getting favorites pin for share
        /// </summary>
        private StaticImageRequestPushpin GetFavoritePin(Place item)
        {
            // Favorite pins carry the favorites style and no label.
            StaticImageRequestPushpin pin = new StaticImageRequestPushpin
            {
                Latitude = item.LatLong.Latitude,
                Longitude = item.LatLong.Longitude,
                Style = ((int)PushPinStyle.FavoritesDetails).ToString()
            };

            return pin;
        }

        /// <summary>
        /// Filling data shared from pushpins added
        /// </summary>
        /// <param name="entityItems">Place Entities</param>
        /// <returns>List of Custom location Pushpins</returns>
        private IEnumerable<StaticImageRequestPushpin> FillCustomPushPinResults(ICollection<Place> entityItems)
        {
            // Only nulls are filtered here, so Custom places are kept; labels count from 1 over
            // the non-null items and at most 25 pins are returned.
            var ret = entityItems
                      .Where(item => item != null)
                      .Select((item, resultOrdinal) => new StaticImageRequestPushpin
                      {
                          Label = (resultOrdinal + 1).ToString(),
                          Latitude = item.LatLong.Latitude,
                          Longitude = item.LatLong.Longitude,
                          Style = ((int)PushPinStyle.LocationDefault).ToString()
                      });
            return ret.Take(25);
        }

        /// <summary>
        /// Filling search results for one business or location data shared once user selects one
        /// </summary>
        /// <param name="item">Place Entity</param>
        /// <returns>List of Push pins</returns>
        private List<StaticImageRequestPushpin> FillSearchResults(Place item)
        {
            // A null item yields an empty list rather than null; the single pin has no label.
            List<StaticImageRequestPushpin> pins = new List<StaticImageRequestPushpin>();
            if (item != null)
            {
                StaticImageRequestPushpin pin = new StaticImageRequestPushpin();
                pin.Latitude = item.LatLong.Latitude;
                pin.Longitude = item.LatLong.Longitude;
                pin.Style = ((int)PushPinStyle.LocationDefault).ToString();
                pins.Add(pin);
            }
            return pins;
        }

        /// <summary>
        /// Filling in data for Map share
        /// </summary>
        /// <param name="data">data Dictionary</param>
        private void FillMapDataForShare(Dictionary<string, object> data)
        {
            // The current-location pin is shared only when the marker exists and is visible,
            // tracking is on, the location lies within the current view bounds, and it has a name
            // that is not the placeholder text shown while locating.
            if ((MapContainer.MePoi != null &&
                MapContainer.MePoi.IsMePoiVisible &&
                PageModel.TrackingLocation &&
                Helper.CheckIfLocationIsWithinCurrentBoundBox(MapContainer.MePoi.Location) &&
                !string.IsNullOrEmpty(MapContainer.MePoi.LocationName) &&
                !MapContainer.MePoi.LocationName.Equals(ResourceManager.Instance.LocatingFlyoutText)))
            {
                StaticImageRequestPushpin mePoiPushpin = new StaticImageRequestPushpin();
                // If Location is null the pin is still added, but without coordinates or style
                // set.
                if (MapContainer.MePoi.Location != null)
                {
                    mePoiPushpin.Latitude = MapContainer.MePoi.Location.Latitude;
                    mePoiPushpin.Longitude = MapContainer.MePoi.Location.Longitude;
                    mePoiPushpin.Style = ((int)PushPinStyle.TrackLocation).ToString();
                }
                data.Add("mepoi", mePoiPushpin);
                data.Add("mepoiAddress", MapContainer.MePoi.LocationName);
            }
            // mapstyle carries the MapType value itself, while style, set at the start, carries
            // its letter code.
            data.Add("mapstyle", PageModel.MapViewState);
        }

        // Adding Direction data
        private ShareScenarioId FillDirectionDataForShare(Dictionary<string, object> data)
        {
            // Only a DirectionsDataResult detail is handled, and the route at the selected index
            // is the one described.
            DirectionsDataResult directionsResult = PageModel.CurrentResults.Detail as DirectionsDataResult;
            if (directionsResult == null)
            {
                return ShareScenarioId.BasicMap;
            }
            Route route = directionsResult.Routes[directionsResult.SelectedRoute];
            // Names are trimmed before the empty check, so names made only of whitespace lead to
            // BasicMap.
            string originName = route.Origin.Name.Trim();
            string destinationName = route.Destination.Name.Trim();
            if (originName.IsNullOrEmpty() || destinationName.IsNullOrEmpty())
            {
                return ShareScenarioId.BasicMap;
            }
            // Transit is detected from the first route's itinerary rather than the selected route:
            // any TransitBusData step there marks the request as transit.
            bool isTransitRequest = directionsResult.Routes.First().Itinerary.OfType<TransitBusData>().FirstOrDefault() != null;
            if (isTransitRequest)
            {
                // The transit time uses a fixed numeric pattern. Example: "03/07/2014 18:05:00",
                // with the separators kept as written because the invariant culture is passed.
                string dateFormat = @"MM/dd/yyyy HH:mm:ss";
                data.Add("dateTime", directionsResult.TransitTime.ToString(dateFormat, CultureInfo.InvariantCulture));
                // Time type and travel mode are added only together with the transit date.
                data.Add("timeType", directionsResult.TimeOption);
                data.Add("travelMode", "Transit");
            }
            // This check runs after the transit keys are added, so a BasicMap result here can
            // still leave dateTime, timeType and travelMode in the dictionary.
            if (route.Origin.LatLong == null || route.Destination.LatLong == null)
            {
                return ShareScenarioId.BasicMap;
            }
            data.Add("originName", originName);
            data.Add("destinationName", destinationName);
            data.Add("originLocation", new Bing.Maps.Location(route.Origin.LatLong.Latitude, route.Origin.LatLong.Longitude));
            data.Add("destinationLocation", new Bing.Maps.Location(route.Destination.LatLong.Latitude, route.Destination.LatLong.Longitude));
            // The route bounding box is shared so the package can frame the whole route.
            data.Add("directionbb", route.Bound);
            // Steps are the results whose exact runtime type is one of the four direction types,
            // so subclasses do not match; the first and last steps give the A and B pins, and
            // First throws if no step is present.
            List<Place> tempdirections = PageModel.CurrentResults.Where(item => (item.GetType() == typeof(DrivingData) || item.GetType() == typeof(WalkingData) || item.GetType() == typeof(TransitWalkData) || item.GetType() == typeof(TransitBusData))).ToList();
            DirectionsBaseData originLocation = tempdirections.First() as DirectionsBaseData;
            DirectionsBaseData destLocation = tempdirections.Last() as DirectionsBaseData;
            StaticImageRequestPushpin originPushpin = new StaticImageRequestPushpin();
            originPushpin.Latitude = originLocation.LatLong.Latitude;
            originPushpin.Longitude = originLocation.LatLong.Longitude;
            originPushpin.Style = "53";
            // The origin pin is labelled A and the destination pin below B.
            originPushpin.Label = "A";
            data.Add("originpushpin", originPushpin);
            StaticImageRequestPushpin destPushpin = new StaticImageRequestPushpin();
            destPushpin.Latitude = destLocation.LatLong.Latitude;
            destPushpin.Longitude = destLocation.LatLong.Longitude;
            destPushpin.Style = "50";
            destPushpin.Label = "B";
            data.Add("destinationpushpin", destPushpin);

            //Adding the detailed list
            var shItemList = new ShareItemList();
            // Every result goes to the builder for its mode; each builder ignores types it does
            // not handle, so non-step entries add nothing.
            foreach (Place elem in this.PageModel.CurrentResults)
            {
                if (!isTransitRequest)
                {
                    CreateDrivingData(shItemList, elem);
                }
                else
                {
                    CreateTransitData(shItemList, elem);
                }
            }

            string summary = string.Empty;
            // Driving and walking get a distance and time summary in the page's distance unit;
            // transit gets departure, arrival and total time instead.
            if (!isTransitRequest)
            {
                summary = DirectionsManager.SetupDrivingWalkingSummary(route.TotalDistance, route.TotalTime, PageModel.DistanceUnitType, true);
            }
            else
            {
                summary = DirectionsManager.SetupTransitSummary(route.DepartureTime, route.ArrivalTime, route.TotalTime);
            }
            data.Add("summary", summary);
            data.Add("itinerary", shItemList);

            // Null or empty route addresses and phone numbers become empty strings.
            var originAddr = new SharePostalAddress
            {
                StreetAddress = route.OriginAddress.IsNullOrEmpty() ? string.Empty : route.OriginAddress,
                Telephone = route.OriginPhoneNumber.IsNullOrEmpty() ? string.Empty : route.OriginPhoneNumber
            };
            var destAddr = new SharePostalAddress
            {
                StreetAddress = route.DestinationAddress.IsNullOrEmpty() ? string.Empty : route.DestinationAddress,
                Telephone = route.DestinationPhoneNumber.IsNullOrEmpty() ? string.Empty : route.DestinationPhoneNumber
            };

            data.Add("originaddr", originAddr);
            data.Add("destaddr", destAddr);

            return ShareScenarioId.Direction;
        }

        /// <summary>
        /// Adding transit data to the share list
        /// </summary>
        /// <param name="shLst">share List</param>
        /// <param name="elem">element for directions list</param>
        private void CreateTransitData(ShareItemList shLst, Place elem)
        {
            // check the current item type and create the needed datacontext
            TransitBusData busData = elem as TransitBusData;
            // Bus steps become TransitBusListItem entries with departure and arrival details, walk
            // steps become TransitWalkListItem entries with a distance in the page's unit, and
            // anything else adds nothing.
            if (busData != null)
            {
                var item = new TransitBusListItem
                {
                    Instruction = busData.DepartInstruction,
                    Name = busData.Name,
                    Duration = DirectionsManager.SetupTransitDuration(busData.Duration),
                    Maneuver = busData.Maneuver,
                    Departure = busData.DepartureTime,
                    Arrival = busData.ArrivalTime,
                    ArrivalInstruction = busData.ArrivalInstruction
                };

                shLst.Items.Add(item);
            }
            else
            {
                TransitWalkData walkData = elem as TransitWalkData;
                if (walkData != null)
                {
                    var item = new TransitWalkListItem
                    {
                        Instruction = walkData.Instruction,
                        Distance = Helper.ConvertFormattedDistance(walkData.Distance, PageModel.DistanceUnitType, true),
                        Duration = DirectionsManager.SetupTransitDuration(walkData.Duration),
                        Maneuver = walkData.Maneuver
                    };
                    shLst.Items.Add(item);
                    return;
                }
            }
        }

        /// <summary>
        /// Adding driving data to the share list
        /// </summary>
        /// <param name="shLst">share List</param>
        /// <param name="elem">element for directions list</param>
        private void CreateDrivingData(ShareItemList shLst, Place elem)
        {
            // Driving and walking steps share DirectionListItem, with the duration formatted in
            // the current culture, while transit durations go through SetupTransitDuration.
            DrivingData drivingData = elem as DrivingData;
            if (drivingData != null)
            {
                var item = new DirectionListItem
                {
                    Distance = Helper.ConvertFormattedDistance(drivingData.Distance, PageModel.DistanceUnitType, true),
                    Duration = drivingData.Duration.ToString(CultureInfo.CurrentCulture),
                    Maneuver = drivingData.Maneuver,
                    Instruction = drivingData.Instruction
                };
                shLst.Items.Add(item);
            }
            else
            {
                WalkingData walkData = elem as WalkingData;
                if (walkData != null)
                {
                    var item = new DirectionListItem
                    {
                        Distance = Helper.ConvertFormattedDistance(walkData.Distance, PageModel.DistanceUnitType, true),
                        Duration = walkData.Duration.ToString(CultureInfo.CurrentCulture),
                        Maneuver = walkData.Maneuver,
                        Instruction = walkData.Instruction
                    };
                    shLst.Items.Add(item);
                    return;
                }
            }
        }

        #region Sharing Image for Windows
        /// <summary>
        /// Load MapSource to render map image 
        /// </summary>        
        internal void ShareMapSourceLoad()
        {
            // Event subscriptions accumulate, so a second call would make the handler run twice
            // per share request.
            DataTransferManager dataTransferManager = DataTransferManager.GetForCurrentView();
            dataTransferManager.DataRequested += new TypedEventHandler<DataTransferManager, DataRequestedEventArgs>(datatransferManager_DataRequested);
            
        }

        void datatransferManager_DataRequested(DataTransferManager sender, DataRequestedEventArgs e)
        {
            // While the favorites page is showing, the request is left untouched here.
            if(PageModel.FavoritesPageModel.IsFavoritesPageShowing)
            {
                return;
            }

            Dictionary<string, object> data;
            // Builds the same scenario and data as the other entry points, then lets the package
            // fill the share request before logging.
            var shareScenario = GetShareScenarioIdForCurrentView(out data);
            var package = MapPackageFactory.CreateMapDataPackage(shareScenario, data);
            if (package != null)
            {
                package.SetRequestData(e.Request);
                switch (shareScenario)
                {
                    case ShareScenarioId.BasicMap:
                        {
                            // cp holds the map center added at the start of
                            // GetShareScenarioIdForCurrentView; the as cast gives null if it is
                            // not a Location, and then nothing is logged.
                            Location center = data["cp"] as Location;
                            if (center != null)
                            {
                                Instrumentation.LogShareEvent("Maps", "ShareBasicMap", "[ " + center.Latitude + " , " + center.Longitude + " ]");
                            }
                            break;
                        }
                    case ShareScenarioId.BusinessSearch:
                    // Both business listing scenarios log under the same event name, using the
                    // package's subject text.
                    case ShareScenarioId.BusinessCategorySearch:
                        {
                            Instrumentation.LogShareEvent("Maps", "ShareBizListings", package.SubjectText);
                            break;
                        }
                    case ShareScenarioId.Direction:
                        {
                            Instrumentation.LogShareEvent("Maps", "ShareDirections", package.SubjectText);
                            break;
                        }
                    default:
                        break;
                }

            }
        }
        #endregion
    }
}
