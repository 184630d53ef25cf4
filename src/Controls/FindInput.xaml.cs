/*
 * Drives the map's search pane, which pairs a SearchBox for typed queries with a list of nearby
 * categories for the current market. Submitted text goes one of three ways: a '(*)switch' command
 * goes to a test hook, text equal to a favorite suggestion picks that place, and any other text is
 * logged and passed to DoFind subscribers. Picking a category builds a nearby search request on
 * the shared AppPageModel, and ProcessResults later adds distances, a title and category data to
 * the results. IsNearbyMode, set by Initialize or InitializeForNearbyUsage, decides whether
 * searches center on a pivot place sorted by distance or on the visible map sorted by relevance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Collections.ObjectModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.System.UserProfile;

using Map.Common;
using Map.Nearby;
using DataTypes;
using DataTypes.MapSearch;
using Requests.MapSearch;
using Map.Utils;
using System.Collections.Generic;
using Bing.Maps;
using Platform.Globalization;
using Utils;

namespace Map.Controls
{
    public sealed partial class FindInput : FlyoutPane, INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Related code
        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check, as
        /// SignalPropertyChange does.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        #endregion

        /// <summary>
        /// Matches submitted text of the form '(*)name args'. For example, '(*)trace on' gives
        /// switch 'trace' and arguments 'on'. The arguments group is optional, so '(*)trace' also
        /// matches.
        /// </summary>
        private static readonly Regex ControlSwitchRegex = new Regex("^\\(\\*\\)(?<switch>\\w+)\\s*(?<arguments>.+)?$");

        /// <summary>
        /// Builds the change callback used by every dependency property registered here. It runs
        /// the optional core action first, then raises PropertyChanged with the given name so
        /// INotifyPropertyChanged listeners also update. None of the registrations here pass a core
        /// action.
        /// </summary>
        private static PropertyChangedCallback SignalPropertyChange(string propertyName, Action<FindInput, DependencyPropertyChangedEventArgs> core = null)
        {
            return delegate(DependencyObject d, DependencyPropertyChangedEventArgs e)
            {
                var me = d as FindInput; // should never be null or wrong type!

                if (core != null)
                {
                    core(me, e);
                }

                // PropertyChanged starts with an empty handler, so it can be invoked directly.
                me.PropertyChanged(me, new PropertyChangedEventArgs(propertyName));
            };
        }

        public event Action<string> DoFind;

        public bool HasFocus
        {
            get
            {
                return this.FindFieldHasFocus;
            }
            set
            {
                this.FindFieldHasFocus = value;
            }
        }

        public bool FindFieldHasFocus
        {
            get
            {
                // Any focus state other than Unfocused counts as focused, whether it came from
                // keyboard, pointer or code.
                return (this.FindField.FocusState != Windows.UI.Xaml.FocusState.Unfocused);
            }
            set
            {
                if (value)
                {
                    FindField.Focus(Windows.UI.Xaml.FocusState.Keyboard);
                }
                else
                {
                    // Focus is cleared by briefly disabling the field, which makes it give up
                    // focus, and then enabling it again so it stays usable.
                    FindField.IsEnabled = false;
                    FindField.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Passes through to the SearchBox setting that lets typing anywhere move focus into the
        /// field, which raises PrepareForFocusOnKeyboardInput.
        /// </summary>
        public bool ActivateOnKeyboardInput
        {
            get
            {
                return FindField.FocusOnKeyboardInput;
            }
            set
            {
                FindField.FocusOnKeyboardInput = value;
            }
        }

        private void UpdatePlaceholderText()
        {
            FindField.PlaceholderText = Helper.GetSearchWaterMark();
        }
        
        private void ResetFindPanel()
        {
            FindQuery = string.Empty;
        }

        /// <summary>
        /// Through SignalPropertyChange, changes reach both dependency-property listeners and
        /// PropertyChanged subscribers.
        /// </summary>
        public static readonly DependencyProperty FindQueryProperty = DependencyProperty.Register(
            "FindQuery", typeof(string), typeof(FindInput), new PropertyMetadata(null, SignalPropertyChange("FindQuery")));

        public string FindQuery
        {
            get
            {
                return this.GetValue(FindQueryProperty) as string;
            }
            set
            {
                this.SetValue(FindQueryProperty, value);
            }
        }

        private void FindField_QueryChanged(Windows.UI.Xaml.Controls.SearchBox sender, Windows.UI.Xaml.Controls.SearchBoxQueryChangedEventArgs args)
        {
            // Caps the query at 255 characters, so pasting 300 characters keeps the first 255.
            // Writing the shortened text back raises this handler again, but the new length is
            // within the limit, so it stops there.
            int MaxSearchLength = 255;
            if (args.QueryText.Length > MaxSearchLength)
            {
                FindField.QueryText = args.QueryText.Substring(0, MaxSearchLength);
            }
        }

        public static readonly DependencyProperty CategorySetProperty = DependencyProperty.Register(
            "CategorySet", typeof(ObservableCollection<NearbyCategory>), typeof(FindInput), new PropertyMetadata(null, SignalPropertyChange("CategorySet")));

        public ObservableCollection<NearbyCategory> CategorySet
        {
            get
            {
                return this.GetValue(CategorySetProperty) as ObservableCollection<NearbyCategory>;
            }
            set
            {
                this.SetValue(CategorySetProperty, value);
            }
        }


        /// <summary>
        /// Shared application model holding the search request, selected place and blade
        /// activations. InitializeFilteredNearbySearch assigns it from App.Current.Model.
        /// NearbyItemClicked, CreateNearbySearchWithStorageFilters, ProcessResults and
        /// HandleClick_DoFind rely on it being set.
        /// </summary>
        private AppPageModel pageModel;
        public AppPageModel Model
        {
            get
            {
                return pageModel;
            }
        }

        /// <summary>
        /// Category of the latest nearby search. ProcessResults reads it to title and tag results,
        /// so it stays set after the request is built.
        /// </summary>
        private NearbyCategory currentNearbyCategory;
        /// <summary>
        /// Records whether the last built request was a MapSearchSuggests request. ProcessResults
        /// copies it onto the results.
        /// </summary>
        private bool IsSuggestsRequest = false;

        /// <summary>
        /// Builds the nearby search for currentNearbyCategory and stores it on
        /// pageModel.NearbySearchRequest. In nearby mode it centers on Location, sorts by distance
        /// and uses the configured DefaultCategorySearchRadius. Otherwise it centers on the map
        /// view and sorts by relevance. It needs currentNearbyCategory, pageModel and, in nearby
        /// mode, Location already set.
        /// </summary>
        private void CreateNearbySearchWithStorageFilters()
        {
            var sortType = SortType.relevance;
            if (IsNearbyMode)
            {
                sortType = SortType.distance;
            }

            GeoPoint location = null;
            double distance = 0.0;
            if (IsNearbyMode)
            {
                    location = new GeoPoint()
                    {
                        Latitude = this.Location.Latitude,
                        Longitude = this.Location.Longitude
                    };
                distance = Platform.Configuration.ConfigurationManager.Custom.GetInt32("DefaultCategorySearchRadius");
            }
            else
            {
                location = new GeoPoint() 
                    {
                        Latitude = pageModel.HighFrequencyModel.MapCenter.Latitude, 
                        Longitude = pageModel.HighFrequencyModel.MapCenter.Longitude
                    };
                // The radius is the distance from the view's northwest corner to its center,
                // divided by 1000. A distance of 8000 gives a radius of 8, the same conversion
                // ProcessResults marks as kilometers.
                distance = GeoMath.Distance(pageModel.HighFrequencyModel.MapBounds.Northwest.Latitude, pageModel.HighFrequencyModel.MapBounds.Northwest.Longitude,
                                            pageModel.HighFrequencyModel.MapCenter.Latitude, pageModel.HighFrequencyModel.MapCenter.Longitude) / 1000;
            }

            // The helper factory picks the concrete request type, which the next line checks for
            // MapSearchSuggests.
            pageModel.NearbySearchRequest = NearbySearchHelperFactory.GetAppropriateRequestForNearby(currentNearbyCategory.SearchTerm, location, distance, sortType, Instrumentation.ReuseOrCreateImpressionId(Instrumentation.ImpressionIdAction.CreateNewGuid, null, currentNearbyCategory.SearchTerm));
            IsSuggestsRequest = (pageModel.NearbySearchRequest is MapSearchSuggests);
        }

        private void FindField_ResultSuggestionChosen(Windows.UI.Xaml.Controls.SearchBox sender, Windows.UI.Xaml.Controls.SearchBoxResultSuggestionChosenEventArgs args)
        {
        }

        /// <summary>
        /// Maps each favorite suggestion's display text to its place. It is rebuilt on every
        /// suggestions request and read on submit.
        /// </summary>
        private Dictionary<string, Place> currentFavoriteSuggestions = new Dictionary<string, Place>();


        /// <summary>
        /// Fills the dropdown from favorites and roaming search history for the typed text. An
        /// empty query still clears the favorites map but adds no suggestions.
        /// </summary>
        private void FindField_SuggestionsRequested(Windows.UI.Xaml.Controls.SearchBox sender, Windows.UI.Xaml.Controls.SearchBoxSuggestionsRequestedEventArgs args)
        {
            currentFavoriteSuggestions.Clear();

            if (!args.QueryText.IsNullOrEmpty())
            {
                AppPageModel appPageModel = App.Current.Model;
                SuggestionListModel model = new SuggestionListModel(appPageModel.FavoritesPageModel, SearchHistory.RoamingSearchHistory, false);

                IEnumerable<SuggestionListEntry> entries = model.GetSuggestionList(args.QueryText);

                foreach (SuggestionListEntry entry in entries)
                {
                    if (entry is FavoriteSuggestionListEntry)
                    {
                        var favoriteSuggestion = entry as FavoriteSuggestionListEntry;

                        // Add needs each favorite display string to be unique within one request,
                        // since a repeated key throws.
                        currentFavoriteSuggestions.Add(entry.DisplayString, favoriteSuggestion.GetFavoritePlace());
                    }

                    // Every entry, favorite or history, is shown as a plain query suggestion.
                    // Favorites are told apart only later, by matching their text in
                    // currentFavoriteSuggestions.
                    args.Request.SearchSuggestionCollection.AppendQuerySuggestion(entry.DisplayString);
                }
            }
        }

        /// <summary>
        /// Runs when typing elsewhere moves focus here. It clears any old query and expands the
        /// find blade.
        /// </summary>
        private void FindField_PrepareForFocusOnKeyboardInput(Windows.UI.Xaml.Controls.SearchBox sender, RoutedEventArgs args)
        {
            FindField.QueryText = String.Empty;
            this.pageModel.Activations.ActivateFindBlade(/*expansion only*/true);
        }

        private void FindField_QuerySubmitted(Windows.UI.Xaml.Controls.SearchBox sender, Windows.UI.Xaml.Controls.SearchBoxQuerySubmittedEventArgs args)
        {
            // Submission reuses HandleClick_DoFind, which reads the text from FindField rather
            // than from args.
            HandleClick_DoFind(sender, null);
        }

        /// <summary>
        /// Closes open blades, takes the clicked category and builds its search request. It then
        /// logs the click with the category term and current market.
        /// </summary>
        private void NearbyItemClicked(Object sender, Windows.UI.Xaml.Controls.ItemClickEventArgs e)
        {
            pageModel.Activations.DismissBlades();

            currentNearbyCategory = e.ClickedItem as NearbyCategory;

            CreateNearbySearchWithStorageFilters();
            
            MapInstrumentationPropertyBag props = new MapInstrumentationPropertyBag();
            props.AddString("NearbyCategory", currentNearbyCategory.SearchTerm);
            props.AddString("NearbyMarket", Marketization.GetCurrentMarket());
            Instrumentation.LogClientClickEvent("NearbyCategoryClicked", "NearBy", props);
       }

        /// <summary>
        /// Follows the same flow as NearbyItemClicked for a category chosen elsewhere. It also
        /// assigns pageModel from App.Current.Model, and it logs no market.
        /// </summary>
        internal void InitializeFilteredNearbySearch(NearbyCategory categoryParams)
        {
            pageModel = App.Current.Model;
            pageModel.Activations.DismissBlades();
            NearbyCategory item = categoryParams;
            currentNearbyCategory = item;
            CreateNearbySearchWithStorageFilters();
            MapInstrumentationPropertyBag props = new MapInstrumentationPropertyBag();
            props.AddString("NearbyCategory", categoryParams.SearchTerm);
            Instrumentation.LogClientClickEvent("NearbyFilteredCategoryClicked", "NearBy", props);
        }

        /// <summary>
        /// Adjusts results from the latest nearby search. In nearby mode each business gets its
        /// distance in kilometers from Location; otherwise suggest businesses get 0. It then sets
        /// the title, pivot place, category and suggest flag, and zooms to the results only when
        /// that zooms in.
        /// </summary>
        public void ProcessResults(IResultCollection results)
        {
            if (IsNearbyMode)
            {
                foreach (var entity in results.Data.OfType<BusinessData>())
                {
                    double distance = GeoMath.Distance(this.Location.Latitude, this.Location.Longitude, ((Place)entity).LatLong.Latitude, ((Place)entity).LatLong.Longitude) / 1000.0; // kilometers

                    // A place exactly at the pivot gets 1e-10 rather than 0, so it is not left at
                    // the value the other branch uses to hide distance.
                    if (distance == 0)
                        distance = 1e-10;

                    entity.Distance = distance;
                }
            }
            else
            {
                // make the Distance value 0, so we don't see invalid info
                foreach (var entity in results.Data.OfType<DataTypes.Suggests.SuggestsBusinessData>())
                {
                    entity.Distance = 0;
                }
            }

            if (IsNearbyMode)
            {
                // The resource string receives the category caption, a newline and NearbyTitle as
                // format arguments 0, 1 and 2.
                results.Name = string.Format(
                    Map.Common.ResourceManager.Instance.NearbyResultsTitle,
                    this.currentNearbyCategory.Caption, Environment.NewLine,
                    this.NearbyTitle);
            }
            else if (currentNearbyCategory != null)
            {
               // In find mode with a category chosen, the title is the list header and the caption
               // on two lines.
               results.Name = Map.Common.ResourceManager.Instance.ListSearchHeader + Environment.NewLine + currentNearbyCategory.Caption;
            }

            if (IsNearbyMode)
            {
                results.NearbyPivotPlace = placeToStartSearchFrom;
            }

            if (currentNearbyCategory != null)
            {
                results.NearbyCategory = currentNearbyCategory.Caption;
                results.NearbySearchTerm = currentNearbyCategory.SearchTerm;
            }


            results.IsSuggestsResults = IsSuggestsRequest;
            var viewport = results.GetBestMapView();

            // A higher zoom level is closer in, so the map moves only when the results fit a
            // tighter view than the current one. A wider result view leaves the map as it is.
            if (viewport.Zoom > pageModel.HighFrequencyModel.MapZoomLevel)
            {
                pageModel.Activations.SetMapView(viewport.Center, viewport.Zoom);
            }
        }

        public static readonly DependencyProperty NearbyTitleProperty = DependencyProperty.Register(
            "NearbyTitle", typeof(string), typeof(FindInput), new PropertyMetadata(null, SignalPropertyChange("NearbyTitle")));

        public string NearbyTitle
        {
            get
            {
                return this.GetValue(NearbyTitleProperty) as string;
            }
            set
            {
                this.SetValue(NearbyTitleProperty, value);
            }
        }

        public Bing.Maps.Location Location { get; set; }




        public static readonly DependencyProperty IsFindModeProperty = DependencyProperty.Register(
            "IsFindMode", typeof(bool), typeof(FindInput), new PropertyMetadata(false, SignalPropertyChange("IsFindMode")));
        /// <summary>
        /// Read-only here, so it changes only through the IsNearbyMode setter. Both modes read
        /// false until IsNearbyMode is first assigned.
        /// </summary>
        public bool IsFindMode
        {
            get
            {
                return (bool)this.GetValue(IsFindModeProperty);
            }
        }

        public static readonly DependencyProperty IsNearbyModeProperty = DependencyProperty.Register(
            "IsNearbyMode", typeof(bool), typeof(FindInput), new PropertyMetadata(false, SignalPropertyChange("IsNearbyMode")));
        public bool IsNearbyMode
        {
            get
            {
                return (bool)this.GetValue(IsNearbyModeProperty);
            }
            set
            {
                // Keeps IsFindMode as the inverse of IsNearbyMode, and each raises its own change
                // notification.
                this.SetValue(IsNearbyModeProperty, value);
                this.SetValue(IsFindModeProperty, !value);
            }
        }


        public bool IsNearbyEnabled = false;
        private bool IsStartedViaTypeToSearch;
        /// <summary>
        /// Place the nearby search pivots on. ProcessResults puts it on the results in nearby mode.
        /// </summary>
        private Place placeToStartSearchFrom;

        /// <summary>
        /// Switches to find mode around the given location. placeToStartSearchFrom and NearbyTitle
        /// keep their earlier values.
        /// </summary>
        public void Initialize(Bing.Maps.Location location, bool startViaTypeToSearch)
        {
            this.Location = location;
            this.IsNearbyMode = false;

            this.IsStartedViaTypeToSearch = startViaTypeToSearch;
        }

        private static bool IsPlaceSuitableForNearbyMode(Place place)
        {
            bool isPlaceSuitableForNearbyMode = true;

            // Only a LocationData without a NearbyCommand is rejected. Any other place type
            // passes, with or without a command.
            if (place is LocationData && place.NearbyCommand == null)
            {
                // geocodes shouldn't get this NearbyCommand
                isPlaceSuitableForNearbyMode = false;
            }
            return isPlaceSuitableForNearbyMode;
        }
        public void InitializeForNearbyUsage(Place place, string locationName)
        {
            // We always want to store the place for 'nearby operations' in
            // the 'placeToStartSearchFrom' field, so even if we are initializing
            // a 'nearby mode', we must check for 'suitability' first
            if (!IsPlaceSuitableForNearbyMode(place))
            {
                // An unsuitable place still centers the pane on its coordinates, but in find mode
                // and without becoming the pivot.
                this.Initialize(new Bing.Maps.Location(place.LatLong.Latitude, place.LatLong.Longitude), false);
                return;
            }
            this.placeToStartSearchFrom = place;
            this.Location = new Bing.Maps.Location(place.LatLong.Latitude, place.LatLong.Longitude);
            this.IsNearbyMode = true;
            this.NearbyTitle = locationName;
        }


        /// <summary>
        /// Pull the category ObservableCollection for the current market.
        /// </summary>
        public static ObservableCollection<NearbyCategory> ReadCategorySetFromMarket()
        {
            // With nearby disabled the set is null, so the category list binds to no items.
            if (!Helper.IsNearbyEnabled.Value)
            {
                return null;
            }

            ObservableCollection<NearbyCategory> categorySet = new ObservableCollection<NearbyCategory>();
            foreach (var entry in NearbyUtils.MarketCategories)
            {
                // Market category keys become search terms, and their values become display
                // captions.
                categorySet.Add(new NearbyCategory() 
                    {
                        Caption = entry.Value,
                        SearchTerm = entry.Key 
                    });
            }

            return categorySet;
        }

        /// <summary>
        /// Inner text box of the SearchBox template, found by name on first access and then cached.
        /// If the template has no such child, it stays null and is searched for again on the next
        /// access.
        /// </summary>
        private Windows.UI.Xaml.Controls.TextBox SearchTextBox
        {
            get
            {
                if (searchTextBox == null)
                {
                    searchTextBox = Helper.FindChild<TextBox>(FindField, "SearchTextBox");
                }
                return this.searchTextBox;
            }
        }

        private Windows.UI.Xaml.Controls.TextBox searchTextBox;

        private void FindInput_Loaded(object sender, RoutedEventArgs e)
        {
            // In find mode the search field takes keyboard focus; in nearby mode the category list
            // gets focus instead.
            if (!IsNearbyMode)
            {
                this.FindField.Focus(Windows.UI.Xaml.FocusState.Keyboard);
            }
            else
            {
                this.NearbySelectionControl.Focus(Windows.UI.Xaml.FocusState.Programmatic);
            }

            IsNearbyEnabled = Helper.IsNearbyEnabled.Value;

            // Populate CategorySet collection
            CategorySet = ReadCategorySetFromMarket();

            // Bind the control to this collection
            this.NearbySelectionControl.ItemsSource = CategorySet;

            // We must force the 'keyboard navigator' to indirectly ask for the parent template just in case we need to use automation ids
            // In fact, we must call LoadContent on each visual ancestor.  
            this.NearbySelectionControl.ItemTemplate.LoadContent();


            // Allow pasting in search box
            if (this.SearchTextBox != null)
            {
                // Subscribed on every load and removed on unload, so repeated load cycles do not
                // stack paste handlers.
                this.SearchTextBox.Paste += this.HandlePaste;
            }

        }

        private void FindInput_Unloaded(object sender, RoutedEventArgs e)
        {
            // Remove the Paste event handler
            if (this.SearchTextBox != null)
            {
                this.SearchTextBox.Paste -= this.HandlePaste;
            }
        }

        /// <summary>
        /// Handles submission in order. A '(*)' control switch goes to MainPage's test hook, and
        /// text matching a favorite suggestion selects that place. Other non-empty text is added to
        /// history, logged with region, language, view bounds and location, and passed to DoFind.
        /// Empty text just puts focus back in the field.
        /// </summary>
        public void HandleClick_DoFind(Object sender, RoutedEventArgs args)
        {
            var query = FindField.QueryText.Trim();

            //0 Check if it's control switch
            if (!query.IsNullOrEmpty())
            {
                Match controlSwitchMatch = ControlSwitchRegex.Match(query);
                if (controlSwitchMatch.Success)
                {
                    MainPage.globalPage.TestQuerySubmitted(controlSwitchMatch);
                    return;
                }
            }

            if (!query.IsEmpty())
            {
                //Commit to storage model
                AppPageModel appPageModel = App.Current.Model;

                Place favorite = null;
                // The lookup uses the untrimmed field text, which matches a key only when it
                // equals a favorite suggestion's display string exactly.
                currentFavoriteSuggestions.TryGetValue(this.FindField.QueryText, out favorite);
                if (favorite != null)
                {
                    pageModel.Activations.DismissBlades();
                    pageModel.SelectedPlace = favorite;
                    return;
                }

                // History stores the untrimmed field text, while logging and DoFind use the
                // trimmed query.
                SearchHistory.RoamingSearchHistory.AddOrUpdateSearchString(this.FindField.QueryText);
              
                // Saved these Bing.Maps.Location and BoundBox objects to variables to avoid getting Null reference
                // exception when initializing the Instrumentation
                var oBoundingBox = Helper.GetCurrentBoundBox();
                var oLocation = Helper.GetCurrentLocation();

                MapInstrumentationPropertyBag props = new MapInstrumentationPropertyBag();
                props.AddString("SearchTerm", query);
                props.AddString("UserRegion", Helper.GetISORegion());

                string deviceUICulture = Windows.System.UserProfile.GlobalizationPreferences.Languages.First<string>(); // gets the device's language setting
                props.AddString("Language", deviceUICulture);

                // Bounds and location are added only when available, so a missing view or position
                // still logs the search.
                if (oBoundingBox != null)
                {
                    props.AddDouble("BoundingBoxNorth", oBoundingBox.North);
                    props.AddDouble("BoundingBoxSouth", oBoundingBox.South);
                    props.AddDouble("BoundingBoxEast", oBoundingBox.East);
                    props.AddDouble("BoundingBoxWest", oBoundingBox.West);
                }

                if (oLocation != null)
                {
                    props.AddDouble("Latitude", oLocation.Latitude);
                    props.AddDouble("Longitude", oLocation.Longitude);
                }

                Instrumentation.LogClientClickEvent("FindLocation", "Map", props);

                DoFind(query);
            }
            else
            {
                // Blank or whitespace-only input starts no search and returns focus to the field.
                FindFieldHasFocus = true;
            }
        }
    }
}
