namespace Map
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using AppExPlatform;
    using Authentication;
    using DataTypes;
    using DataTypes.Directions;
    using DataTypes.Favorites;
    using DataTypes.MapSearch;
    using Map.Controls;
    using Map.Utils;
    using global::Utils;
    using Windows.Foundation;
    using Windows.UI.Popups;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Navigation;

    /// <summary>
    /// Class to show the list of favorite places and routes
    /// </summary>
    public sealed partial class FavoritesPage : LayoutAwarePage
    {
        #region private data fields
        /// <summary>
        /// Used to provide data context to the favorite places and routs grid
        /// </summary>
        private AppPageModel pageModel;
        
        /// <summary>
        /// Used to select the apt template for favorite places and routes in grid
        /// </summary>
        private FavoriteTileTemplateSelector tileTemplateSelector;

        /// <summary>
        /// Dictionary to store tooltips while changing layouts.
        /// </summary>
        private Dictionary<object, object> toolTips;

        /// <summary>
        /// Stores previously selected place from pagemodel.
        /// </summary>
        private FavoriteablePlace selectedPlace;
        #endregion

        /// <summary>
        /// The grids bind to the page model, and the page follows its selected place. The page is
        /// kept by its frame (NavigationCacheMode), so this runs once.
        /// </summary>
        public FavoritesPage()
        {
            this.InitializeComponent();
            this.pageModel = App.Current.Model;
            this.DataContext = this.pageModel;
            this.toolTips = new Dictionary<object, object>();
            this.tileTemplateSelector = (FavoriteTileTemplateSelector)this.Resources["FavoriteTileTemplateSelector"];
            this.PlacesGrid.ItemTemplateSelector = this.tileTemplateSelector;
            this.RoutesGrid.ItemTemplateSelector = this.tileTemplateSelector;
            this.pageModel.PropertyChanged += this.pageModel_PropertyChanged;
        }

        /// <summary>
        /// Once the visual state of the app changes, hide the visibility of command bars
        /// and clear selected favorites
        /// Selection is lost when the visual state is changed.
        /// </summary>
        /// <param name="sender">visual state group object.</param>
        /// <param name="e">visual state changed event args.</param>
        private void ApplicationViewStates_CurrentStateChanged(object sender, VisualStateChangedEventArgs e)
        {
            // Sticky is turned off before closing, so the bar can then be dismissed normally.
            this.FavoritesCommandBar.IsSticky = false;
            this.FavoritesCommandBar.IsOpen = false;

            //Clear selected favorites
            PlacesGrid.SelectedItems.Clear();
            RoutesGrid.SelectedItems.Clear();
            this.pageModel.FavoritesPageModel.SelectedFavoritePlaces.Clear();
            this.pageModel.FavoritesPageModel.SelectedFavoriteRoutes.Clear();
        }

        /// <summary>
        /// Updates the current landmark to reflect the new location of the
        /// place when the new route is calculated from it.
        /// </summary>
        /// <param name="sender">Page model object.</param>
        /// <param name="e">Property changed event args.</param>
        private void pageModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Once while in Favorites page, a place is selected from the map(landmark), and
            // this place is then chosen for navigation, then the selected place from the
            // page model is changed. At this point, if the current landmark data for the selected place
            // is not up to date, then the wrong data will be adde to the favorites list.
            // So ensure that at the point of changing the selected place the current landmark is
            // updated to reflect the new data.
            if (e.PropertyName == "SelectedPlace")
            {
                // On the first change there is no previous place, so there is no landmark to
                // update.
                if (this.selectedPlace != null)
                {
                    // This must run before selectedPlace is overwritten below, because it needs
                    // both the old and the new place.
                    FavoritesHelper.UpdateLandmarkOnSelectedPlaceChanged(this.selectedPlace, this.pageModel.SelectedPlace as FavoriteablePlace);
                }

                // Remember the new place so the next SelectedPlace change can pass it as the
                // previous one. A null result is stored when the new value is not a
                // FavoriteablePlace.
                this.selectedPlace = this.pageModel.SelectedPlace as FavoriteablePlace;
            }
        }

        /// <summary>
        /// This method gets invoked once when every time the page loads.
        /// 1. Sets the isfavoritepageshowing flag true. This flag is used to check if favorite is
        /// present in the pushpins collection.
        /// 2. sets the show addfavoritemessage to false. This ensures that the message does not pop on 
        /// favorites page when the user tries to add search result results to favorites page by middle click.
        /// 3. Reset home results if user has not explicitly configured his home address.
        /// </summary>
        /// <param name="sender">Page object</param>
        /// <param name="e">Routed event args.</param>
        private void FavoritesPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on every load. The flags set here are reset in FavoritesPage_Unloaded.
            FavoritesModel favModel = this.pageModel.FavoritesPageModel;
            favModel.IsFavoritesPageShowing = true;
            favModel.ShowAddFavoriteMessage = false;

            FavoritesHelper.ResetHomeDetailsIfNotConfigured();

            // log the contents of the places and routes grids
            int gridItemPositionIndex = 0;
            Dictionary<string, string> gridItemPropertyBag = new Dictionary<string, string>();
            // Paired with StopListeningFor in FavoritesPage_Unloaded, so repeated loads do not add
            // duplicate listeners.
            this.pageModel.ListenFor("AppBarsOpen", this.ToggleCommandBar);

            if (favModel.FavoritePlaces != null && favModel.FavoritePlaces.Count > 0)
            {
                // The same variable first holds the place count and then the route count; each
                // loop uses the value set just before it.
                gridItemPositionIndex = favModel.FavoritePlaces.Count;

                gridItemPropertyBag.Add("FavoritePlacesCount", gridItemPositionIndex.ToInvarientString());
                for (int gridItemPlacesIndex = 0; gridItemPlacesIndex < gridItemPositionIndex; gridItemPlacesIndex++)
                {
                    // Each entry joins AutomationID, AutomationName, Description and EntityId with
                    // U+0003. Keys are unique by index: three places give a count of "3" and keys
                    // PlacesGridItem#0 to PlacesGridItem#2. Dictionary.Add throws on a repeated
                    // key.
                    gridItemPropertyBag.Add("PlacesGridItem#" + gridItemPlacesIndex, favModel.FavoritePlaces[gridItemPlacesIndex].AutomationID + '\u0003' + favModel.FavoritePlaces[gridItemPlacesIndex].AutomationName + '\u0003' + favModel.FavoritePlaces[gridItemPlacesIndex].FavoriteEntity.Description + '\u0003' + favModel.FavoritePlaces[gridItemPlacesIndex].FavoriteEntity.EntityId);
                }
            }
            else
            {
                // The count key is always written, even when the list is null or empty.
                gridItemPropertyBag.Add("FavoritePlacesCount", "0");
            }

            if (favModel.FavoriteRoutes != null && favModel.FavoriteRoutes.Count > 0)
            {
                gridItemPositionIndex = favModel.FavoriteRoutes.Count;

                gridItemPropertyBag.Add("FavoriteRoutesCount", gridItemPositionIndex.ToInvarientString());
                for (int gridItemPlacesIndex = 0; gridItemPlacesIndex < gridItemPositionIndex; gridItemPlacesIndex++)
                {
                    gridItemPropertyBag.Add("RoutesGridItem#" + gridItemPlacesIndex, favModel.FavoriteRoutes[gridItemPlacesIndex].AutomationID + '\u0003' + favModel.FavoriteRoutes[gridItemPlacesIndex].AutomationName + '\u0003' + favModel.FavoriteRoutes[gridItemPlacesIndex].FavoriteEntity.Description + '\u0003' + favModel.FavoriteRoutes[gridItemPlacesIndex].FavoriteEntity.EntityId);
                }
            }
            else
            {
                gridItemPropertyBag.Add("FavoriteRoutesCount", "0");
            }

            Instrumentation.LogGridLayoutEvent("FavoritePageViewed", gridItemPropertyBag);

            // Focus goes to the back button after logging so keyboard users start at the top of
            // the page.
            this.backButton.Focus(FocusState.Programmatic);
        }

        /// <summary>
        /// Unsubscribes from the event that toggles the appbar.
        /// </summary>
        /// <param name="sender">Page object.</param>
        /// <param name="e">Routed event args.</param>
        private void FavoritesPage_Unloaded(object sender, RoutedEventArgs e)
        {
            this.pageModel.StopListeningFor("AppBarsOpen", this.ToggleCommandBar);
            this.pageModel.FavoritesPageModel.IsFavoritesPageShowing = false;
            // The favorite order is saved when leaving the page, after the page flag has been
            // cleared.
            FavoritesHelper.UpdateOrderForFavorites();
        }

        /// <summary>
        /// Toggles the command bar visiblility.
        /// </summary>
        private void ToggleCommandBar()
        {
            // Mirrors the model's flag. This is called through the AppBarsOpen listener registered
            // while the page is loaded.
            this.BottomAppBar.IsOpen = this.pageModel.AppBarsOpen;
        }

        /// <summary>
        /// Called when navigating to favorites page. 
        /// </summary>
        /// <param name="e">navigated event args. </param>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // When the user navigates to the favorites page, we want to make sure any selection
            // of favorite places from a previous visit is cleared.
            this.pageModel.FavoritesPageModel.SelectedFavoritePlaces.Clear();
        }

        /// <summary>
        /// Event handler method for the button to remove favorites from the favorites
        /// page command bar.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The routed event data.</param>
        private void RemoveFavorites_Click(object sender, RoutedEventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            // Tiles without a LatLong, such as the add-home placeholder, are not counted as
            // deletable places. Every selected route is counted.
            int placesCount = this.PlacesGrid.SelectedItems.OfType<FavoriteablePlace>().Count(place => place.LatLong != null);
            int routesCount = this.RoutesGrid.SelectedItems.OfType<FavoriteablePlace>().Count();
            FavoriteablePlace singleSelectItem = null;
            // SelectedItem is used here because exactly one place or one route was counted.
            if (placesCount == 1)
            {
                singleSelectItem = this.PlacesGrid.SelectedItem as FavoriteablePlace;
            }
            else if (routesCount == 1)
            {
                singleSelectItem = this.RoutesGrid.SelectedItem as FavoriteablePlace;
            }

            // The confirmation gets the single item only when exactly one deletable favorite is
            // selected. For example, one place plus one route gives a total of 2, so null is
            // passed and the dialog shows the multi-item form.
            FavoritesHelper.ShowDeleteConfirmation(placesCount + routesCount > 1 ? null : singleSelectItem, this.OnRemoveConfirm);
        }

        /// <summary>
        /// Event handler method for the button to edit favorites from the favorites page command bar.
        /// This is formed to work with only one or zero favorites selection at a time.
        /// While the multi-select edit button is disabled.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The routed event data.</param>
        private void EditFavorites_Click(object sender, RoutedEventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            // Places take priority over routes. Routes are looked at only when no located place is
            // selected.
            IEnumerable<FavoriteablePlace> selectFavPlaces = this.PlacesGrid.SelectedItems.OfType<FavoriteablePlace>().Where(place => place.LatLong != null);

            string selectedItemType = "Place";
            if (selectFavPlaces == null || !selectFavPlaces.Any())
            {
                selectFavPlaces = this.RoutesGrid.SelectedItems.OfType<SummaryData>();
                selectedItemType = "Route";
            }

            if (selectFavPlaces != null && selectFavPlaces.Any())
            {
                // Only the first selected favorite is edited, even if several are selected.
                FavoriteablePlace selectedFav = selectFavPlaces.First();

                FavoriteSpecialCategory viewType = selectedFav.FavoriteEntity.Category;
                if (selectedFav != null)
                {
                    MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();
                    propertyBag.AddString("Type", viewType.ToString());
                    Instrumentation.LogClientClickEvent("EditFavorite" + selectedItemType + "ButtonClicked", "Favorites", propertyBag);

                    this.pageModel.FavoritesPageModel.CurrentFavorite = selectedFav;
                    this.pageModel.FavoritesPageModel.HideAddressInput = false;

                    this.pageModel.Activations.ActivateFavoritesBlade(true); 
                    
                    if (selectedFav is SummaryData)
                    {
                        // Deselect the edited item so it no longer counts as part of the selection
                        // after the edit panel opens.
                        RoutesGrid.SelectedItems.Remove(selectedFav);
                    }
                    else
                    {
                        PlacesGrid.SelectedItems.Remove(selectedFav);
                    }
                }
            }
        }

        /// <summary>
        /// Sets a favorite place as home when the user clicks on the SetHome button.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The routed event data.</param>
        private void SetHome_Click(object sender, RoutedEventArgs e)
        {
            // Placeholders without a location cannot become home. When several places are
            // selected, the first one is used.
            IEnumerable<FavoriteablePlace> pickedFavs = this.PlacesGrid.SelectedItems.OfType<FavoriteablePlace>().Where(place => place.LatLong != null);

            if (pickedFavs.Any())
            {
                FavoritesHelper.SetAsHomeFavorite(pickedFavs.First<FavoriteablePlace>());
            }
        }

        /// <summary>
        /// Adds a custom favorite place to the list when the button in the command bar is clicked
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The routed event data.</param>
        private void AddFavoriteButton_Click(object sender, RoutedEventArgs e)
        {
            // The add button stops at 100 entries in FavoritePlaces. For example, with 100 entries
            // the add panel is not opened and an information message is shown instead.
            if (this.pageModel.FavoritesPageModel.FavoritePlaces.Count >= 100)
            {
                ShowPassiveError(new ErrorEvent(
                        ErrorTypes.InformationError,
                        Common.ResourceManager.Instance.FavMaxErrorMessage,
                        false,
                        null,
                        null));
                return;
            }

            AddNewFavorite();
        }

        /// <summary>
        /// Event handler for selection change within the grid. 
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The event data.</param>
        private void Places_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Removals are handled before additions so that the model's selection mirrors the grid
            // for this event.
            foreach (FavoriteablePlace place in e.RemovedItems.OfType<FavoriteablePlace>())
            {
                this.pageModel.FavoritesPageModel.SelectedFavoritePlaces.Remove(place);
            }

            foreach (FavoriteablePlace place in e.AddedItems.OfType<FavoriteablePlace>())
            {
                // A tile without a location that is not the home placeholder cannot stay selected.
                // It is taken out of both the event and the grid.
                if (place.LatLong == null && place.FavoriteEntity.Category != FavoriteSpecialCategory.Home)
                {
                    e.AddedItems.Remove(place);
                    PlacesGrid.SelectedItems.Remove(place);
                    // The break stops the loop right after AddedItems has been changed. Any
                    // further added items in the same event are not copied into
                    // SelectedFavoritePlaces.
                    break;
                }

                this.pageModel.FavoritesPageModel.SelectedFavoritePlaces.Add(place);
            }

            // show command bar only when there is atleast one item selected.
            // clear any current selection and disable the command bar if home
            // is present in the selection.
            if (PlacesGrid.SelectedItems.Any() || RoutesGrid.SelectedItems.Any())
            {
                // A selected home placeholder has no actions to offer, so its presence keeps the
                // command bar closed.
                var selHomeFavPlaces = (from homePlace in this.pageModel.FavoritesPageModel.SelectedFavoritePlaces
                                            where homePlace.FavoriteEntity != null &&
                                            homePlace.LatLong == null &&
                                            homePlace.FavoriteEntity.Category == FavoriteSpecialCategory.Home
                                        select homePlace);
                if (!selHomeFavPlaces.Any())
                {
                    // Sticky keeps the bar open while the user goes on selecting.
                    this.FavoritesCommandBar.IsSticky = true;
                    this.FavoritesCommandBar.IsOpen = true;
                    return;
                }
            }

            // This is reached when nothing is selected or the home placeholder is selected.
            this.FavoritesCommandBar.IsSticky = false;
            this.FavoritesCommandBar.IsOpen = false;
        }

        /// <summary>
        /// event handler to handle the click on the places grid.
        /// </summary>
        /// <param name="sender">caller object.</param>
        /// <param name="e">click event arguments.</param>
        private void PlacesGrid_ItemClicked(object sender, ItemClickEventArgs e)
        {
            FavoriteablePlace place = e.ClickedItem as FavoriteablePlace;
            if (place != null)
            {
                this.HandlePlaceClicked(place);
            }
        }

        /// <summary>
        /// Handles the click for Add Home favorite (Where Home Favorite is not yet added and the user clicks on this tile.)
        /// </summary>
        /// <param name="clickedItem">Clicked item, typically the add home tile.</param>
        private void HandlePlaceClicked(FavoriteablePlace clickedItem)
        {
            // The home placeholder is a Home entry with no LatLong. It has to be checked before
            // the general no-LatLong case, or it would open the generic add panel instead of the
            // home one.
            if (clickedItem.FavoriteEntity.Category == FavoriteSpecialCategory.Home && clickedItem.LatLong == null)
            {
                this.AddHomeFavorite();
                return;
            }

            // Any other tile without a location opens a new generic favorite.
            if (clickedItem.LatLong == null)
            {
                AddNewFavorite();
                return;
            }

            // Only add a pin when the place is not already on the map or in the current results;
            // otherwise it would be shown twice.
            if (!pageModel.FavoritesPageModel.FavoritePlacesOnMap.Contains(clickedItem) && !FavoritesHelper.IsFavoritePresentInCurrentResult(clickedItem))
            {
                this.pageModel.FavoritesPageModel.FavoritePlacesOnMap.Add(clickedItem);
            }

            // If the clicked item is currently selected or the clicked item is a special tile we set the
            // selected place to null. Setting it null fires the propertychanged and navigates to flyout (no pin if special).
            // This behaviour is by design. After this we set the currently selected pin.
            if (this.pageModel.SelectedPlace == clickedItem || clickedItem.FavoriteEntity.Category == FavoriteSpecialCategory.Home)
            {
                // Setting null first means assigning the same item again below still changes the
                // property. Listeners therefore fire even when the same tile is clicked twice, and
                // always for the home tile.
                this.pageModel.SelectedPlace = null;
            }

            // Other code reacts to this assignment, including pageModel_PropertyChanged, so it has
            // to come before navigating to the map.
            this.pageModel.SelectedPlace = clickedItem;

            this.pageModel.Activations.NavigateToMap();

            this.pageModel.Activations.SetFocusOnFlyout();
        }

        /// <summary>
        /// Handles the route click.
        /// </summary>
        /// <param name="clickedItem">The clicked item.</param>
        private void HandleRouteClicked(SummaryData clickedItem)
        {
            RouteLocation clickedOriginRouteLocation = null;
            RouteLocation clickedDestinationRouteLocation = null;

            // The first two waypoints are taken as origin and destination, and both are marked as
            // Favorite locations.
            if (clickedItem.WayPoints != null && clickedItem.WayPoints.Any())
            {
                clickedOriginRouteLocation = clickedItem.WayPoints[0];
                clickedOriginRouteLocation.Type = LocationType.Favorite;
                clickedDestinationRouteLocation = clickedItem.WayPoints[1];
                clickedDestinationRouteLocation.Type = LocationType.Favorite;
            }

            // Get the direction mode based on information in the model
            DirectionRouteMode directionMode = DirectionRouteMode.Drive;

            // Falls back to Drive when the entity is not a FavoriteRouteEntityDetails.
            if (clickedItem.FavoriteEntity != null)
            {
                FavoriteRouteEntityDetails favoriteRouteEntityDetails = clickedItem.FavoriteEntity as FavoriteRouteEntityDetails;
                if (favoriteRouteEntityDetails != null)
                {
                    directionMode = favoriteRouteEntityDetails.Mode;
                }
            }

            // Only re-route if this is a different route from what we currently have for a route result. Note that this logic
            // prevents a route from being re-calculated just becaues the user clicks off the callout and back to where it was.
            // They have to choose a different route in order to force a recalculation.
            bool isRoute = (pageModel.CurrentResults != null) ?
                pageModel.CurrentResults.ResultKind == ResultCollectionType.Route || pageModel.CurrentResults.ResultKind == ResultCollectionType.Favorite : false;
            // Reuse the cached directions only when the current results are a route or favorite
            // and origin, destination and mode all match. Coordinates are compared exactly, so a
            // route saved with slightly different values is calculated again.
            if (isRoute &&
                pageModel.Origin != null && pageModel.Origin.LatLong != null &&
                clickedOriginRouteLocation != null && clickedDestinationRouteLocation != null &&
                pageModel.Origin.LatLong.Latitude == clickedOriginRouteLocation.LatLong.Latitude &&
                pageModel.Origin.LatLong.Longitude == clickedOriginRouteLocation.LatLong.Longitude &&
                pageModel.Destination.LatLong.Latitude == clickedDestinationRouteLocation.LatLong.Latitude &&
                pageModel.Destination.LatLong.Longitude == clickedDestinationRouteLocation.LatLong.Longitude &&
                pageModel.DirectionsMode == directionMode)
            {
                // Just navigate to the cached directions
                pageModel.Activations.NavigateToMap();
                return;
            }

            pageModel.Origin = clickedOriginRouteLocation;
            pageModel.Destination = clickedDestinationRouteLocation;
            pageModel.DirectionsMode = ((FavoriteRouteEntityDetails)clickedItem.FavoriteEntity).Mode;
            pageModel.AvoidHighways = ((FavoriteRouteEntityDetails)clickedItem.FavoriteEntity).DirectionsOptions.HasFlag(DirectionAvoidOptions.Highways);
            pageModel.AvoidTolls = ((FavoriteRouteEntityDetails)clickedItem.FavoriteEntity).DirectionsOptions.HasFlag(DirectionAvoidOptions.Tolls);
            pageModel.AvoidAirplanes = ((FavoriteRouteEntityDetails)clickedItem.FavoriteEntity).DirectionsOptions.HasFlag(DirectionAvoidOptions.Airplane);

            pageModel.AvoidTrains = false;

            // The Trains and ExpressTrains checks run in this order, so when both flags are set
            // the ExpressTrains setting wins (AvoidLightRailAndRegional).
            if (((FavoriteRouteEntityDetails)clickedItem.FavoriteEntity).DirectionsOptions.HasFlag(DirectionAvoidOptions.Trains))
            {
                pageModel.AvoidExpressTrains = AvoidTrainOption.AvoidAll;
                pageModel.AvoidTrains = true;
            }

            if (((FavoriteRouteEntityDetails)clickedItem.FavoriteEntity).DirectionsOptions.HasFlag(DirectionAvoidOptions.ExpressTrains))
            {
                pageModel.AvoidExpressTrains = AvoidTrainOption.AvoidLightRailAndRegional;
                pageModel.AvoidTrains = true;
            }

            // Only Walk mode forces the transit mode. Other modes keep whatever transit mode the
            // model already has.
            if (directionMode == DirectionRouteMode.Walk)
            {
                // Set transit mode to Mixed always when invoked from favorites page (typically only for pedestrian mode)
                pageModel.TransitMode = TransitMode.Mixed;
            }

            // The calculation reads Origin and Destination from the app model when the dispatched
            // action runs. The assignments above must therefore be complete before this is queued.
            global::Utils.Dispatcher.DispatchOnUIThread(() =>
            {
                AppPageModel APM = App.Current.Model;
                MapContainer.DirectionsManager.CalculateDirections(APM.Origin, APM.Destination, true);
            }, false);

            // Navigation is not gated on the calculation; the map is opened right away.
            pageModel.Activations.NavigateToMap();
        }

        /// <summary>
        /// called when the favorite is selected to be removed. 
        /// </summary>
        /// <param name="command">Navigation command. unused.</param>
        private void OnRemoveConfirm(IUICommand command)
        {
            this.RemoveSelectedItems();
        }

        /// <summary>
        /// Remove all the selected favorites from the favorite lists.
        /// </summary>
        /// <remarks>
        /// This method is used by the Command bar remove button and also the
        /// delete key handler.
        /// </remarks>
        private void RemoveSelectedItems()
        {
            List<FavoriteablePlace> selectedplaces = this.PlacesGrid.SelectedItems.OfType<FavoriteablePlace>().Where(place => place.LatLong != null).ToList();

            if (selectedplaces.Any())
            {
                // Work on a copy so the bound collection is not changed while removing. It is
                // swapped in once at the end.
                List<FavoriteablePlace> allFavorites = new List<FavoriteablePlace>(this.pageModel.FavoritesPageModel.FavoritePlacesOnMap);

                foreach (FavoriteablePlace selectedFavorite in selectedplaces)
                {
                    FavoritesHelper.RemoveFavorite(selectedFavorite, true, false);

                    // Matches are made by EntityId, not by reference, and only the first match is
                    // dropped.
                    IEnumerable<FavoriteablePlace> favs = from favPlace in allFavorites
                                                          where favPlace.FavoriteEntity.EntityId == selectedFavorite.FavoriteEntity.EntityId
                                                          select favPlace;
                    if (favs != null && favs.Any())
                    {
                        allFavorites.Remove(favs.First<FavoriteablePlace>());

                        // Clear the selected place when it was the removed favorite shown on the map.
                        if (this.pageModel.SelectedPlace == selectedFavorite)
                        {
                            this.pageModel.SelectedPlace = null;
                        }
                    }
                }

                // This is bound to the favorites list. Replacing it triggers the update.
                this.pageModel.FavoritesPageModel.FavoritePlacesOnMap = 
                            new System.Collections.ObjectModel.ObservableCollection<FavoriteablePlace>(allFavorites);
            }
            
            // ToList takes a snapshot, because removing favorites may change SelectedItems while
            // it is being enumerated.
            foreach (FavoriteablePlace selectedFavorite in this.RoutesGrid.SelectedItems.OfType<FavoriteablePlace>().Where(place => place != null).ToList())
            {
                FavoritesHelper.RemoveFavorite(selectedFavorite, true, true);
            }

            // Runs whether or not anything was removed, so no stale selection survives a delete.
            this.pageModel.FavoritesPageModel.SelectedFavoritePlaces.Clear();
        }

        /// <summary>
        /// Adds the new favorite and shows the panel to edit the favorite information.
        /// </summary>
        private void AddNewFavorite()
        {
            // The new favorite starts as Generic with ShowOnMap set, and no location. The panel
            // fills in the rest.
            this.pageModel.FavoritesPageModel.AddFavoriteCategory = FavoriteSpecialCategory.Generic;
            this.pageModel.FavoritesPageModel.CurrentFavorite = new LocationData()
            {
                FavoriteEntity = new FavoriteEntityDetails()
                {
                    ShowOnMap = true,
                }
            };

            // App bars are closed before the panel opens so they do not overlap it.
            this.pageModel.AppBarsOpen = false;
            this.pageModel.FavoritesPageModel.HideAddressInput = false;
            this.pageModel.Activations.ActivateFavoritesBlade(true);
        }
        
        /// <summary>
        /// Adds the home favorite and shows the panel to edit the favorite information.
        /// </summary>
        private void AddHomeFavorite()
        {
            this.pageModel.FavoritesPageModel.AddFavoriteCategory = FavoriteSpecialCategory.Home;
            // Edits the existing HomeFavorite object instead of creating a new one.
            this.pageModel.FavoritesPageModel.CurrentFavorite = this.pageModel.FavoritesPageModel.HomeFavorite;

            this.pageModel.AppBarsOpen = false;
            this.pageModel.FavoritesPageModel.HideAddressInput = false;
            this.pageModel.Activations.ActivateFavoritesBlade(true);
        }

        /// <summary>
        /// Shows the favorites passive error dialog .
        /// </summary>
        /// <param name="error">incoming error.</param>
        private void ShowPassiveError(ErrorEvent error)
        {
            if (this.pageModel.AppBarsOpen)
            {
                this.pageModel.AppBarsOpen = false;
            }

            // Each call adds another close handler to the same error object, so showing one error
            // twice gives it two handlers.
            if (error.Handlers == null)
            {
                error.Handlers = new List<ErrorHandler>();
            }

            error.Handlers.Add(this.CreateCloseHandler());

            // The bar is opened before the error is assigned, so the content is filled in while it
            // becomes visible.
            this.PassiveErrorBar.IsOpen = true;
            this.PassiveErrorArea.Error = error;
        }

        /// <summary>
        /// creates the close error handler. 
        /// </summary>
        /// <returns>message has a simple close handler.</returns>
        private ErrorHandler CreateCloseHandler()
        {
            ErrorHandler handler = new ErrorHandler(
                        Common.ResourceManager.Instance.CloseButtonText,
                        this.ClosePassiveArea);

            return handler;
        }

        /// <summary>
        /// Closes the passive error area. 
        /// </summary>
        /// <param name="sender">incoming object.</param>
        /// <param name="error">error being shown.</param>
        private void ClosePassiveArea(object sender, ErrorEvent error)
        {
            this.PassiveErrorBar.IsOpen = false;
        }

        /// <summary>
        /// Event handler for selection change within the routes grid. 
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The event data.</param>
        private void Routes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Routes share SelectedFavoritePlaces with places, so the home check below covers both
            // grids.
            foreach (FavoriteablePlace place in e.RemovedItems.OfType<FavoriteablePlace>())
            {
                this.pageModel.FavoritesPageModel.SelectedFavoritePlaces.Remove(place);
            }

            foreach (FavoriteablePlace place in e.AddedItems.OfType<FavoriteablePlace>())
            {
                this.pageModel.FavoritesPageModel.SelectedFavoritePlaces.Add(place);
            }

            // show command bar only when there is atleast one item selected.
            // clear any current selection and disable the command bar if home
            // is present in the selection.
            if (RoutesGrid.SelectedItems.Any() || PlacesGrid.SelectedItems.Any())
            {
                var selHomeFavPlaces = (from homePlace in this.pageModel.FavoritesPageModel.SelectedFavoritePlaces
                                            where homePlace.FavoriteEntity != null &&
                                            homePlace.LatLong == null &&
                                            homePlace.FavoriteEntity.Category == FavoriteSpecialCategory.Home
                                        select homePlace);
                if (!selHomeFavPlaces.Any())
                {
                    this.FavoritesCommandBar.IsSticky = true;
                    this.FavoritesCommandBar.IsOpen = true;
                    return;
                }
            }

            this.FavoritesCommandBar.IsSticky = false;
            this.FavoritesCommandBar.IsOpen = false;
        }

        /// <summary>
        /// event handler to handle the click on the routes grid.
        /// </summary>
        /// <param name="sender">caller object.</param>
        /// <param name="e">click event arguments.</param>
        private void RoutesGrid_ItemClicked(object sender, ItemClickEventArgs e)
        {
            SummaryData route = e.ClickedItem as SummaryData;
            if (route != null)
            {
                this.HandleRouteClicked(route);
            }
        }

        #region ToolTips clearing functionality [to avoid app crash]
        /// <summary>
        /// Method to restore the tool tips 'control by control'
        /// </summary>
        /// <param name="controlObj">Control whose tool tip is restored.</param>
        private void RestoreToolTip(DependencyObject controlObj)
        {
            // A control that was never stored keeps its current tooltip.
            if (this.toolTips.ContainsKey(controlObj))
            {
                ToolTipService.SetToolTip(controlObj, this.toolTips[controlObj]);
            }
        }

        /// <summary>
        /// Method to store the tool tips 'control by control'
        /// 
        /// Some controls are set with tool tips which they
        /// can inherite from parent control.
        /// If the tool tip is NOT cleared from these controls 
        /// while they get in two different omages
        /// one in narrow mode and another one in 'not-narrow' mode
        /// then app crashes with an unhandled exception.
        /// 
        /// because of unknown reasons the parent control is 
        /// not removing 'inhereted' tooltips.
        /// </summary>
        /// <param name="controlObj">Control whose tool tip is stored.</param>
        private void StoreToolTip(DependencyObject controlObj)
        {
            // Only the first stored value is kept. Buttons later have their tooltips set to null,
            // and storing again would overwrite the real tooltip with null.
            if (!this.toolTips.ContainsKey(controlObj))
            {
                this.toolTips.Add(controlObj, ToolTipService.GetToolTip(controlObj));
            }
        }
        #endregion ToolTips clearing functionality [to avoid app crash]

        /// <summary>
        /// ProcessApplicationViewChange.
        /// </summary>
        /// <param name="layoutState">layoutState.</param>
        protected override void ProcessApplicationViewChange(LayoutState layoutState)
        {
            // Tooltips are restored in Snap and removed in every other state. This follows the
            // crash note on StoreToolTip.
            if (layoutState == LayoutState.Snap)
            {
                this.RestoreToolTip(this.AddFavoriteButton);
                this.RestoreToolTip(this.EditButton);
                this.RestoreToolTip(this.RemoveButton);
                this.RestoreToolTip(this.SetHomeButton);
            }
            else
            {
                this.StoreToolTip(this.AddFavoriteButton);
                this.StoreToolTip(this.EditButton);
                this.StoreToolTip(this.RemoveButton);
                this.StoreToolTip(this.SetHomeButton);

                // Storing must happen before clearing, or null would be saved as the tooltip.
                ToolTipService.SetToolTip(this.AddFavoriteButton, null);
                ToolTipService.SetToolTip(this.EditButton, null);
                ToolTipService.SetToolTip(this.RemoveButton, null);
                ToolTipService.SetToolTip(this.SetHomeButton, null);
            }
        }

        private void AuthenticationConnectedButton_OnClicked(object sender, RoutedEventArgs e)
        {
            // Opens the system accounts pane; this page does nothing further with the result.
            Windows.UI.ApplicationSettings.AccountsSettingsPane.Show();
        }
    }
}
