/*
 * Keeps a Bing Maps venue (indoor map) in step with the app page model and turns taps on venue
 * entities into selected places. When the result back stack changes, the venue attached to the
 * current results becomes the active venue. When the map reports a new active venue, a list of the
 * venue's items is built and pushed onto the result stack. A tapped item that has no URL is filled
 * in by an asynchronous detail search before it becomes the selected place. Handlers use both Map
 * and Model, so Initialize and SetModel must both be called before any event arrives.
 */
using Bing.Maps.VenueMaps;
using DataTypes;
using DataTypes.MapSearch;
using Map.Common;
using Map.Diagnostics;
using Map.Feedback;
using Map.MapControl;
using Requests.MapSearch;
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Utils;
using Windows.UI.Core;

namespace Map.Utils
{
    public class VenueMapsHelper
    {
        /// <summary>
        /// Set by SetModel; supplies the current results, selection, zoom level and progress bar
        /// state that every handler reads or writes.
        /// </summary>
        private AppPageModel Model;
        private Bing.Maps.Map Map;
        /// <summary>
        /// Item whose outline is currently shown, so ShowVenueItemOutline can hide it before
        /// outlining another; ClearVenueMap clears it, and so does a venue change while
        /// App.ShouldChangeMapView is set.
        /// </summary>
        private VenueItemData selectedVenueItem;
        /// <summary>
        /// Built by CreateVenueMapsPage from the active venue; the entity tap handler reads its
        /// HasNoEntities flag.
        /// </summary>
        private VenueData currentVenueData;
        /// <summary>
        /// Item from the latest tap; AsyncVenueDataQuery reads it once at the start and again
        /// inside its dispatched handler.
        /// </summary>
        private VenueItemData currTappedVenueItem;

        public VenueMapsHelper()
        { }

        /// <summary>
        /// Hides the built-in floor control and tooltip but keeps the default outline, then
        /// subscribes the three venue events; each call adds another subscription, so a second call
        /// would make every handler run twice.
        /// </summary>
        public void Initialize(Bing.Maps.Map map)
        {
            Map = map;
            Map.VenueManager.ShowFloorControl = false;
            Map.VenueManager.UseDefaultVenueOutline = true;
            Map.VenueManager.UseDefaultVenueTooltip = false;

            Map.VenueManager.VenueTapped += VenueManager_VenueTapped;
            Map.VenueManager.ActiveVenueChanged += VenueManager_ActiveVenueChanged;
            Map.VenueManager.VenueEntityTapped += VenueManager_VenueEntityTapped;
        }

        private void SelectedPlaceChanged()
        {
            // Acts only when the selection is a venue item and a venue is active, which
            // ShowVenueItemOutline needs because it sets the active venue's floor.
            if (Model.SelectedPlace != null && Model.SelectedPlace is VenueItemData && Map.VenueManager.ActiveVenue != null)
            {
                VenueItemData venueItem = Model.SelectedPlace as VenueItemData;
                ShowVenueItemOutline(venueItem);
                // Below zoom 16 the map moves to the best view of the current results, so the
                // outlined item is in view.
                if (Model.HighFrequencyModel.MapZoomLevel < 16)
                {
                    BestView view = Model.CurrentResults.GetBestMapView();
                    Model.Activations.SetMapView(view.Center, view.Zoom);
                }
            }
        }

        public void ClearVenueMap()
        {
            // Does nothing when no venue is active; otherwise it drops the outlined item, and the
            // ActiveVenueChanged handler returns at once for a null venue.
            if (Map.VenueManager.ActiveVenue != null)
            {
                selectedVenueItem = null;
                Map.VenueManager.ActiveVenue = null;
            }
        }

        /// <summary>
        /// Handles three cases and otherwise changes nothing. With no current results the venue is
        /// cleared. When the results carry a VenueMap and either no venue is active or its Id
        /// differs, that map becomes active. For example, active venue A with a results detail for
        /// venue B clears A and activates B, while a matching Id leaves the map as it is.
        /// </summary>
        private void ResultStack_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Model.CurrentResults == null)
            {
                if (Map.VenueManager.ActiveVenue != null)
                {
                    ClearVenueMap();
                }
                return;
            }

            if (Model.CurrentResults.Detail as Bing.Maps.VenueMaps.VenueMap != null && Map.VenueManager.ActiveVenue == null)
            {
                ClearVenueMap();
                Map.VenueManager.ActiveVenue = Model.CurrentResults.Detail as Bing.Maps.VenueMaps.VenueMap;
                return;
            }

            if (Model.CurrentResults.Detail as Bing.Maps.VenueMaps.VenueMap != null && Map.VenueManager.ActiveVenue != null
                && (Model.CurrentResults.Detail as Bing.Maps.VenueMaps.VenueMap).Id != Map.VenueManager.ActiveVenue.Id)
            {
                // Clearing before the switch forgets the outlined item, which belongs to the old
                // venue.
                ClearVenueMap();
                Map.VenueManager.ActiveVenue = Model.CurrentResults.Detail as Bing.Maps.VenueMaps.VenueMap;
                return;
            }

            Bing.Maps.MapType state = Model.MapViewState;
        } //ResultStack_CollectionChanged

        /// <summary>
        /// Each call subscribes this helper to the new model's back stack changes and SelectedPlace
        /// notifications; handlers on an earlier model stay subscribed.
        /// </summary>
        public void SetModel(AppPageModel model)
        {
            Model = model;
            Model.ResultBackStack.CollectionChanged += ResultStack_CollectionChanged;
            Model.ListenFor("SelectedPlace", SelectedPlaceChanged);
        }

        /// <summary>
        /// Runs on the UI thread through CreateVenueMap. It wraps the active venue in VenueData,
        /// stamps each item with the list's name as its parent, publishes the venue's floors, and
        /// labels the list as covering all levels. It then pushes the list onto the back stack,
        /// clears the forward stack and hides the progress bar that CreateVenueMap showed.
        /// </summary>
        private void CreateVenueMapsPage()
        {
            MapsEventSource.Log.TraceVenueMapLoadStart();
            currentVenueData = new VenueData(Map.VenueManager.ActiveVenue);
            //Fill in the parent name for all of the venue list items
            if (!currentVenueData.HasNoEntities)
            {
                foreach (VenueItemData venueItem in currentVenueData.VenueItems)
                {
                    venueItem.VenueParentName = currentVenueData.VenueItems.Name;
                }
            }

            // Floors are published even when the venue has no entities, so floor switching still
            // works.
            Model.VenueFloorCollection = Map.VenueManager.ActiveVenue.Floors;

            if (!currentVenueData.HasNoEntities)
            {
                currentVenueData.VenueItems.FilterSubTitle = ResourceManager.Instance.AccVenueAllLevels;
            }

            // The list is pushed even when it is empty, so the result stack always shows the
            // venue.
            Model.ResultBackStack.PushCollection(currentVenueData.VenueItems);
            Model.ResultForwardStack.Clear();
            Model.ShowProgressBar = false;
            MapsEventSource.Log.TraceVenueMapLoadEnd();
        } //CreateVenueMapsPage

        //Switch the active venue to the venue with the given id
        public async Task CreateVenueMapsPage(string venueId)
        {
            // Does nothing when no venue is active, and does not reload when the id already
            // matches; only a different id loads and activates a new venue map.
            if (Map.VenueManager.ActiveVenue != null)
            {
                MapsEventSource.Log.TraceVenueMapLoadStart();
                //set the new venue id
                if (Map.VenueManager.ActiveVenue.Id != venueId)
                {
                    Map.VenueManager.ActiveVenue = await Map.VenueManager.CreateVenueMapAsync(venueId);
                }
                MapsEventSource.Log.TraceVenueMapLoadEnd();
            }
        }

        //Show the outline of the venue item
        public void ShowVenueItemOutline(VenueItemData item)
        {
            // Ignores a null item and an item without an entity. Otherwise it hides the previous
            // outline, switches the active floor to the item's floor and then outlines the item.
            if (item != null && item.VenueEntity != null)
            {
                if (selectedVenueItem != null && selectedVenueItem.VenueEntity != null)
                {
                    selectedVenueItem.VenueEntity.HideOutline();
                }
                // The active venue must not be null here; the floor is switched first so the
                // outline appears on the visible floor.
                Map.VenueManager.ActiveVenue.ActiveFloor = item.FloorIndex;
                item.VenueEntity.ShowOutline();
                selectedVenueItem = item;
            }
        }

        /// <summary>
        /// A tapped entity that matches a venue item in the current results becomes the selection,
        /// directly when it has a URL and after a detail query when it has none. A non-matching
        /// polygon above floor index 0 becomes a placeholder item with a feedback command. Any
        /// other tap below zoom 16 moves the map to the results' best view. For example, a tap on a
        /// non-item polygon on floor 0 takes this last branch.
        /// </summary>
        private void VenueManager_VenueEntityTapped(object sender, VenueEntityEventArgs e)
        {
            if (Model.CurrentResults != null && !currentVenueData.HasNoEntities) //Verify the CurrentResults is from venue maps and there're POIs inside the venue map.
            {
                VenueItemData selectedVenue = Model.CurrentResults.OfType<VenueItemData>().FirstOrDefault(item => item.VenueEntity.Id == e.VenueEntity.Id);
                MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();

                if (e.VenueEntity != null)
                {
                    propertyBag.AddInt("EntityId", e.VenueEntity.Id);
                    Instrumentation.LogClientClickEvent("VenueMapEntityTapped", "Venue", propertyBag);
                }
                
                if (selectedVenue != null) //the tapped entity is a POI, then view details
                {
                    // Details are hidden before the selection changes, whichever way the selection
                    // is made.
                    Model.ShowDetails = false;
                    if (selectedVenue.URL == null) //we don't show website etc. from search data so we need to query for it.
                    {
                        currTappedVenueItem = selectedVenue;
                        // SelectedPlace is left unchanged here; AsyncVenueDataQuery sets it once
                        // the query has finished, on every path.
                        AsyncVenueDataQuery();  //query for the venue details, it might take a bit but hopefully not too long. 
                                                //in this case do not set Model.SelectedPlace yet because we'll try to replace this venue item 
                                                //with a better one in AsyncVenueDataQuery Done function call later to get the business hour info
                                                //in addition most venue items will have POI info after AsyncVenueDataQuery returns, such as rating url.
                    }
                    else //we already have a venue item with url data such as rating url result from AsyncVenueDataQuery.
                    {
                        currTappedVenueItem = null;
                        Model.SelectedPlace = selectedVenue;
                    }
                }
                else if (!currentVenueData.HasNoEntities && e.VenueEntity.Floor.Index > 0 && Model.CurrentResults.Any()) //Tapped on a non POI polygon and it's not the bottom floor, then show invalid POI state.
                {
                    // Without an active venue the placeholder gets an empty venue id and floor -1.
                    string venueId = Map.VenueManager.ActiveVenue == null ? String.Empty : Map.VenueManager.ActiveVenue.Id;
                    int floorIndex = Map.VenueManager.ActiveVenue == null ? -1 : Map.VenueManager.ActiveVenue.ActiveFloor;
                    var emptyVenue = new VenueItemData(Map.VenueManager.ActiveVenue, e.VenueEntity, venueId, floorIndex);
                    // The feedback command opens the feedback blade with a session built for this
                    // placeholder item.
                    emptyVenue.FeedbackCommand = new CommandObject(param =>
                    {
                        var feedbackSession = new VenueItemDetailsFeedbackSession(emptyVenue);
                        Model.FeedbackSession = feedbackSession;
                        Model.Activations.ActivateFeedbackBlade();
                    })
                    {
                        Caption = ResourceManager.Instance.EmptyVenueItemFeedbackButtonText,
                    };
                    currTappedVenueItem = emptyVenue;
                    Model.SelectedPlace = emptyVenue;
                }
                else if (Model.HighFrequencyModel.MapZoomLevel < 16)
                {
                    BestView view = Model.CurrentResults.GetBestMapView();
                    Model.Activations.SetMapView(view.Center, view.Zoom);
                }
            }
            // Every tap is marked handled, even when no branch selected anything.
            e.Handled = true;
        } //VenueManager_VenueEntityTapped

        /// <summary>
        /// Fire-and-forget: the details are looked up by the tapped item's BusinessId. Only a
        /// response with exactly one business is applied; otherwise the tapped item is shown as it
        /// is. Every path hides the progress bar again on the UI thread.
        /// </summary>
        private async void AsyncVenueDataQuery()
        {
            // The bar is shown before the await, on the calling thread.
            Model.ShowProgressBar = true;
            // The local copy receives the details, while the dispatched handler sets SelectedPlace
            // from the field as it stands at that time.
            var tempVenueItem = currTappedVenueItem;
            string venueId = tempVenueItem.BusinessId;
            if (!string.IsNullOrWhiteSpace(venueId))
            {
                var venueDetailSearch = new MapSearchDetails(venueId, "ypid", SearchArguments.Instance.DetailsEndpoint);
                SearchData venueResponseData = await venueDetailSearch.SendAndParse();
                SearchData searchData = venueResponseData;
                // Only a response with exactly one business is applied; none, several or a failed
                // parse fall through to showing the tapped item unchanged.
                if (searchData != null && searchData.Businesses != null && searchData.Businesses.Count == 1)
                {
                    Windows.UI.Core.DispatchedHandler handler = null;
                    var business = searchData.Businesses[0];

                    if (business != null)
                    {
                        if (handler == null)
                        {
                            handler = new DispatchedHandler(() =>
                            {
                                Model.SelectedPlace = currTappedVenueItem;
                                // Clone fills the item from the business first, because the
                                // commands below are built from the URL and DisplayURL it
                                // supplies.
                                tempVenueItem.Clone(business);
                                if (!string.IsNullOrEmpty(tempVenueItem.URL)) //venue result set up website info
                                {
                                    // Logs the click, then opens the URL with the system's default
                                    // handler.
                                    tempVenueItem.WebsiteCommand = new CommandObject(async param =>
                                    {
                                        Uri url = new Uri(tempVenueItem.URL);
                                        if (url != null)
                                        {
                                            Instrumentation.InstrumentWebsiteClick(url.AbsoluteUri, "Venue");
                                            await Windows.System.Launcher.LaunchUriAsync(url);
                                        }
                                    })
                                    {
                                        Caption = ResourceManager.Instance.WebsiteTaskButton,
                                        Icon = 'X'
                                    };
                                }

                                if (!string.IsNullOrEmpty(tempVenueItem.DisplayURL)) //venue result set up rating info
                                {
                                    // Same pattern as the website command but for DisplayURL, and
                                    // with no caption or icon.
                                    tempVenueItem.RatingsCommand = new CommandObject(async param =>
                                    {
                                        Uri yelpUrl = new Uri(tempVenueItem.DisplayURL);
                                        if (yelpUrl != null)
                                        {
                                            Instrumentation.InstrumentWebsiteClick(yelpUrl.AbsoluteUri, "Venue");
                                            await Windows.System.Launcher.LaunchUriAsync(yelpUrl);
                                        }
                                    });
                                }
                                Model.ShowProgressBar = false;
                            });
                        }
                        Dispatcher.DispatchOnUIThread(handler);
                        // Returning here skips the fallback dispatch below, so the selection is
                        // set only once.
                        return; //We've got a valid result response, just return
                    }
                }
            }
            // Fallback for a blank BusinessId, a null or unusable response, or a null business:
            // the tapped item is shown as it is.
            Dispatcher.DispatchOnUIThread(new DispatchedHandler(() =>
            {
                Model.SelectedPlace = tempVenueItem;
                Model.ShowProgressBar = false;
            }));
        } //AsyncVenueDataQuery

        /// <summary>
        /// Ends the three after-search timings on every change, including a change to no venue. It
        /// then notifies the main page and logs a footprint tap when the results carry a VenueMap.
        /// A new item page is built unless that VenueMap has the active venue's name; when the
        /// results carry no VenueMap, the page is always built.
        /// </summary>
        private void VenueManager_ActiveVenueChanged(object sender, ActiveVenueChangedEventArgs e)
        {
            InstrumentationHelperFunctions.Instrument_PanAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_End();
            if (Map.VenueManager.ActiveVenue == null)
            {
                return;
            }

            // When the map view should change, the previous selection and outline record are
            // dropped before the new venue is processed.
            if (App.ShouldChangeMapView)
            {
                Model.SelectedPlace = null;
                selectedVenueItem = null;
            }
            MainPage.globalPage.ProcessVenueMapsStateChange();
            VenueMap venue = null;
            if (Model.CurrentResults != null && Model.CurrentResults.Detail != null)
            {
                venue = Model.CurrentResults.Detail as VenueMap;
            }

            if (venue != null)
            {
                MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();
                propertyBag.AddString("VMId", venue.Id);
                propertyBag.AddInt("Floor", venue.ActiveFloor);
                Instrumentation.LogClientClickEvent("VenueMapFootprintTapped", "Venue", propertyBag);
            }

            // A name match means the current results already belong to this venue, so no new page
            // is built.
            if (venue != null && Map.VenueManager.ActiveVenue.Name == venue.Name)
            {
                return;
            }

            CreateVenueMap();
        }

        public void CreateVenueMap()
        {
            // The bar is shown first and is hidden again at the end of CreateVenueMapsPage.
            Model.ShowProgressBar = true;
            Dispatcher.DispatchOnUIThread(CreateVenueMapsPage);
        }

        //Let taps on the venue outline propagate
        private void VenueManager_VenueTapped(object sender, VenueEventArgs e)
        {
            e.Handled = false;
        }

        /// <summary>
        /// Builds "&amp;vm=" plus the venue id, adding a comma and the URL-encoded floor display
        /// name for a non-zero floor; with valueOnly it returns the same text without the
        /// "&amp;vm=" prefix. For example, id v1 on floor 2 of 4 gives "&amp;vm=v1," followed by
        /// the encoded name of floor 2.
        /// </summary>
        public static string GetVenueMapUrl(VenueMap vm, bool valueOnly = false)
        {
            string rawQuery = String.Format("&vm={0}", vm.Id);
            string value = vm.Id;
            // Floor 0 never adds a name, and the upper bound keeps the index inside the Floors
            // list.
            if (vm.ActiveFloor > 0 && vm.ActiveFloor < vm.Floors.Count())
            {
                string floorName = vm.Floors[vm.ActiveFloor].DisplayName;
                if (!floorName.IsNullOrEmpty())
                {
                    string encodedFloorName = Helper.EncodeUrl(floorName);
                    rawQuery = rawQuery + "," + encodedFloorName;
                    value = value + "," + encodedFloorName;
                }
            }
            if (valueOnly)
            {
                return value;
            }
            else
            {
                return rawQuery;
            }
        }

        /// <summary>
        ///  Convert VenueItemData to BusinessData
        /// </summary>
        public static BusinessData VenueItemToBusinessData(VenueItemData vid)
        {
            // Address fills both AddressLine and SingleLineAddress; Cuisines is copied into a new
            // list, which is empty when the source is null, so the result does not share the venue
            // item's list.
            var result = new BusinessData()
            {
                Name = vid.Name,
                AddressLine = vid.Address,
                SingleLineAddress = vid.Address,
                MultiLineAddress = vid.MultiLineAddress,
                Phonenumber = vid.PhoneNumber,
                Neighborhood = vid.Neighborhood,
                HoursOfOperation = vid.HoursOfOperation,
                DisplayURL = vid.DisplayURL,
                RestaurantPrice = vid.RestaurantPrice,
                ReviewCount = vid.ReviewCount,
                CreditCards = vid.CreditCards,
                LatLong = vid.LatLong,
                Cuisines = vid.Cuisines == null ? new System.Collections.Generic.List<string>() : new System.Collections.Generic.List<string>(vid.Cuisines)
            };

            return result;
        }
    }
}
