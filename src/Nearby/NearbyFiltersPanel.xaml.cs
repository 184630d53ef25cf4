/*
 * Builds and runs a flyout of nearby-search filters for one top category. InitializeFiltersPanel
 * must be called first: it records the caption, search term and mode flags, and Loaded then reads
 * them. On load the panel fills CategorySet with business filter rows, and for the see-and-do
 * category possibly event rows under a separator, each row seeded from that category's stored
 * prefs. It also sets the Open Now and Sort By controls and keeps a snapshot of every starting
 * state. On unload it compares the current state with those snapshots and, only if something
 * differs, writes everything back to prefs and starts a new filtered search.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Windows.UI.Xaml;
 using Windows.Foundation;
 using Windows.Globalization.Collation;
 using Windows.UI.Notifications;
 using Windows.UI.Xaml.Controls;
 using Windows.UI.Xaml.Media;
 using DataTypes.MapSearch;
 using Map.Common;
 using Map.Controls;
 using Map.Utils;
 using Platform.Configuration;

namespace Map.Nearby
{
    public sealed partial class NearbyFiltersPanel : FlyoutPane, INotifyPropertyChanged
    {
        #region INotifyPropertyChanged section

        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (s, a) => { };
        /// <summary>
        /// Builds the change callback that every dependency property below uses. It runs the
        /// optional core action first, then raises PropertyChanged with the given name, so bindings
        /// that listen through INotifyPropertyChanged refresh as well.
        /// </summary>
        private static PropertyChangedCallback SignalPropertyChange(string propertyName, Action<NearbyFiltersPanel, DependencyPropertyChangedEventArgs> core = null)
        {
            return (d, e) =>
            {
                var dSource = d as NearbyFiltersPanel;

                if (core != null)
                {
                    core(dSource, e);
                }

                dSource.PropertyChanged(dSource, new PropertyChangedEventArgs(propertyName));
            };
        }

        #endregion

        /// <summary>
        /// The bindable list shown by NearbyCategorySelectionControl. Loaded replaces it with a
        /// newly built collection rather than editing the old one.
        /// </summary>
        private static readonly DependencyProperty CategorySetProperty =
            DependencyProperty.Register(
                "CategorySet",
                typeof(ObservableCollection<NearbyCategoryFilter>),
                typeof(NearbyFiltersPanel),
                new PropertyMetadata(null, SignalPropertyChange("CategorySet")));

        private static readonly DependencyProperty NearbyTitleProperty =
            DependencyProperty.Register(
                "NearbyTitle",
                typeof(string),
                typeof(NearbyFiltersPanel),
                new PropertyMetadata(null, SignalPropertyChange("NearbyTitle")));

        private static readonly DependencyProperty IsOpenNowEnabledProperty =
            DependencyProperty.Register(
                "IsOpenNowEnabled",
                typeof(bool),
                typeof(NearbyFiltersPanel),
                new PropertyMetadata(false, SignalPropertyChange("IsOpenNowEnabled")));

        private static readonly DependencyProperty IsOpenNowCheckedProperty =
            DependencyProperty.Register(
                "IsOpenNowChecked",
                typeof(bool),
                typeof(NearbyFiltersPanel),
                new PropertyMetadata(null, SignalPropertyChange("IsOpenNowChecked")));

        private static readonly DependencyProperty IsSortByEnabledProperty =
            DependencyProperty.Register(
                "IsSortByEnabled",
                typeof(bool),
                typeof(NearbyFiltersPanel),
                new PropertyMetadata(false, SignalPropertyChange("IsSortByEnabled")));

        private static readonly DependencyProperty IsSortByCheckedProperty =
            DependencyProperty.Register(
                "IsSortByChecked",
                typeof(bool),
                typeof(NearbyFiltersPanel),
                new PropertyMetadata(null, SignalPropertyChange("IsSortByChecked")));

        private static readonly DependencyProperty CategoryFiltersTitleProperty =
            DependencyProperty.Register(
                "CategoryFiltersTitle",
                typeof(string),
                typeof(NearbyFiltersPanel),
                new PropertyMetadata(null, SignalPropertyChange("CategoryFiltersTitle")));

        /// <summary>
        /// Set by InitializeFiltersPanel. Loaded and Unloaded both dereference it, so the panel
        /// must be initialized before it is loaded.
        /// </summary>
        private NearbyCategory FilterModeCategory { get; set; }

        private bool isSuggestsRequest { get; set; }

        private bool isNearbyMode { get; set; }

        /// <summary>
        /// Stored Open Now value captured in Loaded. Unloaded compares IsOpenNowChecked with it to
        /// decide whether anything needs saving.
        /// </summary>
        private bool isOpenNowOriginalState { get; set; }

        /// <summary>
        /// Sort combo selection captured in Loaded. It is set, and compared in Unloaded, only when
        /// IsSortByEnabled is true.
        /// </summary>
        private Object originalSortItem { get; set; }

        private ObservableCollection<NearbyCategoryFilter> CategorySet
        {
            get { return GetValue(CategorySetProperty) as ObservableCollection<NearbyCategoryFilter>; }
            set { SetValue(CategorySetProperty, value); }
        }

        public string NearbyTitle
        {
            get { return (string)GetValue(NearbyTitleProperty); }
            set { SetValue(NearbyTitleProperty, value); }
        }

        public bool IsOpenNowEnabled
        {
            get { return (bool)GetValue(IsOpenNowEnabledProperty); }
            set { SetValue(IsOpenNowEnabledProperty, value); }
        }

        public bool IsOpenNowChecked
        {
            get { return (bool)GetValue(IsOpenNowCheckedProperty); }
            set { SetValue(IsOpenNowCheckedProperty, value); }
        }
        
        public bool IsSortByEnabled
        {
            get { return (bool)GetValue(IsSortByEnabledProperty); }
            set { SetValue(IsSortByEnabledProperty, value); }
        }

        private bool IsSortByChecked
        {
            get { return (bool)GetValue(IsSortByCheckedProperty); }
            set { SetValue(IsSortByCheckedProperty, value); }
        }

        public string CategoryFiltersTitle
        {
            get { return (string)GetValue(CategoryFiltersTitleProperty); }
            set { SetValue(CategoryFiltersTitleProperty, value); }
        }
        
        /// <summary>
        /// One row in the filter list: either a selectable business or event filter keyed by
        /// CategoryValue, or a separator header row that carries only a caption.
        /// </summary>
        public sealed class NearbyCategoryFilter
        {
            #region Public Properties

            public string Caption { get; set; }
            public string AutomationName { get { return this.Caption; } }
            public string CategoryValue { get; set; }
            public bool IsEnabled { get; set; }
            /// <summary>
            /// Enabled state as read from prefs at load. Unloaded compares it with IsEnabled to
            /// detect rows the user toggled.
            /// </summary>
            public bool OriginalEnabledState { get; set; }
            public bool IsEvent { get; set; }

            public bool IsSeparator { get; set; }

            #endregion

            #region Constructors

            public NearbyCategoryFilter()
            {

            }

            #endregion
        }

        #region Private Methods
        /// <summary>
        /// Turns filter ids into rows and appends them, sorted by id rather than by caption with
        /// the default string comparer. Each caption comes from the resource named by the "RES"
        /// entry of that id's sub-dictionary in the global filters dictionary. Prefs hold only
        /// enabled ids, so an id missing from filterIds stays disabled. Example: with stored ids
        /// a|c and input c, b, a, the rows come out as a (on), b (off), c (on).
        /// </summary>
        private void AppendFiltersToCategorySetList(
            ObservableCollection<NearbyCategoryFilter> categorySet, 
            IEnumerable<string> topCategoryFilters,
            INearbyPrefs prefs,
            bool isEvent)
        {
            var globalFilters = NearbyUtils.NearbyGlobalFiltersDictionary();

            // isEvent chooses which stored id list seeds the states, so event rows and business
            // rows are read from separate keys.
            var filterIds = isEvent ? prefs.GetEventIds() : prefs.GetCategoryIds();

            foreach (var item in topCategoryFilters.OrderBy(item=>item).Select((item) =>
            {
                var subcategory =
                    globalFilters.GetDictionary(item);

                var categoryFilter = new NearbyCategoryFilter
                {
                    Caption = ResourceManager.Instance.TryGetString(subcategory.GetString("RES")),
                    CategoryValue = item,
                    IsEvent = isEvent
                };

                return categoryFilter;
            }))
            {
                bool filterState;
                if (filterIds.TryGetValue(item.CategoryValue, out filterState))
                {
                    item.IsEnabled = filterState;
                }

                // The snapshot is taken after the prefs lookup, so it reflects the persisted state
                // rather than the constructor default of false.
                item.OriginalEnabledState = item.IsEnabled;
                categorySet.Add(item);
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Lets the Viewbox scale the header down only when the header is wider than its container.
        /// The width &gt; 0 test keeps the header unscaled before the container has been measured.
        /// </summary>
        private void NearbyFiltersPanel_LayoutUpdated(object sender, object e)
        {
            if (OptionsHeader.ActualWidth > HeaderContainer.ActualWidth && HeaderContainer.ActualWidth > 0)
            {
                HeaderViewbox.Stretch = Stretch.Uniform;
            }
            else
            {
                HeaderViewbox.Stretch = Stretch.None;
            }
        }

        private void NearbyFilters_Loaded(object sender, RoutedEventArgs e)
        {
            this.NearbyTitle = FilterModeCategory.Caption;

            // Only these three search terms get a section title; any other term leaves
            // CategoryFiltersTitle at its previous value.
            switch (FilterModeCategory.SearchTerm)
            {
                case "TOP_CATEGORY_SEEDO":
                    CategoryFiltersTitle = ResourceManager.Instance.LocalAttractions;
                    break;
                case "TOP_CATEGORY_EATDRINK":
                    CategoryFiltersTitle = ResourceManager.Instance.LocalCuisines;
                    break;
                case "TOP_CATEGORY_SHOP":
                    CategoryFiltersTitle = ResourceManager.Instance.LocalStoreCategories;
                    break;
            }

            var categorySet = new ObservableCollection<NearbyCategoryFilter>();
            // Settings also clears leftover root values the first time it is called in the
            // process.
            var prefs = NearbyFiltersStorage.Settings(FilterModeCategory.SearchTerm);
            
            //business categories
            var filteredSet = NearbyUtils.GetFiltersListForCategory(FilterModeCategory.SearchTerm);
            AppendFiltersToCategorySetList(categorySet, filteredSet, prefs, false);

            //event categories
            var extendedList = FilterModeCategory.SearchTerm == "TOP_CATEGORY_SEEDO";
            // Event rows are added only for see-and-do, on a suggests request, with the events
            // flag on. They read the same prefs object as business rows but from a separate key.
            if (extendedList && isSuggestsRequest && Helper.IsLocalScoutEventsEnabled.Value)
            {
                //add extended category header
                categorySet.Add(new NearbyCategoryFilter()
                {IsSeparator = true, Caption = ResourceManager.Instance.LocalEvents});
                var extFilteredSet = NearbyUtils.GetFiltersListForCategory("TOP_CATEGORY_SEEDO_EVENTS");
                AppendFiltersToCategorySetList(categorySet, extFilteredSet, prefs, true);

                //handle the case if we do not have any data
                if (categorySet.Last() is NearbyCategoryFilter &&
                    ((NearbyCategoryFilter)categorySet.Last()).IsSeparator)
                {
                    // If no event ids were appended, the separator just added is still the last
                    // row; removing it avoids a header with nothing under it.
                    categorySet.Remove(categorySet.Last());
                }
            }
            
            CategorySet = categorySet;

            // Open Now is offered only for suggests requests outside see-and-do, and only when its
            // flag is on. Its checked state is loaded from prefs either way.
            IsOpenNowEnabled = isSuggestsRequest && !extendedList && Helper.IsLocalScoutOpenNowEnabled.Value;
            IsOpenNowChecked = isOpenNowOriginalState = prefs.GetOpenNowSettings();

            // Sort By needs nearby mode, a suggests request and an authenticated user. A stored
            // true selects distance; false or a missing value selects relevance.
            IsSortByEnabled = isNearbyMode && isSuggestsRequest && NearbySearchHelperFactory.IsAuthentificated();
            if (IsSortByEnabled)
            {
                if (prefs.IsPersonalizedSearchAroundPointByDistance())
                {
                    this.SortByComboBox.SelectedItem = this.SortDistanceItem;
                }
                else
                {
                    this.SortByComboBox.SelectedItem = this.SortRelevanceItem;
                }
                originalSortItem = SortByComboBox.SelectedItem;
            }

            NearbyCategorySelectionControl.ItemsSource = CategorySet;
            NearbyCategorySelectionControl.ItemTemplate.LoadContent();
        }

        /// <summary>
        /// If Open Now is unchanged, the sort choice is unchanged or was not offered, and no row's
        /// IsEnabled differs from OriginalEnabledState, the handler returns without writing prefs
        /// or starting a search.
        /// </summary>
        private void NearbyFilters_Unloaded(object sender, RoutedEventArgs e)
        {
            if (IsOpenNowChecked == isOpenNowOriginalState)
            {
                if (!IsSortByEnabled || originalSortItem == SortByComboBox.SelectedItem)
                {
                    var set = CategorySet;
                    var oldStorageValue = set != null && set.Any(item => item.OriginalEnabledState != item.IsEnabled);

                    if (!oldStorageValue)
                    {
                        return;
                    }
                }
            }

            var prefs = NearbyFiltersStorage.Settings(FilterModeCategory.SearchTerm);
            prefs.SetOpenNowSettings(IsOpenNowChecked);
            // Both setters receive the whole set, and each keeps only enabled rows of its own
            // kind, business or event, so the two keys stay separate.
            prefs.SetCategoryIds(CategorySet);
            prefs.SetEventIds(CategorySet);
            if (IsSortByEnabled)
            {
                prefs.SetPersonalizedSearchAroundPointByDistance(SortByComboBox.SelectedItem == SortDistanceItem);
            }

            // Runs the search again for this category so the saved filters take effect.
            App.Current.Model.Activations.ActivateNearbyFilteredSearch(FilterModeCategory);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Only stores values, and must run before the panel loads. The caption and search term
        /// become FilterModeCategory, which both Loaded and Unloaded read.
        /// </summary>
        internal void InitializeFiltersPanel(string category, string searchTerm, bool isSuggests, bool isNearbyMode)
        {
            FilterModeCategory = new NearbyCategory
            {
                Caption = category,
                SearchTerm = searchTerm,
            };

            this.isNearbyMode = isNearbyMode;
            isSuggestsRequest = isSuggests;
        }

        #endregion
    }
}
