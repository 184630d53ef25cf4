namespace Map.Utils
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using Bing.Maps;
    using DataTypes;
    using DataTypes.MapSearch;
    using DataTypes.Suggests;
    using global::Requests;
    using global::Requests.MapSearch;
    using global::Utils;
    using Map.MapControl;
    using Map.Nearby;
    using Map.Search;
    using Windows.System;

    /// <summary>
    /// Helper class to send Enhanced details, WeatherInfo and Nearby attraction related request.
    /// </summary>
    public class EnhancedDetailsMapSearchHelper : MapRequestHelper
    {
        /// <summary>
        /// Top X nearby attractions to be fetched
        /// </summary>
        private const int TOP_X_NEARBY_ATTRACTIONS = 3;

        /// <summary>
        /// A global instance of this class.
        /// </summary>
        public static EnhancedDetailsMapSearchHelper Instance = new EnhancedDetailsMapSearchHelper();

        /// <summary>
        /// Backing variable used to hold the current item being enhanced.
        /// </summary>
        private Place processingItem;

        /// <summary>
        /// The place the current weather request was sent for.
        /// </summary>
        private Place weatherItem;

        /// <summary>
        /// Initializes a new instance of the EnhancedDetailsMapSearchHelper class.
        /// </summary>
        private EnhancedDetailsMapSearchHelper()
        {
            // Rebind all Weather data, if any change in Temperature unit
            this.Model.ListenFor("TemperatureUnitType", () =>
            {
                if (this.WeatherRequest != null && this.WeatherRequest.Data != null && this.WeatherRequest.Data.WeatherDataItem != null)
                {
                    this.WeatherRequest.Data.WeatherDataItem.Rebind();
                }
            });

            // Rebind all NearbyAttraction data, if any change in Distance unit
            this.Model.ListenFor("DistanceUnitType", () =>
            {
                this.UpdateAttractionDistanceUnit();
            });

            // listen for changes to MapViewState.
            this.Model.ListenFor("MapViewState", this.UpdateStaticImageWithinDetailsPage);
        }

        /// <summary>
        /// Gets or sets Enhanced events data request.
        /// </summary>
        public MapSearchEventDetails EnhancedEventRequest { get; set; }

        /// <summary>
        /// Gets or sets BusinessEnhancedPart data request.
        /// </summary>
        public MapSearchDetails EnhancedBusinessRequest { get; set; }

        /// <summary>
        /// Gets or sets SearhNearby data request.
        /// </summary>
        public MapSearch<SearchData> NearbyRequest { get; set; }

        /// <summary>
        /// Gets or sets WeatherRequest data request
        /// </summary>
        public MapSearchWeather WeatherRequest { get; set; }

        /// <summary>
        /// Gets or sets LastLocationResult
        /// </summary>
        public IResultCollection LastLocationResult { get; set; }

        /// <summary>
        /// Stores the current NearbyAttraction being processed
        /// </summary>
        public NearbyAttractionsData CurrentAttraction { get; set; }

        /// <summary>
        /// Gets or sets the current item being processed.
        /// </summary>
        public Place ProcessingItem
        {
            get
            {
                return this.processingItem;
            }

            set
            {
                if (this.EnhancedEventRequest != null)
                {
                    this.EnhancedEventRequest.Cancel();
                    this.EnhancedEventRequest = null;
                }

                if (this.EnhancedBusinessRequest != null)
                {
                    this.EnhancedBusinessRequest.Cancel();
                    this.EnhancedBusinessRequest = null;
                }

                if (this.NearbyRequest != null)
                {
                    this.NearbyRequest.Cancel();
                    this.NearbyRequest = null;
                }

                // Setting this property cancels and clears any in-flight event, business and
                // nearby requests. Assigning a new item, or null when a handler finishes,
                // therefore drops late responses meant for the previous place. WeatherRequest is
                // not cancelled here.
                this.processingItem = value;
            }
        }

        /// <summary>
        /// Gets the AppPageModel.
        /// </summary>
        private AppPageModel Model
        {
            get { return App.Current.Model; }
        }

        /// <summary>
        /// Check the AppPageModel to see if new data has been added to the data model that requires
        /// additional calls to get more details.
        /// </summary>
        /// <param name="SelectedPlace">A Place object whose data will be checked and requests sent as needed.</param>
        public void SendMissingDataRequests(Place SelectedPlace)
        {
            if (SelectedPlace == null || SelectedPlace.IsAlreadyEnhanced)
            {
                return;
            }

            // This must happen before the platform check so that the one-shot PlatformLoaded
            // callback re-sends for whichever place is current when the platform finishes loading,
            // not the one captured now.
            this.ProcessingItem = SelectedPlace;

            // make sure the activePlatform is initialized. "PlatformLoaded" property is set to true when CreateAppAsync() method in MapControl returns.
            if (!this.Model.PlatformLoaded)
            {
                this.Model.ListenForOneShot("PlatformLoaded", () =>
                 {
                     this.SendMissingDataRequests(this.ProcessingItem);
                 });
                return;
            }

            // Impression Id needs to be same for all the internal XIP calls
            var impressionId = Instrumentation.ReuseOrCreateImpressionId(Instrumentation.ImpressionIdAction.ReuseExistingGuid, SelectedPlace);

            // The place is marked enhanced before any request goes out, so a second call for the
            // same place returns early. ExceptionReady clears this flag again, which lets a failed
            // place be retried on the next call.
            SelectedPlace.IsAlreadyEnhanced = true;
            switch (SelectedPlace.Kind)
            {
                case PlaceType.Business:
                    BusinessData businessData = SelectedPlace as BusinessData;
                    if (businessData != null && businessData.EnhancedPart == null)
                    {
                        SuggestsBusinessData suggestEntity = businessData as SuggestsBusinessData;
                        // Only suggest entities whose EntityType is exactly "EventId" get the
                        // local default event data. Every other business goes to the details
                        // endpoint. CreateEventRequest is not reached from this switch.
                        if (suggestEntity != null && suggestEntity.EntityType.IsNullOrEmpty() == false && suggestEntity.EntityType.Equals("EventId"))
                        {
                            this.PopulateEventWithDefaultData(suggestEntity);
                        }
                        else
                        {
                            this.SendBusinessRequest(businessData, impressionId);
                        }
                    }

                    break;

                case PlaceType.VenueItem:
                    VenueItemData currentVenueData = SelectedPlace as VenueItemData;
                    if (currentVenueData != null)
                    {
                        this.SendVenueRequest(currentVenueData);
                    }

                    break;

                case PlaceType.Location:
                    LocationData locationData = SelectedPlace as LocationData;
                    // These flags are passed negated to GetStaticImageString. For example,
                    // (!isCity, !isCountry) means neither city nor country, so the preview uses
                    // the fixed street-level zoom of 17.
                    var isCity = true;
                    var isCountry = true;
                    if (locationData != null)
                    {
                        // Only the first named entity's type decides the branch. The checks run in
                        // this order: address, then country, then populated place, then everything
                        // else.
                        if (this.IsAddressLocation(locationData))
                        {
                            locationData.ImageUri = this.GetStaticImageString(!isCity, !isCountry);
                            if (Helper.IsNearbyAttractionsEnabled.Value)
                            {
                                this.CreateSearchNearbyRequest(locationData, impressionId);
                            }
                        }
                        else if (this.IsCountryLocation(locationData))
                        {
                            locationData.ImageUri = this.GetStaticImageString(!isCity, isCountry);
                        }
                        else if (this.IsPopulatedPlaceLocation(locationData))
                        {
                            locationData.ImageUri = this.GetStaticImageString(isCity, !isCountry);
                            // Only populated places (cities) request weather. The result is
                            // applied to the place that was processing when the request was sent.
                            this.CreateWeatherRequest(locationData.LatLong.Latitude, locationData.LatLong.Longitude, impressionId);
                        }
                        else
                        {
                            locationData.ImageUri = this.GetStaticImageString(!isCity, !isCountry);
                        }
                    }

                    break;

                case PlaceType.CustomLocation:
                    CustomLocation customLocation = SelectedPlace as CustomLocation;

                    if (Helper.IsNearbyAttractionsEnabled.Value)
                    {
                        this.CreateSearchNearbyRequestForCustomLocation(customLocation, impressionId);
                    }

                    // This runs after the nearby request is created. The image builder reads
                    // ProcessingItem, which was set above, rather than the customLocation
                    // argument.
                    customLocation.ImageUri = this.GetStaticImageStringForCustomLocation();

                    break;
            }
        }

        /// <summary>
        /// populate Event detail page with default Image
        /// </summary>
        /// <param name="suggestEntity">SuggestBusinessData as input</param>
        private void PopulateEventWithDefaultData(SuggestsBusinessData suggestEntity)
        {
            // The event data is filled in locally with no network call. Clearing ProcessingItem
            // afterwards ends this enhancement.
            global::Utils.Dispatcher.DispatchOnUIThread(
                () =>
                {
                    BusinessData businessData = this.ProcessingItem as BusinessData;
                    if (businessData != null)
                    {
                        businessData.EnhancedPart = new EventDetailsData();
                        // The fallback image comes from the app package and is used because no
                        // event request supplies a real one.
                        businessData.EnhancedPart.FallbackEventImage = "ms-appx:///Images/EnhancedDetails/event.png";
                        businessData.EnhancedPart.EventName = suggestEntity.Name;
                        businessData.EnhancedPart.DisplayDate = suggestEntity.Description;
                    }

                    // Clearing ProcessingItem also cancels any pending requests through its
                    // setter.
                    this.ProcessingItem = null;
                });
        }

        /// <summary>
        /// call IDL service for weather information.
        /// </summary>
        /// <param name="lat">latitued value.</param>
        /// <param name="lon">longitude value.</param>
        /// <param name="impressionId">impression id for instrumentation</param>
        internal void CreateWeatherRequest(double lat, double lon, string impressionId)
        {
            // The current temperature unit is sent with the request. A later unit change is
            // handled by rebinding the existing weather item in the constructor listener.
            this.weatherItem = this.ProcessingItem;
            this.WeatherRequest = new MapSearchWeather(lat.ToInvarientString(), lon.ToInvarientString(), this.Model.TemperatureUnitType.ToString(), impressionId);
            this.WeatherRequest.ListenForOneShot("Data", this.WeatherResultReady);
            this.WeatherRequest.ListenForOneShot("RequestException", this.ExceptionReady);
            this.WeatherRequest.SendAsync();
        }

        /// <summary>
        /// Handle weather response
        /// </summary>
        private void WeatherResultReady()
        {
            // This runs on the request's callback thread. The same null chain is checked again on
            // the UI thread because WeatherRequest may have been replaced in the meantime.
            if (this.WeatherRequest == null || this.WeatherRequest.Data == null || this.WeatherRequest.Data.WeatherDataItem == null)
            {
                return;
            }

            global::Utils.Dispatcher.DispatchOnUIThread(
                () =>
                {
                    // The weather is written to the place the request was sent for, and
                    // ProcessingItem is cleared only if that place is still being processed.
                    LocationData location = this.weatherItem as LocationData;

                    if (location != null && this.WeatherRequest.Data != null)
                    {
                        location.WeatherInfo = this.WeatherRequest.Data.WeatherDataItem;
                    }

                    if (this.ProcessingItem == location)
                    {
                        this.ProcessingItem = null;
                    }
                });
        }

        /// <summary>
        /// Gets the string representing the image request for custom locations.
        /// </summary>
        /// <returns>String which can be used as a static image uri</returns>
        private string GetStaticImageStringForCustomLocation()
        {
            // Custom locations always use zoom 17. Unlike GetStaticImageString, they have no
            // boundary or city/country variants.
            int zoomLevel = 17;
            CustomLocation customLocation = this.ProcessingItem as CustomLocation;
            if (customLocation == null)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder(Helper.GetCurrentMarketUrl(MapServiceUrlType.StaticImagery));
            // Only Aerial view maps to "AerialWithLabels". Every other MapType, including the
            // initial value, becomes "Road".
            string typeOfImageRequest = "AerialWithLabels";

            switch (this.Model.MapViewState)
            {
                case MapType.Aerial:
                    typeOfImageRequest = "AerialWithLabels";
                    break;
                default:
                    typeOfImageRequest = "Road";
                    break;
            }

            // Coordinates use invariant culture and at most five decimals, so a decimal comma
            // never appears in the path. For example, 47.6062095 becomes "47.60621".
            sb.Append(string.Format(CultureInfo.InvariantCulture, "/{0}/{1:0.#####},{2:0.#####}/{3}/?", typeOfImageRequest, customLocation.LatLong.Latitude, customLocation.LatLong.Longitude, zoomLevel));
            sb.Append(string.Format(CultureInfo.InvariantCulture, "key={0}&{1}", this.Model.SearchParameters.Key, Helper.GetCultureUrOdString()));
            // The preview is always 338 by 190 pixels.
            sb.Append(string.Format(CultureInfo.InvariantCulture, "&mapSize={0},{1}", 338, 190));

            return sb.ToString();
        }

        /// <summary>
        /// Gets the static image string that should be returned.
        /// </summary>
        /// <param name="isCity">Boolean representing if we are searching for a city</param>
        /// <param name="isCountry">Boolean representing if we are searching for a country</param>
        /// <returns>Image uri of the static image</returns>
        private string GetStaticImageString(bool isCity, bool isCountry)
        {
            // The default zoom of 17 applies when there is no boundary and the location is neither
            // a city nor a country.
            int zoomLevel = 17;
            LocationData locationData = this.ProcessingItem as LocationData;
            // This returns an empty string when ProcessingItem is not a LocationData, and callers
            // assign that as the ImageUri.
            if (locationData == null)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder(Helper.GetCurrentMarketUrl(MapServiceUrlType.StaticImagery));
            string typeOfImageRequest = "AerialWithLabels";

            switch (this.Model.MapViewState)
            {
                case MapType.Aerial:
                    typeOfImageRequest = "AerialWithLabels";
                    break;
                default:
                    typeOfImageRequest = "Road";
                    break;
            }

            // if we have boundaries, use those to build the request.
            if (locationData.Boundary != null)
            {
                // When a boundary is present, the mapArea is given as south, west, north, east,
                // and the zoom level and the isCity/isCountry flags are ignored.
                sb.Append(string.Format(CultureInfo.InvariantCulture, "/{0}?mapArea={1:0.#####},{2:0.#####},{3:0.#####},{4:0.#####}&", typeOfImageRequest, locationData.Boundary.South, locationData.Boundary.West, locationData.Boundary.North, locationData.Boundary.East));
            }
            else
            {
                // City takes priority over country if both flags are true.
                if (isCity)
                {
                    // try to use the users map zoom level.
                    zoomLevel = (int)this.Model.HighFrequencyModel.MapZoomLevel;
                }
                else if (isCountry)
                {
                    // hard code to a small zoom level.
                    zoomLevel = 3;
                }

                // if we don't have boundaries, we need to get creative.
                sb.Append(string.Format(CultureInfo.InvariantCulture, "/{0}/{1:0.#####},{2:0.#####}/{3}/?", typeOfImageRequest, locationData.LatLong.Latitude, locationData.LatLong.Longitude, zoomLevel));
            }

            // The path forms above end in "?" or "&", so this query text can be appended directly.
            sb.Append(string.Format(CultureInfo.InvariantCulture, "key={0}&{1}", this.Model.SearchParameters.Key, Helper.GetCultureUrOdString()));
            sb.Append(string.Format(CultureInfo.InvariantCulture, "&mapSize={0},{1}", 338, 190));

            return sb.ToString();
        }

        /// <summary>
        /// Search nearby attracitons near the given location.
        /// </summary>
        /// <param name="locationData">LocationData object that is used to search for nearby attractions.</param>
        /// <param name="impressionId">impression id for instrumentation</param>
        internal void CreateSearchNearbyRequest(LocationData locationData, string impressionId)
        {
            GeoPoint geoPoint = new GeoPoint() { Latitude = locationData.LatLong.Latitude, Longitude = locationData.LatLong.Longitude };
            double radius = Convert.ToDouble(this.Model.SearchParameters.Radius);

            // The result is sorted by distance and limited to TOP_X_NEARBY_ATTRACTIONS (3)
            // results.
            this.NearbyRequest = NearbySearchHelperFactory.GetAppropriateRequestForNearby("TOP_CATEGORY_SEEDO", geoPoint, radius, SortType.Distance, impressionId, TOP_X_NEARBY_ATTRACTIONS);

            // The factory may return null, in which case no request is sent and ProcessingItem
            // stays set.
            if (this.NearbyRequest != null)
            {
                this.NearbyRequest.ListenForOneShot("Data", this.NearbyResultReady);
                this.NearbyRequest.ListenForOneShot("RequestException", this.ExceptionReady);
                this.NearbyRequest.SendAsync();
            }
        }

        /// <summary>
        /// Search nearby attracitons near the given location.
        /// </summary>
        /// <param name="customLocation">CustomLocation object that is used to search for nearby attractions.</param>
        /// <param name="impressionId">impression id for instrumentation</param>
        internal void CreateSearchNearbyRequestForCustomLocation(CustomLocation customLocation, string impressionId)
        {
            GeoPoint geoPoint = new GeoPoint() { Latitude = customLocation.LatLong.Latitude, Longitude = customLocation.LatLong.Longitude };
            double radius = Convert.ToDouble(this.Model.SearchParameters.Radius);

            this.NearbyRequest = NearbySearchHelperFactory.GetAppropriateRequestForNearby("TOP_CATEGORY_SEEDO", geoPoint, radius, SortType.Distance, impressionId, TOP_X_NEARBY_ATTRACTIONS);

            if (this.NearbyRequest != null)
            {
                this.NearbyRequest.ListenForOneShot("Data", this.NearbyResultReadyForCustomLocation);
                this.NearbyRequest.ListenForOneShot("RequestException", this.ExceptionReady);
                this.NearbyRequest.SendAsync();
            }
        }

        /// <summary>
        /// This method gets called when new data comes back from the location request
        /// when we are enhancing a custom location
        /// </summary>
        private void NearbyResultReadyForCustomLocation()
        {
            // NearbyRequest is read without a null check. It is cleared when ProcessingItem
            // changes, so this relies on the one-shot firing before that happens.
            if (this.NearbyRequest.Data != null)
            {
                List<BusinessData> businesses = this.NearbyRequest.Data.Businesses;
                // If Businesses is null, nothing is dispatched and ProcessingItem is not cleared.
                if (businesses != null)
                {
                    Place requestedItem = this.ProcessingItem;
                    global::Utils.Dispatcher.DispatchOnUIThread(
                      () =>
                      {
                          CustomLocation location = requestedItem as CustomLocation;
                          List<NearbyAttractionsData> attractionsData = new List<NearbyAttractionsData>();

                          if (location != null)
                          {
                              MapDependantParameters mapDependantParameters = new MapDependantParameters() { IsInitialized = true, IsDirectionEnabled = Helper.IsDirectionEnabled.Value };

                              foreach (BusinessData businessData in businesses)
                              {
                                  // Commands are set up on every business, including ones skipped
                                  // below for having no name.
                                  MainPage.globalPage.SetupCommandsForItem(mapDependantParameters, businessData);

                                  // Create NearbyAttractionsData collection to update CustomLocationAttractions in map control
                                  if (!string.IsNullOrEmpty(businessData.Name))
                                  {
                                      string nearbyAttractionDisplayName = businessData.Name;
                                      double nearbyAttractionDistance = businessData.Distance;
                                      NearbyAttractionsData attraction = new NearbyAttractionsData(nearbyAttractionDisplayName, nearbyAttractionDistance, businessData.CategoryDetails);
                                      this.SetupNearbyAttractionCommand(attraction, businessData);
                                      attractionsData.Add(attraction);
                                  }
                              }

                              // An empty list is still passed through when every business lacks a
                              // name.
                              location.UpdateNearbyDetails(attractionsData);
                          }

                          if (this.ProcessingItem == requestedItem)
                          {
                              this.ProcessingItem = null;
                          }
                      });
                }
            }
        }

        /// <summary>
        /// This method gets called when new data comes back from the location request
        /// when we are enhancing a standard location
        /// </summary>
        private void NearbyResultReady()
        {
            if (this.NearbyRequest.Data != null)
            {
                List<BusinessData> businesses = this.NearbyRequest.Data.Businesses;
                if (businesses != null)
                {
                    Place requestedItem = this.ProcessingItem;
                    global::Utils.Dispatcher.DispatchOnUIThread(
                       () =>
                       {
                           LocationData location = requestedItem as LocationData;
                           List<NearbyAttractionsData> attractionsData = new List<NearbyAttractionsData>();

                           if (location != null)
                           {
                               // Existing attractions are reused rather than rebuilt from the new
                               // response, so the response's businesses are ignored in that case.
                               if (location.NearbyAttractions != null)
                               {
                                   location.UpdateNearbyDetails(location.NearbyAttractions);
                               }
                               else
                               {
                                   MapDependantParameters mapDependantParameters = new MapDependantParameters() { IsInitialized = true, IsDirectionEnabled = Helper.IsDirectionEnabled.Value };

                                   foreach (BusinessData businessData in businesses)
                                   {
                                       MainPage.globalPage.SetupCommandsForItem(mapDependantParameters, businessData);

                                       // Create NearbyAttractionsData collection to update NearbyAttractions in map control
                                       if (!string.IsNullOrEmpty(businessData.Name))
                                       {
                                           string nearbyAttractionDisplayName = businessData.Name;
                                           double nearbyAttractionDistance = businessData.Distance;
                                           NearbyAttractionsData attraction = new NearbyAttractionsData(nearbyAttractionDisplayName, nearbyAttractionDistance, businessData.CategoryDetails);
                                           this.SetupNearbyAttractionCommand(attraction, businessData);
                                           attractionsData.Add(attraction);
                                       }
                                   }

                                   location.UpdateNearbyDetails(attractionsData);
                               }
                           }

                           if (this.ProcessingItem == requestedItem)
                           {
                               this.ProcessingItem = null;
                           }
                       });
                }
            }
        }

        /// <summary>
        /// Sets up a button for nearby attractions.
        /// </summary>
        /// <param name="attraction">Nearby attraction which the button will be attached to.</param>
        /// <param name="business">Business data representing the location that the details page should show.</param>
        public void SetupNearbyAttractionCommand(NearbyAttractionsData attraction, BusinessData business)
        {
            var pageModel = App.Current.Model;
            Place attractionPlace = business;

            if (pageModel.CurrentResults != null)
            {
                // The most recent non-null result collection is kept so that opening an attraction
                // can push it onto the back stack. It is captured when the command is built, not
                // when it is clicked.
                this.LastLocationResult = pageModel.CurrentResults;
            }

            attraction.AttractionDetailCommand = new CommandObject((param) =>
            {
                this.CurrentAttraction = attraction;
                if (this.LastLocationResult != null)
                {
                    // The result list is pushed before the selection changes so that navigating
                    // back restores it.
                    pageModel.ResultBackStack.PushCollection(this.LastLocationResult);
                }

                // Setting SelectedPlace followed by ShowDetails opens the details page for the
                // attraction's business.
                pageModel.SelectedPlace = attractionPlace;
                pageModel.ShowDetails = true;
            });
        }

        /// <summary>
        /// call IDL service for event information.
        /// </summary>
        /// <param name="eventId">event id</param>
        /// <param name="impressionId">impression id for instrumentation</param>
        internal void CreateEventRequest(string eventId, string impressionId)
        {
            this.EnhancedEventRequest = new MapSearchEventDetails(eventId, impressionId);
            this.EnhancedEventRequest.ListenForOneShot("Data", this.ResultReady);
            this.EnhancedEventRequest.ListenForOneShot("RequestException", this.ExceptionReady);
            this.EnhancedEventRequest.SendAsync();
        }

        /// <summary>
        /// call business endpoint for enhanced detail data.
        /// </summary>
        /// <param name="businessData">business data.</param>
        /// <param name="impressionId">impression id for instrumentation</param>
        internal async void SendBusinessRequest(BusinessData businessData, string impressionId)
        {
            // If businessData.EntityId is missing, bail.  There is no returning anything from this request without the id.
            string businessDataEntityId = businessData.EntityId;
            // An empty or whitespace-only id also causes an early return. IsEnhanced stays true,
            // so the place is never retried.
            if (businessDataEntityId.IsNullOrWhiteSpace())
            {
                return;
            }

            try
            {
                // The entity id is sent with the "ypid" id type to the configured details
                // endpoint.
                this.EnhancedBusinessRequest = new MapSearchDetails(businessDataEntityId, "ypid", SearchArguments.Instance.DetailsEndpoint, impressionId);
                this.EnhancedBusinessRequest.ListenForOneShot("Data", this.BusinessResultReady);
                this.EnhancedBusinessRequest.ListenForOneShot("RequestException", this.ExceptionReady);
                // Only ArgumentException is swallowed, which includes the one ResultReady throws.
                // Other exceptions escape this async void method unobserved.
                await this.EnhancedBusinessRequest.SendAndParse();
            }
            catch (ArgumentException)
            {
                // do nothing.
            }
        }

        /// <summary>
        /// Call business endpoint for enhanced detail data.
        /// </summary>
        /// <param name="currentVenueData">business data.</param>
        internal async void SendVenueRequest(VenueItemData currentVenueData)
        {
            // If currentVenueData.BusinessId is missing, bail.  There is no returning anything from this request without the id.
            string venueDataBusinessId = currentVenueData.BusinessId;
            // Venues check only for null or empty, unlike businesses, which also reject
            // whitespace.
            if (venueDataBusinessId.IsNullOrEmpty())
            {
                return;
            }

            try
            {
                // Venue requests carry no impression id.
                this.EnhancedBusinessRequest = new MapSearchDetails(venueDataBusinessId, "ypid", SearchArguments.Instance.DetailsEndpoint, null);
                this.EnhancedBusinessRequest.ListenForOneShot("Data", this.BusinessResultReady);
                this.EnhancedBusinessRequest.ListenForOneShot("RequestException", this.ExceptionReady);
                await this.EnhancedBusinessRequest.SendAndParse();
            }
            catch (ArgumentException)
            {
                // do nothing.
            }
        }

        /// <summary>
        /// Check if the location passed in is an address type of location.
        /// </summary>
        /// <param name="location">the location for which the check needs to be done.</param>
        /// <returns>boolean indicating if the location is an Address type.</returns>
        private bool IsAddressLocation(LocationData location)
        {
            string entityType = string.Empty;
            if (location != null && location.Notes != null && location.Notes.NamedEntities != null && location.Notes.NamedEntities.Any())
            {
                entityType = location.Notes.NamedEntities[0].EntityType;
            }

            // entityType starts as empty, so a location with no named entities never matches and
            // Equals never sees null, unless the first entity's EntityType itself is null.
            return entityType.Equals("StreetAddress");
        }

        /// <summary>
        /// Check if the location passed in is an city type of location.
        /// </summary>
        /// <param name="location">the location for which the check needs to be done.</param>
        /// <returns>boolean indicating if the location is a city type.</returns>
        private bool IsPopulatedPlaceLocation(LocationData location)
        {
            string entityType = string.Empty;
            if (location != null && location.Notes != null && location.Notes.NamedEntities != null && location.Notes.NamedEntities.Any())
            {
                entityType = location.Notes.NamedEntities[0].EntityType;
            }

            return entityType.Equals("PopulatedPlace");
        }

        /// <summary>
        /// Check if the location passed in is an country type of location.
        /// </summary>
        /// <param name="location">the location for which the check needs to be done.</param>
        /// <returns>boolean indicating if the location is a country type.</returns>
        private bool IsCountryLocation(LocationData location)
        {
            string entityType = string.Empty;
            if (location != null && location.Notes != null && location.Notes.NamedEntities != null && location.Notes.NamedEntities.Any())
            {
                entityType = location.Notes.NamedEntities[0].EntityType;
            }

            return entityType.Equals("Country");
        }

        /// <summary>
        /// Called when the request had an exception
        /// </summary>
        public override void ExceptionReady()
        {
            // Resetting IsAlreadyEnhanced lets the next SendMissingDataRequests try this place
            // again. Clearing ProcessingItem cancels the other pending requests.
            if (this.ProcessingItem != null)
            {
                this.ProcessingItem.IsAlreadyEnhanced = false;
                this.ProcessingItem = null;
            }
        }

        /// <summary>
        /// Called when new Event Details is available
        /// </summary>
        public override void ResultReady()
        {
            // EnhancedEventRequest is dereferenced without a null check. If the item changed
            // first, the setter will have nulled it.
            if (this.EnhancedEventRequest.Data.EnhancedEventsData != null)
            {
                Address address = new Address(this.EnhancedEventRequest.Data.EnhancedEventsData);
                // The addresses are computed off the UI thread before dispatch, and only the
                // assignment to the place runs on the UI thread.
                this.EnhancedEventRequest.Data.EnhancedEventsData.SingleLineAddress = address.OneLineAddress;
                this.EnhancedEventRequest.Data.EnhancedEventsData.MultiLineAddress = address.AddressLines;
                this.SetCommandsForEnhacedEventsPage(this.EnhancedEventRequest.Data.EnhancedEventsData);
                global::Utils.Dispatcher.DispatchOnUIThread(
                 () =>
                 {
                     BusinessData businessData = this.ProcessingItem as BusinessData;
                     if (businessData != null)
                     {
                         businessData.EnhancedPart = this.EnhancedEventRequest.Data.EnhancedEventsData;
                     }

                     this.ProcessingItem = null;
                 });
            }
            else
            {
                // When there is no event data this throws instead of clearing ProcessingItem.
                throw new ArgumentException("EnhancedEventRequest.Data.EnhancedEventsData is null");
            }
        }

        /// <summary>
        /// Called when new Business Details is available
        /// </summary>
        private void BusinessResultReady()
        {
            // If any part of this chain is null, the method returns without clearing
            // ProcessingItem or its enhanced flag.
            if (this.EnhancedBusinessRequest != null && this.EnhancedBusinessRequest.Data != null && this.EnhancedBusinessRequest.Data.ActiveData != null)
            {
                if (this.EnhancedBusinessRequest.Data.Businesses != null && this.EnhancedBusinessRequest.Data.Businesses.Count > 0)
                {
                    foreach (BusinessData businessData in this.EnhancedBusinessRequest.Data.Businesses)
                    {
                        Address address = new Address(businessData);
                        businessData.SingleLineAddress = address.OneLineAddress;
                        businessData.MultiLineAddress = address.AddressLines;
                        this.SetCommandsForBusinessPage(businessData);

                        // Suggests doesn't return website for Venue Entity, so check it here and sent a command
                        if (this.ProcessingItem is VenueItemData)
                        {
                            this.SetWebsiteCommandForVenue(businessData);
                        }
                    }

                    List<BusinessData> businesses = this.EnhancedBusinessRequest.Data.Businesses;
                    Place requestedItem = this.ProcessingItem;
                    global::Utils.Dispatcher.DispatchOnUIThread(
                        () =>
                        {
                            if (businesses != null)
                            {
                                // Only the first business in the response is merged into the
                                // place the request was sent for. Any others get addresses and
                                // commands but are not used.
                                var item = businesses.First();
                                item.UpdateEnhancedPart(requestedItem as BusinessData);
                            }

                            if (this.ProcessingItem == requestedItem)
                            {
                                this.ProcessingItem = null;
                            }
                        });
                }
                else
                {
                    BusinessData businessData = this.ProcessingItem as BusinessData;
                    if (businessData == null)
                    {
                        return;
                    }

                    // The address and commands are built only once. A place that already has a
                    // multi-line address keeps its existing commands.
                    if (businessData.MultiLineAddress == null)
                    {
                        Address address = new Address(businessData);
                        businessData.MultiLineAddress = address.AddressLines;
                        this.SetCommandsForBusinessPage(businessData);
                    }

                    // With no businesses returned, a default image is shown so the enhanced view
                    // is not left empty.
                    businessData.EnhancedImageUrl = businessData.GetDefaultImageIfNoResultsReturnedFromEnhancedSearch;

                    // This assignment runs off the UI thread, unlike the dispatched branches
                    // above.
                    ProcessingItem = null;
                }
            }
        }

        /// <summary>
        /// This method goes through the available data and adds it to the the object as a command.
        /// </summary>
        /// <param name="eventData">EventDetailsData object that we want to set commands for in the details page.</param>
        public void SetCommandsForEnhacedEventsPage(EventDetailsData eventData)
        {
            // populate web site command.
            if (!eventData.OfficialUrl.IsNullOrEmpty())
            {
                // Each command is created only when its link is non-empty. new Uri throws inside
                // the handler if the stored text is not an absolute URI.
                eventData.WebsiteCommand = new CommandObject(async (param) =>
                {
                    Uri uri = new Uri(eventData.OfficialUrl);
                    Instrumentation.InstrumentWebsiteClick(uri.AbsoluteUri, "EventDetails");
                    await Launcher.LaunchUriAsync(uri);
                }) { Caption = global::Map.Common.ResourceManager.Instance.WebsiteTaskButton };
            }

            // populate FanSnap location command.
            if (!eventData.FansnapLink.IsNullOrEmpty())
            {
                eventData.FansnapCommand = new CommandObject(async (param) =>
                {
                    Uri uri = new Uri(eventData.FansnapLink);
                    Instrumentation.InstrumentWebsiteClick(uri.AbsoluteUri, "EventDetails");
                    await Launcher.LaunchUriAsync(uri);
                }) { Caption = global::Map.Common.ResourceManager.Instance.FanSnapButtonTooltip };
            }

            // populate StubHub location command.
            if (!eventData.StubhubLink.IsNullOrEmpty())
            {
                eventData.StubHubCommand = new CommandObject(async (param) =>
                {
                    Uri uri = new Uri(eventData.StubhubLink);
                    Instrumentation.InstrumentWebsiteClick(uri.AbsoluteUri, "EventDetails");
                    await Launcher.LaunchUriAsync(uri);
                }) { Caption = global::Map.Common.ResourceManager.Instance.StubHubButtonTooltip };
            }
        }

        /// <summary>
        /// Even though Suggests says Venue entity doesn't have website, it actually does. So sent the Website command when Venue Page clicked.
        /// </summary>
        /// <param name="businessData">BusinessData object</param>
        private void SetWebsiteCommandForVenue(BusinessData businessData)
        {
            // populate web site command.
            if (businessData.URL.IsNullOrEmpty() == false)
            {
                businessData.WebsiteCommand = new CommandObject(async (param) =>
                 {
                     Uri uri = new Uri(businessData.URL);

                     // The Uri constructor either throws or returns an instance, so this check is
                     // always true.
                     if (uri != null)
                     {
                         Instrumentation.InstrumentWebsiteClick(uri.AbsoluteUri, "Venue");
                         await Launcher.LaunchUriAsync(uri);
                     }
                 }) { Caption = global::Map.Common.ResourceManager.Instance.WebsiteTaskButton };
            }
        }

        /// <summary>
        /// This method goes through the available data and adds it to the the object as a command.
        /// </summary>
        /// <param name="businessData">LocationData object that we want to set commands for in the details page.</param>
        private void SetCommandsForBusinessPage(BusinessData businessData)
        {
            // populate facebook command.
            if (!businessData.FacebookPage.IsNullOrEmpty())
            {
                // The Facebook, Twitter and reservation buttons all reuse the website caption
                // resource.
                businessData.FacebookCommand = new CommandObject(async (param) =>
                 {
                     Uri uri = new Uri(businessData.FacebookPage);

                     MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();
                     propertyBag.AddString("URL", uri.AbsoluteUri);
                     propertyBag.AddString("PlaceName", businessData.Name);
                     Instrumentation.LogClientClickEvent("ClickFacebook", "Biz Details", propertyBag);
                     await Launcher.LaunchUriAsync(uri);
                 }) { Caption = global::Map.Common.ResourceManager.Instance.WebsiteTaskButton };
            }

            // populate twitter command.
            if (!businessData.TwitterPage.IsNullOrEmpty())
            {
                businessData.TwitterCommand = new CommandObject(async (param) =>
                  {
                      Uri uri = new Uri(businessData.TwitterPage);

                      MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();
                      propertyBag.AddString("URL", uri.AbsoluteUri);
                      propertyBag.AddString("PlaceName", businessData.Name);
                      Instrumentation.LogClientClickEvent("ClickTwitter", "Biz Details", propertyBag);
                      await Launcher.LaunchUriAsync(uri);
                  }) { Caption = global::Map.Common.ResourceManager.Instance.WebsiteTaskButton };
            }

            // populate reserveTable command.
            if (!businessData.ReservationUrl.IsNullOrEmpty())
            {
                businessData.ReserveATableCommand = new CommandObject(async (param) =>
                {
                    Uri uri = new Uri(businessData.ReservationUrl);

                    MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();
                    propertyBag.AddString("URL", uri.AbsoluteUri);
                    propertyBag.AddString("PlaceName", businessData.Name);
                    Instrumentation.LogClientClickEvent("ClickOpenTable", "Biz Details", propertyBag);
                    await Launcher.LaunchUriAsync(uri);
                }) { Caption = global::Map.Common.ResourceManager.Instance.WebsiteTaskButton };
            }

            // populate phone command.
            if (!businessData.Phonenumber.IsNullOrEmpty())
            {
                // The phone command has no caption. A null result from GetPhoneUri makes the click
                // do nothing.
                businessData.PhoneCommand = new CommandObject(async (param) =>
                {
                    Uri uri = Helper.GetPhoneUri(businessData.Phonenumber);

                    if (uri != null)
                    {
                        // Calling a business ends the pan and zoom-after-search measurements
                        // before the click is logged.
                        InstrumentationHelperFunctions.Instrument_PanAfterSearch_End();
                        InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_End();
                        InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_End();
                        Instrumentation.InstrumentWebsiteClick(uri.AbsoluteUri, "Biz Details");
                        await Helper.LaunchTelUri(uri);
                    }
                });
            }
        }

        /// <summary>
        /// Updates the image uri of the static image displayed when we have data for a details page.
        /// </summary>
        private void UpdateStaticImageWithinDetailsPage()
        {
            Place place = App.Current.Model.SelectedPlace;

            if (place is LocationData)
            {
                LocationData locationData = place as LocationData;
                // Assigning ProcessingItem here cancels any in-flight enhancement requests,
                // because the image builders read only ProcessingItem. It is not cleared
                // afterwards.
                this.ProcessingItem = locationData;
                var isCity = true;
                var isCountry = true;

                if (locationData != null)
                {
                    // The branch order mirrors SendMissingDataRequests, so a map type change
                    // rebuilds the same kind of preview without sending requests again.
                    if (this.IsAddressLocation(locationData))
                    {
                        locationData.ImageUri = this.GetStaticImageString(!isCity, !isCountry);
                    }
                    else if (this.IsCountryLocation(locationData))
                    {
                        locationData.ImageUri = this.GetStaticImageString(!isCity, isCountry);
                    }
                    else if (this.IsPopulatedPlaceLocation(locationData))
                    {
                        locationData.ImageUri = this.GetStaticImageString(isCity, !isCountry);
                    }
                    else
                    {
                        locationData.ImageUri = this.GetStaticImageString(!isCity, !isCountry);
                    }
                }
            }
            else if (place is CustomLocation)
            {
                this.ProcessingItem = place;
                CustomLocation customLocation = place as CustomLocation;
                // A selected place of kind CustomLocation that is not the CustomLocation type
                // would make this cast null and throw.
                customLocation.ImageUri = this.GetStaticImageStringForCustomLocation();
            }
        }

        /// <summary>
        /// Rebind all NearbyAttractionsData
        /// </summary>
        /// <param name="nearbyAttractions">nearbyAttraction data, can not be null</param>
        private void RebindAttractionsDistance(List<NearbyAttractionsData> nearbyAttractions)
        {
            if (nearbyAttractions != null)
            {
                foreach (NearbyAttractionsData attraction in nearbyAttractions)
                {
                    attraction.AttractionDistanceValueRebind();
                }
            }
        }

        /// <summary>
        /// Sent Rebind request to all NearbyAttractions
        /// </summary>
        public void UpdateAttractionDistanceUnit()
        {
            Place place = App.Current.Model.SelectedPlace;
            if (place != null)
            {
                if (place.Kind == PlaceType.Location)
                {
                    // This relies on places of Kind Location being LocationData. Otherwise the
                    // cast gives null and the call throws.
                    this.RebindAttractionsDistance((place as LocationData).NearbyAttractions);
                }
                else if (place.Kind == PlaceType.CustomLocation)
                {
                    this.RebindAttractionsDistance((place as CustomLocation).NearbyAttractions);
                }
            }
        }
    }
}
