/*
 * Edits one favorite, either a place or a route (SummaryData), inside a flyout pane bound to
 * FavoritesPageModel.CurrentFavorite. PrepareInputPanelForDisplay fills the controls from the
 * current favorite. Text typed into AddressInput is matched against favorites and roaming history
 * to build the suggestion list. Enter or Go searches through FavoritesHelper.SearchForFavorite and
 * hands the result on the UI thread to ProcessFavoriteSearchResults. That step either makes a
 * single resolved place the current favorite in this pane, or pushes a result list and navigates
 * to the map. When the pane unloads while saveOnUnload is still set, SaveFavoriteDetails writes
 * the control values back into the model and local settings. The computed ShowCurLocButton,
 * ShowName and ShowAddressInput flags are re-raised by hand whenever the model values or text they
 * read change.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using DataTypes;
using DataTypes.Directions;
using DataTypes.Favorites;
using DataTypes.MapSearch;

using Map.Common;
using Map.Controls;
using Map.Model;
using Map.Utils;

using Requests;
using Requests.MapSearch;

using Utils;

using Windows.Foundation;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;

using ComponentModel = System.ComponentModel;

using VirtualKey = Windows.System.VirtualKey;

namespace Map
{
    public partial class FavoritesInputPanel : FlyoutPane, ComponentModel.INotifyPropertyChanged
    {
        #region Private Fields

        /// <summary>
        /// Starts as an empty lambda so it can be invoked directly without a null check; the
        /// PropertyChanged accessors add and remove subscribers on this delegate.
        /// </summary>
        private ComponentModel.PropertyChangedEventHandler propertyChangedHandler = (s, a) => { };
        /// <summary>
        /// Set when the current-location button fills the address box, and cleared by every pass
        /// through HandleTextChangeAndUpdateSuggestions; ClickGoButton reads it to choose between
        /// the my-location favorite and a text search.
        /// </summary>
        private bool useCurrentLocation = false;
        /// <summary>
        /// Taken from App.Current.Model in the constructor; every read and write of favorites state
        /// in this pane goes through it.
        /// </summary>
        private AppPageModel pageModel;

        /// <summary>
        /// Armed on every Loaded and cleared only just before ProcessFavoriteSearchResults
        /// navigates to a result list, so leaving for that list does not save the half-entered
        /// favorite on Unloaded.
        /// </summary>
        private bool saveOnUnload = false;

        #endregion

        /// <summary>
        /// The panel is made once and kept; it follows the favorite being edited and whether my
        /// location is shown.
        /// </summary>
        public FavoritesInputPanel()
        {
            this.InitializeComponent();
            this.pageModel = App.Current.Model;
            // These handlers re-raise the pane's computed properties when model values they depend
            // on change, so XAML bindings to them refresh.
            this.pageModel.FavoritesPageModel.PropertyChanged += this.FavoritesPageModel_PropertyChanged;
            this.pageModel.HighFrequencyModel.PropertyChanged += this.HighFrequencyModel_PropertyChanged;
            this.FavoritesHeader.Text = ResourceManager.Instance.FavInputPanelHeader;
            this.UpdatePlaceholderText();
        }

        #region Public Events

        /// <summary>
        /// Custom accessors keep all subscribers on propertyChangedHandler, which the rest of the
        /// class invokes directly to raise changes.
        /// </summary>
        public event ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChangedHandler += value; }
            remove { propertyChangedHandler -= value; }
        }

        #endregion

        #region Private Methods

        private void UpdatePlaceholderText()
        {
            // The placeholder text comes from Helper.GetSearchWaterMark rather than from a fixed
            // resource string.
            SearchTextBlock.Text = Helper.GetSearchWaterMark();
        }

        private void HighFrequencyModel_PropertyChanged(object sender, ComponentModel.PropertyChangedEventArgs e)
        {
            // Update the "Current Location" button when the mePoi "use my location" value changes
            switch (e.PropertyName)
            {
                // Only IsMePoiVisible is handled, because ShowCurLocButton reads it; any other
                // property name from the model is ignored.
                case "IsMePoiVisible":
                    { propertyChangedHandler(this, new ComponentModel.PropertyChangedEventArgs("ShowCurLocButton")); }
                    break;
            }
        }

        /// <summary>
        /// Chooses the first focused control by the kind of favorite: a route focuses RouteName, a
        /// place with no LatLong is treated as new and focuses AddressInput, and a located place
        /// focuses FavoriteName. CurrentFavorite is expected to be set here, since the LatLong read
        /// runs for anything that is not a route.
        /// </summary>
        private void FavoritesInputPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // The route branch adds no Origin entry, so its event is logged with an empty bag.
            MapInstrumentationPropertyBag logDetails = new MapInstrumentationPropertyBag();
            if (this.pageModel.FavoritesPageModel.CurrentFavorite is SummaryData)
            {
                this.RouteName.Focus(FocusState.Keyboard);
            }
            else if (this.pageModel.FavoritesPageModel.CurrentFavorite.LatLong == null)
            {
                this.AddressInput.Focus(FocusState.Keyboard);
                logDetails.AddString("Origin", "Adding details to new favorite");
            }
            else
            {
                this.FavoriteName.Focus(FocusState.Keyboard);
                logDetails.AddString("Origin", "Editing details of existing favorite");
            }

            // Armed after focus is set; it stays true unless the search-list path disarms it, and
            // Unloaded checks it.
            this.saveOnUnload = true;

            Instrumentation.LogClientClickEvent("EditFavoritePaneShown", "Favorites", logDetails);
        }

        private void FavoritesInputPanel_Unloaded(object sender, RoutedEventArgs e)
        {
            // Saving needs both a current favorite and an armed flag, so unloading after
            // navigating to a result list writes nothing.
            if ((this.pageModel.FavoritesPageModel.CurrentFavorite != null) && this.saveOnUnload)
            {
                this.SaveFavoriteDetails();
            }
        }

        private void FavoritesPageModel_PropertyChanged(object sender, ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "CurrentFavorite":
                    // Rebinding RootElement makes its XAML bindings read the new favorite; the two
                    // raises refresh flags that are computed from CurrentFavorite.
                    this.RootElement.DataContext = this.pageModel.FavoritesPageModel.CurrentFavorite;
                    this.propertyChangedHandler(this, new ComponentModel.PropertyChangedEventArgs("ShowAddressInput"));
                    this.propertyChangedHandler(this, new ComponentModel.PropertyChangedEventArgs("ShowCurLocButton"));
                    break;
            }
        }

        /// <summary>
        /// Sends routes to SaveFavoriteRouteDetails and everything else to
        /// SaveFavoritePlaceDetails, logs the kind and category, then persists through
        /// FavoritesHelper. The shown code always returns true.
        /// </summary>
        private bool SaveFavoriteDetails()
        {
            FavoriteablePlace temp = this.pageModel.FavoritesPageModel.CurrentFavorite;
            string logSnaplet = string.Empty;

            if (temp != null)
            {
                if (temp is SummaryData)
                {
                    this.SaveFavoriteRouteDetails(temp);
                    logSnaplet = "Route";
                }
                else
                {
                    this.SaveFavoritePlaceDetails(temp);
                    logSnaplet = "Place";
                }

                // Instrumentation
                MapInstrumentationPropertyBag logDetails = new MapInstrumentationPropertyBag();
                // Category is read after the save, so a place just promoted to Home is logged with
                // the Home category.
                logDetails.AddString("Type", temp.FavoriteEntity.Category.ToString());
                Instrumentation.LogClientClickEvent("SaveFavorite" + logSnaplet, "Favorites", logDetails);
            }

            FavoritesHelper.SaveFavoriteToLocalSettings(temp);
            return true;
        }

        /// <summary>
        /// Copies the name, notes and show-on-map choice into the place, and optionally promotes it
        /// to Home. It then keeps FavoritePlaces and FavoritePlacesOnMap in step. Nothing is
        /// written when the name, after removing bidi marks and whitespace, is blank, or when the
        /// place has no LatLong because its address was never resolved.
        /// </summary>
        private void SaveFavoritePlaceDetails(FavoriteablePlace place)
        {
            // Filling the default home name first lets the check below pass; for example, turning
            // Set Home on with a name of only spaces stores FavHomeDefaultName.
            if (this.SetHomeOnOff.IsChecked.GetValueOrDefault(false) == true
                && Helper.TrimBidiCharacters(this.FavoriteName.Text).Trim().IsEmpty())
            {
                this.FavoriteName.Text = ResourceManager.Instance.FavHomeDefaultName;
            }

            if (!Helper.TrimBidiCharacters(this.FavoriteName.Text).Trim().IsEmpty()
                && place.LatLong != null)
            {
                if (this.SetHomeOnOff.IsChecked.GetValueOrDefault(false) == true)
                {
                    // The place leaves its current listing before its category becomes Home, so it
                    // is re-added below under the Home branch instead.
                    FavoritesHelper.RemoveFavorite(place, false, true);
                    place.FavoriteEntity.Category = FavoriteSpecialCategory.Home;
                }

                // Logs only the change from shown to hidden: the stored ShowOnMap was true and the
                // toggle is now off.
                if (place.FavoriteEntity.ShowOnMap == true)
                {
                    if (this.ShowOnMapOnOff.IsChecked == false)
                    {
                        MapInstrumentationPropertyBag logDetails = new MapInstrumentationPropertyBag();
                        logDetails.AddString("Type", place.FavoriteEntity.Category.ToString());
                        Instrumentation.LogClientClickEvent("FavoritePlaceShowOnMapUnchecked", "Favorites", logDetails);
                    }
                }

                if (!Helper.TrimBidiCharacters(this.FavoriteName.Text).Trim().IsEmpty())
                {
                    place.Name = this.FavoriteName.Text;
                }

                // Logs only when notes are added for the first time, meaning the stored
                // description was empty and the notes box has non-blank text.
                if (string.IsNullOrEmpty(place.FavoriteEntity.Description) &&
                    !string.IsNullOrEmpty(this.FavoriteNotes.Text.Trim()))
                {
                    // Instrumentation
                    MapInstrumentationPropertyBag logDetails = new MapInstrumentationPropertyBag();
                    logDetails.AddString("Type", place.FavoriteEntity.Category.ToString());
                    Instrumentation.LogClientClickEvent("AddNotesForFavoritePlace", "Favorites", logDetails);
                }

                // The description is always overwritten, so emptying the notes box clears the
                // stored description.
                place.FavoriteEntity.Description = this.FavoriteNotes.Text;
                // Casting IsChecked assumes the toggle has a definite state; a null value would
                // throw InvalidOperationException.
                place.FavoriteEntity.ShowOnMap = (bool)this.ShowOnMapOnOff.IsChecked;
                place.FavoriteEntity.ModifiedTime = DateTime.Now.ToUniversalTime();
                place.IsFavorite = true;

                // A place without a command is treated as newly added: it gets a command bound to
                // itself and an add event is logged.
                if (place.FavoritesCommand == null)
                {
                    place.FavoritesCommand = new CommandObject(
                        (param) => { FavoritesHelper.ExecuteFavoritesCommand(param, place); });

                    // Instrumentation
                    MapInstrumentationPropertyBag logDetails = new MapInstrumentationPropertyBag();
                    logDetails.AddString("Type", place.FavoriteEntity.Category.ToString());
                    Instrumentation.LogClientClickEvent("AddFavoritePlaceFromFavoritesPage", "Favorites", logDetails);
                }

                // The Home branch keeps a single home: it drops a same-id regular entry, unpins
                // and unmarks the previous home, then stores this place as HomeFavorite.
                if (place.FavoriteEntity.Category == FavoriteSpecialCategory.Home)
                {
                    // The index comes from a lookup by EntityId and is used below as an index into
                    // FavoritePlaces; a negative value means there is no entry with that id.
                    int itemIndex = FavoritesHelper.GetFavoriteItemIndex(place.FavoriteEntity.EntityId);

                    // If the place to favorite is already in the list, reset the category if it is not home
                    if (itemIndex >= 0)
                    {
                        var favoritePlace = this.pageModel.FavoritesPageModel.FavoritePlaces[itemIndex];
                        // A same-id entry that is not Home is removed so the place does not appear
                        // both as home and as a regular favorite.
                        if (favoritePlace.FavoriteEntity.Category != FavoriteSpecialCategory.Home)
                        {
                            FavoritesHelper.RemoveFavorite(favoritePlace);
                        }
                    }

                    FavoriteablePlace oldHomeFavorite = this.pageModel.FavoritesPageModel.HomeFavorite;

                    // This is a reference comparison, so re-saving the existing home object skips
                    // the cleanup of the old home.
                    if (oldHomeFavorite != place)
                    {
                        // Reset the favorite value of the old home place
                        if (this.pageModel.FavoritesPageModel.FavoritePlacesOnMap.Contains(oldHomeFavorite))
                        {
                            this.pageModel.FavoritesPageModel.FavoritePlacesOnMap.Remove(oldHomeFavorite);

                            // The selection is cleared only when it points at the pin being
                            // removed, so the map does not keep selecting a place that is no
                            // longer shown.
                            if (this.pageModel.SelectedPlace == oldHomeFavorite)
                            {
                                pageModel.SelectedPlace = null;
                            }
                        }

                        // Remove the OldHomeFavorite from local settings
                        if ((oldHomeFavorite != null) && (oldHomeFavorite.LatLong != null) && (oldHomeFavorite.FavoriteEntity != null))
                        {
                            // The flag is cleared on the old home object itself, so anything still
                            // holding that object sees it as no longer a favorite.
                            oldHomeFavorite.IsFavorite = false;

                            // This has to be done in a serialized manner so that data corruption is avoided
                            FavoritesHelper.RemoveFavoritePlaceFromLocalSettings(oldHomeFavorite.FavoriteEntity.EntityId);
                        }
                    }

                    // Assigned last, after the old home has been unpinned and removed from local
                    // settings.
                    this.pageModel.FavoritesPageModel.HomeFavorite = place;
                }
                else if (!this.pageModel.FavoritesPageModel.FavoritePlaces.Contains(place))
                {
                    DispatchedHandler updateFavorite = null;
                    // An existing entry with the same EntityId but a different object is replaced
                    // at index i rather than appended, which avoids a duplicate; the lambda
                    // captures i for the dispatched call.
                    int i = FavoritesHelper.GetFavoriteItemIndex(place.FavoriteEntity.EntityId);

                    // If the favorite already exists in some form, update it in place.
                    if (i >= 0)
                    {
                        updateFavorite = () => FavoritesHelper.ReplaceFavoriteWithNewSearchResult(place, i, false);
                        global::Utils.Dispatcher.DispatchOnUIThread(updateFavorite, false);
                    }
                    else
                    {
                        // Order is the count before adding, so entries number 0, 1, 2 and so on;
                        // with three places stored, the new one gets Order 3 and lands at index 3.
                        place.FavoriteEntity.Order = this.pageModel.FavoritesPageModel.FavoritePlaces.Count;
                        this.pageModel.FavoritesPageModel.FavoritePlaces.Add(place);
                    }
                }

                if (place.FavoriteEntity.ShowOnMap)
                {
                    // Pinning is skipped when the place is already pinned or already appears among
                    // the current search results, so it is not drawn twice.
                    if (!this.pageModel.FavoritesPageModel.FavoritePlacesOnMap.Contains(place))
                    {
                        // Add only if the location is not already on the map (after a search for instance)
                        if (!FavoritesHelper.IsFavoritePresentInCurrentResult(place))
                        {
                            this.pageModel.FavoritesPageModel.FavoritePlacesOnMap.Add(place);
                        }
                    }
                }
                else if (!place.FavoriteEntity.ShowOnMap)
                {
                    // A hidden place is deselected before it is unpinned, so the selection never
                    // refers to a pin that is gone.
                    if (this.pageModel.SelectedPlace == place)
                    {
                        this.pageModel.SelectedPlace = null;
                    }

                    if (this.pageModel.FavoritesPageModel.FavoritePlacesOnMap.Contains(place))
                    {
                        this.pageModel.FavoritesPageModel.FavoritePlacesOnMap.Remove(place);
                    }
                }
            }
        }

        /// <summary>
        /// Saves only when the entity is a FavoriteRouteEntityDetails. The route name, origin and
        /// destination are each replaced only when their box is non-blank, so clearing a box keeps
        /// the old value. The notes are always replaced.
        /// </summary>
        private void SaveFavoriteRouteDetails(FavoriteablePlace place)
        {
            FavoriteRouteEntityDetails entity = place.FavoriteEntity as FavoriteRouteEntityDetails;
            if (entity != null)
            {
                if (!(string.IsNullOrEmpty(this.RouteName.Text.Trim())))
                {
                    // The stored text is untrimmed; trimming is only used for the emptiness test.
                    entity.RouteName = this.RouteName.Text;
                }

                if (!string.IsNullOrEmpty(this.OriginField.Text.Trim()))
                {
                    entity.OriginName = this.OriginField.Text;
                }

                if (!string.IsNullOrEmpty(this.DestinationField.Text.Trim()))
                {
                    entity.DestinationName = this.DestinationField.Text;
                }

                if (string.IsNullOrEmpty(place.FavoriteEntity.Description) &&
                    !string.IsNullOrEmpty(this.FavoriteNotes.Text.Trim()))
                {
                    // Instrumentation
                    Instrumentation.LogClientClickEvent("AddNotesForFavoriteRoute", "Favorites");
                }

                entity.Description = this.FavoriteNotes.Text;
                entity.ModifiedTime = DateTime.Now.ToUniversalTime();
                place.IsFavorite = true;
                // AutomationName follows the saved route name, so assistive tools read the current
                // name.
                place.AutomationName = entity.RouteName;

                // A route with no command gets one here, and any route not yet in FavoriteRoutes
                // is added.
                if (place.FavoritesCommand == null)
                {
                    place.FavoritesCommand = new CommandObject(
                        (param) => { FavoritesHelper.ExecuteRouteFavoritesCommand(param, place); });
                }

                if (!this.pageModel.FavoritesPageModel.FavoriteRoutes.Contains(place))
                {
                    // Like places, a new route gets the count before adding as its Order, which
                    // equals its index in FavoriteRoutes.
                    place.FavoriteEntity.Order = this.pageModel.FavoritesPageModel.FavoriteRoutes.Count;
                    this.pageModel.FavoritesPageModel.FavoriteRoutes.Add(place);
                }
            }
        }

        /// <summary>
        /// Refills the controls from CurrentFavorite and switches between the routes and places
        /// panels. When clearAddressInput is false, the address text survives. With no current
        /// favorite, only the error is cleared.
        /// </summary>
        public void PrepareInputPanelForDisplay(bool clearAddressInput)
        {
            this.ClearError();
            FavoriteablePlace favoriteToEdit = this.pageModel.FavoritesPageModel.CurrentFavorite;
            if (favoriteToEdit != null)
            {
                if (favoriteToEdit is SummaryData)
                {
                    // Curve Tiles for route
                    this.RoutesPanel.Visibility = Visibility.Visible;
                    this.PlacesPanel.Visibility = Visibility.Collapsed;

                    FavoriteRouteEntityDetails routeEntity = favoriteToEdit.FavoriteEntity as FavoriteRouteEntityDetails;
                    if (routeEntity != null)
                    {
                        this.RouteName.Text = routeEntity.RouteName;
                        this.OriginField.Text = routeEntity.OriginName;
                        this.DestinationField.Text = routeEntity.DestinationName;
                        this.FavoriteNotes.Text = string.IsNullOrEmpty(routeEntity.Description) ? string.Empty : routeEntity.Description;
                    }

                    // Each known route mode sets its own glyph; any other mode leaves LandmarkText
                    // as it was.
                    switch ((favoriteToEdit as SummaryData).Mode)
                    {
                        case DirectionRouteMode.Driving:
                            this.LandmarkText.Text = "\uE005";
                            break;

                        case DirectionRouteMode.Walking:
                            this.LandmarkText.Text = "\uE046";
                            break;

                        case DirectionRouteMode.Transit:
                            this.LandmarkText.Text = "\uE006";
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    // Single Tile for place
                    this.RoutesPanel.Visibility = Visibility.Collapsed;
                    this.PlacesPanel.Visibility = Visibility.Visible;
                    // Hiding the suggestions here keeps a list left open from an earlier edit from
                    // covering the place fields.
                    this.HideSuggestionList(this.SuggestionListBox);

                    if (favoriteToEdit.FavoriteEntity != null)
                    {
                        this.ShowOnMapOnOff.IsChecked = favoriteToEdit.FavoriteEntity.ShowOnMap;
                    }

                    if (clearAddressInput)
                    {
                        this.AddressInput.Text = string.Empty;
                    }

                    if (favoriteToEdit.FavoriteEntity.IsBusiness)
                    {
                        this.LandmarkText.Text = "\uE207";
                    }
                    else
                    {
                        this.LandmarkText.Text = "\uE207";
                    }

                    // Null or empty values become empty strings so the text boxes never hold null.
                    this.FavoriteName.Text = string.IsNullOrEmpty(favoriteToEdit.Name) ? string.Empty : favoriteToEdit.Name;
                    this.FavoriteAddress.Text = string.IsNullOrEmpty(favoriteToEdit.FavoriteEntity.Address) ? string.Empty : favoriteToEdit.FavoriteEntity.Address;
                    this.FavoriteNotes.Text = string.IsNullOrEmpty(favoriteToEdit.FavoriteEntity.Description) ? string.Empty : favoriteToEdit.FavoriteEntity.Description;
                    switch (favoriteToEdit.FavoriteEntity.Category)
                    {
                        // Home gets its own glyph, overriding the one set just above, and falls
                        // back to the default home name when the favorite has no name.
                        case FavoriteSpecialCategory.Home:
                            this.LandmarkText.Text = "\uE062";
                            this.FavoriteName.Text = string.IsNullOrEmpty(favoriteToEdit.Name)
                                                ? ResourceManager.Instance.FavHomeDefaultName : favoriteToEdit.Name;
                            break;
                    }
                }

                // Set Home is reset to off on every display. It is offered only for a located
                // favorite while no home with a location exists; for example, it is visible when
                // HomeFavorite is null and hidden once a home with a LatLong is stored.
                this.SetHomeOnOff.IsChecked = false;
                if (favoriteToEdit.LatLong != null)
                {
                    if ((this.pageModel.FavoritesPageModel.HomeFavorite == null)
                    || (this.pageModel.FavoritesPageModel.HomeFavorite.LatLong == null))
                    {
                        this.SetHomeOnOff.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.SetHomeOnOff.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    this.SetHomeOnOff.Visibility = Visibility.Collapsed;
                }

                // Both flags depend on values just written, so bindings are told to re-read them.
                this.propertyChangedHandler(this, new ComponentModel.PropertyChangedEventArgs("ShowCurLocButton"));
                this.propertyChangedHandler(this, new ComponentModel.PropertyChangedEventArgs("ShowName"));
            }
        }

        public bool ShowCurLocButton
        {
            get
            {
                // The button shows only while the address box is empty and my location is visible;
                // once HandleClick_CurrentLoc writes the current-location label into the box, it
                // hides.
                return this.AddressInput.Text.IsEmpty() && this.pageModel.HighFrequencyModel.IsMePoiVisible;
            }
        }

        public bool ShowName
        {
            get
            {
                // The name field shows when a name is typed, the favorite is located, or a Home
                // favorite is being added. Because of short-circuiting, CurrentFavorite is read
                // only when the name box is empty.
                return (!this.FavoriteName.Text.IsEmpty()
                        || (this.pageModel.FavoritesPageModel.CurrentFavorite.LatLong != null)
                        || (this.pageModel.FavoritesPageModel.AddFavoriteCategory == FavoriteSpecialCategory.Home));
            }
        }

        public bool ShowAddressInput
        {
            get
            {
                // HideAddressInput overrides everything and is set once a search resolves to a
                // single place. Otherwise the box shows when there is no favorite, when the
                // favorite is unlocated, or when it is Home, so a home can be moved.
                return !this.pageModel.FavoritesPageModel.HideAddressInput
                &&
                (this.pageModel.FavoritesPageModel.CurrentFavorite == null
                || (this.pageModel.FavoritesPageModel.CurrentFavorite.LatLong == null)
                || (this.pageModel.FavoritesPageModel.CurrentFavorite.FavoriteEntity.Category == FavoriteSpecialCategory.Home));
            }
        }

        /// <summary>
        /// Builds a new LocationData from the device location and makes it the current favorite.
        /// The address box shows the CurrentLocation label, which the suggestion code treats as a
        /// marker: showing the list, SetText and tapping all do nothing while the box holds it.
        /// </summary>
        private void HandleClick_CurrentLoc(object sender, RoutedEventArgs e)
        {
            string currentLocationName = this.pageModel.HighFrequencyModel.CurrentLocationAddress;
            string description = this.FavoriteName.Text;

            this.AddressInput.Text = ResourceManager.Instance.CurrentLocation;
            // A typed name is kept; otherwise the current address becomes the name, and the same
            // value is reused as the LocationData name.
            this.FavoriteName.Text = description = string.IsNullOrEmpty(this.FavoriteName.Text) ?
                this.pageModel.HighFrequencyModel.CurrentLocationAddress : this.FavoriteName.Text;
            // This makes the next Go invoke SetMePoiFavorite instead of searching the label text.
            this.useCurrentLocation = true;
            GeoPoint currentLocationGeopoint = new GeoPoint
            {
                Latitude = this.pageModel.HighFrequencyModel.CurrentLocation.Latitude,
                Longitude = this.pageModel.HighFrequencyModel.CurrentLocation.Longitude,
            };

            LocationData location = new LocationData
            {
                Name = description,
                SingleLineAddress = currentLocationName,
                LatLong = currentLocationGeopoint,
                FavoriteEntity = new FavoriteEntityDetails
                {
                    EntityId = FavoritesHelper.GetLocationEntityId(currentLocationGeopoint.Latitude, currentLocationGeopoint.Longitude),
                    Category = this.pageModel.FavoritesPageModel.CurrentFavorite.FavoriteEntity.Category,

                    Address = currentLocationName,

                    // Update the show on map setting to that of favoritesPage
                    ShowOnMap = (bool)this.ShowOnMapOnOff.IsChecked,

                    IsBusiness = false,
                    Description = this.FavoriteNotes.Text,
                    Url = string.Empty,
                    MapZoomLevel = (int)this.pageModel.HighFrequencyModel.MapZoomLevel,
                    ModifiedTime = DateTime.Now.ToUniversalTime(),
                },
            };

            this.pageModel.FavoritesPageModel.CurrentFavorite = location;
            FavoritesHelper.SetupCommands(location);

            this.propertyChangedHandler(this, new ComponentModel.PropertyChangedEventArgs("ShowCurLocButton"));
            this.propertyChangedHandler(this, new ComponentModel.PropertyChangedEventArgs("ShowName"));
            this.HideSuggestionList(this.SuggestionListBox);
        }

        /// <summary>
        /// Hides any open list, selects existing text for easy overwrite, then re-queries
        /// suggestions for the current text, which may show the list again. The sender is expected
        /// to be a TextBox.
        /// </summary>
        private void HandleGotFocus(object sender, RoutedEventArgs e)
        {
            // Popup the suggestion list
            TextBox textBox = sender as TextBox;

            this.HideSuggestionList(this.SuggestionListBox);
            if (textBox.Text.Length > 0)
            {
                // Select all the text in the search box to enable easier editing
                textBox.SelectAll();
            }

            this.UpdateSuggestions(textBox.Text, this.SuggestionListBox);
        }

        /// <summary>
        /// This method will update the Suggestion List
        /// </summary>
        /// <param name="newTerm">The search term</param>
        /// <param name="listBox">The list for which the suggestions need to be updated</param>
        private void UpdateSuggestions(string newTerm, ListBox listBox)
        {
            AppPageModel appModel = App.Current.Model;
            // A new suggestion model is built on every call from the favorites model and the
            // roaming search history, so results reflect the latest entries.
            SuggestionListModel suggestionsCollection = new SuggestionListModel(
                appModel.FavoritesPageModel, SearchHistory.RoamingSearchHistory, true);

            var suggestionList = suggestionsCollection.GetSuggestionList(newTerm);
            listBox.ItemsSource = suggestionList;

            // Any non-empty list goes to ShowSuggestionList, which applies further checks before
            // actually showing it.
            if (suggestionList.Any())
            {
                this.ShowSuggestionList(listBox);
            }
            else
            {
                this.HideSuggestionList(listBox);
            }
        }

        /// <summary>
        /// Displays the option to select the favorite using the half-pane.
        /// </summary>
        private void ShowSuggestionList(ListBox listBox)
        {
            // The list shows only when it has items, the address box has focus, and the box does
            // not hold the current-location label; every other case hides it. These checks use
            // AddressInput whichever list is passed.
            if (listBox.Items.Count > 0 && AddressInput.FocusState != FocusState.Unfocused && AddressInput.Text != ResourceManager.Instance.CurrentLocation)
            {
                listBox.Visibility = Visibility.Visible;
            }
            else
            {
                this.HideSuggestionList(listBox);
            }
        }

        /// <summary>
        /// Hides the option to select the favorite using the half-pane.
        /// </summary>
        private void HideSuggestionList(ListBox listBox)
        {
            // The property is written only when the list is not already collapsed.
            if (listBox.Visibility != Visibility.Collapsed)
            {
                listBox.Visibility = Visibility.Collapsed;
            }
        }

        private async void SuggestionListBox_Tapped(object sender, TappedRoutedEventArgs e)
        {
            ListBox suggestionListBox = sender as ListBox;
            // A tap with no selection, or while the box holds the current-location label, changes
            // nothing.
            if (suggestionListBox.SelectedIndex > -1 && this.AddressInput.Text != ResourceManager.Instance.CurrentLocation)
            {
                // A null query from the entry leaves the address text unchanged.
                string text = await (suggestionListBox.SelectedItem as SuggestionListEntry).GetSearchQueryAsync();
                if (text != null)
                {
                    AddressInput.Text = text;
                }

                // Get the latest suggestions from the current search history.
                this.HandleTextChangeAndUpdateSuggestions(AddressInput, null, false);
                // Calling with false refreshes the error and button state without re-querying,
                // which would replace the list just tapped.
                this.AddressInput.Select(0, this.AddressInput.Text.Length);
            }
        }

        /// <summary>
        /// Up and Down move the list selection and copy the item's ToString into the box, with
        /// TextChanged detached so this write does not re-query and reset the list. Enter applies
        /// the selection and searches, Tab applies it without searching, and Escape only hides the
        /// list.
        /// </summary>
        private async void HandleKeyDown(object sender, KeyRoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            // Down stops at the last item; with three items and SelectedIndex 2 nothing happens,
            // and from -1 the first Down selects item 0.
            if (e.Key == VirtualKey.Down
                && this.SuggestionListBox.SelectedIndex < this.SuggestionListBox.Items.Count - 1)
            {
                this.SuggestionListBox.SelectedIndex = this.SuggestionListBox.SelectedIndex + 1;
                textBox.TextChanged -= this.HandleTextChanged;
                textBox.Text = this.SuggestionListBox.SelectedItem.ToString();
                textBox.Select(textBox.Text.Length, 0);
                this.HandleTextChangeAndUpdateSuggestions(textBox, null, false);
                textBox.TextChanged += this.HandleTextChanged;
            }

            // Up from index 0 goes to -1, which deselects and leaves the typed text as it is.
            if (e.Key == VirtualKey.Up
                && this.SuggestionListBox.SelectedIndex > -1)
            {
                this.SuggestionListBox.SelectedIndex = this.SuggestionListBox.SelectedIndex - 1;
                if (this.SuggestionListBox.SelectedIndex > -1)
                {
                    textBox.TextChanged -= this.HandleTextChanged;
                    textBox.Text = this.SuggestionListBox.SelectedItem.ToString();
                    textBox.Select(textBox.Text.Length, 0);
                    this.HandleTextChangeAndUpdateSuggestions(textBox, null, false);
                    textBox.TextChanged += this.HandleTextChanged;
                }
            }

            if (e.Key == VirtualKey.Enter)
            {
                // Handled must be set before the first await, because after it the routed key
                // event has already finished.
                e.Handled = true;
                await this.SetText(sender as TextBox, this.SuggestionListBox);
                this.HideSuggestionList(this.SuggestionListBox);
                // Moving focus off AddressInput makes ShowSuggestionList and HandleTextChanged
                // treat the box as unfocused while the search runs.
                this.GoButton.Focus(FocusState.Programmatic);
                this.ClickGoButton();
            }
            else if (e.Key == VirtualKey.Tab)
            {
                // Do not do a search, but set the selected choice in combobox, move focus from combobox into the address input and hide suggestion menu
                await this.SetText(sender as TextBox, this.SuggestionListBox);
                this.HideSuggestionList(this.SuggestionListBox);
            }
            else if (e.Key == VirtualKey.Escape)
            {
                this.HideSuggestionList(this.SuggestionListBox);
            }
        }

        /// <summary>
        /// With current location chosen, this invokes the my-location favorite and dismisses the
        /// blades without searching. Otherwise a non-empty query is recorded in roaming history and
        /// searched. An empty query with no current location does nothing.
        /// </summary>
        private void ClickGoButton()
        {
            string query = this.AddressInput.Text;

            // If the user has chosen to use their current location then this adds it to the AddressInput.  This should configure the search that we want
            if (useCurrentLocation)
            {
                this.pageModel.Activations.SetMePoiFavorite.Invoke();
                this.pageModel.Activations.DismissBlades.Invoke();
            }
            else if (!string.IsNullOrEmpty(query))
            {
                SearchHistory.RoamingSearchHistory.AddOrUpdateSearchString(query);
                this.RequestData(query);
            }
        }

        private async void RequestData(string query)
        {
            // The method is async void, so callers such as ClickGoButton return before the search
            // finishes.
            SearchData data = await FavoritesHelper.SearchForFavorite(query);

            if (data != null && data.ActiveData != null)
            {
                // The active data is renamed to the raw query, which ProcessFavoriteSearchResults
                // uses for the list header and to match FavoritesSearchRequest.Query.
                data.ActiveData.Name = query;
            }

            // This should be dispatched onto the UI by Task
            global::Utils.Dispatcher.DispatchOnUIThread(() => this.ProcessFavoriteSearchResults(data), false);
        }

        private async Task SetText(TextBox textBox, ListBox listBox)
        {
            // With no selection, or with the current-location label in the box, the typed text
            // stays as it is.
            if ((listBox.SelectedIndex > -1) && (textBox.Text != ResourceManager.Instance.CurrentLocation))
            {
                // TextChanged stays detached across the await, so writing the suggestion's query
                // does not trigger another suggestion lookup.
                textBox.TextChanged -= this.HandleTextChanged;

                string text = await (listBox.SelectedItem as SuggestionListEntry).GetSearchQueryAsync();
                if (text != null)
                {
                    textBox.Text = text;
                }

                this.HandleTextChangeAndUpdateSuggestions(textBox, null, false);
                textBox.Select(0, textBox.Text.Length);
                textBox.TextChanged += this.HandleTextChanged;
            }
        }

        private void HandleTextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            // Only focused boxes react, so text set in code while a box is unfocused neither
            // queries suggestions nor clears useCurrentLocation.
            if (textBox.FocusState != FocusState.Unfocused)
            {
                this.HandleTextChangeAndUpdateSuggestions(sender, e);
            }
        }

        public void ShowError(string errorMsg)
        {
            // Any earlier message is removed, so only one error shows at a time.
            this.ErrorText.Blocks.Clear();
            Paragraph blockElement = new Paragraph();
            // The format adds a trailing space; for example, "No results" becomes "No results ".
            blockElement.Inlines.Add(new Run { Text = string.Format(CultureInfo.CurrentCulture, "{0} ", errorMsg) });
            this.ErrorText.Blocks.Add(blockElement);

            this.ErrorText.Visibility = Visibility.Visible;
        }

        public void ClearError()
        {
            // Clearing also collapses the block, so it takes no layout space when empty.
            this.ErrorText.Blocks.Clear();
            this.ErrorText.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Every call clears the error and useCurrentLocation and re-raises ShowCurLocButton.
        /// Passing false skips the suggestion query, which the keyboard and tap paths use after
        /// already choosing an entry. The marker check reads AddressInput, but the query uses the
        /// sender's text.
        /// </summary>
        private void HandleTextChangeAndUpdateSuggestions(object sender, TextChangedEventArgs e, bool updateSuggestionBox = true)
        {
            // Clear any previous errors on the UI
            this.ClearError();

            // Set the property to indicate that "Current Location" button can't be used any more as the text was changed by the user in the textbox
            this.useCurrentLocation = false;

            // Toggle the visibility of the Current Location button
            // We use the two way binding of Textbox.Text to make sure that this is updated only after the Text
            // in the Textbox has been updated. Otherwise, we will see the Delete button in the textbox and the CurrentLocation button simultaneously
            TextBox textBox = sender as TextBox;
            this.propertyChangedHandler(this, new ComponentModel.PropertyChangedEventArgs("ShowCurLocButton"));
            if (updateSuggestionBox && (AddressInput.Text != ResourceManager.Instance.CurrentLocation))
            {
                this.UpdateSuggestions(textBox.Text, this.SuggestionListBox);
            }
        }

        private void HandleClick_GoButton(object sender, RoutedEventArgs e)
        {
            this.ClickGoButton();
        }

        /// <summary>
        /// There are three outcomes: an error for no results; a single resolved place shown in this
        /// pane as the current favorite; or a result list pushed and the map opened. On the list
        /// path, the typed name, notes and show-on-map choice are first stored on CurrentFavorite.
        /// </summary>
        private void ProcessFavoriteSearchResults(SearchData data)
        {
            // The progress bar is turned off on every outcome, including the error return.
            this.pageModel.ShowProgressBar = false;

            if ((data == null) ||
                (data.ActiveData == null) ||
                (data.ActiveData.Data == null) ||
                 (data.ActiveData.Data.Count == 0))
            {
                this.ShowError(ResourceManager.Instance.SearchNoResultsError);
                return;
            }

            FavoriteablePlace location = null;
            string entityId = string.Empty;
            string name = string.Empty;
            string address = string.Empty;
            bool isBusiness = false;

            new BiDiHelper("en");

            var items = data.ActiveData.Data;
            // A single result that is a FavoriteablePlace is used directly. A business keeps its
            // own EntityId, while an address gets a coordinate-based id; any other type keeps an
            // empty id and address. A single item that is not a FavoriteablePlace falls through to
            // the list path.
            if (items.Count == 1)
            {
                location = items.First() as FavoriteablePlace;

                if (location != null)
                {
                    name = location.Name;

                    // The single result was a Business POI or an US Address.
                    if (location is BusinessData)
                    {
                        BusinessData business = location as BusinessData;
                        entityId = business.EntityId;
                        address = business.SingleLineAddress;
                        isBusiness = true;
                    }
                    else if (location is LocationData)
                    {
                        LocationData addressLocation = location as LocationData;
                        entityId = FavoritesHelper.GetLocationEntityId(addressLocation.LatLong.Latitude, addressLocation.LatLong.Longitude);
                        isBusiness = false;
                        address = addressLocation.SingleLineAddress;
                    }

                    this.AddressInput.Text = string.Empty;
                    // Setting this makes ShowAddressInput false, so the address box hides once the
                    // place is resolved.
                    this.pageModel.FavoritesPageModel.HideAddressInput = true;

                    FavoritesHelper.SetupCommands(location);

                    // A typed name wins over the result's name; for example, typing "Gym" and
                    // resolving to "Main St" saves "Gym".
                    if (!string.IsNullOrEmpty(Helper.TrimBidiCharacters(this.FavoriteName.Text).Trim()))
                    {
                        name = this.FavoriteName.Text;
                    }

                    this.SetupFavorite(location, name, entityId, address, isBusiness);
                    return;
                }
            }
            else if (items.Any(item => item is LocationData))
            {
                var locations = items.OfType<LocationData>().Where(item => item != null && !item.IsLocationApproximate);
                if (locations.Count() == 1)
                {
                    var addressLocation = locations.First();
                    entityId = addressLocation.EntityId;
                    // ShowSingleLocation fills the id and address from the coordinates and empties
                    // and hides the address box; its name is then replaced by the result's Name,
                    // which is also written back into the box.
                    this.ShowSingleLocation(addressLocation, out entityId, out name, out address);
                    name = addressLocation.Name;
                    this.AddressInput.Text = name;

                    if (!string.IsNullOrEmpty(Helper.TrimBidiCharacters(this.FavoriteName.Text).Trim()))
                    {
                        name = this.FavoriteName.Text;
                    }

                    this.SetupFavorite(addressLocation, name, entityId, address, false);
                    return;
                }
            }

            // The typed name and notes are copied onto CurrentFavorite so they are still there
            // when the user picks from the list.
            if (!String.IsNullOrEmpty(this.FavoriteName.Text))
            {
                this.pageModel.FavoritesPageModel.CurrentFavorite.Name = this.FavoriteName.Text;
            }

            if (!String.IsNullOrEmpty(this.FavoriteNotes.Text))
            {
                this.pageModel.FavoritesPageModel.CurrentFavorite.FavoriteEntity.Description = this.FavoriteNotes.Text;
            }

            this.pageModel.FavoritesPageModel.ShowAddFavoriteMessage = true;
            this.pageModel.FavoritesPageModel.CurrentFavorite.FavoriteEntity.ShowOnMap = (bool)this.ShowOnMapOnOff.IsChecked;

            // else navigate to search results
            // Cannot use search history because it does not support showing Business POIs with name when there is a single API result
            var searchResult = new Map.Model.ResultCollection(ResultCollectionType.SearchList);
            searchResult.AddRange(items);
            searchResult.Name = ResourceManager.Instance.ListSearchHeader + Environment.NewLine + data.ActiveData.Name;
            searchResult.Query = data.ActiveData.Name;

            // The impression id is reused only when the query exactly equals the one in
            // FavoritesSearchRequest, which string.Equals compares case-sensitively.
            if (searchResult.Query.Equals(this.pageModel.FavoritesPageModel.FavoritesSearchRequest.Query))
            {
                searchResult.ImpressionGuidUsed = this.pageModel.FavoritesPageModel.FavoritesSearchRequest.ImpressionID;
            }

            this.pageModel.ResultBackStack.PushCollection(searchResult);

            // Keeping Home in AddFavoriteCategory preserves the intent across the trip to the list
            // and also keeps ShowName true.
            if (this.pageModel.FavoritesPageModel.CurrentFavorite.FavoriteEntity.Category == FavoriteSpecialCategory.Home)
            {
                this.pageModel.FavoritesPageModel.AddFavoriteCategory = FavoriteSpecialCategory.Home;
            }

            // This is cleared before navigating so Unloaded does not save the unresolved favorite.
            this.saveOnUnload = false;
            this.pageModel.Activations.NavigateToMap.Invoke();
        }

        #region Xaml Event Handlers

        /// <summary>
        /// Replaces the result's FavoriteEntity with one carrying the current category, toggle,
        /// notes and zoom, then makes it the current favorite. The category is read from the
        /// previous CurrentFavorite, so this must run before the assignment below.
        /// </summary>
        private void SetupFavorite(FavoriteablePlace favoriteResult, string name, string entityId, string address, bool isBusiness)
        {
            this.FavoriteName.Text = name;
            favoriteResult.FavoriteEntity = new FavoriteEntityDetails
            {
                EntityId = entityId,
                Category = this.pageModel.FavoritesPageModel.CurrentFavorite.FavoriteEntity.Category,

                Address = address,

                // Update the show on map setting to that of favoritesPage
                ShowOnMap = (bool)this.ShowOnMapOnOff.IsChecked,

                IsBusiness = isBusiness,
                Description = this.FavoriteNotes.Text,
                Url = string.Empty,
                MapZoomLevel = (int)this.pageModel.HighFrequencyModel.MapZoomLevel,
                ModifiedTime = DateTime.Now.ToUniversalTime(),
            };

            this.pageModel.FavoritesPageModel.CurrentFavorite = favoriteResult;
            // Only ShowName is raised here; the address box and current-location button refresh
            // through the CurrentFavorite handler.
            this.propertyChangedHandler(this, new ComponentModel.PropertyChangedEventArgs("ShowName"));
        }

        /// <summary>
        /// The location is cast to LocationData, so any other type throws InvalidCastException. The
        /// name and address both become the single-line address, and the address box is emptied and
        /// hidden.
        /// </summary>
        private void ShowSingleLocation(FavoriteablePlace location, out string entityId, out string name, out string address)
        {
            entityId = FavoritesHelper.GetLocationEntityId(location.LatLong.Latitude, location.LatLong.Longitude);
            name = ((LocationData)location).SingleLineAddress;
            address = ((LocationData)location).SingleLineAddress;
            FavoritesHelper.SetupCommands(location);
            this.AddressInput.Text = string.Empty;
            this.pageModel.FavoritesPageModel.HideAddressInput = true;
        }

        private void FavoriteName_GotFocus(object sender, RoutedEventArgs e)
        {
            // Moving to the name field closes suggestions, since they apply only to the address
            // box.
            this.HideSuggestionList(this.SuggestionListBox);
        }

        private void FavoriteNotes_GotFocus(object sender, RoutedEventArgs e)
        {
            // The notes field closes suggestions for the same reason as the name field.
            this.HideSuggestionList(this.SuggestionListBox);
        }

        #endregion

        #endregion
    }
}
