/*
 * Drives a results panel that shows a list of place results and can switch into a detail view for
 * one place. Dependency properties feed in the displayed collection, back and forward stacks of
 * collections, the selected place and the templates; each is registered through
 * SignalPropertyChange, so a change runs an optional handler and then raises PropertyChanged under
 * the property's name. The back and forward buttons move collections between the two stacks, and
 * each stack change decides whether details open, which navigation buttons show and whether the
 * filter strip appears. ShowPlaceDetails, CurrentDetailsPlace and SelectedPlace call into one
 * another and into the app-wide model from App.Current.Model, so setting one often updates the
 * others, the CurrentName title and the buttons. Instrumentation events are logged when a list is
 * shown and when items are clicked, and a tune-suggestions mode lets checked suggestion items be
 * removed from the current list.
 */
using Map.Model;
using Map.MapControl;
using Map.Nearby;
using Map.Utils;
using Map.Landmarks;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Automation.Provider;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using System.Collections.Specialized;
using DataTypes;
using Utils;
using DataTypes.MapSearch;
using DataTypes.Directions;
using Map.Contacts;
using DataTypes.Suggests;

namespace Map.Controls
{
    public sealed partial class ResultSurface : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Property name raised every time the DetailChild setter runs, so bindings to DetailChild
        /// pick up each rebuilt element.
        /// </summary>
        private const string DetailChildName = "DetailChild";
        /// <summary>
        /// Name raised to refresh bindings to CurrentName, the panel title; it is raised after
        /// changes to ShowPlaceDetails, CurrentDetailsPlace, CurrentResult or the selection,
        /// because CurrentName has no setter of its own to notify.
        /// </summary>
        private const string CurrentNameName = "CurrentName";
        /// <summary>
        /// Records whether the last FilterVisibility request asked for Visible, even when the
        /// filter control itself stays collapsed because there are too few filters.
        /// </summary>
        private bool RequestMakeVisible;
        /// <summary>
        /// Back stack of result collections. Its handler moves the CollectionChanged subscription
        /// from the old stack to the new one, so pushes and pops on whichever stack is bound run
        /// OnResultStackChanged.
        /// </summary>
        public static DependencyProperty ResultBackStackSourceProperty = DependencyProperty.Register(
            "ResultBackStackSource",
            typeof(ObservableStack<IResultCollection>),
            typeof(ResultSurface),
            new PropertyMetadata(null, SignalPropertyChange("ResultBackStackSource",
            (me, e) =>
            {
                // Unhooking the old stack first keeps a stack that is no longer bound from still
                // driving OnResultStackChanged through its pushes and pops.
                if (e.OldValue != null)
                {
                    ((ObservableStack<IResultCollection>)e.OldValue).CollectionChanged -= me.ResultBackStackCollectionChanged;
                }

                if (e.NewValue != null)
                {
                    ((ObservableStack<IResultCollection>)e.NewValue).CollectionChanged += me.ResultBackStackCollectionChanged;
                }

                // Re-evaluated right after the swap, because the new stack raises no
                // CollectionChanged for the items it already holds.
                me.OnResultStackChanged();
            })));

        /// <summary>
        /// Forward stack, handled the same way as the back stack: the CollectionChanged
        /// subscription follows the bound stack, and OnResultStackChanged runs after every swap.
        /// </summary>
        public static DependencyProperty ResultForwardStackSourceProperty = DependencyProperty.Register(
            "ResultForwardStackSource",
            typeof(ObservableStack<IResultCollection>),
            typeof(ResultSurface),
            new PropertyMetadata(null, SignalPropertyChange("ResultForwardStackSource",
            (me, e) =>
            {
                if (e.OldValue != null)
                {
                    ((ObservableStack<IResultCollection>)e.OldValue).CollectionChanged -= me.ResultForwardStackCollectionChanged;
                }

                if (e.NewValue != null)
                {
                    ((ObservableStack<IResultCollection>)e.NewValue).CollectionChanged += me.ResultForwardStackCollectionChanged;
                }

                me.OnResultStackChanged();
            })));

        /// <summary>
        /// Collection supplied from outside. Its handler picks list or detail mode for the new
        /// collection, copies it into CurrentResult and then moves focus to this control.
        /// </summary>
        public static DependencyProperty CurrentResultsProperty = DependencyProperty.Register(
            "CurrentResults",
            typeof(ResultCollection),
            typeof(ResultSurface),
            new PropertyMetadata(null, SignalPropertyChange("CurrentResults",
            (me, e) =>
            {
                ResultCollection newResult = e.NewValue as ResultCollection;
                if (newResult != null)
                {
                    // Detail mode is chosen when the collection has exactly one non-waypoint item
                    // that is not a VenueSummaryData; the count skips waypoints, while First()
                    // takes the first item of any kind.
                    if (me.IsSingleItemOnTop(newResult) &&
                        !(newResult.First() is VenueSummaryData))
                    {
                        // Runs through the UI-thread dispatcher and sets the app model's
                        // SelectedPlace rather than this control's, before ShowPlaceDetails turns
                        // details on.
                        global::Utils.Dispatcher.DispatchOnUIThread(() => {
                            // If it is a single place in collection, set results surface to Place Detail mode.
                            me.Model.SelectedPlace = newResult.First();
                            me.ShowPlaceDetails = true;
                        }, true);
                    }
                    else
                    {
                        // Passing false also clears Model.ShowDetails inside the ShowPlaceDetails
                        // setter, because after the call the details flag is off.
                        me.ShowPlaceDetails = false;
                    }
                }

                // A null new value passes straight through here, so CurrentResult is cleared too;
                // setting CurrentResult runs its own handler, which rewires events and logs the
                // list.
                me.CurrentResult = newResult;

                // Focus is moved to this control after every CurrentResults change, null included,
                // and the move is dispatched onto the UI thread.
                global::Utils.Dispatcher.DispatchOnUIThread(() =>
                {
                    me.Focus(FocusState.Programmatic);
                }, true);
            })));

        /// <summary>
        /// Collection actually on display. Its handler watches the collection for Detail changes,
        /// restores its scroll and selection, logs its contents for instrumentation, rebuilds
        /// DetailChild and refreshes the title.
        /// </summary>
        private static DependencyProperty CurrentResultProperty = DependencyProperty.Register(
            "CurrentResult",
            typeof(ResultCollection),
            typeof(ResultSurface),
            new PropertyMetadata(null, SignalPropertyChange("CurrentResult",
            (me, e) =>
            {
                // Stops listening to the collection that is leaving, so its later Detail changes
                // no longer rebuild this control's DetailChild.
                if (e.OldValue != null)
                {
                    ((ResultCollection)e.OldValue).PropertyChanged -= me.CurrentResultPropertyChanged;
                }

                if (e.NewValue != null)
                {
                    ((ResultCollection)e.NewValue).PropertyChanged += me.CurrentResultPropertyChanged;

                    // Restores the list position: when the collection remembers LastItemSelected,
                    // the list scrolls to it and reselects it; otherwise it scrolls to
                    // FirstOrDefault(), which is null for an empty collection.
                    global::Utils.Dispatcher.DispatchOnUIThread(() =>
                    {
                        if (me.CurrentResult.LastItemSelected == null)
                        {
                            me.ListViewControl.ScrollIntoView(me.CurrentResult.FirstOrDefault());
                        }
                        else
                        {
                            me.ListViewControl.ScrollIntoView(me.CurrentResult.LastItemSelected);
                            me.ListViewControl.SelectedItem = me.CurrentResult.LastItemSelected;
                        }
                    }, false);

                    // Key/value pairs sent with the list-layout instrumentation event; the keys
                    // carry a #index suffix per logged item.
                    var names = new Dictionary<string, string>();
                    var resultCollection = (ResultCollection)e.NewValue;
                    int n = resultCollection.Count;
                    // Counts skipped items, so the logged item count is n minus excluded.
                    int excluded = 0;

                    var appModel = App.Current.Model;
                    // The directions branch needs a non-empty Directions collection and a
                    // RoutesCollection in the app model; its per-item entries come from
                    // RoutesCollection.Data, not from resultCollection itself.
                    if (n>0 && (resultCollection.ResultKind == ResultCollectionType.Directions) && appModel.RoutesCollection != null)
                    {
                        names.Add("DirectionsCurrentIndex", appModel.RoutesCollection.CurrentIndex.ToInvarientString());

                        // directionsIndex advances only for logged locations, so the keys stay
                        // dense: Data of [A, null, B] gives PlaceName#0 for A, PlaceName#1 for B,
                        // and excluded becomes 1.
                        int directionsIndex = 0;
                        foreach (var loc in appModel.RoutesCollection.Data)
                        {
                            if (loc != null && loc.LatLong != null)
                            {
                                names.Add("PlaceName#" + directionsIndex, loc.Name);
                                names.Add("PlaceKind#" + directionsIndex, loc.Kind.ToString());
                                names.Add("Place#" + directionsIndex, loc.Index.ToString());
                                names.Add("PlaceLatLong#" + directionsIndex, loc.LatLong.ToString());
                                // A missing routable coordinate or automation name is logged as an
                                // empty string, so every logged index carries the same set of
                                // keys.
                                if (loc.RoutableLatLong != null)
                                {
                                    names.Add("PlaceRouteableLatLong#" + directionsIndex, loc.RoutableLatLong.ToString());
                                }
                                else
                                {
                                    names.Add("PlaceRouteableLatLong#" + directionsIndex, string.Empty);
                                }
                                if (loc.AutomationName != null)
                                {
                                    names.Add("PlaceAutomationName#" + directionsIndex, loc.AutomationName.ToString());
                                }
                                else
                                {
                                    names.Add("PlaceAutomationName#" + directionsIndex, string.Empty);
                                }
                                ++directionsIndex;
                            }
                            else
                            {
                                ++excluded;
                            }
                        }

                        // n is the result collection's count, while excluded counts skipped route
                        // locations; for example n = 3 with one null location logs "2".
                        names.Add("NumberOfDirectionItems", (n - excluded).ToInvarientString());

                        Instrumentation.LogListLayoutEvent("DirectionsListShown", names);
                    }
                    else
                    {
                        // In the search branch the keys use the list position i, so they can have
                        // gaps: valid items at 0 and 2 with a non-BusinessData at 1 log
                        // SearchResultItem#0 and #2, with a count of 2.
                        excluded = 0;
                        for (int i = 0; i < n; i++)
                        {
                            var place = resultCollection[i] as BusinessData;
                            if (place != null && place.AutomationID != null && place.AutomationName != null)
                            {
                                // A coordinate of exactly 0,0 is treated like a missing LatLong
                                // and is excluded; an item needs an automation ID, an automation
                                // name and a non-zero position to be logged.
                                if (place.LatLong != null && ((place.LatLong.Latitude != 0) || (place.LatLong.Longitude != 0)))
                                {
                                    // Value is K as an invariant string, then the U+0003
                                    // character, then the place name, joined into one string.
                                    names.Add("SearchResultItem#" + i, place.K.ToInvarientString() + '\u0003' + place.Name);
                                }
                                else
                                {
                                    ++excluded;
                                }
                            }
                            else
                            {
                                ++excluded;
                            }
                        }

                        names.Add("NumberOfSearchResultItems", (n - excluded).ToInvarientString());

                        Instrumentation.LogListLayoutEvent("SearchResultsListShown", names);
                    }
                }
                // Runs for every new CurrentResult, null included; with no collection, no Detail
                // or no selector, DetailChild is cleared.
                me.OnDetailTemplateSelectorChanged();
                me.propertyChanged(me, new PropertyChangedEventArgs(CurrentNameName));
            })));

        /// <summary>
        /// Place chosen by the user or by the app model. Its handler takes one path when the place
        /// is outside the displayed collection and another when it is inside it or the type check
        /// lets it through.
        /// </summary>
        public static DependencyProperty SelectedPlaceProperty = DependencyProperty.Register(
            "SelectedPlace",
            typeof(Place),
            typeof(ResultSurface),
            new PropertyMetadata(null, SignalPropertyChange("SelectedPlace",
            (me, e) =>
            {
                // Contains<object> compares the value as a plain object. This path handles a place
                // that is not in the displayed list, for example one picked on the map.
                if (me.CurrentResult != null && !me.CurrentResult.Contains<object>(e.NewValue))
                {
                    // Leaves detail mode when details are showing, the model no longer asks for
                    // them and the list holds more than one non-waypoint item; with a single item
                    // the setter would keep details anyway.
                    if (me.ShowPlaceDetails 
                        && !me.Model.ShowDetails 
                        && e.NewValue != null
                        && !me.IsSingleItemOnTop(me.CurrentResult))
                    {
                        me.ShowPlaceDetails = false;
                    }
                    // When the model asks for details, the outside place itself becomes the
                    // detail-pane place and its content is built.
                    if (e.NewValue != null && me.Model.ShowDetails)
                    {
                        me.CurrentDetailsPlace = e.NewValue as Place;
                        me.GeneratePlaceDetailContent();
                    }
                    // make sure ListViewControl's selection state is reset.
                    me.ListViewControl.SelectedItem = null;

                    // The early return skips the shared GeneratePlaceDetailContent call at the
                    // end, since this path already built the content when it was needed.
                    me.propertyChanged(me, new PropertyChangedEventArgs(CurrentNameName));
                    return;
                }
                else
                {
                    // Transit landmark selections leave the list selection and the details place
                    // alone on this path.
                    if (!(e.NewValue is TransitLandmarkData))
                    {
                        // Reference equality: the displayed collection is the model's current
                        // results and not a stacked older collection.
                        if (me.CurrentResult == me.Model.CurrentResults)
                        {
                            // Only a non-null place that differs from the current one replaces
                            // CurrentDetailsPlace; a null selection keeps the last details place.
                            if (e.NewValue != null && (e.NewValue != me.CurrentDetailsPlace))
                            {
                                me.CurrentDetailsPlace = e.NewValue as Place;
                            }

                            // Mirrors the selection into the list; the setter raises
                            // SelectionChanged, and ListViewControlSelectionChanged sees
                            // SelectedPlace already equal to the item, so the loop ends there.
                            me.ListViewControl.SelectedItem = e.NewValue as Place;
                            me.propertyChanged(me, new PropertyChangedEventArgs(CurrentNameName));
                        }
                        else if (me.CurrentResult != null &&
                            (me.CurrentResult.Contains(e.NewValue as Place) || e.NewValue == null))
                        {
                            // Also set listviewcontrol for the created result collections (such as is in the case of Search on the Map)
                            me.ListViewControl.SelectedItem = e.NewValue as Place;
                        }
                    }
                }

                // Reached by the in-list path, and also when CurrentResult is null, since
                // IsSingleItemOnTop(null) is false; a single-item list keeps the content it
                // already has.
                if (e.NewValue != null && !me.IsSingleItemOnTop(me.CurrentResult))
                {
                    me.GeneratePlaceDetailContent();
                }
            })));

        /// <summary>
        /// Has an empty handler, so a change only raises PropertyChanged for bindings.
        /// </summary>
        public static DependencyProperty SelectedPlaceNameProperty = DependencyProperty.Register(
            "SelectedPlaceName",
            typeof(string),
            typeof(ResultSurface),
            new PropertyMetadata(string.Empty, SignalPropertyChange("SelectedPlaceName",
            (me, e) =>
            {
            })));

        /// <summary>
        /// Applies the Collapsed or Normal visual state only once _isLoaded is true; earlier
        /// changes only raise PropertyChanged.
        /// </summary>
        public static DependencyProperty IsCollapsedProperty = DependencyProperty.Register(
            "IsCollapsed",
            typeof(bool),
            typeof(ResultSurface),
            new PropertyMetadata(
                false,
                SignalPropertyChange("IsCollapsed", (me, e) =>
                {
                    if (me._isLoaded)
                    {
                        me.UpdateExpandCollapse();
                    }
                })));

        public static DependencyProperty IsShowingPlaceDetailProperty = DependencyProperty.Register(
            "IsShowingPlaceDetail",
            typeof(bool),
            typeof(ResultSurface),
            new PropertyMetadata(
                false,
                SignalPropertyChange("IsShowingPlaceDetail", (me, e) =>
                {
                    // Hiding follows the same rule as BackButton_Click: details close unless
                    // CurrentResults is a single-item list that holds the details place.
                    if (!(bool)e.NewValue)
                    {
                        if (me.CurrentResults == null || 
                            !me.CurrentResults.Contains(me.CurrentDetailsPlace) || 
                            !me.IsSingleItemOnTop(me.CurrentResults))
                        {
                            me.ShowPlaceDetails = false;
                        }
                    }
                    else
                    {
                        // Showing takes effect only when Model.ShowDetails is true; the selected
                        // place becomes the details place, detail mode turns on and focus moves
                        // here.
                        if (me.Model.ShowDetails)
                        {
                            me.CurrentDetailsPlace = me.SelectedPlace;
                            me.ShowPlaceDetails = me.Model.ShowDetails;
                            me.Focus(FocusState.Programmatic);
                        }
                    }
                    me.propertyChanged(me, new PropertyChangedEventArgs(CurrentNameName));
                })));

        /// <summary>
        /// Flag with no handler, so a change only raises PropertyChanged; UpdateNearbyFiltersButton
        /// sets it from the current result.
        /// </summary>
        public static DependencyProperty IsShowingNearbyFiltersProperty = DependencyProperty.Register(
            "IsShowingNearbyFilters",
            typeof(bool),
            typeof(ResultSurface),
            new PropertyMetadata(false, SignalPropertyChange("IsShowingNearbyFilters")));

        /// <summary>
        /// Set to true by ShowTuneSuggestionsControls and back to false by the tune buttons and by
        /// every stack change; a change only raises PropertyChanged.
        /// </summary>
        public static DependencyProperty IsTuneSuggestsModeProperty = DependencyProperty.Register(
            "IsTuneSuggestsMode",
            typeof(bool),
            typeof(ResultSurface),
            new PropertyMetadata(false, SignalPropertyChange("IsTuneSuggestsMode")));

        public static DependencyProperty ShowRefineSuggestButtonProperty = DependencyProperty.Register(
            "ShowRefineSuggestButton",
            typeof(bool),
            typeof(ResultSurface),
            new PropertyMetadata(false, SignalPropertyChange("ShowRefineSuggestButton")));

        /// <summary>
        /// Only a non-null selector rebuilds DetailChild; setting it to null leaves the current
        /// DetailChild until the next rebuild.
        /// </summary>
        public static DependencyProperty DetailTemplateSelectorProperty = DependencyProperty.Register(
            "DetailTemplateSelector",
            typeof(DataTemplateSelector),
            typeof(ResultSurface),
            new PropertyMetadata(null, SignalPropertyChange("DetailTemplateSelector",
            (me, e) =>
            {
                if (e.NewValue != null)
                {
                    me.OnDetailTemplateSelectorChanged();
                }
            })));

        public static DependencyProperty ButtonTemplateProperty = DependencyProperty.Register(
            "ButtonTemplate",
            typeof(DataTemplate),
            typeof(ResultSurface),
            new PropertyMetadata(null, SignalPropertyChange("ButtonTemplate")));

        public static DependencyProperty ItemTemplateSelectorProperty = DependencyProperty.Register(
            "ItemTemplateSelector",
            typeof(DataTemplateSelector),
            typeof(ResultSurface),
            new PropertyMetadata(null, SignalPropertyChange("ItemTemplateSelector")));

        /// <summary>
        /// A non-null selector rebuilds the place detail content straight away for the current
        /// details place.
        /// </summary>
        public static DependencyProperty PlaceDetailTemplateSelectorProperty = DependencyProperty.Register(
            "PlaceDetailTemplateSelector",
            typeof(DataTemplateSelector),
            typeof(ResultSurface),
            new PropertyMetadata(null, SignalPropertyChange("PlaceDetailTemplateSelector",
            (me, e) =>
            {
                if (e.NewValue != null)
                {
                    me.GeneratePlaceDetailContent();
                }
            })));

        public static DependencyProperty CommandSetProperty = DependencyProperty.Register(
            "CommandSet",
            typeof(ObservableCollection<System.Windows.Input.ICommand>),
            typeof(ResultSurface),
            new PropertyMetadata(null, SignalPropertyChange("CommandSet")));

        /// <summary>
        /// Set by FilterItemControl_OnFilterExpansionStateChanged; a change only raises
        /// PropertyChanged.
        /// </summary>
        public static DependencyProperty IsHideResultsProperty = DependencyProperty.Register(
            "IsHideResults",
            typeof(bool),
            typeof(ResultSurface),
            new PropertyMetadata(false, SignalPropertyChange("IsHideResults")));

        /// <summary>
        /// Reads the app-wide model on each access; this control shares SelectedPlace, ShowDetails
        /// and CurrentResults with other code through it.
        /// </summary>
        private AppPageModel Model
        {
            get
            {
                return App.Current.Model;
            }
        }

        /// <summary>
        /// Starts as an empty delegate so it can be invoked without a null check; the custom
        /// PropertyChanged accessors add and remove handlers on this field.
        /// </summary>
        private PropertyChangedEventHandler propertyChanged = delegate { };
        /// <summary>
        /// Event args created once and reused on each ShowPlaceDetails change.
        /// </summary>
        private PropertyChangedEventArgs showPlaceDetailsProp = new PropertyChangedEventArgs("ShowPlaceDetails");
        private bool _isLoaded;
        /// <summary>
        /// The selector is loaded from the packaged XAML only the first time Value is read, then
        /// reused.
        /// </summary>
        private Lazy<FilterItemTemplateSelector> filterItemTemplateSelector =
            new Lazy<FilterItemTemplateSelector>(
                delegate ()
                    {
                        return Map.Utils.Helper.LoadXamlComponent<FilterItemTemplateSelector>("ms-appx:///Templates/FilterTemplateSelector.xaml");
                    });

        /// <summary>
        /// Builds the change callback for each dependency property: it runs core first, so
        /// PropertyChanged listeners already see the state that core updated.
        /// </summary>
        private static PropertyChangedCallback SignalPropertyChange(string propertyName, Action<ResultSurface, DependencyPropertyChangedEventArgs> core = null)
        {
            return (d, e) =>
            {
                ResultSurface me = d as ResultSurface;
                if (core != null)
                {
                    core(me, e);
                }

                me.propertyChanged(me, new PropertyChangedEventArgs(propertyName));
            };
        }

        /// <summary>
        /// Gets or sets ResultBackStackSource
        /// </summary>
        public ObservableStack<IResultCollection> ResultBackStackSource
        {
            get { return GetValue(ResultBackStackSourceProperty) as ObservableStack<IResultCollection>; }
            set { SetValue(ResultBackStackSourceProperty, value); }
        }

        /// <summary>
        /// Any push or pop on the bound back stack re-evaluates details, buttons and filters.
        /// </summary>
        private void ResultBackStackCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnResultStackChanged();
        }

        /// <summary>
        /// Getter reports the filter control's own visibility. The setter shows the control only
        /// for a Visible request when its results have more than one filter, so Count 1 stays
        /// collapsed even when Visible is asked for.
        /// </summary>
        public Visibility FilterVisibility
        {
            get
            {
                return this.FilterItemControl.Visibility;
            }
            set
            {
                RequestMakeVisible = ( value == Visibility.Visible );
                if (RequestMakeVisible && this.FilterItemControl != null && this.FilterItemControl.Results != null &&
                    this.FilterItemControl.Results.Filters != null && this.FilterItemControl.Results.Filters.Count > 1)
                {
                    this.FilterItemControl.Visibility = value;
                }
				else
                {
                    this.FilterItemControl.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Gets or sets ResultForwardStackSource
        /// </summary>
        public ObservableStack<IResultCollection> ResultForwardStackSource
        {
            get { return GetValue(ResultForwardStackSourceProperty) as ObservableStack<IResultCollection>; }
            set { SetValue(ResultForwardStackSourceProperty, value); }
        }

        private void ResultForwardStackCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnResultStackChanged();
        }

        /// <summary>
        /// Gets or sets CurrentResults.
        /// The collection that we are currently displaying in is CurrentResult. This might not be the CurrentResults, but may be some subset thereof due to back-stack navigation 
        /// </summary>

        public ResultCollection CurrentResults
        {
            get { return GetValue(CurrentResultsProperty) as ResultCollection; }
            set { SetValue(CurrentResultsProperty, value); }
        }

        /// <summary>
        /// Only a change to the collection's Detail property matters here; it rebuilds DetailChild
        /// from the selector.
        /// </summary>
        private void CurrentResultPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Detail")
            {
                OnDetailTemplateSelectorChanged();
            }
        }

        /// <summary>
        /// Gets the collection which had been navigated to for display.
        /// This may be different from the CurrentResults if there is any back-stack navigation involved.
        /// If the CurrentResults is never in a state of back-stack navigation, Result and Results have the same value. 
        /// </summary>

        public ResultCollection CurrentResult
        {
            get { return GetValue(CurrentResultProperty) as ResultCollection; }
            private set { SetValue(CurrentResultProperty, value); }
        }

        /// <summary>
        /// Gets or sets SelectedPlace.
        /// The place in the CurrentResult that has been selected by the user.
        /// </summary>

        public Place SelectedPlace
        {
            get { return GetValue(SelectedPlaceProperty) as Place; }
            set { SetValue(SelectedPlaceProperty, value); }
        }

        /// <summary>
        /// Used to modify the auto-generated Automation Name - Use SelectedPlace
        /// </summary>
        public string SelectedPlaceName
        {
            get { return GetValue(SelectedPlaceNameProperty) as string; }
            set { SetValue(SelectedPlaceNameProperty, value); }
        }

        /// <summary>
        /// Gets or sets IsCollapsed
        /// </summary>

        public bool IsCollapsed
        {
            get { return (bool)GetValue(IsCollapsedProperty); }
            set { SetValue(IsCollapsedProperty, value); }
        }

        /// <summary>
        /// Moves to the matching visual state with transitions; focus and logging happen only on
        /// expansion, where IsCollapsed is false and the logged name is ResultListExpansion.
        /// </summary>
        private void UpdateExpandCollapse()
        {
            VisualStateManager.GoToState(this, IsCollapsed ? "Collapsed" : "Normal", true);

            if (!IsCollapsed)
            {
                Instrumentation.LogClientClickEvent(IsCollapsed ? "ResultListShrink" : "ResultListExpansion", "Results List");
                ListViewControl.Focus(FocusState.Pointer);
            }
        }

        /// <summary>
        /// Gets or sets IsShowingPlaceDetail
        /// </summary>

        public bool IsShowingPlaceDetail
        {
            get { return (bool)GetValue(IsShowingPlaceDetailProperty); }
            set { SetValue(IsShowingPlaceDetailProperty, value); }
        }

        /// <summary>
        /// Gets or sets IsShowingNearbyFilters
        /// </summary>
        public bool IsShowingNearbyFilters
        {
            get { return (bool)GetValue(IsShowingNearbyFiltersProperty); }
            set { SetValue(IsShowingNearbyFiltersProperty, value); }
        }

        /// <summary>
        /// Gets or sets IsTuneSuggestsMode
        /// </summary>
        public bool IsTuneSuggestsMode
        {
            get { return (bool)GetValue(IsTuneSuggestsModeProperty); }
            set { SetValue(IsTuneSuggestsModeProperty, value); }
        }

        public bool ShowRefineSuggestButton
        {
            get { return (bool)GetValue(ShowRefineSuggestButtonProperty); }
            set { SetValue(ShowRefineSuggestButtonProperty, value); }
        }

        /// <summary>
        /// Gets or sets DetailTemplateSelector
        /// </summary>

        public DataTemplateSelector DetailTemplateSelector
        {
            get { return GetValue(DetailTemplateSelectorProperty) as DataTemplateSelector; }
            set { SetValue(DetailTemplateSelectorProperty, value); }
        }

        /// <summary>
        /// Gets or sets ButtonTemplate
        /// </summary>

        public DataTemplate ButtonTemplate
        {
            get { return GetValue(ButtonTemplateProperty) as DataTemplate; }
            set { SetValue(ButtonTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets ItemTemplateSelector
        /// </summary>

        public DataTemplateSelector ItemTemplateSelector
        {
            get { return GetValue(ItemTemplateSelectorProperty) as DataTemplateSelector; }
            set { SetValue(ItemTemplateSelectorProperty, value); }
        }

        /// <summary>
        /// Gets or sets PlaceDetailTemplateSelector
        /// </summary>

        public DataTemplateSelector PlaceDetailTemplateSelector
        {
            get { return GetValue(PlaceDetailTemplateSelectorProperty) as DataTemplateSelector; }
            set { SetValue(PlaceDetailTemplateSelectorProperty, value); }
        }

        /// <summary>
        /// Gets or sets CommandBank for instrumenting actions.
        /// </summary>

        public ObservableCollection<System.Windows.Input.ICommand> CommandSet
        {
            get { return GetValue(CommandSetProperty) as ObservableCollection<System.Windows.Input.ICommand>; }
            set { SetValue(CommandSetProperty, value); }
        }

        /// <summary>
        /// Gets or sets IsHideResults
        /// </summary>

        public bool IsHideResults
        {
            get { return (bool)GetValue(IsHideResultsProperty); }
            set { SetValue(IsHideResultsProperty, value); }
        }

        /// <summary>
        /// Handlers are added and removed without a lock: each pass reads the field, builds the
        /// combined delegate and swaps it in only if the field still holds what was read, retrying
        /// otherwise so concurrent changes aren't lost.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            
            add
            {
                var handler = propertyChanged;
                PropertyChangedEventHandler orig;
                do
                {
                    orig = handler;
                    PropertyChangedEventHandler target = (PropertyChangedEventHandler)Delegate.Combine(orig, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, target, orig);
                } while (handler != orig);
            }
            remove
            {
                var handler = propertyChanged;
                PropertyChangedEventHandler orig;
                do
                {
                    orig = handler;
                    PropertyChangedEventHandler target = (PropertyChangedEventHandler)Delegate.Remove(orig, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, target, orig);
                } while (handler != orig);
            }
        }

        /// <summary>
        /// Half the window height, rounded, then clamped to the range 408 to 768: a height of 600
        /// gives 408, 1000 gives 500 and 2000 gives 768.
        /// </summary>
        private double GetCompactHeight()
        {
            const double DefaultHeightInCompactMode = 408;
            Rect bounds = Window.Current.CoreWindow.Bounds;
            return Math.Min(Math.Max(DefaultHeightInCompactMode, Math.Round(bounds.Height * 0.5)), 768);
        }

        private void SetResultHeightInWideMode()
        {
            Rect bounds = Window.Current.CoreWindow.Bounds;

            // Note that resizing occurs as an evented async operation; use im-memory dimensions to determine display mode.
            // Based on Bing Maps AppEx legacy UI assuming a minimum 768x768 screen dimension.
            if (bounds.Width == 768)
            {
                // At a width of exactly 768 the grid gets the compact height and pins to the top,
                // like the narrow state.
                ContentGrid.Height = GetCompactHeight();
                Self.VerticalAlignment = VerticalAlignment.Top;
            }
            else
            {
                // A NaN height lets the grid size itself from layout, and stretching fills the
                // available height.
                ContentGrid.Height = Double.NaN;
                Self.VerticalAlignment = VerticalAlignment.Stretch;
            }
        }

        /// <summary>
        /// Results are hidden only in the vertical-snapped tablet layout while the filter list is
        /// expanded; every other layout keeps them shown.
        /// </summary>
        private void FilterItemControl_OnFilterExpansionStateChanged(bool isExpanded)
        {
            if (this.Model.AppLayoutState == LayoutState.TabletVerticalSnapped)
            {
                IsHideResults = isExpanded;
            }
            else
            {
                IsHideResults = false;
            }
        }

        /// <summary>
        /// Copies the model's layout state into the filter control; the control does not follow the
        /// model on its own.
        /// </summary>
        public void UpdateLayoutState()
        {
            this.FilterItemControl.CurrentLayoutState = Model.AppLayoutState;
        }

        /// <summary>
        /// Shows the header again for the current place, e.g. after its favorite state changed.
        /// </summary>
        public void RefreshHeader()
        {
            propertyChanged(this, new PropertyChangedEventArgs(CurrentNameName));
        }

        /// <summary>
        /// Both parts reset by default. Clearing CurrentResult runs its handler, which unsubscribes
        /// and clears DetailChild, while CurrentResults stays unchanged.
        /// </summary>
        public void Reset(bool resetSelectedItem = true, bool resetCurrentResult = true)
        {
            if (resetSelectedItem)
            {
                ListViewControl.SelectedItem = null;
            }

            if (resetCurrentResult)
            {
                CurrentResult = null;
            }
        }

        /// <summary>
        /// Toggles the expand button from a header press; right-button presses are ignored and only
        /// the primary pointer toggles. A null IsChecked counts as unchecked and becomes true.
        /// </summary>
        private void Header_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            var p = e.GetCurrentPoint(this).Properties;
            if (p.IsRightButtonPressed)
            {
                return;
            }

            if (p.IsPrimary)
            {
                if (ExpandToggleButton.IsChecked == true)
                {
                    ExpandToggleButton.IsChecked = false;
                }
                else
                {
                    ExpandToggleButton.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Runs on stack swaps and stack content changes: it opens details for a single-item
        /// CurrentResults, then refreshes the buttons, filters and nearby button, leaves tune mode
        /// and decides the refine button from CurrentResult.
        /// </summary>
        private void OnResultStackChanged()
        {
            if (IsSingleItemOnTop(this.CurrentResults) &&
                !(this.CurrentResults.First() is VenueSummaryData))
            {
                // If first item on stack is a single item showing place details.
                CurrentDetailsPlace = this.CurrentResults.First();
                ShowPlaceDetails = true;
            }
            
            AdjustNavigationButtons();

            SetFilterVisibility();
            UpdateNearbyFiltersButton();
            IsTuneSuggestsMode = false;
            ShowRefineSuggestButton = TuneSuggestsHelper.IsTuneSuggestAllowedCollection(CurrentResult);
        }

        /// <summary>
        /// The filter strip shows only with more than one filter; when none was chosen yet, the
        /// first filter becomes the default and is stored on the collection, so it is restored on
        /// return.
        /// </summary>
        private void SetFilterVisibility()
        {
            if (CurrentResult != null && CurrentResult.Filters != null && CurrentResult.Filters.Count > 1)
            {
                this.FilterItemControl.Visibility = Visibility.Visible;

                if (CurrentResult.LastFilterSelected == null)
                {
                    CurrentResult.LastFilterSelected = CurrentResult.Filters[0];
                }
                
                this.FilterItemControl.SelectedItem = CurrentResult.LastFilterSelected;
            }
            else
            {
                this.FilterItemControl.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Called by both the ShowPlaceDetails and CurrentDetailsPlace setters: it refreshes
        /// buttons, requests missing detail data while details show, re-raises SelectedPlace for
        /// the title and buttons, and logs ShowPlaceDetail.
        /// </summary>
        private void OnShowingPlaceDetailChanged()
        {
            AdjustNavigationButtons();
            UpdateNearbyFiltersButton();

            if (CurrentDetailsPlace != null && ShowPlaceDetails)
            {
                EnhancedDetailsMapSearchHelper.Instance.SendMissingDataRequests(CurrentDetailsPlace);
            }
            
            propertyChanged(this, new PropertyChangedEventArgs("SelectedPlace"));   // To ensure correct title, and showing of navigation buttons.

            if(SelectedPlace != null)
            {
                var properties = new MapInstrumentationPropertyBag();
                properties.AddString("ImpressionID", Instrumentation.GetImpressionGuid(SelectedPlace));

                    BusinessData bData = SelectedPlace as BusinessData;
                // K is added only for business places whose K is not -1.
                if ((bData != null) && (bData.K != -1))
                { 
                properties.AddInt("K", bData.K);
                }

                properties.AddString("DetailType", SelectedPlace.Kind.ToString());
                properties.AddString("PlaceName", SelectedPlace.Name);
                properties.AddString("IsFavorite", Instrumentation.IsFavoritePlace(SelectedPlace).ToString());

                Instrumentation.LogClientClickEvent("ShowPlaceDetail", "Results List", properties);
            }
        }

        /// <summary>
        /// The nearby-filters button shows only in list mode, for nearby results that have a
        /// non-empty SuggestsFiltersNames.
        /// </summary>
        private void UpdateNearbyFiltersButton()
        {
            if (this.CurrentResult != null && !this.CurrentResult.NearbySearchTerm.IsNullOrEmpty())
            {
                this.IsShowingNearbyFilters = this.ShowPlaceDetails == false && !String.IsNullOrEmpty(this.CurrentResult.SuggestsFiltersNames);
            }
            else
            {
                this.IsShowingNearbyFilters = false;
            }
        }

        /// <summary>
        /// UpdateNearbyFiltersButton shows this button only while CurrentResult has a nearby search
        /// term, and the blade receives that result's nearby category, term, suggests flag and
        /// whether it has a pivot place.
        /// </summary>
        private void NearbyFilters_Click(object sender, RoutedEventArgs e)
        {
            Instrumentation.LogClientClickEvent("ResultsNearbyFilterClick", "Map");
            this.Model.Activations.ActivateNearbyFilterBlade(
                this.CurrentResult.NearbyCategory,
                this.CurrentResult.NearbySearchTerm,
                this.CurrentResult.IsSuggestsResults,
                this.CurrentResult.NearbyPivotPlace != null);
        }

        /// <summary>
        /// Back shows when a result is displayed and details sit over a multi-item list, the back
        /// stack holds more than one collection, or details show with more than one non-waypoint
        /// item. Forward shows when the forward stack is non-empty.
        /// </summary>
        private void AdjustNavigationButtons()
        {
            bool showBack = false;
            if (this.CurrentResult != null)
            {
                showBack = (showPlaceDetails && !IsSingleItemOnTop(CurrentResults))
                    || (ResultBackStackSource != null && ResultBackStackSource.Count > 1)
                    || (ShowPlaceDetails && CurrentResults.Count(place => place.Kind != PlaceType.Waypoint) > 1);
            }

            bool showForward = ResultForwardStackSource != null && ResultForwardStackSource.Count > 0;

            // While the model asks for details, a details place that is not the lone first item
            // always forces back on and forward off; for example CurrentResults [A, B] with
            // details of B shows only back.
            if (this.Model.ShowDetails && ShowPlaceDetails && CurrentResults != null)
            {
                if (CurrentDetailsPlace != CurrentResults.First() || !IsSingleItemOnTop(CurrentResults))
                {
                    showBack = true;
                    showForward = false;
                }
            }

            BackButton.Visibility = showBack ? Visibility.Visible : Visibility.Collapsed;
            ForwardButton.Visibility = showForward ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Disables PlaceDetail child transitions while the view mode changes, sets the grid height
        /// for the new state, then on a later dispatcher pass re-expands the panel and re-centers
        /// the map.
        /// </summary>
        private async void ViewModes_CurrentStateChanging(object sender, VisualStateChangedEventArgs e)
        {
            var compactHeight = GetCompactHeight();
            var transitions = PlaceDetail.ChildTransitions;
            PlaceDetail.ChildTransitions = null;

            if (e.NewState == this.Wide)
            {
                this.SetResultHeightInWideMode();
            }
            else if (e.NewState == this.Narrow)
            {
                this.ContentGrid.Height = compactHeight;
                this.Self.VerticalAlignment = VerticalAlignment.Top;
            }

            // Runs after the state change has been applied, so UpdateLayout and the map view use
            // the new grid size.
            await this.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                if (!this.IsCollapsed)
                {
                    this.ContentGrid.UpdateLayout();
                    // Jumps to Collapsed without transitions so that UpdateExpandCollapse can move
                    // back to Normal with transitions and focus the list.
                    VisualStateManager.GoToState(this, "Collapsed", false);
                    UpdateExpandCollapse();

                    BestView view;

                    // Centers on the selected place when it has coordinates, otherwise on the best
                    // view of all current results; with neither, the map stays as it is.
                    if (Model.SelectedPlace != null && Model.SelectedPlace.LatLong != null)
                    {
                        view = MapContainer.BestMapView(Model.SelectedPlace, Model.HighFrequencyModel.MapZoomLevel, Model.WindowRect.Width, Model.WindowRect.Height);
                        Model.Activations.SetMapView(view.Center, view.Zoom, -1);
                    }
                    else if (Model.CurrentResults != null)
                    {
                        view = Model.CurrentResults.GetBestMapView();
                        Model.Activations.SetMapView(view.Center, view.Zoom, -1);
                    }
                }

                // Restore the transitions that were disabled during the state change.
                PlaceDetail.ChildTransitions = transitions;
            });
        }

        /// <summary>
        /// In detail mode, back first closes the details unless CurrentResults is a single-item
        /// list holding the details place; only then is a collection popped.
        /// </summary>
        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            Instrumentation.LogClientClickEvent("ResultsBackStackContinuedBack", "Map");
            if (ShowPlaceDetails)
            {
                if (CurrentResults == null ||
                    !CurrentResults.Contains(CurrentDetailsPlace) || 
                    !IsSingleItemOnTop(CurrentResults))
                {
                    //Log client event for BackButtonDetailsPane.
                    Instrumentation.LogClientClickEvent("BackButtonDetailsPane", "Biz Details");

                    ShowPlaceDetails = false;

                    propertyChanged(this, new PropertyChangedEventArgs(CurrentNameName));  // Force title update.
                    return;
                }
            }

            // Moves the top back-stack collection onto the forward stack; both stacks raise
            // CollectionChanged, which runs OnResultStackChanged.
            IResultCollection pop = ResultBackStackSource.Pop();
            ResultForwardStackSource.PushCollection(pop);
        }

        /// <summary>
        /// True when exactly one item is not a waypoint: [Waypoint, Waypoint, Business] gives true,
        /// while an empty or null collection gives false.
        /// </summary>
        private bool IsSingleItemOnTop(ResultCollection collection)
        {
            if (collection != null)
            {
                return collection.Where(item => !(item.Kind == PlaceType.Waypoint)).Count() == 1;
            }
            return false;
        }
        
        /// <summary>
        /// Moves the top forward collection back onto the back stack and, when the model has no
        /// selection, selects the first item of the model's current results, or null if there are
        /// none.
        /// </summary>
        private void ForwardButton_Click(object sender, RoutedEventArgs e)
        {
            Instrumentation.LogClientClickEvent("ResultBackStackContinuedForward", "Map");
            IResultCollection pop = ResultForwardStackSource.Pop();
            ResultBackStackSource.PushCollection(pop);

            AppPageModel model = App.Current.Model;

            if (model.SelectedPlace == null && model.CurrentResults != null)
            {
                model.SelectedPlace = model.CurrentResults.FirstOrDefault();
            }
        }

        /// <summary>
        /// Builds a new element from the template chosen for CurrentResult.Detail, with no
        /// container passed; a template root that is not a UIElement yields null.
        /// </summary>
        private void OnDetailTemplateSelectorChanged()
        {
            if (CurrentResult != null && CurrentResult.Detail != null && DetailTemplateSelector != null)
            {
                DetailChild = DetailTemplateSelector.SelectTemplate(CurrentResult.Detail, null).LoadContent() as UIElement;
            }
            else
            {
                DetailChild = null;
            }
        }

        /// <summary>
        /// Setter raises PropertyChanged on every assignment, even when the same element is set
        /// again.
        /// </summary>
        public UIElement DetailChild
        {
            get
            {
                return this._detailChild;
            }

            private set
            {
                this._detailChild = value;
                this.propertyChanged(this, new PropertyChangedEventArgs(DetailChildName));
            }
        }
        private UIElement _detailChild;

        /// <summary>
        /// Builds content for a VenueItemData only when a selector is set, and for any
        /// BusinessData, LocationData, CustomLocation or ContactPlace; the inner check still needs
        /// the selector. City places never get a template, and each call loads a new element.
        /// </summary>
        private void GeneratePlaceDetailContent()
        {
            if ((this.PlaceDetailTemplateSelector != null && this.CurrentDetailsPlace != null && (this.CurrentDetailsPlace is VenueItemData)) || (this.CurrentDetailsPlace is BusinessData) || (this.CurrentDetailsPlace is LocationData) || (this.CurrentDetailsPlace is CustomLocation) || (this.CurrentDetailsPlace is ContactPlace))
            {
                // A custom location on show requests its missing detail data before the template
                // is built.
                if ((CurrentDetailsPlace != null) && (ShowPlaceDetails) && (CurrentDetailsPlace is CustomLocation))
                {
                    EnhancedDetailsMapSearchHelper.Instance.SendMissingDataRequests(CurrentDetailsPlace);
                }

                if (this.PlaceDetailTemplateSelector != null && this.CurrentDetailsPlace.Kind != PlaceType.City)
                {
                    this.PlaceDetail.Child = this.PlaceDetailTemplateSelector.SelectTemplate(this.CurrentDetailsPlace, this.PlaceDetail).LoadContent() as UIElement;
                    this.AdjustNavigationButtons();
                }
            }
        }

        /// <summary>
        /// When the selected place is in the current list but the list has no selection,
        /// SelectedPlace is cleared. When the list has a selection, it is scrolled into view and
        /// copied to SelectedPlace only if different, which runs the SelectedPlace handler.
        /// </summary>
        private void ListViewControlSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // when the SelectedPlace is an item in the current results collection, 
            // which has been pushed or forwarded, the list does not contain the
            // current result, which leaves the list with no items selected
            if (this.CurrentResult != null &&
                this.CurrentResult.Contains(SelectedPlace) &&
                this.ListViewControl.SelectedItem == null)
            {
                SelectedPlace = null;
            }
            if (this.ListViewControl.SelectedItem != null)
            {
                this.ListViewControl.ScrollIntoView(this.ListViewControl.SelectedItem);
                if (SelectedPlace != this.ListViewControl.SelectedItem)
                {
                    SelectedPlace = this.ListViewControl.SelectedItem as Place;
                }
            }
        }

        /// <summary>
        /// Backing field for ShowPlaceDetails; AdjustNavigationButtons reads it directly.
        /// </summary>
        bool showPlaceDetails;
        public bool ShowPlaceDetails
        {
            get
            {
                return showPlaceDetails;
            }
            set
            {
                // Turning details off while a single-item list is shown keeps details on and only
                // points them at that item; the early return also leaves Model.ShowDetails
                // untouched.
                if (!value && showPlaceDetails && IsSingleItemOnTop(CurrentResults))
                {
                    this.CurrentDetailsPlace = this.CurrentResults.First();
                    return;
                }
                else if (showPlaceDetails != value)
                {
                    // Only a real change raises notifications, switches the visual state and runs
                    // the details side effects.
                    showPlaceDetails = value;

                    propertyChanged(this, new PropertyChangedEventArgs(CurrentNameName));  // Force title update.
                    propertyChanged(this, showPlaceDetailsProp);      // Update binding line.

                    VisualStateManager.GoToState(this, value ? "ShowPlaceDetail" : "HidePlaceDetail", true);

                    OnShowingPlaceDetailChanged();
                    AdjustNavigationButtons();  // Update navigation buttons.
                }

                // After the branches above, a false field means false was requested, so the
                // model's ShowDetails is cleared; turning details on never sets the model flag
                // here.
                if (!showPlaceDetails)
                {
                    this.Model.ShowDetails = value;
                }
            }
        }

        /// <summary>
        /// Clicking the already-selected item opens details for business, nearby attraction, custom
        /// location or contact places and deselects any other kind; clicking another item selects
        /// it, while legal-info items are ignored.
        /// </summary>
        private void ListViewItemClicked(object sender, ItemClickEventArgs e)
        {
            if (e.ClickedItem == this.ListViewControl.SelectedItem)
            {
                var selectedItemType = (this.ListViewControl.SelectedItem as Place).Kind;

                if (selectedItemType == PlaceType.Business ||
                    selectedItemType == PlaceType.NearbyAttraction ||
                    selectedItemType == PlaceType.CustomLocation ||
                    selectedItemType == PlaceType.Contact)
                {
                    ShowPlaceDetails = true;
                    // The model flag is set here because the ShowPlaceDetails setter only ever
                    // copies false into it.
                    Model.ShowDetails = true;
                }
                else
                {
                    SelectedPlace = null;
                }
            }
            else if (e.ClickedItem != null && !(e.ClickedItem is LegalInfoData))
            {
                SelectedPlace = e.ClickedItem as Place;
            }
            
            if (SelectedPlace != null)
                {
                    MapInstrumentationPropertyBag properties = new MapInstrumentationPropertyBag();
                    properties.AddString("ImpressionID", Instrumentation.GetImpressionGuid(SelectedPlace));
                properties.AddString("AppNS", "AppEx");
                BusinessData bData = SelectedPlace as BusinessData;
                // K comes from a located business with K not equal to -1, otherwise from a
                // DrivingData's Index; other places log no K.
                if ((bData != null) && (bData.LatLong!=null) && (bData.K != -1))
                { 
                properties.AddInt("K", bData.K);
                }
                else
                {
                    DrivingData dData = SelectedPlace as DrivingData;
                    if (dData != null)
                    {
                        properties.AddInt("K", dData.Index);
                    }
                }
                properties.AddString("DetailType", SelectedPlace.Kind.ToString());
                    properties.AddString("PlaceName", SelectedPlace.Name);
                    properties.AddString("IsFavorite", Instrumentation.IsFavoritePlace(SelectedPlace).ToString());

                    Instrumentation.LogClientClickEvent("SelectItemDisplayPopup", "Map", properties);

                }
            // These three instrumentation calls run on every click, whether or not anything is
            // selected.
            InstrumentationHelperFunctions.Instrument_PanAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_End();
        }

        /// <summary>
        /// Place shown in the detail pane; it may lie outside CurrentResult, for example one picked
        /// on the map.
        /// </summary>
        Place currentDetailsPlace;
        private PropertyChangedEventArgs currentDetailsPlaceProp = new PropertyChangedEventArgs("CurrentDetailsPlace");
        public Place CurrentDetailsPlace
        {
            get
            {
                return currentDetailsPlace;
            }
            set
            {
                // A same-value assignment does nothing; a new place rebuilds content, runs the
                // details side effects and buttons, then notifies.
                if (currentDetailsPlace != value)
                {
                    currentDetailsPlace = value;

                    GeneratePlaceDetailContent();

                    OnShowingPlaceDetailChanged();
                    AdjustNavigationButtons();  // Update navigation buttons.
                    
                    propertyChanged(this, currentDetailsPlaceProp);
                }
            }
        }

        /// <summary>
        /// Title source: the details place's name in detail mode (null when none), the collection's
        /// name in list mode, and null otherwise.
        /// </summary>
        public string CurrentName
        {
            get
            {
                if (ShowPlaceDetails)
                {
                    if (CurrentDetailsPlace != null)
                    {
                        return CurrentDetailsPlace.Name;
                    }
                }
                else if (CurrentResult != null)
                {
                    return CurrentResult.Name;
                }
                return null;
            }
        }

        private void ResultsGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ((sender as Grid).Clip).Rect = new Rect(0, 0, e.NewSize.Width, e.NewSize.Height);
        }

        /// <summary>
        /// Collapses the filter list only when the filter strip is visible.
        /// </summary>
        public void CollapseFilterControl()
        {
            if (this.FilterVisibility == Visibility.Visible)
            {
                this.FilterItemControl.CollapseListOnSelection(true);
            }
        }

        public void HideFilterOnSelection(bool hide)
        {
            this.FilterItemControl.AlwaysHideOnSelection = hide;
        }

        /// <summary>
        /// Tune mode opens only for results whose nearby search term is exactly
        /// TOP_CATEGORY_FORYOU; the refine button is hidden while tuning.
        /// </summary>
        internal void ShowTuneSuggestionsControls()
        {
            if (this.CurrentResult == null ||
                String.IsNullOrEmpty(this.CurrentResult.NearbySearchTerm) ||
                !this.CurrentResult.NearbySearchTerm.Equals("TOP_CATEGORY_FORYOU"))
            {
                return;
            }

            IsTuneSuggestsMode = true;
            ShowRefineSuggestButton = false;

            Instrumentation.LogClientClickEvent("OpenTuneSuggestion", "TuneSuggestion");
        }

        private void DislikeSuggestButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.CurrentResult == null || this.CurrentResult.Data == null)
            {
                return;
            }

            // Stops when the authentication-warning check returns true for this search term.
            if (NearbySearchHelperFactory.IsAuthentificationNeededWarn(CurrentResult.NearbySearchTerm))
            {
                return;
            }

            var placesToRemove = new List<Place>();
            var placesToSave = new ObservableCollection<Place>();

            int index = 0;
            // Unchecked suggestions are kept and renumbered from 0, and checked ones are removed:
            // with A checked and B and C unchecked, B gets index 0, C gets 1 and A is sent for
            // removal.
            foreach (var placeSuggest in CurrentResult.Data.OfType<SuggestsBusinessData>())
            {
                if (placeSuggest.CheckedForTuneRemoval == false)
                {
                    placeSuggest.Index = index++;
                    placesToSave.Add(placeSuggest);
                }
                else
                {
                    placesToRemove.Add(placeSuggest);
                }
            }

            if (placesToRemove.Any())
            {
                TuneSuggestsHelper.Instance.RequestTuneSuggestionsRemoval(
                    placesToRemove,
                    this.CurrentResult.NearbySearchTerm,
                    CurrentResult.NearbyPivotPlace,
                    CurrentResult.ImpressionGuidUsed);
                
                if (placesToSave.Any())
                {
                    // Data is replaced by only the unchecked SuggestsBusinessData items, so items
                    // of other types are dropped from the list.
                    this.CurrentResult.Data = placesToSave;
                }
                else
                {
                    // There is nothing to show after updating the list
                    // So move back to the previous list

                    this.SelectedPlace = null;
                    // With every suggestion removed, the selection is cleared and the model's own
                    // back stack is popped to return to the previous list.
                    this.Model.ResultBackStack.Pop();
                }
            }
            
            // Tune mode ends even when nothing was checked; in that case no removal is requested
            // and Data stays unchanged.
            IsTuneSuggestsMode = false;
            ShowRefineSuggestButton = true;

            Instrumentation.LogClientClickEvent("ExecuteTuneSuggestion", "TuneSuggestion");
        }

        private void CancelTuneSuggestButton_Click(object sender, RoutedEventArgs e)
        {   
            IsTuneSuggestsMode = false;
            ShowRefineSuggestButton = true;

            // Clears every removal check on the UI thread, so a later tune session starts with
            // nothing checked.
            global::Utils.Dispatcher.DispatchOnUIThread(() =>
            {
                if (this.CurrentResult == null || this.CurrentResult.Data == null)
                {
                    return;
                }

                foreach (var placeSuggest in CurrentResult.Data.OfType<SuggestsBusinessData>())
                {
                    placeSuggest.CheckedForTuneRemoval = false;
                }
            }, false);
        }

        /// <summary>
        /// Makes each business in the model's current results rebind its distance value, for
        /// example after the distance unit changes.
        /// </summary>
        private void UpdateBusinessDistanceUnit()
        {
            AppPageModel m = App.Current.Model;
            if (m.CurrentResults != null)
            {
                foreach (var business in m.CurrentResults.OfType<BusinessData>())
                {
                    business.BusinessDistanceValueRebind();
                }
            }
        }
    }
}
