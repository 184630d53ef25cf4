/*
 * Code-behind for a flyout pane where the user types a route's start and end, picks a travel mode
 * and starts a directions query. The origin and destination live on App.Current.Model; focused
 * text edits become raw input locations there, while keys and taps drive suggestion lists built
 * from favorites and roaming search history and write a chosen entry back into the field.
 * Dependency-property callbacks and model events keep the field text, the watermark and
 * current-location button notifications, and the disambiguation layer's visibility in step with
 * the model. A query runs through Click_DoDirections, which checks both ends, maps the "my
 * location" caption to RouteLocation.Current and hands clones to MapContainer.DirectionsManager.
 * Static fields record a map pan made to show disambiguation results, so Unloaded can put the
 * earlier view back when the user did nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using Bing.Maps;
using DataTypes;
using DataTypes.Directions;
using Map.Common;
using Map.Diagnostics;
using Map.Requests;
using Map.Utils;
using Utils;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using KeyEventArgs = Windows.UI.Xaml.Input.KeyRoutedEventArgs;

namespace Map.Controls
{
    public partial class DirectionsInput : FlyoutPane, INotifyPropertyChanged
    {
        /// <summary>
        /// Registered under the name "Origin". The CLR Origin property below reads and writes the
        /// app model, not this dependency property, so LocPropChanged runs only when a value is set
        /// through this dependency property itself.
        /// </summary>
        public static DependencyProperty OriginLocationProperty = DependencyProperty.Register("Origin",
            typeof (RouteLocation),
            typeof (DirectionsInput),
            new PropertyMetadata(RouteLocation.Empty, LocPropChanged));

        /// <summary>
        /// Counterpart of OriginLocationProperty for the destination field; it shares the
        /// LocPropChanged callback.
        /// </summary>
        public static DependencyProperty DestinationLocationProperty = DependencyProperty.Register("Destination",
            typeof (RouteLocation),
            typeof (DirectionsInput),
            new PropertyMetadata(RouteLocation.Empty, LocPropChanged));

        /// <summary>
        /// Shared callback for both location properties. It picks the field by comparing e.Property
        /// with OriginLocationProperty, and any other property is handled as the destination.
        /// </summary>
        static void LocPropChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var panel = d as DirectionsInput;
            var newLoc = e.NewValue as RouteLocation;
            if (e.Property == OriginLocationProperty)
            {
                // Writing the field text raises TextChanged. HandleTextChanged ignores that unless
                // the field has focus, so a programmatic write here does not turn the location
                // back into raw input.
                panel.OriginField.Text = newLoc.Name;
                // The Show* properties are computed from the field text, so they are announced
                // only after the text has been written.
                panel.PropertyChanged(panel, new PropertyChangedEventArgs("ShowOriginWatermark"));
                panel.PropertyChanged(panel, new PropertyChangedEventArgs("ShowOriginCurLocButton"));
                // Only one end may be the current location. Choosing it here clears the other end
                // when that end already holds the same shared RouteLocation.Current instance
                // (reference comparison), and that clear goes through the model, not through this
                // dependency property.
                if (newLoc == RouteLocation.Current && panel.Destination == RouteLocation.Current)
                    panel.Destination = RouteLocation.Empty;
            }
            else
            {
                panel.DestinationField.Text = newLoc.Name;
                panel.PropertyChanged(panel, new PropertyChangedEventArgs("ShowDestinationWatermark"));
                panel.PropertyChanged(panel, new PropertyChangedEventArgs("ShowDestinationCurLocButton"));
                if (newLoc == RouteLocation.Current && panel.Origin == RouteLocation.Current)
                    panel.Origin = RouteLocation.Empty;
            }

            // ShowError sets ClearErrorOnChange, so the first location change after an error
            // removes the error text.
            if (panel.ClearErrorOnChange)
                panel.ClearError();
        }
        
        /// <summary>
        /// Pass-through to the shared app model. Setting it does not touch OriginLocationProperty,
        /// so LocPropChanged does not run for writes made through this property.
        /// </summary>
        public RouteLocation Origin
        {
            get
            {
                return App.Current.Model.Origin;
            }
            set
            {
                App.Current.Model.Origin = value;
            }
        }
        
        /// <summary>
        /// Pass-through to the shared app model, like Origin. Writes here do not raise
        /// DestinationLocationProperty's callback.
        /// </summary>
        public RouteLocation Destination
        {
            get
            {
                return App.Current.Model.Destination;
            }
            set
            {
                App.Current.Model.Destination = value;
            }
        }
        
        /// <summary>
        /// Whether a position is available. It gates both current-location buttons, and its change
        /// callback removes RouteLocation.Current from the fields when it turns false.
        /// </summary>
        public static DependencyProperty LocationAvailableProperty = DependencyProperty.Register(
            "LocationAvailable",
            typeof (bool),
            typeof (DirectionsInput),
            new PropertyMetadata(false, LocationAvailableChanged));

        static void LocationAvailableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var panel = d as DirectionsInput;
            bool newValue = (bool)e.NewValue;
            // The origin is checked first. Because of the else-if, the destination is reset only
            // when the origin was not Current.
            if (!newValue)
            {
                if (panel.Origin == RouteLocation.Current)
                    panel.Origin = RouteLocation.Empty;
                else if (panel.Destination == RouteLocation.Current)
                    panel.Destination = RouteLocation.Empty;
            }

            // Both button flags depend on LocationAvailable, so both are re-announced on every
            // change, true or false.
            panel.PropertyChanged(panel, new PropertyChangedEventArgs("ShowOriginCurLocButton"));
            panel.PropertyChanged(panel, new PropertyChangedEventArgs("ShowDestinationCurLocButton"));
        }

        public bool LocationAvailable
        {
            get { return (bool)GetValue(LocationAvailableProperty); }
            set { SetValue(LocationAvailableProperty, value); }
        }

        public static DependencyProperty LocationAccurateProperty = DependencyProperty.Register(
            "LocationAccurate",
            typeof (bool),
            typeof (DirectionsInput),
            new PropertyMetadata(false, LocationAccurateChanged));

        static void LocationAccurateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            
        }

        public bool LocationAccurate
        {
            get { return (bool)GetValue(LocationAccurateProperty); }
            set { SetValue(LocationAccurateProperty, value); }
        }

        /// <summary>
        /// Trigger property: assigning true runs a directions query and the callback puts it
        /// straight back to false.
        /// </summary>
        public static DependencyProperty DirectionsClickProperty = DependencyProperty.Register(
            "DirectionsClick",
            typeof (bool),
            typeof (DirectionsInput),
            new PropertyMetadata(false, DirectionsClickChanged));

        static void DirectionsClickChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var panel = d as DirectionsInput;
            if ((bool) e.NewValue)
            {
                // The reset re-enters this callback with false, which does nothing. Without it the
                // property would stay true, a later true would not count as a change, and no
                // second query would run.
                panel.DirectionsClick = false;
                // ClickDirections queues the query on the UI thread instead of running it inside
                // this callback.
                panel.ClickDirections();
            }
        }

        // ReSharper disable InconsistentNaming
        public bool DirectionsClick
        // ReSharper restore InconsistentNaming
        {
            get { return (bool)GetValue(DirectionsClickProperty); }
            set { SetValue(DirectionsClickProperty, value);}
        }

        #region MemberVars

        /// <summary>
        /// Both events start with an empty delegate, so the code can invoke them without a null
        /// check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate {};
        public event Action<RouteLocation,RouteLocation> DoDirections = delegate {};

        /// <summary>
        /// Set when the user picks a disambiguation result, uses a current-location button or
        /// presses Go, and reset on Loaded. Unloaded restores the map view only while it is still
        /// false.
        /// </summary>
        bool anyUserAction;
        /// <summary>
        /// Set by Click_DoDirections. DisambiguationParameters_PropertyChanged uses it once, to
        /// uncheck OptionsCheckBox when disambiguation results arrive after Go, and then clears it.
        /// </summary>
        bool userPressedGoButton;

        // Tracks whether the content view panel has been loaded. We need this
        // to prevent the ListBox from repeatedly showing itself while content view
        // is loaded, because LostFocus doesn't work when there's no more editable field
        // in content view.
        bool isPanelLoaded = false;

        // If we pan the map to disambiguation layer when the user initiates a directions query,
        // that initiation will trigger a switch to INFO.   Rather than try to flow across more
        // modal machinery optimized derived for interactive use to derive whether we should go
        // to INFO, we just note on our local member when we do this pan; if at transition time 
        // we're still here and reflecting there has been no change to the center or zoom level, 
        // we know that the pan was infect only to show the disambigmap, and not taken in response
        // to any user action.
        // (this is something we could conceivably do differently using an approach that traffics
        // in requested invalidations, but implementing that I think would turn this into as big
        // a change for just this scenario, which is, to reiterate, inconsequential in practice
        // and not worth the work).
        internal static bool PannedToShowDisambigOnLoaded = false;
        /// <summary>
        /// Map center and zoom recorded before that pan; the zoom is NaN until something sets it.
        /// Unloaded passes both to SetMapView.
        /// </summary>
        internal static Location PreDisambigPanMapCenter = null;
        internal static double PreDisambigPanMapZoom = Double.NaN;
        #endregion
        /// <summary>
        /// Attaches handlers to the shared model and to its disambiguation parameters. This class
        /// attaches them once per instance and does not remove them.
        /// </summary>
        public DirectionsInput()
        {
            this.InitializeComponent();
            App.Current.Model.PropertyChanged += this.model_PropertyChanged;
            App.Current.Model.DisambiguationParameters.PropertyChanged += this.DisambiguationParameters_PropertyChanged;
        }

        /// <summary>
        /// True between ShowError and the next ClearError. LocPropChanged reads it to decide
        /// whether a location change should remove the error.
        /// </summary>
        bool ClearErrorOnChange { get; set; }

        /// <summary>
        /// Reading reports focus in either field. Setting it only affects the origin field.
        /// </summary>
        public bool HasFocus
        {
            get { return OriginHasFocus || DestinationHasFocus; }
            set { OriginHasFocus = value; }
        }

        public bool OriginHasFocus
        {
            get { return OriginField.FocusState != FocusState.Unfocused; }
            // True gives the origin field keyboard focus. False takes focus away only if the field
            // has it, by moving focus to the Go button.
            set
            {
                if (value)
                {
                    OriginField.Focus(FocusState.Keyboard);
                    return;
                }
                // Focus is cleared by moving it to the go button.
                if (OriginField.FocusState != FocusState.Unfocused)
                    DoDirectionsButton.Focus(FocusState.Programmatic);
            }
        }

        public bool DestinationHasFocus
        {
            get { return DestinationField.FocusState != FocusState.Unfocused; }
            // Same scheme as OriginHasFocus, applied to the destination field.
            set
            {
                if (value)
                {
                    DestinationField.Focus(FocusState.Keyboard);
                    return;
                }
                if (DestinationField.FocusState != FocusState.Unfocused)
                    DoDirectionsButton.Focus(FocusState.Programmatic);
            }
        }

        /// <summary>
        /// Computed from the live field text. Bindings learn of a change only through the
        /// PropertyChanged calls raised after each text write.
        /// </summary>
        public bool ShowOriginWatermark
        {
            get { return OriginField.Text.IsEmpty(); }
        }

        public bool ShowDestinationWatermark
        {
            get { return DestinationField.Text.IsEmpty(); }
        }

        /// <summary>
        /// Shown only for an empty field while a location is available. For example, the text
        /// "Paris" hides the button whatever LocationAvailable says.
        /// </summary>
        public bool ShowOriginCurLocButton
        {
            get { return OriginField.Text.IsEmpty() && LocationAvailable; }
        }

        public bool ShowDestinationCurLocButton
        {
            get { return DestinationField.Text.IsEmpty() && LocationAvailable; }
        }

        void model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var model = App.Current.Model;
            // Only AppRegion is handled. A region change puts the transit mode combo box back to
            // its first entry, and only when the box has items.
            switch (e.PropertyName)
            {
                case "AppRegion":
                    if (TransitModeComboBox.Items.Count > 0)
                    {
                        TransitModeComboBox.SelectedIndex = 0;
                    }
                    break;
            }
        }

        void DisambiguationParameters_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var appPageModel = App.Current.Model;
            // This handler writes ShowDisambigLayer itself, so returning on that name stops its
            // own assignments from re-entering it.
            if (e.PropertyName == "ShowDisambigLayer")
            {
                return;
            }
            if (appPageModel.DisambiguationParameters.DirectionDisambiguationList.Count > 0)
            {
                // After Go, the first non-empty result list unchecks the options box. The flag is
                // then cleared, so later result updates leave the box alone.
                if (userPressedGoButton)
                {
                    OptionsCheckBox.IsChecked = false;
                    userPressedGoButton = false;
                }

                // With results, the layer is shown unless DisambigLocationsOnly is set. With no
                // results it is always hidden.
                if (appPageModel.DisambiguationParameters.DisambigLocationsOnly)
                {
                    appPageModel.DisambiguationParameters.ShowDisambigLayer = false;
                }
                else
                {
                    appPageModel.DisambiguationParameters.ShowDisambigLayer = true;
                }
            }
            else
            {
                appPageModel.DisambiguationParameters.ShowDisambigLayer = false;
            }
        }

        void DirectionsInput_Unloaded(Object sender, RoutedEventArgs e)
        {
            this.isPanelLoaded = false;
            var appModel = (AppPageModel)this.DataContext;
            
            // The view is restored only if Loaded-time code panned to show results and the user
            // did nothing since. The restore is skipped while the model tracks the location, and
            // also when center and zoom already match the recorded values.
            if(PannedToShowDisambigOnLoaded && !this.anyUserAction)
            {
                var mapCenter = appModel.HighFrequencyModel.MapCenter;
                double mapZoom = appModel.HighFrequencyModel.MapZoomLevel;
                if (!appModel.TrackingLocation)
                {
                    if (mapCenter != PreDisambigPanMapCenter || mapZoom != PreDisambigPanMapZoom)
                    {
                        appModel.Activations.SetMapView(PreDisambigPanMapCenter, PreDisambigPanMapZoom, -1);
                    }
                }
            }
            
            // The layer is hidden and the pan flag cleared on every unload, so the next load
            // starts without a recorded pan.
            appModel.DisambiguationParameters.ShowDisambigLayer = false;
            PannedToShowDisambigOnLoaded = false;
        }

        void DirectionsInput_Loaded(Object sender, RoutedEventArgs e)
        {
            isPanelLoaded = true;
            var appModel = (AppPageModel)this.DataContext;

            // Model slots may be null. They are set to Empty so the isEmpty and Name reads below,
            // and in the text handlers, have an object to work on.
            if (Origin == null)
            {
                Origin = RouteLocation.Empty;
            }
            if (Destination == null)
            {
                Destination = RouteLocation.Empty;
            }
            // Focus goes to the first empty field, and to the origin when both are filled.
            if (Origin.isEmpty)
            {
                OriginHasFocus = true;
            }
            else if (Destination.isEmpty)
            {
                DestinationHasFocus = true;
            }
            else
            {
                OriginHasFocus = true; //default to putting focus on origin
            }

            // Starts a new session for the Unloaded view-restore check.
            anyUserAction = false;
            // The flags point in different directions: the IsNo* flags hide driving and walking
            // when true, while IsTransitDirectionEnabled shows transit when true.
            DrivingButton.Visibility = Helper.IsNoDrivingDirectionEnabled.Value ? Visibility.Collapsed : Visibility.Visible;
            TransitButton.Visibility = Helper.IsTransitDirectionEnabled.Value ? Visibility.Visible : Visibility.Collapsed;
            WalkingButton.Visibility = Helper.IsNoWalkingDirectionEnabled.Value ? Visibility.Collapsed : Visibility.Visible;
            // The layer is shown on load only when results already exist.
            if (appModel.DisambiguationParameters.DirectionDisambiguationList.Count > 0)
            {
                appModel.DisambiguationParameters.ShowDisambigLayer = true;
            }
            else
            {
                appModel.DisambiguationParameters.ShowDisambigLayer = false;
            }

            // Only touches the options box in driving mode; in other modes it keeps whatever
            // visibility it had.
            this.SetDrivingModeOptionVisibility(appModel);
            TransitDate.PopulateDates();
        }

        private void DisambigListItemClicked(object sender, ItemClickEventArgs e)
        {
            var model = (AppPageModel)DataContext;

            // Only DisambiguationData items are handled; any other clicked item is ignored.
            var disambiguationData = e.ClickedItem as DisambiguationData;
            if (disambiguationData != null)
            {
                MapInstrumentationPropertyBag bag = new MapInstrumentationPropertyBag();
                bag.AddString("ImpressionID", Instrumentation.GetImpressionGuid(disambiguationData));
                bag.AddString("AppNS", "AppEx");
                bag.AddString("srcDisambigNamePicked", disambiguationData.Name);
                if (!disambiguationData.AddressLine.IsNullOrEmpty())
                {
                    bag.AddString("srcDisambigAddressPicked", disambiguationData.AddressLine);
                }
                // The item's index is logged as an invariant-culture string under the key "K".
                bag.AddString("K", disambiguationData.Index.ToInvarientString());
                Instrumentation.LogClientClickEvent("DisambiguationPicked", "Directions Input", bag);

                //User picked one of the disambiguated Results
                model.DisambiguationParameters.DisambigSelectedPlace = disambiguationData;
                // Counts as a user action, so Unloaded will not undo the map pan.
                anyUserAction = true;
            }
        }

        public void ShowError(string errorMsg)
        {
            // Replaces any earlier message instead of appending to it.
            DirectionsErrorText.Blocks.Clear();

            Paragraph errorText = new Paragraph();
            InlineCollection inlines = errorText.Inlines;
            // The format adds a trailing space: "Road closed" becomes "Road closed ".
            inlines.Add(new Run { Text = string.Format("{0} ", errorMsg) });

            DirectionsErrorText.Blocks.Add(errorText);
            DirectionsErrorText.Visibility = Visibility.Visible;
            this.ClearErrorOnChange = true;
        }

        public void ClearError()
        {
            // Clearing the flag first keeps later location changes from calling this again
            // needlessly.
            this.ClearErrorOnChange = false;
            DirectionsErrorText.Blocks.Clear();
            DirectionsErrorText.Visibility = Visibility.Collapsed;
        }

        async private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            // Anything other than the origin field is treated as the destination field.
            var suggestionListBox = sender == OriginField ? OriginSuggestionListBox : DestinationSuggestionListBox;
            var textBox = sender as TextBox;

            if (e.Key == Windows.System.VirtualKey.Down)
            {
                e.Handled = true;

                // Down moves the selection without passing the end. With 3 items the index goes
                // -1, 0, 1, 2 and then stays at 2.
                if (suggestionListBox.SelectedIndex < suggestionListBox.Items.Count - 1)
                {
                    suggestionListBox.SelectedIndex++;
                    // MUST unregister here, or forever lose the fact that we ever typed anything.
                    textBox.TextChanged -= HandleTextChanged;
                    textBox.Text = suggestionListBox.SelectedItem.ToString();
                    textBox.Select(textBox.Text.Length, 0);
                    // The model gets the suggestion text, but updateSuggestionBox is false, so the
                    // list is not rebuilt while the user arrows through it.
                    HandleTextChangeAndUpdateSuggestions(textBox, null, false);
                    textBox.TextChanged += HandleTextChanged;
                }
            }
            if (e.Key == Windows.System.VirtualKey.Up)
            {
                e.Handled = true;

                // Up can go back to -1, which deselects the list. The field keeps the last
                // suggestion text and does not go back to what was typed.
                if (suggestionListBox.SelectedIndex > -1)
                {
                    suggestionListBox.SelectedIndex--;
                    if (suggestionListBox.SelectedIndex > -1)
                    {
                        // MUST unregister here, or forever lose the fact that we ever typed anything.
                        textBox.TextChanged -= HandleTextChanged;
                        textBox.Text = suggestionListBox.SelectedItem.ToString();
                        textBox.Select(textBox.Text.Length, 0);
                        HandleTextChangeAndUpdateSuggestions(textBox, null, false);
                        textBox.TextChanged += HandleTextChanged;
                    }
                }
            }
            // Enter commits any selected suggestion, hides the list, moves focus to Go, turns on
            // disambiguation and queues the query. The await makes sure the field and the model
            // are updated before the query is queued.
            if (e.Key == Windows.System.VirtualKey.Enter)
            {
                e.Handled = true;
                await SetRouteLocationFromListBox(sender as TextBox, suggestionListBox);
                HideSuggestionList(suggestionListBox);
                DoDirectionsButton.Focus(FocusState.Programmatic);
                var appPageModel = ((AppPageModel)this.DataContext);
                appPageModel.DisambiguationParameters.EnableDisambiguation = true;
                ClickDirections();
            }
            // Tab commits like Enter but leaves Handled false, so focus still moves on in the
            // usual way.
            if (e.Key == Windows.System.VirtualKey.Tab)
            {
                await SetRouteLocationFromListBox(sender as TextBox, suggestionListBox);
                HideSuggestionList(suggestionListBox);
            }
            // Escape only hides the list; the text and the model are left unchanged.
            if (e.Key == Windows.System.VirtualKey.Escape)
            {
                HideSuggestionList(suggestionListBox);
            }
        }

        void SetText(TextBox textBox, string text)
        {
            // Detaching stops the programmatic write from going through HandleTextChanged. The
            // model is still updated by the direct call, but the suggestions are not rebuilt.
            textBox.TextChanged -= HandleTextChanged;
            textBox.Text = text;
            HandleTextChangeAndUpdateSuggestions(textBox, null, false);
            // Selects the whole text, so the next keystroke replaces it.
            textBox.Select(0, textBox.Text.Length);
            
            textBox.TextChanged += HandleTextChanged;
        }
        
        async private Task SetRouteLocationFromListBox(TextBox textBox, ListBox listBox)
        {
            // Commits only when an entry is selected and the field's location is not
            // RouteLocation.Current.
            if (listBox.SelectedIndex > -1
                && ((textBox == OriginField && Origin != RouteLocation.Current)
                    || (textBox == DestinationField && Destination != RouteLocation.Current)))
            {
                // Favorites become named locations with coordinates. Other entries are resolved to
                // query text and pass through SetText, which turns them into raw input locations.
                var selectedFavorite = listBox.SelectedItem as FavoriteSuggestionListEntry;
                if (selectedFavorite != null)
                {
                    var place = selectedFavorite.GetFavoritePlace();
                    if (place != null)
                    {
                        // check and set favorite values
                        if (textBox == OriginField)
                        {
                            // The location is set before SetText. When the name it holds equals
                            // the written text, HandleTextChangeAndUpdateSuggestions keeps it
                            // instead of replacing it with raw input.
                            Origin = RouteLocation.newNamedLocation(place.Name, place.LatLong.Latitude, place.LatLong.Longitude);
                        }
                        else
                        {
                            Destination = RouteLocation.newNamedLocation(place.Name, place.LatLong.Latitude, place.LatLong.Longitude);
                        }
                        SetText(textBox, place.Name);
                    }
                }
                else
                {
                    var selectedSuggestion = ((SuggestionListEntry)listBox.SelectedItem);
                    string displayText = await selectedSuggestion.GetSearchQueryAsync();

                    if (displayText != null)
                    {
                        MapInstrumentationPropertyBag bag = new MapInstrumentationPropertyBag();
                        bag.AddString("ContactLocation", textBox == OriginField ? "Origin" : "Destination");
                        Instrumentation.LogClientClickEvent("chooseContactForDirections", "Directions Input", bag);
                        SetText(textBox, displayText);
                    }
                    else
                    {
                        // If the entry resolves to no query text, the field is cleared, which
                        // through SetText leaves an empty input location.
                        SetText(textBox, string.Empty);
                    }
                }
            }
        }

        void HandleTextChanged(Object sender, TextChangedEventArgs e)
        {
            // Only edits in a focused field count. Text written while the field is unfocused, for
            // example by LocPropChanged, leaves the model alone.
            if ((sender as TextBox).FocusState != Windows.UI.Xaml.FocusState.Unfocused)
            {
                HandleTextChangeAndUpdateSuggestions(sender, e, true);
            }
        }

        void HandleTextChangeAndUpdateSuggestions(Object sender, TextChangedEventArgs e, bool updateSuggestionBox)
        {
            // Every edit, typed or programmatic, removes a shown error.
            this.ClearError();

            var textbox = sender as TextBox;


            if (textbox == OriginField)
            {
                // The location is replaced only when the text differs from its name. Writing a
                // location's own name back therefore keeps its coordinates and type. The
                // DirectionsManager call takes true for the origin side.
                if (textbox.Text != Origin.Name)
                {
                    Origin = RouteLocation.newInputLocation(textbox.Text);
                    MapContainer.DirectionsManager.SetRoutableArgsToOriginDestinationAndClearAssociatedDisambiguationList(true);
                }

                PropertyChanged(this, new PropertyChangedEventArgs("ShowOriginWatermark"));
                PropertyChanged(this, new PropertyChangedEventArgs("ShowOriginCurLocButton"));

                // No suggestions are offered while the field holds the current location.
                if (updateSuggestionBox && Origin != RouteLocation.Current)
                    UpdateSuggestions(textbox.Text, OriginSuggestionListBox);
            }
            else
            {
                if (textbox.Text != Destination.Name)
                {
                    Destination = RouteLocation.newInputLocation(textbox.Text);
                    // Same as the origin branch, with false naming the destination side.
                    MapContainer.DirectionsManager.SetRoutableArgsToOriginDestinationAndClearAssociatedDisambiguationList(false);
                }
                PropertyChanged(this, new PropertyChangedEventArgs("ShowDestinationWatermark"));
                PropertyChanged(this, new PropertyChangedEventArgs("ShowDestinationCurLocButton"));

                if (updateSuggestionBox && Destination != RouteLocation.Current)
                    UpdateSuggestions(textbox.Text, DestinationSuggestionListBox);

                // Only destination edits refresh the disambiguation layer here, showing it exactly
                // when results exist.
                var appPageModel = App.Current.Model;
                if (appPageModel.DisambiguationParameters.DirectionDisambiguationList.Count > 0)
                { 
                    appPageModel.DisambiguationParameters.ShowDisambigLayer = true;
                }
                else
                {
                    appPageModel.DisambiguationParameters.ShowDisambigLayer = false;
                }
            }
        }

        private async void SuggestionListBox_Tapped(object sender, TappedRoutedEventArgs e)
        {
            var listBox = sender as ListBox;
            var textBox = listBox == this.OriginSuggestionListBox ? OriginField : DestinationField;
            
            // MUST unregister here to avoid move to "get up to date" state on blade closure.
            textBox.GotFocus -= HandleGotFocus;
            
            await SetRouteLocationFromListBox(textBox, listBox);

            var appModel = (AppPageModel)this.DataContext;
            // ActivateDirectionsBlade runs after the commit, so the chosen text is already in the
            // model.
            appModel.Activations.ActivateDirectionsBlade(false);

            // MUST refocus here to avoid move to "get up to date" state on blade closure.
            textBox.Focus(FocusState.Programmatic);
            textBox.GotFocus += HandleGotFocus;

            // Both lists are hidden, not just the tapped one.
            HideSuggestionList(OriginSuggestionListBox);
            HideSuggestionList(DestinationSuggestionListBox);
        }

        void UpdateSuggestions(string newTerm, ListBox listBox)
        {
            AppPageModel model = App.Current.Model;
            // Builds a fresh model on each call from favorites and roaming search history; the
            // false argument is passed as is.
            SuggestionListModel suggestionListModel = new SuggestionListModel(
                model.FavoritesPageModel,
                SearchHistory.RoamingSearchHistory,
                false);
            IEnumerable<SuggestionListEntry> suggestionList = suggestionListModel.GetSuggestionList(newTerm);
            // ItemsSource is replaced even with an empty result, so stale entries never stay in
            // the list.
            listBox.ItemsSource = suggestionList;

            if (suggestionList.Count() > 0)
                ShowSuggestionList(listBox);
            else
                HideSuggestionList(listBox);
        }

        void ShowSuggestionList(ListBox listBox)
        {
            // The list is shown only when it has items, its field has focus and that location is
            // not HomeOrWork. In every other case it is hidden.
            if (listBox.Items.Count > 0)
            {
                if ((listBox == OriginSuggestionListBox && Origin.Type != LocationType.HomeOrWork && OriginField.FocusState != Windows.UI.Xaml.FocusState.Unfocused)
                    || (listBox == DestinationSuggestionListBox && Destination.Type != LocationType.HomeOrWork && DestinationField.FocusState != Windows.UI.Xaml.FocusState.Unfocused))
                {
                    listBox.Visibility = Visibility.Visible;
                    return;
                }
            }
            this.HideSuggestionList(listBox);
        }

        void HideSuggestionList(ListBox listBox)
        {
            // The check avoids setting Visibility when the list is already collapsed.
            if (listBox.Visibility != Visibility.Collapsed)
                listBox.Visibility = Visibility.Collapsed;
        }

        void HandleGotFocus(object sender, RoutedEventArgs e)
        {
            // Focus that arrives while the panel is unloaded is ignored, which keeps the lists
            // from reappearing.
            if (!isPanelLoaded)
            {
                return;
            }

            var textbox = sender as TextBox;
            HideSuggestionList(OriginSuggestionListBox);
            HideSuggestionList(DestinationSuggestionListBox);
            if (textbox.Text.Length > 0)
            {
                // Selecting all the text makes typing replace the existing entry.
                textbox.SelectAll();
            }
            // Suggestions are rebuilt for whichever field took focus.
            UpdateSuggestions(textbox.Text, textbox == OriginField ? OriginSuggestionListBox : DestinationSuggestionListBox);

            if (textbox == OriginField)
            {
                HandleFocus(true);
                return;
            }
            HandleFocus(false);
        }

        private void HandleFocus(bool originHasFocus)
        {
            var model = (AppPageModel)DataContext;

            // This is only called in response to gotFocus event. This means that the user is not submitting this 
            // location, but rather starting to type a new one. Need to let DisambigMap Layer know that we no longer
            // need to show results of the directions that just returned, but rather show results of this location. 
            bool destinationSet = !model.Origin.isInput && model.Origin.LatLong != null;
            if (destinationSet && (model.Destination.isInput || model.Destination.LatLong == null))
            {
                if (model.DisambiguationParameters.DestinationDisambiguationList != null && model.DisambiguationParameters.DestinationDisambiguationList.Count > 0)
                {
                    model.DisambiguationParameters.DirectionDisambiguationMode = DisambiguationMode.Destination;
                    return;
                }
            }

            // originSet is the mirror case: the destination is resolved and the origin is still
            // unresolved with results, which selects Origin mode.
            bool originSet = !model.Destination.isInput && model.Destination.LatLong != null;
            if (originSet && (model.Origin.isInput || model.Origin.LatLong == null))
            {
                if (model.DisambiguationParameters.OriginDisambiguationList != null && model.DisambiguationParameters.OriginDisambiguationList.Count > 0)
                {
                    model.DisambiguationParameters.DirectionDisambiguationMode = DisambiguationMode.Origin;
                    return;
                }
            }

            // If neither end has been resolved this way, the focused field decides: Origin when
            // the origin field has focus and has results, otherwise Destination when there are
            // destination results. With no results at all, the mode stays as it was.
            if (originHasFocus && model.DisambiguationParameters.OriginDisambiguationList != null && model.DisambiguationParameters.OriginDisambiguationList.Count > 0)
            {
                model.DisambiguationParameters.DirectionDisambiguationMode = DisambiguationMode.Origin;
            }
            else if (model.DisambiguationParameters.DestinationDisambiguationList != null && model.DisambiguationParameters.DestinationDisambiguationList.Count > 0)
            {
                model.DisambiguationParameters.DirectionDisambiguationMode = DisambiguationMode.Destination;
            }
        }

        void HandleSelectionChanged(object sender, RoutedEventArgs e)
        {
            var textbox = sender as TextBox;
            if (textbox == OriginField)
            {
                // While a fixed-name location shows its own name unchanged, any change of
                // selection selects the whole text again, so a caret can't sit inside it. Once the
                // text differs, normal editing resumes.
                if (Origin.nameIsFixed && Origin.Name == OriginField.Text)
                {
                    OriginField.SelectAll();
                }
            }
            else
            {
                if (Destination.nameIsFixed && Destination.Name == DestinationField.Text)
                {
                    DestinationField.SelectAll();
                }
            }
        }

        void HandleClick_CurrentLoc(object sender, RoutedEventArgs e)
        {
            var button = sender as Button;
            // Both branches set the same location. When ShowMePoiDialogIfInvisible returns true,
            // the click also counts as a user action; otherwise the field's suggestion list is
            // hidden.
            if (MainPage.globalPage.ShowMePoiDialogIfInvisible())
            {
                anyUserAction = true;
                if (button == CurrentLocOrigin)
                {
                    Origin = RouteLocation.Current;
                }
                else
                {
                    Destination = RouteLocation.Current;
                }
            }
            else
            {
                if (button == CurrentLocOrigin)
                {
                    Origin = RouteLocation.Current;
                    HideSuggestionList(OriginSuggestionListBox);
                }
                else
                {
                    Destination = RouteLocation.Current;
                    HideSuggestionList(DestinationSuggestionListBox);
                }
            }
        }

        void HandleClick_SwapDirections(object sender, RoutedEventArgs e)
        {
            // The names before the swap and the current mode are logged first.
            var bag = new MapInstrumentationPropertyBag();
            if (Origin != null)
                bag.AddString("OriginBeforeReversal", Origin.Name);
            if (Destination != null)
                bag.AddString("DestinationBeforeReversal", Destination.Name);
            bag.AddString("Mode", Enum.GetName(typeof(DirectionRouteMode), App.Current.Model.DirectionsMode));
            Instrumentation.LogClientClickEvent("DirRevInputs", "Directions Input", bag);
            ClearError();

            // Swapped through the model. For example, "Home" to "Airport" becomes "Airport" to
            // "Home".
            var tmpOrigin = Origin;
            Origin = Destination;
            Destination = tmpOrigin;
        }

        void HandleClick_DoDirections(object sender, RoutedEventArgs e)
        {
            var appPageModel = (AppPageModel)DataContext;
            // Disambiguation is turned on before the shared query path runs, as the Enter key
            // does.
            appPageModel.DisambiguationParameters.EnableDisambiguation = true;
            Click_DoDirections(sender, e);
        }

        private static bool OverrideWithMyLocation(RouteLocation loc)
        {
            bool overrideWithMyLocation = false;
            // True only for a non-HomeOrWork location whose name matches the current "my location"
            // caption, ignoring case with current-culture rules. If the caption is "My Location",
            // the typed text "my location" matches.
            if (loc.Type != LocationType.HomeOrWork)
            {
                if (String.Compare(loc.Name, ResourceManager.Instance.MyLocationCmdButtonCaptionName, StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    overrideWithMyLocation = true;
                }
            }

            return overrideWithMyLocation;
        }

        void Click_DoDirections(object sender, RoutedEventArgs e)
        {
            var appPageModel = App.Current.Model;
            
            // Nothing happens unless GeoBlockPassed compares equal to true.
            if (appPageModel.GeoBlockPassed == true)
            {
                MapsEventSource.Log.TracePerformDirectionsStart();
                
                ClearError();

                // Empty locations and names that are only whitespace both count as unset. With
                // both ends unset, one combined error is reported instead of two.
                if (Origin.isEmpty || Origin.Name.IsNullOrWhiteSpace())
                {
                    if (Destination.isEmpty || Destination.Name.IsNullOrWhiteSpace())
                    {
                        appPageModel.Errors.DirectionsMissingOriginAndDestination();
                        return;
                    }
                    appPageModel.Errors.DirectionsMissingOrigin();
                    return;
                }

                if (Destination.isEmpty || Destination.Name.IsNullOrWhiteSpace())
                {
                    appPageModel.Errors.DirectionsMissingDestination();
                    return;
                }

                HideSuggestionList(OriginSuggestionListBox);
                HideSuggestionList(DestinationSuggestionListBox);

                if (appPageModel.DirectionsMode == DirectionRouteMode.Transit)
                {
                    // The selected day's date part, at midnight, plus the picked time of day gives
                    // the transit request time.
                    appPageModel.TransitRequestDateTime = TransitDate.SelectedDate.Date + TransitTime.GetTime();
                } 

                // The caption is replaced by RouteLocation.Current before logging, so the log
                // shows the replaced value.
                if (OverrideWithMyLocation(Origin))
                {
                    Origin = RouteLocation.Current;
                }

                if (OverrideWithMyLocation(Destination))
                {
                    Destination = RouteLocation.Current;
                }

                var bag = new MapInstrumentationPropertyBag();
                bag.AddString("From", Origin.Name);
                bag.AddString("To", Destination.Name);
                bag.AddString("Mode", Enum.GetName(typeof(DirectionRouteMode), appPageModel.DirectionsMode));
                Instrumentation.LogClientClickEvent("DirGo", "Directions Input", bag);

                // Clones of both locations are passed to the manager, not the model's own
                // instances.
                MapContainer.DirectionsManager.CalculateDirections(Origin.Clone(), Destination.Clone(), true);
                anyUserAction = true;
                // Sets both flags: the first blocks the Unloaded view restore, the second unchecks
                // the options box when results arrive.
                userPressedGoButton = true;
            }
        }

        static bool IsAtLeastOneDrivingOptionEnabled
        {
            get
            {
                // False only when both the toll and highway options are disabled.
                return !Helper.IsNoDrivingDirectionOptForTollEnabled.Value ||
                       !Helper.IsNoDrivingDirectionOptForHwayEnabled.Value;
            }
        }

        void SetDrivingModeOptionVisibility(AppPageModel model)
        {
            // Only acts in driving mode; other modes set the box visibility in
            // HandleClick_DirectionsModeType.
            if (model.DirectionsMode == DirectionRouteMode.Driving)
            {
                OptionsCheckBox.Visibility = IsAtLeastOneDrivingOptionEnabled ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        void HandleClick_DirectionsModeType(object sender, RoutedEventArgs e)
        {
            var dirMode = (RadioButton)sender;
            var model = (AppPageModel)DataContext;
            // The mode is chosen from the button's Tag string. Any tag other than these three is
            // ignored.
            switch (dirMode.Tag.ToString())
            {
                case "Driving":
                    {
                        model.DirectionsMode = DirectionRouteMode.Driving;
                        this.SetDrivingModeOptionVisibility(model);
                    }
                    break;
                case "Walking":
                    {
                        model.DirectionsMode = DirectionRouteMode.Walking;
                        OptionsCheckBox.Visibility = Visibility.Collapsed;  
                    }
                    break;
                case "Transit":
                    {
                        model.DirectionsMode = DirectionRouteMode.Transit;
                        // Transit shows the options box without checking any option flags.
                        OptionsCheckBox.Visibility = Visibility.Visible;
                    }
                    break;
            }
        }

        void HandleClick_TransitModeType(object sender, RoutedEventArgs e)
        {
            var dirMode = (RadioButton)sender;
            var model = (AppPageModel)DataContext;
            // Matches on the button's Content text, so the content must read exactly "Departure"
            // or "Arrival"; anything else changes nothing.
            switch (dirMode.Content.ToString())
            {
                case "Departure":
                    model.TransitMode = TransitMode.Departure;
                    break;
                case "Arrival":
                    model.TransitMode = TransitMode.Arrival;
                    break;
            }
        }

        void SetupDirectionsRequest()
        {
            // Builds a two-entry route list from the model, origin first and then destination, and
            // picks out the entries that are still raw input with non-blank names.
            var reqArgs = new RouteArguments { Routable = new List<RouteLocation>() };

            var theModel = (AppPageModel)DataContext;

            if (theModel.Origin != null)
            {
                reqArgs.Routable.Add(theModel.Origin);
            }
            else
            {
                theModel.Origin = RouteLocation.newInputLocation(theModel.Origin.Name);
                reqArgs.Routable.Add(theModel.Origin);
            }

            if (theModel.Destination != null)
            {
                reqArgs.Routable.Add(theModel.Destination);
            }
            else
            {
                theModel.Destination = RouteLocation.newInputLocation(this.Destination.Name);
                reqArgs.Routable.Add(theModel.Destination);
            }

            var errorLocations = 
                (from item in reqArgs.Routable
                where item != null && item.isInput && item.Name.Trim().Length > 0
                select item).ToList();
        }

        internal void ClickDirections()
        {
            // Queues Click_DoDirections on the UI thread with a fresh RoutedEventArgs and this
            // control as the sender.
            global::Utils.Dispatcher.DispatchOnUIThread(
                delegate
                {
                    Click_DoDirections(this, new RoutedEventArgs());
                }, false);
        }

        private void OptionsCheckBox_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            // Enter and Space toggle the box. Negating a null IsChecked gives null.
            if (e.Key == Windows.System.VirtualKey.Enter || e.Key == Windows.System.VirtualKey.Space)
            {
                e.Handled = true;
                this.OptionsCheckBox.IsChecked = !this.OptionsCheckBox.IsChecked;
            }
            // Right checks and Left unchecks. Every key handled here sets Handled so nothing else
            // reacts to it.
            if (e.Key == Windows.System.VirtualKey.Right)
            {
                e.Handled = true;
                this.OptionsCheckBox.IsChecked = true;
            }
            if (e.Key == Windows.System.VirtualKey.Left)
            {
                e.Handled = true;
                this.OptionsCheckBox.IsChecked = false;
            }
        }
    }
}
