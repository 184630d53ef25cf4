/*
 * Places the user's own position on a Bing map as a pin with an accuracy circle, and offers a
 * flyout of actions and a dialog for typing a corrected address. Position and status events from
 * the LocationManager are moved to the UI thread and go through UpdateViewForLocation into the
 * Location dependency property, whose static callback moves the pin and circle and may zoom the
 * map. Corrections made in the dialog, by moving the pin or through page-model properties are
 * stored with the LocationManager, followed by ForceLocationUpdate. The trusted-location mode,
 * kept in local settings, drives the captions, ShowFixButton and whether a tap opens the flyout or
 * the dialog.
 */
using Map.Common;
using DataTypes;
using DataTypes.Directions;
using Map.Diagnostics;
using Map.Feedback;
using Map.MapControl;
using Map.Search;
using Map.Utils;
using Requests.MapSearch;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Utils;
using Windows.Data.Json;
using Windows.UI.Core;
using Windows.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Shapes;

namespace Map
{
    public sealed partial class MePoi : UserControl
    {
        /// <summary>
        /// Dialog size in pixels; DIALOG_HEIGHT is added below the pin's screen point when
        /// CalculateDialogPosition tests whether the dialog would run past the bottom of the
        /// window.
        /// </summary>
        private const double DIALOG_WIDTH = 330;
        private const double DIALOG_HEIGHT = 140;

        /// <summary>
        /// Command objects bound from the flyout template. Each lambda casts its parameter to
        /// MePoi, so each must be executed with this control as the parameter; any other value
        /// leaves owner null and the first member access throws.
        /// </summary>
        private CommandObject directionsCommand;
        private CommandObject toggleFavoriteCommand;
        private CommandObject updateCommand;
        private CommandObject editCommand;
        private CommandObject reportProblemCommand;
        private CommandObject nearbyCommand;
        /// <summary>
        /// True from the moment the first-run correction alert is raised until one of the two alert
        /// handlers runs; while it is set, UpdateViewForLocation does not write Location.
        /// </summary>
        private bool alertIsShowing;
        private LocationManager locationManager;
        /// <summary>
        /// Zoom level at which the accuracy circle was last sized by a location update. It starts
        /// at -1, so the first ViewChanged always passes the zoom comparison.
        /// </summary>
        private double lastZoomCalcedAt;
        /// <summary>
        /// Set after ShowFlyout or ShowDialog first requests a reverse geocode, so that first
        /// lookup runs once per control.
        /// </summary>
        private bool initialGeocode;
        /// <summary>
        /// Flags for the two surfaces. SetZIndex, SetAccuracyCircleVisibility, the toggle methods
        /// and the SelectedPlace handler all read them.
        /// </summary>
        private bool isFlyoutVisible;
        private bool isDialogVisible;
        /// <summary>
        /// Compared with each new position in LocationChangedUIThread; the stale timer can start
        /// only when this is non-null.
        /// </summary>
        private Bing.Maps.Location lastGeocodedLocation;
        /// <summary>
        /// Started when the position moves while the flyout is open. Each tick closes the flyout or
        /// dialog, and the toggle methods stop it.
        /// </summary>
        private DispatcherTimer staleLocationTimer;
        /// <summary>
        /// True while the position status is Disabled or NoData. While it is set, the tracking
        /// visuals, location updates, the dialog and UpdateMyLocation are skipped.
        /// </summary>
        private bool explicitlyDisabled;
        private UIElement mapControlUIElement;
        private Bing.Maps.Map mapControl;
        private AppPageModel mapAppPageModel;
        /// <summary>
        /// Built on first use by CreateFlyout, so the flyout XAML is loaded only when some code
        /// first reads MePoiFlyout.
        /// </summary>
        private Lazy<Controls.Flyout> mePoiFlyout;

        public static DependencyProperty IsDirectionsEnabledProperty =
            DependencyProperty.Register("IsDirectionsEnabled", typeof(bool), typeof(MePoi), new PropertyMetadata(false));
        public ICommand DirectionsCommand { get { return directionsCommand; } }
        public ICommand ToggleFavoriteCommand { get { return toggleFavoriteCommand; } }
        public ICommand UpdateCommand { get { return updateCommand; } }
        public ICommand EditCommand { get { return editCommand; } }
        public CommandObject ReportProblemCommand { get { return reportProblemCommand; } }
        public CommandObject NearbyCommand { get { return nearbyCommand; } }

        public bool IsDirectionsEnabled
        {
            get { return (bool)GetValue(IsDirectionsEnabledProperty); }
            set { SetValue(IsDirectionsEnabledProperty, value); }
        }

        /// <summary>
        /// Builds the commands, stores the collaborators, subscribes to the location manager, map
        /// and page model, and places the pin at the manager's location when its status is already
        /// Ready.
        /// </summary>
        public MePoi(UIElement mapControlUIElement, Bing.Maps.Map mapControl, LocationManager locationManager, AppPageModel mapAppPageModel)
        {
            // Opens the directions blade with the current location as the destination. An origin
            // that is also the current location is cleared, so the route does not start and end at
            // the same point.
            this.directionsCommand = new CommandObject((object param) =>
            {
                MePoi owner = param as MePoi;
                owner.mapAppPageModel.Activations.ActivateDirectionsBlade(true);
                if (owner.mapAppPageModel.Origin.Type == LocationType.LOCATION_CURRENT)
                {
                    owner.mapAppPageModel.Origin = RouteLocation.Empty;
                }
                owner.mapAppPageModel.Destination = RouteLocation.Current;
            })
            {
                Caption = ResourceManager.Instance.DirectionsTaskButton,
                Tip = ResourceManager.Instance.DirectionsTaskButtonHelpText
            };
            // Forwards to ToggleFavorite_Command, which checks the favorites limit and adds a copy
            // of the pin's location.
            this.toggleFavoriteCommand = new CommandObject((object param) =>
            {
                MePoi owner = param as MePoi;
                owner.ToggleFavorite_Command(param);
            })
            {
                Caption = ResourceManager.Instance.FavAddButtonAutomationName,
                Tip = ResourceManager.Instance.FavAddFavoriteToolTip,
            };
            // Logs the click, then opens the edit dialog through UpdateMyLocation.
            this.updateCommand = new CommandObject((object param) =>
            {
                Instrumentation.LogClientClickEvent("MePOIUpdateBtnPressed", "Map");
                MePoi owner = param as MePoi;
                owner.UpdateMyLocation();
            })
            {
                Caption = ResourceManager.Instance.UpdateButtonText,
                Tip = ResourceManager.Instance.UpdateTaskButtonHelpText,
            };
            // Hands the edit to FavoritesHelper together with the pin's current CustomLocation.
            this.editCommand = new CommandObject((object param) =>
            {
                MePoi owner = param as MePoi;
                FavoritesHelper.ExecuteMePoiEditCommand(param, owner.CustomLocation);
            });
            // The feedback kind comes from the caption. SetShowFixFlag sets FixAddressText only in
            // EDITING_LOCATION mode, so problemLocation is true there and false in every other
            // mode.
            this.reportProblemCommand = new CommandObject((object param) =>
            {
                MePoi owner = param as MePoi;
                bool problemLocation = owner.ReportProblemCaption == ResourceManager.Instance.FixAddressText;
                // When the page model has no address, the last address saved as JSON in local
                // settings is reloaded. Text that does not parse leaves the address null.
                if (owner.mapAppPageModel.MyLocationAddress == null && Windows.Storage.ApplicationData.Current.LocalSettings.Values.ContainsKey(App.PLM_MYLOCATION_ADDRESS))
                {
                    string locationAddressString = Windows.Storage.ApplicationData.Current.LocalSettings.Values[App.PLM_MYLOCATION_ADDRESS] as string;
                    JsonObject jsonLocationAddress;
                    if (JsonObject.TryParse(locationAddressString, out jsonLocationAddress))
                    {
                        owner.mapAppPageModel.MyLocationAddress = new Address(jsonLocationAddress);
                    }
                }
                // An unknown location must not carry an older address into the report, so the
                // address is cleared even after the reload above.
                if (owner.ModeOfTrustedLocation == TrustedLocationMode.UNKNOWN_LOCATION)
                {
                    owner.mapAppPageModel.MyLocationAddress = null;
                }

                // A session is reused when its UniqueID matches the one computed from the same
                // four values, so reopening the report for an unchanged location keeps the earlier
                // session. Any change, a missing session or a session of another type starts a new
                // one.
                MyLocationFeedbackSession feedbackSession = owner.mapAppPageModel.FeedbackSession as MyLocationFeedbackSession;
                if (
                    feedbackSession == null ||
                    feedbackSession.UniqueID != MyLocationFeedbackSession.GetUniqueID(problemLocation, owner.CustomLocation, owner.LocationName, owner.mapAppPageModel.MyLocationAddress))
                {
                    MyLocationFeedbackSession mapSession = new MyLocationFeedbackSession(problemLocation, owner.CustomLocation, owner.LocationName, owner.mapAppPageModel.MyLocationAddress);
                    owner.mapAppPageModel.FeedbackSession = mapSession;
                }
                owner.mapAppPageModel.Activations.ActivateFeedbackBlade();
            })
            {
                Caption = ResourceManager.Instance.FeedbackProblemReportTitle,
            };
            this.nearbyCommand = new CommandObject((object param) =>
            {
                MePoi owner = param as MePoi;
                owner.mapAppPageModel.Activations.ActivateNearbyBlade(owner.CustomLocation, owner.LocationName);
            })
            {
                Caption = ResourceManager.Instance.NearbyButtonLabel,
                Tip = ResourceManager.Instance.NearbyButtonTooltip,
            };
            // The model is stored before anything that reads it: the IsMePoiVisible setter and
            // SetAccuracyCircleVisibility below both use mapAppPageModel, and InitializeComponent
            // must run before the named XAML parts are touched.
            this.lastZoomCalcedAt = -1.0;
            this.mapControlUIElement = mapControlUIElement;
            this.mapControl = mapControl;
            this.mapAppPageModel = mapAppPageModel;
            this.InitializeComponent();
            this.mePoiFlyout = new Lazy<Controls.Flyout>(CreateFlyout);
            // The circle must exist before SetAccuracyCircleVisibility sets its Visibility on the
            // next line.
            this.accuracyCircle = new AccuracyCircle();
            SetAccuracyCircleVisibility(false);
            // Lets other parts of the page clear or set the pin's favorite mark through the
            // activations object.
            this.mapAppPageModel.Activations.ResetMePoiFavorite += new Action(() => { ResetMePoiFavorite(); });
            this.mapAppPageModel.Activations.SetMePoiFavorite += new Action(() => { SetMePoiFavorite(); });
            // locationManager is assigned before Location is set below, because the static
            // LocationChanged callback reads it.
            this.locationManager = locationManager;
            this.explicitlyDisabled = false;
            // With a Ready status the pin starts at the manager's location. Otherwise it stays
            // hidden, and a Disabled status also sets explicitlyDisabled, so updates are ignored
            // until StatusChanged reports Ready.
            if (this.locationManager.PositionStatus == Windows.Devices.Geolocation.PositionStatus.Ready)
            {
                Location = this.locationManager.CurrentLocation;
            }
            else
            {
                IsMePoiVisible = false;
                if (this.locationManager.PositionStatus == Windows.Devices.Geolocation.PositionStatus.Disabled)
                {
                    explicitlyDisabled = true;
                }
            }
            // The manager's handlers dispatch to the UI thread before touching any XAML element.
            this.locationManager.LocationChanged += new Action<Bing.Maps.Location, double, string, AccuracyType>(LocationManager_LocationChanged);
            this.locationManager.StatusChanged += new Action<Windows.Devices.Geolocation.PositionStatus>(locationManager_StatusChanged);
            this.mapControl.ViewChanged += new EventHandler<Bing.Maps.ViewChangedEventArgs>(Map_ViewChanged);
            this.mapAppPageModel.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(mapAppPageModel_PropertyChanged);
            // Applies the captions and ShowFixButton for the mode saved in local settings, then
            // the tracking visual state, before any user action.
            SetShowFixFlag(this.ModeOfTrustedLocation);
            SetTrackingFeedback();
            // Created but not started; LocationChangedUIThread starts it.
            staleLocationTimer = new DispatcherTimer();
            staleLocationTimer.Interval = Constants.STALE_LOCATION_TIME;
            staleLocationTimer.Tick += staleLocationTimer_Tick;

            // Setup for accessibility
            MePoiButton.SetValue(AutomationProperties.NameProperty, ResourceManager.Instance.CurrentLocation);
            // Same resource as the property's default value.
            ApproximateText = ResourceManager.Instance.LocationApproximateText;
            // Ensure the dialog will display correctly based on the current UI flow direction.
            MePoiDialogPopup.FlowDirection = this.mapAppPageModel.UiFlowDirection;
            // Prevent the dialog from being steam rolled.
            MePoiDialogPopup.PointerPressed += this.MePoiDialog_PointerPressed;
        }

        /// <summary>
        /// Loads the flyout template, sets this control as its DataContext so the template can
        /// reach the commands and LocationName, and attaches it under MePoiFlyoutRoot. The Lazy
        /// wrapper runs this once.
        /// </summary>
        private Controls.Flyout CreateFlyout()
        {
            Controls.Flyout flyout = Utils.Helper.LoadXamlComponent<Controls.Flyout>(@"ms-appx:///Templates/MePoiFlyout.xaml");
            flyout.DataContext = this;
            flyout.SetFlyoutAutomationId("MePoiPinFlyout");
            MePoiFlyoutRoot.Children.Add(flyout);
            return flyout;
        }

        /// <summary>
        /// This is necessary to prevent the dialog from being steam rolled by the AlwaysUpdateMyLocation mode.
        /// </summary>
        private void MePoiDialog_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            // Focus goes to the main page in code, without the user tabbing there.
            MainPage.globalPage.Focus(FocusState.Programmatic);
        }

        /// <summary>
        /// Reacts to page-model changes by property name; names without a case are ignored.
        /// </summary>
        private void mapAppPageModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "SelectedPlace":
                    // Another place was selected while the pin's flyout or dialog is open, so
                    // whichever is open closes. Closing the dialog also switches the pin back from
                    // its drag asset.
                    if ((isFlyoutVisible || isDialogVisible) && mapAppPageModel.SelectedPlace != this.CustomLocation)
                    {
                        if (isDialogVisible)
                        {
                            HideDialog();
                            VisualStateManager.GoToState(this, "DisplayDefaultMePoiAsset", mapAppPageModel.IsAnimationsEnabled);
                        }
                        else
                        {
                            HideFlyout();
                        }
                    }
                    break;
                case "TrackingLocation":
                    // Tracking was switched on while the pin is hidden and location is not
                    // disabled.
                    if (mapAppPageModel.TrackingLocation && !IsMePoiVisible && !explicitlyDisabled)
                    {
                        // Accuracy above 200 counts as too coarse. The map keeps its center but
                        // zooms to at least 13 (a zoom of 9 becomes 13, a zoom of 15 stays 15),
                        // and the edit dialog opens.
                        if (locationManager.Accuracy > 200)
                        {
                            double zoomLevel = mapAppPageModel.HighFrequencyModel.MapZoomLevel;
                            if (zoomLevel < 13)
                            {
                                zoomLevel = 13;
                            }
                            this.mapAppPageModel.Activations.SetMapView(this.mapAppPageModel.HighFrequencyModel.MapCenter, zoomLevel, -1);
                            // UpdateMyLocation opens the dialog and ShowDialog switches
                            // TrackingLocation off, so it is switched back on right after.
                            UpdateMyLocation(false);
                            this.mapAppPageModel.TrackingLocation = true;
                        }
                        else if (this.Location != null)
                        {
                            IsMePoiVisible = true;
                        }
                    }
                    // Runs on every TrackingLocation change, whether or not the branch above ran.
                    SetTrackingFeedback();
                    break;
                case "MyLocationFixedLocation":
                case "MyLocationFixedAddress":
                    {
                        // The user's choice is stored as a correction paired with the position the
                        // system reported. For MyLocationFixedLocation the coordinates come from
                        // the model and the label is the current name; for MyLocationFixedAddress
                        // the typed address is paired with the pin's current coordinates.
                        MapPosition position = locationManager.CurrentSystemLocation;
                        global::Utils.GeoPoint bgp = new global::Utils.GeoPoint();
                        string label = string.Empty;

                        if (e.PropertyName == "MyLocationFixedLocation")
                        {
                            bgp.Latitude = this.mapAppPageModel.MyLocationFixedLocation.Latitude;
                            bgp.Longitude = this.mapAppPageModel.MyLocationFixedLocation.Longitude;
                            label = this.LocationName;
                        }
                        else
                        {
                            label = this.mapAppPageModel.MyLocationFixedAddress;
                            // Location must already be set here, or reading its latitude throws.
                            bgp.Latitude = this.Location.Latitude;
                            bgp.Longitude = this.Location.Longitude;
                        }
                        MapPosition userReportedPosition = new Common.MapPosition(bgp, 1.0, label, Common.AccuracyType.EXACT);

                        // Save user correction
                        this.locationManager.AddUserCorrectedLocation(position, userReportedPosition);

                        // Update location mode
                        ModeOfTrustedLocation = TrustedLocationMode.TRUSTEDLOCATION;
                        // Accuracy 0 with EXACT is passed, and a non-empty label stops
                        // UpdateViewForLocation from running its own reverse geocode.
                        this.UpdateViewForLocation(new Bing.Maps.Location(bgp.Latitude, bgp.Longitude), 0.0, label, Common.AccuracyType.EXACT);
                        break;
                    }
                case "AlwaysAutoUpdateMyLocation":
                    // Switching auto update off also stops tracking. Either way the choice is
                    // logged and saved to local settings under the same name.
                    if (mapAppPageModel.AlwaysAutoUpdateMyLocation)
                    {
                        Instrumentation.LogClientClickEvent("AutoUpdateLocationSettingEnabled", "Settings");
                    }
                    else
                    {
                        mapAppPageModel.TrackingLocation = false;
                        Instrumentation.LogClientClickEvent("AutoUpdateLocationSettingDisabled", "Settings");
                    }

                    Windows.Storage.ApplicationData.Current.LocalSettings.Values["AlwaysAutoUpdateMyLocation"] = mapAppPageModel.AlwaysAutoUpdateMyLocation;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Closes whichever surface is open. The tick does not stop the timer; the toggle methods
        /// do that.
        /// </summary>
        private void staleLocationTimer_Tick(object sender, object e)
        {
            if (isDialogVisible)
            {
                HideDialog();
            }
            else if (isFlyoutVisible)
            {
                HideFlyout();
            }
        }

        /// <summary>
        /// Drops every stored correction and asks the manager for a fresh position, so the next
        /// location event reflects the system position alone. The circle keeps its last in-view
        /// decision.
        /// </summary>
        private void RemoveAllUserCorrectedLocation()
        {
            locationManager.RemoveAllUserCorrectedLocation();
            // Re-calculate the current location ignoring user correction
            locationManager.ForceLocationUpdate();
            SetAccuracyCircleVisibility(this.isAccuracyCircleInView);
        }

        /// <summary>
        /// Closes whichever surface is open, or opens the flyout when neither is. In this method
        /// only the flyout branch stops the stale timer.
        /// </summary>
        public void ToggleFlyoutOrDialogVisibility()
        {
            if (isFlyoutVisible)
            {
                staleLocationTimer.Stop();
                this.HideFlyout();
            }
            else if (isDialogVisible)
            {
                HideDialog();
            }
            else
            {
                this.ShowFlyout();
            }
        }

        /// <summary>
        /// Flips the flyout. Opening goes through ShowFlyout, which can open the dialog instead
        /// when no mode is saved yet.
        /// </summary>
        public void ToggleFlyoutVisibility()
        {
            if (isFlyoutVisible)
            {
                staleLocationTimer.Stop();
                this.HideFlyout();
            }
            else
            {
                this.ShowFlyout();
            }
        }

        /// <summary>
        /// Flips the dialog. Opening passes false, so the box is not pre-filled with the current
        /// name.
        /// </summary>
        public void ToggleDialogVisibility()
        {
            if (isDialogVisible)
            {
                staleLocationTimer.Stop();
                HideDialog();
            }
            else
            {
                ShowDialog(false);
            }
        }

        /// <summary>
        /// Disables dragging, then either falls back to the dialog when no mode has been saved yet,
        /// or opens the flyout. isFlyoutVisible is set before SetZIndex so the pin is raised to
        /// 10000, and the flyout is positioned before its Selected state plays.
        /// </summary>
        private void ShowFlyout()
        {
            IsDragEnabled = false;

            // If the current TrustedLocationMode is UNINITIALIZED, show the Fix Address dialog.
            if (ModeOfTrustedLocation ==  TrustedLocationMode.UNINITIALIZED)
            {
                // UNINITIALIZED means no mode was ever stored, so the user is asked for an address
                // first.
                ShowDialog(false);
            }
            else
            {
                if (!initialGeocode)
                {
                    // GetAddressForCurrentLocation is async void. It returns at its first await,
                    // so the flyout opens with the old name and is updated when the lookup
                    // completes.
                    GetAddressForCurrentLocation();
                    initialGeocode = true;
                }
                // Looks the address up again when the name is empty or still the locating
                // placeholder, unless the mode already says the location is unknown.
                if (ModeOfTrustedLocation != TrustedLocationMode.UNKNOWN_LOCATION && (LocationName.IsNullOrWhiteSpace() || LocationName == ResourceManager.Instance.LocatingFlyoutText))
                {
                    GetAddressForCurrentLocation();
                }

                // CustomLocation becomes the selected place last, so the SelectedPlace handler
                // sees this pin and leaves the flyout open.
                isFlyoutVisible = true;
                SetZIndex();
                MePoiFlyout.CalculateFlyoutPosition();
                VisualStateManager.GoToState(MePoiFlyout, "Selected", mapAppPageModel.IsAnimationsEnabled);
                SetAccuracyCircleVisibility(this.isAccuracyCircleInView);
                mapAppPageModel.SelectedPlace = CustomLocation;
            }
        }

        /// <summary>
        /// Opens the flyout with the given text, without geocoding and without changing the
        /// accuracy circle. A null or empty address keeps the current name.
        /// </summary>
        private void ShowFlyoutWithAddress(string address)
        {
            // update flyout address if provided.
            if (!String.IsNullOrEmpty(address))
            {
                // The address passes through a BiDiHelper built with "en" before display, as in
                // GetAddressForCurrentLocation.
                BiDiHelper biDiHelper = new BiDiHelper("en");
                LocationName = biDiHelper.DecorateIfNotEmpty(address);
            }

            isFlyoutVisible = true;
            SetZIndex();
            MePoiFlyout.CalculateFlyoutPosition();
            VisualStateManager.GoToState(MePoiFlyout, "Selected", mapAppPageModel.IsAnimationsEnabled);
            mapAppPageModel.SelectedPlace = CustomLocation;
        }

        /// <summary>
        /// Resolves a display name for the pin. A labelled trusted position from the manager wins
        /// and sets TRUSTEDLOCATION without a lookup. Otherwise a reverse geocode either stores the
        /// address and sets EDITING_ADDRESS, or shows the unknown-location text and sets
        /// UNKNOWN_LOCATION. Nothing happens while Location is null.
        /// </summary>
        private async void GetAddressForCurrentLocation()
        {
            if (Location != null)
            {
                if (locationManager != null)
                {
                    MapPosition mapPosition = locationManager.GetCurrentTrustedLocation();
                    if (mapPosition != null && !mapPosition.Label.IsNullOrWhiteSpace())
                    {
                        BiDiHelper biDiHelper = new BiDiHelper("en");
                        this.LocationName = biDiHelper.DecorateIfNotEmpty(mapPosition.Label);
                        ModeOfTrustedLocation = TrustedLocationMode.TRUSTEDLOCATION;
                        MePoiFlyout.CalculateFlyoutPosition();
                        return;
                    }
                }

                string newAddress = string.Empty;
                ReverseGeocodingResult locationInfo = await Helper.ReverseGeocoding(Location.Latitude, Location.Longitude, true);
                if (!locationInfo.Address.IsNullOrWhiteSpace())
                {
                    newAddress = locationInfo.Address;
                    mapAppPageModel.MyLocationAddress = locationInfo.AddressObject;
                    // The logged coordinates come from Helper.GetCurrentLocation rather than from
                    // the pin, and they are left out when it returns null. The confidence is
                    // logged by its enum name.
                    MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();
                    Bing.Maps.Location reverseGeocodeLocation = Helper.GetCurrentLocation();
                    if (reverseGeocodeLocation != null)
                    {
                        propertyBag.AddDouble("Latitude", reverseGeocodeLocation.Latitude);
                        propertyBag.AddDouble("Longitude", reverseGeocodeLocation.Longitude);
                    }
                    propertyBag.AddString("Address", newAddress);
                    propertyBag.AddString("GC Confidence", Enum.GetName(typeof(ConfidenceLevel), locationInfo.Confidence));
                    Instrumentation.LogClientClickEvent("TapToGetAddress", "Map", propertyBag);
                    BiDiHelper biDiHelper = new BiDiHelper("en");
                    LocationName = biDiHelper.DecorateIfNotEmpty(newAddress);
                    // EDITING_ADDRESS makes SetShowFixFlag show the approximate text and
                    // ShowFixButton with the FixLocationText caption.
                    ModeOfTrustedLocation = TrustedLocationMode.EDITING_ADDRESS;
                }
                else
                {
                    ModeOfTrustedLocation = TrustedLocationMode.UNKNOWN_LOCATION;
                    LocationName = ResourceManager.Instance.ErrorLocationUnknown;
                }

                // The flyout is repositioned after either outcome, as in the trusted-label path
                // above.
                MePoiFlyout.CalculateFlyoutPosition();
            }
        }

        /// <summary>
        /// SelectedPlace is cleared only while it still points at this pin, so a place selected
        /// elsewhere is not wiped. The z-order is recomputed after the flag is cleared.
        /// </summary>
        private void HideFlyout()
        {
            isFlyoutVisible = false;
            if (mapAppPageModel.SelectedPlace == this.CustomLocation)
            {
                mapAppPageModel.SelectedPlace = null;
            }
            VisualStateManager.GoToState(MePoiFlyout, "Unselected", mapAppPageModel.IsAnimationsEnabled);
            SetZIndex();
        }

        /// <summary>
        /// Chooses the Tracking or NotTracking visual state and refreshes the z-order, which also
        /// depends on tracking. While disabled it does nothing and the last state stays.
        /// </summary>
        public void SetTrackingFeedback()
        {
            if (explicitlyDisabled == false)
            {
                if (mapAppPageModel.TrackingLocation)
                {
                    VisualStateManager.GoToState(this, "Tracking", mapAppPageModel.IsAnimationsEnabled);
                }
                else
                {
                    VisualStateManager.GoToState(this, "NotTracking", mapAppPageModel.IsAnimationsEnabled);
                }
                SetZIndex();
            }
        }

        /// <summary>
        /// Resizes the circle when the zoom differs from the one recorded at the last location
        /// update, and only with a Ready status. lastZoomCalcedAt is not updated here, so after a
        /// zoom change every later view change, pans included, resizes again until a location
        /// update records the new zoom.
        /// </summary>
        private void Map_ViewChanged(object sender, Bing.Maps.ViewChangedEventArgs e)
        {
            if (this.lastZoomCalcedAt != this.mapControl.ZoomLevel)
            {
                if (locationManager.PositionStatus == Windows.Devices.Geolocation.PositionStatus.Ready)
                {
                    UpdateAccuracyCircleSize(locationManager.CurrentLocation, locationManager.Accuracy);
                }
            }
        }

        /// <summary>
        /// Null positions are dropped. The rest is dispatched to the UI thread because the handler
        /// changes XAML elements and dependency properties.
        /// </summary>
        private void LocationManager_LocationChanged(Bing.Maps.Location newLocation, double accuracy, string label, AccuracyType accuracyKind)
        {
            if (newLocation != null)
            {
                global::Utils.Dispatcher.DispatchOnUIThread(new DispatchedHandler(() => { LocationChangedUIThread(newLocation, accuracy, label, accuracyKind); }), false);
            }
        }

        /// <summary>
        /// Always dispatched, with no filtering by status.
        /// </summary>
        private void locationManager_StatusChanged(Windows.Devices.Geolocation.PositionStatus obj)
        {
            global::Utils.Dispatcher.DispatchOnUIThread(new DispatchedHandler(() => { StatusChangedUIThread(obj); }), false);
        }

        /// <summary>
        /// Applies a position status change. Statuses other than NoData, Disabled and Ready change
        /// nothing.
        /// </summary>
        private void StatusChangedUIThread(Windows.Devices.Geolocation.PositionStatus status)
        {
            switch (status)
            {
                // No data or disabled: both surfaces close, the pin and circle are hidden, and
                // explicitlyDisabled stops later location events from updating the view.
                case Windows.Devices.Geolocation.PositionStatus.NoData:
                case Windows.Devices.Geolocation.PositionStatus.Disabled:
                    explicitlyDisabled = true;
                    if (isFlyoutVisible)
                    {
                        HideFlyout();
                    }
                    if (isDialogVisible)
                    {
                        HideDialog();
                    }
                    IsMePoiVisible = false;
                    this.isAccuracyCircleInView = false;
                    SetAccuracyCircleVisibility(this.isAccuracyCircleInView);
                    break;
                // Ready clears the flag. When the manager already has a location, the view is
                // redrawn there and the pin is shown; with no location the pin stays as it was.
                case Windows.Devices.Geolocation.PositionStatus.Ready:
                    explicitlyDisabled = false;
                    if (locationManager.CurrentLocation != null)
                    {
                        UpdateViewForLocation(locationManager.CurrentLocation, locationManager.Accuracy, locationManager.CurrentLabel, locationManager.AccuracyKind);
                        IsMePoiVisible = true;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Checks whether the open flyout now shows an outdated position, then passes the position
        /// to UpdateViewForLocation unless location is disabled.
        /// </summary>
        private void LocationChangedUIThread(Bing.Maps.Location newLocation, double accuracy, string label, AccuracyType accuracyKind)
        {
            if (staleLocationTimer.IsEnabled == false && newLocation != null)
            {
                // The stale timer starts when the flyout is open and the new position differs from
                // lastGeocodedLocation by more than 0.00001 degrees in both latitude and
                // longitude; a move along one axis alone does not start it, and a running timer is
                // left alone.
                if (isFlyoutVisible && lastGeocodedLocation != null)
                {
                    // if we changed appreciably in location and the flyout is visible, show paused overlay for a short period.
                    if (Math.Abs(lastGeocodedLocation.Latitude - newLocation.Latitude) > 0.00001 &&
                        Math.Abs(lastGeocodedLocation.Longitude - newLocation.Longitude) > 0.00001)
                    {
                        staleLocationTimer.Start();
                    }
                }
            }
            
            // The disabled state blocks the view update but not the timer check above.
            if (!explicitlyDisabled)
            {
                UpdateViewForLocation(newLocation, accuracy, label, accuracyKind);
                MapsEventSource.Log.TraceLocationLocationUpdated();
            }
        }

        /// <summary>
        /// Applies a position found by geocoding a typed address. It moves the pin there, records
        /// it as a correction, forces a manager update, opens the flyout with the address and
        /// recenters the map at the current zoom. A null location does nothing.
        /// </summary>
        public void UpdateFlyoutForLocation(Bing.Maps.Location newLocation, string flyoutAddress)
        {
            if (newLocation != null)
            {
                // The circle is hidden first; a later UpdateAccuracyCircleSize call decides again.
                this.SetAccuracyCircleVisibility(false); 
                IsMePoiVisible = true;

                // update customlocation
                CustomLocation = new CustomLocation("MePoi", new global::Utils.GeoPoint() { Latitude = newLocation.Latitude, Longitude = newLocation.Longitude }, global::Utils.PlaceType.PLACE_MYLOC);
                // The new CustomLocation starts with its favorite mark cleared. Setting Location
                // next runs the LocationChanged callback, which builds another CustomLocation at
                // the same coordinates.
                ResetMePoiFavorite();
                this.Location = newLocation;

                // Recording the zoom stops the next ViewChanged at this zoom from resizing the
                // circle.
                lastZoomCalcedAt = mapControl.ZoomLevel;

                // update location cache.
                MapPosition position = locationManager.CurrentSystemLocation;
                AccuracyType accuracyKind = AccuracyType.EXACT;
                // The accuracy kind follows the mode set by GetGeocodingResults: EDITING_ADDRESS
                // maps to LOCATION_APPROXIMATE, EDITING_GOOD_ADDRESS to USER_REPORTED,
                // EDITING_LOCATION to ADDRESS_APPROXIMATE, and any other mode keeps EXACT.
                switch (ModeOfTrustedLocation)
                {
                    case TrustedLocationMode.EDITING_ADDRESS:
                        accuracyKind = AccuracyType.LOCATION_APPROXIMATE;
                        break;
                    case TrustedLocationMode.EDITING_GOOD_ADDRESS:
                        accuracyKind = AccuracyType.USER_REPORTED;
                        break;
                    case TrustedLocationMode.EDITING_LOCATION:
                        accuracyKind = AccuracyType.ADDRESS_APPROXIMATE;
                        break;
                }
                MapPosition userReportedPosition = new Common.MapPosition(newLocation, 1.0, flyoutAddress, accuracyKind);

                this.LocationName = flyoutAddress;
                // The correction is paired with the system position read before it;
                // ForceLocationUpdate then makes the manager recompute with the new entry.
                locationManager.AddUserCorrectedLocation(position, userReportedPosition);

                locationManager.ForceLocationUpdate();

                ShowFlyoutWithAddress(flyoutAddress);
                this.mapAppPageModel.Activations.SetMapView(newLocation, this.mapAppPageModel.HighFrequencyModel.MapZoomLevel, -1);
            }
        }

        /// <summary>
        /// Sizes the circle in screen pixels. GeoMath converts the accuracy at the pin's latitude
        /// into a value that, multiplied by the world width at the current zoom (256 x 2^zoom
        /// pixels), gives the diameter. At zoom 10 the world is 262,144 pixels wide, so a GeoMath
        /// value of 0.0001 gives a diameter of about 26.2 and negative margins of about 13.1, which
        /// center the circle on the pin.
        /// </summary>
        private void UpdateAccuracyCircleSize(Bing.Maps.Location newLocation, double accuracy)
        {
            if (IsMePoiVisible && newLocation != null)
            {
                double accuracyVectorWidth = GeoMath.MetersToVectorDistanceAtLatitude(newLocation.Latitude, accuracy);
                double zoomDim = 256 * Math.Pow(2, mapControl.ZoomLevel);
                double diameter = accuracyVectorWidth * zoomDim;
                this.accuracyCircle.Circle.Width = diameter;
                this.accuracyCircle.Circle.Height = diameter;
                double newMargin = diameter * 0.5;
                this.accuracyCircle.Circle.Margin = new Thickness() { Left = -newMargin, Top = -newMargin };
                // The circle counts as in view only when it fits inside the map in both directions
                // and the accuracy is below 500. A 1,200-pixel circle on a map 1,000 pixels wide
                // stays hidden.
                this.isAccuracyCircleInView = diameter < mapControl.ActualWidth && diameter < mapControl.ActualHeight && accuracy < 500;

                // if the accuracy circle is inview and the newLocation is a search, don't show the circle feedback
                if (this.isAccuracyCircleInView && this.CustomLocation != null && this.CustomLocation.LatLong != null)
                {
                    // Any exact difference in either coordinate hides the circle.
                    if (this.CustomLocation.LatLong.Latitude != newLocation.Latitude || this.CustomLocation.LatLong.Longitude != newLocation.Longitude)
                    {
                        this.isAccuracyCircleInView = false;
                    }
                }
                SetAccuracyCircleVisibility(this.isAccuracyCircleInView);
            }
        }

        /// <summary>
        /// Main path for incoming positions. While the first-run flow waits for the user, only
        /// Location is written, and not even that while the alert shows. Otherwise it shows the
        /// pin, sizes the circle, fills a missing label by reverse geocoding when the flyout is
        /// open, then saves the label and the encoded system position to local settings.
        /// </summary>
        private async void UpdateViewForLocation(Bing.Maps.Location newLocation, double accuracy, string label, AccuracyType accuracyKind)
        {
            if (waitForUserInput)
            {
                if (!alertIsShowing)
                {
                    this.Location = newLocation;
                }
                return;
            }

            if (newLocation != null)
            {
                // Corrections exist but the alert has not been shown yet: only keep the raw location.
                if (!this.AlertAlreadyShown && this.locationManager.LocationCorrection == LocationManager.LocationCorrectionType.None && this.locationManager.UserCorrectedLocationListSize > 1)
                {
                    // The check here needs more than one stored correction, while LocationChanged
                    // acts on more than zero.
                    this.Location = newLocation;
                    return;
                }

                IsMePoiVisible = true;
                // The circle is left alone while the dialog is open; SetAccuracyCircleVisibility
                // would hide it anyway.
                if (!IsDialogVisible)
                {
                    UpdateAccuracyCircleSize(newLocation, accuracy);
                }

                // look up the address when the flyout shows and no label came with the location
                if (isFlyoutVisible && label.IsNullOrEmpty())
                {
                    // With the flyout closed, an empty or null label is kept and written to
                    // LocationName as it is.
                    ReverseGeocodingResult locationInfo = await Helper.ReverseGeocoding(newLocation.Latitude, newLocation.Longitude, true);
                    if (!locationInfo.Address.IsNullOrWhiteSpace())
                    {
                        label = locationInfo.Address;
                        mapAppPageModel.MyLocationAddress = locationInfo.AddressObject;
                    }
                    else
                    {
                        label = ResourceManager.Instance.ErrorLocationUnknown;
                    }
                }

                this.Location = newLocation;
                // The label is written into the manager's system position before that position is
                // encoded and saved, so the stored entry carries the name.
                locationManager.CurrentSystemLocation.Label = label;
                LocationName = label;
                lastZoomCalcedAt = mapControl.ZoomLevel;
                Windows.Storage.ApplicationData.Current.LocalSettings.Values[LocationManager.LastSystemLocationName] = locationManager.CurrentSystemLocation.ToEncodedString();
            }
        }

        /// <summary>
        /// Raises the page's location-update alert with two handlers: one keeps the pin where it is
        /// and turns auto update off, the other moves it to the system position and turns auto
        /// update on.
        /// </summary>
        public void ShowAlert()
        {
            this.mapAppPageModel.Errors.LocationUpdateAlert(DonotUpdateMyLocationAlert, UpdateMyLocationAlert);
        }

        /// <summary>
        /// Chosen when the user declines auto update. AlwaysAutoUpdateMyLocation becomes false, and
        /// the pin stays at its CustomLocation coordinates, which are copied to the high-frequency
        /// model. CustomLocation must be set here, or reading its coordinates throws.
        /// </summary>
        private void DonotUpdateMyLocationAlert(object sender, ErrorEvent errorEvent)
        {
            AlertHandler(sender, errorEvent, false);

            // Use the stored last known valid location
            Bing.Maps.Location loc = new Bing.Maps.Location(this.CustomLocation.LatLong.Latitude, this.CustomLocation.LatLong.Longitude);
            this.mapAppPageModel.HighFrequencyModel.CurrentLocation = loc;
            waitForUserInput = false;
            alertIsShowing = false;

            // Update GUI display
            this.Location = loc;
        }

        /// <summary>
        /// Chosen when the user accepts auto update. The setting becomes true and the pin moves to
        /// the manager's system position. The pin is hidden while CustomLocation, the map-layer
        /// positions and the model are rewritten, and shown again after the map is recentered. With
        /// no system position only the flags change.
        /// </summary>
        private void UpdateMyLocationAlert(object sender, ErrorEvent errorEvent)
        {
            AlertHandler(sender, errorEvent, true);

            // Use the stored last known valid location
            MapPosition mp = locationManager.CurrentSystemLocation;
            waitForUserInput = false;

            if (mp != null)
            {
                Bing.Maps.Location location = new Bing.Maps.Location(mp.Position.Latitude, mp.Position.Longitude);
                this.IsMePoiVisible = false;
                this.LocationName = mp.Label;
                this.CustomLocation = new CustomLocation("MePoi", new global::Utils.GeoPoint() { Latitude = location.Latitude, Longitude = location.Longitude }, global::Utils.PlaceType.PLACE_MYLOC);
                ResetMePoiFavorite();
                // Positions are set directly on the map layer rather than through Location, so the
                // LocationChanged callback does not run for this move.
                Bing.Maps.MapLayer.SetPosition(this, location);
                Bing.Maps.MapLayer.SetPosition(this.accuracyCircle, location);
                // Update the HighFrequencyModel.CurrentLocation to sync current location
                this.mapAppPageModel.HighFrequencyModel.CurrentLocation = location;

                this.mapAppPageModel.Activations.SetMapView(location, this.mapAppPageModel.HighFrequencyModel.MapZoomLevel, -1);
                IsMePoiVisible = true;
            }

            alertIsShowing = false;
        }

        /// <summary>
        /// Stores the user's answer as the auto-update setting, which raises the
        /// AlwaysAutoUpdateMyLocation handler above, then closes the message bar.
        /// </summary>
        private void AlertHandler(object sender, ErrorEvent errorEvent, bool autoUpdateLocation)
        {
            // Save the AlwaysAutoUpdateMyLocation flag
            this.mapAppPageModel.AlwaysAutoUpdateMyLocation = autoUpdateLocation;

            this.mapAppPageModel.Activations.CloseMessageBar(sender, errorEvent);
        }

        /// <summary>
        /// Displayed name of the pin; each change also updates the pin button's accessible name
        /// through LocationNameChanged.
        /// </summary>
        public static DependencyProperty LocationNameProperty =
            DependencyProperty.Register("LocationName", typeof(string), typeof(MePoi), new PropertyMetadata(string.Empty, LocationNameChanged));

        public string LocationName
        {
            get
            {
                return (string)GetValue(LocationNameProperty);
            }
            // Mirrors the name into the high-frequency model. The null check covers any set made
            // before the constructor stores the model.
            private set
            {
                // Save the current MePoi location name.
                SetValue(LocationNameProperty, value);

                if (this.mapAppPageModel != null)
                {
                    this.mapAppPageModel.HighFrequencyModel.CurrentLocationAddress = value;
                }
            }
        }

        private static void LocationNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MePoi owner = d as MePoi;
            string str = (string)e.NewValue;
            // The locating placeholder is left out of the accessible name, so with it the result
            // is the current-location caption alone once Trim removes the trailing space.
            string name = ResourceManager.Instance.CurrentLocation + " " + ((str == ResourceManager.Instance.LocatingFlyoutText) ? string.Empty : str);
            owner.MePoiButton.SetValue(AutomationProperties.NameProperty, name.Trim());
        }

        public static DependencyProperty ApproximateTextProperty =
            DependencyProperty.Register("ApproximateText", typeof(string), typeof(MePoi), new PropertyMetadata(ResourceManager.Instance.LocationApproximateText, null));

        /// <summary>
        /// Its value decides the feedback kind in reportProblemCommand, so the captions
        /// SetShowFixFlag assigns also steer that command.
        /// </summary>
        public static DependencyProperty ReportProblemCaptionProperty =
            DependencyProperty.Register("ReportProblemCaption", typeof(string), typeof(MePoi), new PropertyMetadata(ResourceManager.Instance.FixLocationText, null));

        public string ReportProblemCaption
        {
            get
            {
                return (string)GetValue(ReportProblemCaptionProperty);
            }
            private set
            {
                SetValue(ReportProblemCaptionProperty, value);
            }
        }

        /// <summary>
        /// Rebuilt each time the pin moves. It is the object put into SelectedPlace and compared
        /// with it when a surface closes.
        /// </summary>
        public static DependencyProperty CustomLocationProperty =
            DependencyProperty.Register("CustomLocation", typeof(CustomLocation), typeof(MePoi), new PropertyMetadata(null));
        public CustomLocation CustomLocation
        {
            get
            {
                return (CustomLocation)GetValue(CustomLocationProperty);
            }
            private set
            {
                SetValue(CustomLocationProperty, value);
            }
        }

        public static DependencyProperty IsNearbyEnabledProperty =
            DependencyProperty.Register("IsNearbyEnabled", typeof(bool), typeof(MePoi), new PropertyMetadata(false));

        public bool IsNearbyEnabled
        {
            get { return (bool)GetValue(IsNearbyEnabledProperty); }
            set { SetValue(IsNearbyEnabledProperty, value); }
        }

        public string ApproximateText
        {
            get
            {
                return (string)GetValue(ApproximateTextProperty);
            }
            private set
            {
                SetValue(ApproximateTextProperty, value);
            }
        }

        public static DependencyProperty ShowApproximateTextProperty=DependencyProperty.Register("ShowApproximateText", typeof(bool), typeof(MePoi),
            new PropertyMetadata(false));

        public bool ShowApproximateText
        {
            get
            {
                return (bool)GetValue(ShowApproximateTextProperty);
            }

            set
            {
                SetValue(ShowApproximateTextProperty, value);
            }
        }

        public static DependencyProperty ShowFixButtonProperty = DependencyProperty.Register("ShowFixButton", typeof(bool), typeof(MePoi),
            new PropertyMetadata(false));

        public bool ShowFixButton
        {
            get
            {
                return (bool)GetValue(ShowFixButtonProperty);
            }

            set
            {
                SetValue(ShowFixButtonProperty, value);
            }
        }

        /// <summary>
        /// Maps the trusted mode to UI state. ShowFixButton is true for the three editing modes and
        /// UNKNOWN_LOCATION, and false for TRUSTEDLOCATION and UNINITIALIZED. A mode without a case
        /// keeps the earlier text values.
        /// </summary>
        private void SetShowFixFlag(TrustedLocationMode tlm)
        {
            ShowFixButton = (tlm == TrustedLocationMode.EDITING_LOCATION || tlm == TrustedLocationMode.EDITING_ADDRESS || tlm == TrustedLocationMode.EDITING_GOOD_ADDRESS || tlm == TrustedLocationMode.UNKNOWN_LOCATION);

            switch (tlm)
            {
                case TrustedLocationMode.EDITING_ADDRESS:
                    ShowApproximateText = true;
                    ApproximateText = ResourceManager.Instance.LocationApproximateText;
                    ReportProblemCaption = ResourceManager.Instance.FixLocationText;
                    break;
                case TrustedLocationMode.EDITING_GOOD_ADDRESS:
                    ShowApproximateText = false;
                    ApproximateText = ResourceManager.Instance.LocationApproximateText;
                    ReportProblemCaption = ResourceManager.Instance.FixLocationText;
                    break;
                // EDITING_LOCATION uses the address-approximate text and the FixAddressText
                // caption, which reportProblemCommand reads as a location problem.
                case TrustedLocationMode.EDITING_LOCATION:
                    ApproximateText = ResourceManager.Instance.AddressApproximateText;
                    ReportProblemCaption = ResourceManager.Instance.FixAddressText;
                    ShowApproximateText = false;
                    break;
                // UNKNOWN_LOCATION also replaces the displayed name with the unknown-location
                // text.
                case TrustedLocationMode.UNKNOWN_LOCATION:
                    LocationName = ResourceManager.Instance.ErrorLocationUnknown;
                    ReportProblemCaption = ResourceManager.Instance.FixLocationText;
                    ShowApproximateText = false;
                    break;
                case TrustedLocationMode.TRUSTEDLOCATION:
                    ShowApproximateText = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Separate map element kept at the same map-layer position as the pin.
        /// </summary>
        public AccuracyCircle accuracyCircle { get; private set; }

        /// <summary>
        /// ShowDialog sets it; ShowFlyout and HideDialog clear it.
        /// </summary>
        public bool IsDragEnabled { get; set; }
     
        public static DependencyProperty LocationProperty =
            DependencyProperty.Register("Location", typeof(Bing.Maps.Location), typeof(MePoi), new PropertyMetadata(null, new PropertyChangedCallback(LocationChanged)));

        /// <summary>
        /// Static, so it is shared by every MePoi. The first non-null Location handled while no
        /// correction is active clears it, and MePoiReady reports that.
        /// </summary>
        internal static bool firstTime = true;
        /// <summary>
        /// Static. While true, IsMePoiVisible refuses to show the pin and UpdateViewForLocation
        /// only stores raw positions. It is set when the first position is too coarse or when the
        /// correction alert is raised, and cleared by the alert handlers and UpdateMyLocation.
        /// </summary>
        private static bool waitForUserInput = false;

        public Bing.Maps.Location Location
        {
            get
            {
                return (Bing.Maps.Location)GetValue(LocationProperty);
            }
            set
            {
                SetValue(LocationProperty, value);
            }
        }

        /// <summary>
        /// Kept in local settings so the correction alert is raised once across launches; a missing
        /// value reads as false.
        /// </summary>
        public bool AlertAlreadyShown
        {
            get
            {
                return ((Windows.Storage.ApplicationData.Current.LocalSettings.Values["AlertAlreadyShown"] != null) && (bool)Windows.Storage.ApplicationData.Current.LocalSettings.Values["AlertAlreadyShown"]);
            }
            set
            {
                Windows.Storage.ApplicationData.Current.LocalSettings.Values["AlertAlreadyShown"] = value;
            }
        }

        public static bool MePoiReady
        {
            get
            {
                return !firstTime;
            }           
        }

        /// <summary>
        /// Runs when Location changes and places the pin. On the first position with no active
        /// correction it stops tracking, clears corrections and aims for zoom 13. Later positions
        /// with stored corrections and auto update on may raise the alert or swap in the trusted
        /// position. It then rebuilds CustomLocation, moves the pin and circle, repositions an open
        /// flyout and zooms in when needed.
        /// </summary>
        public static void LocationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MePoi meLocation = d as MePoi;
            Bing.Maps.Location value = e.NewValue as Bing.Maps.Location;
            int zoomLevel = -1;

            if (meLocation != null && value != null)
            {
                if (firstTime && meLocation.locationManager.LocationCorrection == LocationManager.LocationCorrectionType.None)
                {
                    meLocation.mapAppPageModel.TrackingLocation = false;
                    meLocation.SetTrackingFeedback();
                    firstTime = false;
                    meLocation.RemoveAllUserCorrectedLocation();

                    zoomLevel = 13;

                    // A first position with accuracy above 200 waits for the user: the pin and
                    // circle are hidden, a selected MePoi place is cleared and the target zoom
                    // drops to 8. Assigning Location here runs this callback again when the value
                    // differs, with firstTime already false.
                    if (meLocation.locationManager.Accuracy > 200)
                    {
                        meLocation.IsMePoiVisible = false;
                        waitForUserInput = true;
                        meLocation.SetAccuracyCircleVisibility(false);
                        meLocation.Location = value = meLocation.locationManager.CurrentLocation;
                        if (meLocation.mapAppPageModel.SelectedPlace != null && meLocation.mapAppPageModel.SelectedPlace.Kind == PlaceType.PLACE_MYLOC)
                        {
                            meLocation.mapAppPageModel.SelectedPlace = null;
                        }
                        zoomLevel = 8;
                    }
                }
                else if (meLocation.locationManager.UserCorrectedLocationListSize > 0 
                    && meLocation.locationManager.LocationCorrection == LocationManager.LocationCorrectionType.None
                    && meLocation.mapAppPageModel.AlwaysAutoUpdateMyLocation)
                {
                    // Check for first time alert message
                    if (  !meLocation.AlertAlreadyShown
                        && meLocation.locationManager.LocationCorrection == LocationManager.LocationCorrectionType.None )
                    {
                        // Reached when stored corrections exist, none is active and auto update is
                        // on. The first time, the flags are set and the method returns before the
                        // pin moves; the alert handlers finish the work.
                        meLocation.AlertAlreadyShown = true;
                        waitForUserInput = true;
                        meLocation.alertIsShowing = true;
                        meLocation.ShowAlert();
                        return;
                    }

                    // Auto update User Corrected location when "Always auto update my location" is set to ON
                    if (meLocation.mapAppPageModel.AlwaysAutoUpdateMyLocation && MePoi.MePoiReady)
                    {

                        // Replaces the incoming position with the manager's trusted position and
                        // its label; a null trusted position keeps the incoming one.
                        MapPosition mp = meLocation.locationManager.GetCurrentTrustedLocation();
                        if (mp != null)
                        {
                            value = new Bing.Maps.Location(mp.Position.Latitude, mp.Position.Longitude);
                            meLocation.LocationName = mp.Label;
                        }
                    }

                }
                //update customlocation
                meLocation.CustomLocation = new CustomLocation("MePoi", new global::Utils.GeoPoint() { Latitude = value.Latitude, Longitude = value.Longitude }, global::Utils.PlaceType.PLACE_MYLOC);
                meLocation.ResetMePoiFavorite();
                // update lat long
                Bing.Maps.MapLayer.SetPosition(meLocation, value);
                Bing.Maps.MapLayer.SetPosition(meLocation.accuracyCircle, value);
                // if flyout is visible, update flyout's position
                if (meLocation.isFlyoutVisible)
                {
                    meLocation.MePoiFlyout.CalculateFlyoutPosition();
                }

                // update Mapview
                if (zoomLevel > 0  && zoomLevel > meLocation.mapAppPageModel.HighFrequencyModel.MapZoomLevel)
                {
                    // The map only zooms in. With a target of 13 and a current zoom of 10 the view
                    // recenters on the pin; with a current zoom of 15 it is left alone. A target
                    // of -1 means no change.
                    meLocation.mapAppPageModel.Activations.SetMapView(value, zoomLevel, -1);
                }

                MapsEventSource.Log.TraceLocationLocationUpdated();
            }
        }

        /// <summary>
        /// Derived from the two flags, for binding.
        /// </summary>
        public Visibility FlyoutVisibility
        {
            get
            {
                if (!this.IsFlyoutOrDialogVisible)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }
            
        /// <summary>
        /// The request is overridden to hidden while the dialog is open or the pin is hidden.
        /// Callers pass isAccuracyCircleInView to restore the last size-based decision.
        /// </summary>
        public void SetAccuracyCircleVisibility(bool visible)
        {
            if (IsDialogVisible || !IsMePoiVisible)
            {
                this.accuracyCircle.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.accuracyCircle.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public bool IsFlyoutOrDialogVisible
        {
            get
            {
                return isFlyoutVisible || isDialogVisible;
            }
        }

        public bool IsDialogVisible
        {
            get { return isDialogVisible; }
        }

        private Controls.Flyout MePoiFlyout
        {
            get
            {
                return mePoiFlyout.Value;
            }
        }

        /// <summary>
        /// Stored as an int in local settings so it survives restarts; a missing value reads as
        /// UNINITIALIZED. Every set reapplies SetShowFixFlag, even when the value does not change.
        /// </summary>
        public TrustedLocationMode ModeOfTrustedLocation
        {
            get
            {
                if (Windows.Storage.ApplicationData.Current.LocalSettings.Values["TrustedLocationMode"] != null)
                {
                    int iTLM = (int)Windows.Storage.ApplicationData.Current.LocalSettings.Values["TrustedLocationMode"];
                    return (TrustedLocationMode)iTLM;
                }
                else
                {
                    return TrustedLocationMode.UNINITIALIZED;
                }
            }
            set
            {
                Windows.Storage.ApplicationData.Current.LocalSettings.Values["TrustedLocationMode"] = (int)value;
                SetShowFixFlag(value);
            }
        }

        /// <summary>
        /// Last decision of UpdateAccuracyCircleSize; cleared when location becomes unavailable.
        /// </summary>
        private bool isAccuracyCircleInView;

        /// <summary>
        /// Backed by the control's own Visibility. A request to show becomes hidden while
        /// waitForUserInput is set, and the resulting value is copied to the high-frequency model.
        /// </summary>
        public bool IsMePoiVisible
        {
            get
            {
                return this.Visibility == Visibility.Visible;
            }
            set
            {
                bool newValue = value;
                if (newValue && waitForUserInput)
                {
                    newValue = false;
                }
                this.Visibility = newValue ? Visibility.Visible : Visibility.Collapsed;
                mapAppPageModel.HighFrequencyModel.IsMePoiVisible = newValue;
            }
        }

        /// <summary>
        /// An open flyout or dialog lifts the pin to 10000 above other map items; otherwise it sits
        /// at 0 while tracking and -1 when not.
        /// </summary>
        private void SetZIndex()
        {
            if (isFlyoutVisible || isDialogVisible)
            {
                Canvas.SetZIndex(this, 10000);
            }
            else
            {
                Canvas.SetZIndex(this, mapAppPageModel.TrackingLocation ? 0 : -1);
            }
        }

        /// <summary>
        /// Takes a new position with an optional address. The mode becomes EDITING_LOCATION at
        /// once. With no address, a reverse geocode fills it, and if it is still empty, or the
        /// given address equals the unknown-location text, the mode becomes UNKNOWN_LOCATION. The
        /// position is then recorded as a correction, the manager is forced to update, the dialog
        /// closes and the flyout opens with the address.
        /// </summary>
        public async void UpdateLocationAfterMoving(global::Utils.GeoPoint location, string address, bool isAddressApproximate)
        {
            SetAccuracyCircleVisibility(false);
   
            ModeOfTrustedLocation = TrustedLocationMode.EDITING_LOCATION;

            if (address.IsNullOrEmpty())
            {
                Utils.ReverseGeocodingResult locationInfo = await Helper.ReverseGeocoding(location.Latitude, location.Longitude, false);
                address = locationInfo.Address;
                mapAppPageModel.MyLocationAddress = locationInfo.AddressObject;
                if (address.IsNullOrEmpty())
                {
                    this.ModeOfTrustedLocation = TrustedLocationMode.UNKNOWN_LOCATION;
                }
                else
                {
                    ModeOfTrustedLocation = TrustedLocationMode.EDITING_LOCATION;
                }
            }
            else
            {
                if (address == ResourceManager.Instance.ErrorLocationUnknown)
                {
                    this.ModeOfTrustedLocation = TrustedLocationMode.UNKNOWN_LOCATION;
                }
                else
                {
                    ModeOfTrustedLocation = TrustedLocationMode.EDITING_LOCATION;
                }
            }

            // update location cache.
            MapPosition position = locationManager.CurrentSystemLocation;
            // ADDRESS_APPROXIMATE when the caller marks the address as approximate, EXACT
            // otherwise.
            AccuracyType accuracyKind = isAddressApproximate ? AccuracyType.ADDRESS_APPROXIMATE : AccuracyType.EXACT;
            MapPosition userReportedPosition = new Common.MapPosition(location, 1.0, address, accuracyKind);

            locationManager.AddUserCorrectedLocation(position, userReportedPosition);


            locationManager.ForceLocationUpdate();
            HideDialog();           

            ShowFlyoutWithAddress(address);
        }

        private void MePoi_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            VisualStateManager.GoToState(this, "Hover", mapAppPageModel.IsAnimationsEnabled);
        }

        private void MePoi_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            VisualStateManager.GoToState(this, "Normal", mapAppPageModel.IsAnimationsEnabled);
        }

        /// <summary>
        /// A press closes an open flyout; otherwise it goes to the page's drag handler. Marking it
        /// handled stops the routed event from bubbling further.
        /// </summary>
        private void MePoi_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            if (isFlyoutVisible)
            {
                HideFlyout();
            }
            else
            {
                mapAppPageModel.DragPinHandler(sender, e);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Marked handled so the tap stops at the pin.
        /// </summary>
        private void MePoiPin_Tapped(object sender, TappedRoutedEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// With nothing open, or with the flyout open, the flyout is flipped; with only the dialog
        /// open, the dialog is closed.
        /// </summary>
        private void MePoiButton_Click(object sender, RoutedEventArgs e)
        {
            if (!isFlyoutVisible && !isDialogVisible)
            {
                ToggleFlyoutVisibility();
            }
            else if (isFlyoutVisible)
            {
                ToggleFlyoutVisibility();
            }
            else if (isDialogVisible)
            {
                ToggleDialogVisibility();
            }
        }

        /// <summary>
        /// Writes into the dialog's text box when it is found. A null or empty string leaves the
        /// existing text and focus as they are.
        /// </summary>
        private void SetDialogText(string str, bool hasFocus)
        {
            TextBox addressTextBox = MePoiDialogPopup.FindName("EnteredAddressField") as TextBox;

            if (addressTextBox != null && !str.IsNullOrEmpty())
            {
                addressTextBox.Text = str;
                if (hasFocus)
                {
                    addressTextBox.Focus(FocusState.Programmatic);
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the text box is not found.
        /// </summary>
        private string GetDialogText()
        {
            TextBox addressTextBox = MePoiDialogPopup.FindName("EnteredAddressField") as TextBox;

            if (addressTextBox != null)
            {
                return addressTextBox.Text;
            }
            return string.Empty;
        }

        /// <summary>
        /// Opens the address dialog under the pin. It stops tracking, turns type-to-search off,
        /// shows the pin without the circle, switches to the drag asset, pre-fills the box when
        /// asked and the name is neither empty nor the unknown text, shifts the map when the dialog
        /// would be clipped, and finally selects the pin and enables dragging. Nothing opens while
        /// location is disabled.
        /// </summary>
        private void ShowDialog(bool prePopulateAddress, bool centerDialog = false)
        {
            if (initialGeocode == false)
            {
                GetAddressForCurrentLocation();
                initialGeocode = true;
            }

            if (!explicitlyDisabled)
            {
                // if we're showing editing, we're no longer tracking.
                mapAppPageModel.TrackingLocation = false;

                this.isDialogVisible = true;
                mapAppPageModel.TypeToSearchActive = false;
                IsMePoiVisible = true;
                this.SetAccuracyCircleVisibility(false);

                if (prePopulateAddress && !LocationName.IsNullOrEmpty() && LocationName != ResourceManager.Instance.ErrorLocationUnknown)
                {
                    SetDialogText(LocationName, true);
                }
                else
                {
                    SetDialogText(string.Empty, true);
                }

                VisualStateManager.GoToState(this, "DisplayDragMePoiAsset", mapAppPageModel.IsAnimationsEnabled);

                // Fixed popup offsets place the dialog relative to the pin;
                // CalculateDialogPosition then moves the map, not the popup.
                MePoiDialogPopup.HorizontalOffset = -180;
                MePoiDialogPopup.VerticalOffset = 80;
                MePoiDialogPopup.IsOpen = true;

                TextBlock watermarkTextBlock = MePoiDialogPopup.FindName("EnterAddressWatermarkField") as TextBlock;
                TextBox addressTextBox = MePoiDialogPopup.FindName("EnteredAddressField") as TextBox;

                if (watermarkTextBlock != null && addressTextBox != null)
                {
                    watermarkTextBlock.Visibility = addressTextBox.Text.IsNullOrEmpty() ? Visibility.Visible : Visibility.Collapsed;

                    addressTextBox.Focus(FocusState.Programmatic);
                }

                MePoiDialogPopup.UpdateLayout();

                Bing.Maps.Location loc = null;

                // When the dialog would be clipped, the returned shift is applied to the map
                // center, latitude added and longitude subtracted, at the current zoom.
                if (CalculateDialogPosition(out loc))
                {
                    this.mapAppPageModel.Activations.SetMapView(new Bing.Maps.Location(this.mapControl.Center.Latitude + loc.Latitude, this.mapControl.Center.Longitude - loc.Longitude), this.mapAppPageModel.HighFrequencyModel.MapZoomLevel, -1);
                }

                mapAppPageModel.SelectedPlace = CustomLocation;
                IsDragEnabled = true;
                SetZIndex();
            }
        }

        /// <summary>
        /// Decides whether the map must move for the dialog to fit and returns the shift in
        /// degrees. The dialog spans 165 pixels on each side of the pin's screen point, and its
        /// bottom sits DIALOG_HEIGHT + 20 below it. When the result list is shown, the left limit
        /// becomes 355. Returns false with a null shift when nothing needs to move or
        /// CustomLocation is null.
        /// </summary>
        private bool CalculateDialogPosition(out Bing.Maps.Location shiftLatLon)
        {
            bool viewChanged = false;

            shiftLatLon = null;

            int hPadding = 10, vPadding = 20;

            global::Utils.Place pt = this.CustomLocation;

            if (pt != null)
            {
                Bing.Maps.Location loc = new Bing.Maps.Location(pt.LatLong.Latitude, pt.LatLong.Longitude);
                Windows.Foundation.Point dialogPosition = GeoMath.GetCurrentMapViewPixelForLocation(loc);

                double halfWindowWidth = mapAppPageModel.WindowRect.Width;
                double halfWindowHeight = mapAppPageModel.WindowRect.Height;

                double left = dialogPosition.X - 165;
                double top = dialogPosition.Y + DIALOG_HEIGHT + 20;
                double right = dialogPosition.X + 165;

                double realedX = 0;
                double realedY = 0;

                int thresholdXLeft = 0;
                if (!mapAppPageModel.VerticalListHidden)
                {
                    // Account for the Resulting List and clear space.
                    thresholdXLeft = 355;
                }

                // figure out horizonal shift, if any
                if (left < thresholdXLeft)
                {
                    // With the list shown, a pin at X = 300 gives left = 135, below 355, so
                    // realedX = 355 - 135 + 10 = 230. Without the list the limit is 0. On the
                    // right, a pin at X = 1,300 with a width of 1,366 gives right = 1,465 and
                    // realedX = 1,366 - 1,465 - 10 = -109.
                    viewChanged = true;
                    realedX = thresholdXLeft - left + hPadding;
                }
                else if (right > halfWindowWidth)
                {
                    viewChanged = true;
                    realedX = halfWindowWidth - right - hPadding;
                }

                // figure out the vertical shift, if any.
                if (top + 70 > halfWindowHeight)  // 70, gap between the screen bottom and the dialog box bottom
                {
                    // With a height of 768, a pin at Y = 600 gives top = 760, and 760 + 70 exceeds
                    // 768, so realedY = 768 - 760 - 70 = -62. A pin above Y = 20 instead gets
                    // realedY = 20 - Y.
                    viewChanged = true;
                    realedY = halfWindowHeight - top - 70;
                }
                else if (dialogPosition.Y < vPadding)
                {
                    viewChanged = true;
                    realedY = vPadding - dialogPosition.Y;
                }

                if (viewChanged)
                {
                    try
                    {
                        // The shifted pixel (X + realedX, Y - realedY) is turned back into a
                        // location, and the shift is that location minus the pin's. If the
                        // conversion throws, the shift is zero, so the map stays put while true is
                        // still returned.
                        Bing.Maps.Location pointLocationInMapCoordinate = GeoMath.GetCurrentLocationForMapViewPixel(dialogPosition.X + realedX, dialogPosition.Y - realedY);
                        shiftLatLon = new Bing.Maps.Location( pointLocationInMapCoordinate.Latitude - loc.Latitude, pointLocationInMapCoordinate.Longitude - loc.Longitude);
                    }
                    catch
                    {
                        shiftLatLon = new Bing.Maps.Location(0.0, 0.0);
                    }
                }
            }
            return viewChanged;
        }

        /// <summary>
        /// Undoes ShowDialog: type-to-search back on, popup closed, dragging off, selection cleared
        /// when it is still this pin, default asset and tracking visuals restored, circle
        /// visibility from the last in-view decision, and z-order recomputed. Tracking itself is
        /// not switched back on.
        /// </summary>
        public void HideDialog()
        {
            mapAppPageModel.TypeToSearchActive = true;
            MePoiDialogPopup.IsOpen = false;
            isDialogVisible = false;
            IsDragEnabled = false;
            if (mapAppPageModel.SelectedPlace == CustomLocation)
            {
                mapAppPageModel.SelectedPlace = null;
            }
            VisualStateManager.GoToState(this, "DisplayDefaultMePoiAsset", mapAppPageModel.IsAnimationsEnabled);
            SetTrackingFeedback();

            SetAccuracyCircleVisibility(this.isAccuracyCircleInView);
            SetZIndex();
        }

        /// <summary>
        /// Even the MePOILocationFlyout must be hidden when the MePoi editing option is invoked.
        /// </summary>
        public void UpdateMyLocation(bool centerDialog = false)
        {
            // Closes the flyout, hides the pin and circle, and clears waitForUserInput so
            // ShowDialog can show the pin again. Nothing happens while location is disabled.
            if (!explicitlyDisabled)
            {
                HideFlyout();
                IsMePoiVisible = false;
                SetAccuracyCircleVisibility(false);
                waitForUserInput = false;

                // Use ShowDialog instead of ShowFlyout to be consistent for visual experience as
                // from top & bottom navigation bar.
                // Prepopulat address if the TLM is not UNINITIALIZED
                bool prePopulateAddress = this.ModeOfTrustedLocation == TrustedLocationMode.UNINITIALIZED ? false : true;
                // The box is pre-filled unless no mode was ever saved; the mode's captions are
                // reapplied afterwards.
                ShowDialog(prePopulateAddress, centerDialog);
                SetShowFixFlag(this.ModeOfTrustedLocation);
            }
        }

        /// <summary>
        /// Selects existing text so typing replaces it. The sender must be a TextBox, or reading
        /// Text throws.
        /// </summary>
        public void HandleGotFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb.Text.Length > 0)
            {
                tb.SelectAll();
            }
        }

        /// <summary>
        /// Enter geocodes non-empty text and shows progress, Escape closes the dialog, and Add or
        /// Subtract are only marked handled so they go no further. Enter tests IsEmpty, while
        /// HandleClick_DoGeocode also rejects text that is only whitespace.
        /// </summary>
        public void HandleKeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key == Windows.System.VirtualKey.Enter)
            {
                string text = GetDialogText();

                if (!text.IsEmpty())
                {
                    mapAppPageModel.ShowProgressBar = true;
                    Utils.Helper.Geocoding(text, GetGeocodingResults);
                }
                e.Handled = true;
            }
            else if (e.Key == Windows.System.VirtualKey.Escape)
            {
                HideDialog();
                e.Handled = true;
            }
            else if (e.Key == Windows.System.VirtualKey.Add | e.Key == Windows.System.VirtualKey.Subtract)
            {
                e.Handled = true;
            }
        }

        public void HandleTextChanged(object sender, RoutedEventArgs e)
        {
            if (sender is TextBox)
            {
                string text = GetDialogText();
                bool newStatus = text.IsEmpty();

                TextBlock watermarkTextBlock = MePoiDialogPopup.FindName("EnterAddressWatermarkField") as TextBlock;

                if (watermarkTextBlock != null)
                {
                    watermarkTextBlock.Visibility = newStatus ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Button path of the same geocode as Enter in HandleKeyDown; the result arrives in
        /// GetGeocodingResults.
        /// </summary>
        public void HandleClick_DoGeocode(object sender, RoutedEventArgs e)
        {
            string text = GetDialogText();

            if (!text.IsNullOrWhiteSpace())
            {
                mapAppPageModel.ShowProgressBar = true;
                Utils.Helper.Geocoding(text, GetGeocodingResults);
            }
        }

        /// <summary>
        /// Callback of Helper.Geocoding, moved to the UI thread. Progress is hidden and the dialog
        /// closed in every case; with at least one result only the first is used, otherwise an
        /// error is reported.
        /// </summary>
        private void GetGeocodingResults(SearchData result)
        {
            global::Utils.Dispatcher.DispatchOnUIThread(new DispatchedHandler(() =>
            {
                mapAppPageModel.ShowProgressBar = false;
                HideDialog();

                if (result != null && result.Locations != null && result.Locations.Count > 0)
                {
                    // The mode becomes EDITING_ADDRESS, then EDITING_GOOD_ADDRESS when the first
                    // result is not approximate. UpdateFlyoutForLocation reads this mode to choose
                    // the accuracy kind, so it must be set before that call.
                    ModeOfTrustedLocation = TrustedLocationMode.EDITING_ADDRESS;
                    bool isAddressApproximate = result.Locations[0].IsLocationApproximate;
                    Address address = new Address(result.Locations[0]);
                    mapAppPageModel.MyLocationAddress = address;
                    string addressName = address.OneLineAddress;
                    global::Utils.GeoPoint nav = result.Locations[0].LatLong;
                    MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();
                    propertyBag.AddString("Address", address.OneLineAddress);
                    Instrumentation.LogClientClickEvent("GeocodingAddress", "Map", propertyBag);
                    if (!isAddressApproximate)
                    {
                        ModeOfTrustedLocation = TrustedLocationMode.EDITING_GOOD_ADDRESS;
                    }

                    this.UpdateFlyoutForLocation(new Bing.Maps.Location(nav.Latitude, nav.Longitude), addressName);

                    // UpdateFlyoutForLocation has already opened the flyout through
                    // ShowFlyoutWithAddress; ShowFlyout runs the full flyout path again, including
                    // the circle step.
                    ShowFlyout();
                }
                else
                {
                    // No result: the error is reported and the flyout reopens at the old position.
                    mapAppPageModel.Errors.LocationNotFound();
                    ShowFlyout();
                }
            }), false);
        }

        /// <summary>
        /// Adds the pin's position as a custom favorite. At 100 or more favorites it stops with a
        /// recoverable error. A copy of CustomLocation with type PLACE_CUSTOM and the current name
        /// as its title is handed to FavoritesHelper, tracking is switched off, and the pin's own
        /// location is marked as a favorite.
        /// </summary>
        private void ToggleFavorite_Command(object cmdParam)
        {
            // max fav. Place sets to 100
            if (mapAppPageModel.FavoritesPageModel.FavoritePlaces.Count >= 100)
            {
                ErrorManager.AddErrorEvent(ErrorTypes.RECOVERABLE, ResourceManager.Instance.FavMaxErrorMessage, false);
                return;
            }

            CustomLocation.FlyoutTitle = LocationName;

            CustomLocation mePOILocation = new CustomLocation(CustomLocation.Name, CustomLocation.LatLong, global::Utils.PlaceType.PLACE_CUSTOM);
            mePOILocation.FlyoutTitle = CustomLocation.FlyoutTitle;
            FavoritesHelper.SetupCommandForMePoiFavorite(mePOILocation);

            // You are trying to add your location to Bookmark Manager where location is dynamic.
            if (mapAppPageModel.TrackingLocation)
            {
                // Since you are doing a manual action related to your "My Location",
                // disable "Track my location" when MePoi is tapped.
                // This will prevent the twitch in map BF effect.
                mapAppPageModel.TrackingLocation = false;
            }
            
            // Default for Clicking on the MePoi BookMark button would be to call Add to Favorite command
            mePOILocation.FavoritesCommand = new CommandObject((object param) => { FavoritesHelper.ExecuteFavoritesCommand(param, mePOILocation); });

            // The copy takes over the favorite mark, so ExecuteFavoritesCommand sees the pin's
            // current state.
            if (CustomLocation.IsFavorite)
            {
                mePOILocation.IsFavorite = true;
            }

            FavoritesHelper.ExecuteFavoritesCommand(null, mePOILocation);
            SetMePoiFavorite();
        }

        /// <summary>
        /// Marks the current CustomLocation as a favorite; does nothing when it is null or already
        /// marked.
        /// </summary>
        public void SetMePoiFavorite()
        {
            if (CustomLocation != null && CustomLocation.IsFavorite == false)
            {
                CustomLocation.IsFavorite = true;
            }
        }

        /// <summary>
        /// Clears the favorite mark. It runs after each new CustomLocation is built, because every
        /// new object starts a fresh pin position.
        /// </summary>
        public void ResetMePoiFavorite()
        {
            if (CustomLocation != null)
            {
                CustomLocation.IsFavorite = false;
            }
        }
    }
}
