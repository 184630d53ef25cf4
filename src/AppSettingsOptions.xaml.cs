using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.ComponentModel;

using Windows.Storage;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Media.Animation;

using DataTypes;
using Requests;
using Map.Controls;
using Map.Utils;

namespace Map
{
    /// <summary>
    /// Page for access to the global application settings
    /// </summary>
    public sealed partial class AppSettingsOptions : FlyoutPane, INotifyPropertyChanged
    {
        #region Private data

        /// <summary>
        /// Model_PropertyChanged and the click handlers dereference this field directly, so it must
        /// be set before any setting changes or any button is clicked.
        /// </summary>
        DataTypes.AppPageModel Model; // Primary view model reference

        /// <summary>
        /// Property change handler
        /// </summary>
        private PropertyChangedEventHandler _propertyChanged = (s, a) => { };

        /// <summary>
        /// Called when a property value changes
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Only the add and remove accessors are suppressed; the backing delegate starts as an
            // empty lambda, so raising it never needs a null check.
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Generated code.")]
            add { _propertyChanged += value; }

            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Generated code.")]
            remove { _propertyChanged -= value; }
        }

        /// <summary>
        /// Signals a bindable dependency property change handler
        /// </summary>
        /// <param name="propertyName">Name of the relevant property</param>
        /// <param name="core">Custom handler tasks</param>
        /// <returns></returns>
        private static PropertyChangedCallback SignalPropertyChange(string propertyName, Action<AppSettingsOptions, DependencyPropertyChangedEventArgs> core = null)
        {
            // The returned callback raises PropertyChanged with the given name after the optional
            // core step has run, so listeners see the state that core left behind.
            return (d, e) =>
            {
                // This callback is only ever registered on AppSettingsOptions properties, so d is
                // always this type.
                AppSettingsOptions p = d as AppSettingsOptions;

                // Perform additional handling when needed
                if (null != core)
                    core(p, e);

                // Raise property change notification
                p._propertyChanged(p, new PropertyChangedEventArgs(propertyName));
            };
        }

        #endregion

        /// <summary>
        /// The switches and the region list bind to the page model; each change the model raises
        /// is saved by Model_PropertyChanged.
        /// </summary>
        public AppSettingsOptions()
        {
            this.InitializeComponent();
            this.Model = App.Current.Model;
            this.DataContext = this.Model;
            this.Model.PropertyChanged += this.Model_PropertyChanged;
        }

        #region Dependency properties

        /// <summary>
        /// Property backer
        /// </summary>
        public static DependencyProperty ShowClearHistoryConfirmationProperty =
            DependencyProperty.Register("ShowClearHistoryConfirmation", typeof(bool), typeof(AppSettingsOptions), new PropertyMetadata(false, SignalPropertyChange("ShowClearHistoryConfirmation")));

        /// <summary>
        /// Gets or sets whether the search history cleared confirmation is shown
        /// </summary>
        public bool ShowClearHistoryConfirmation
        {
            get { return (bool)GetValue(ShowClearHistoryConfirmationProperty); }
            set { SetValue(ShowClearHistoryConfirmationProperty, value); }
        }

        /// <summary>
        /// Property backer
        /// </summary>
        public static DependencyProperty ShowClearHistoryLocationConfirmationProperty =
            DependencyProperty.Register("ShowClearLocationHistoryConfirmation", typeof(bool), typeof(AppSettingsOptions), new PropertyMetadata(false, SignalPropertyChange("ShowClearLocationHistoryConfirmation")));

        /// <summary>
        /// Gets or sets whether the location history cleared confirmation is shown
        /// </summary>
        public bool ShowClearLocationHistoryConfirmation
        {
            // The property is registered under "ShowClearLocationHistoryConfirmation", the same
            // name the XAML binding and the change notification use, even though the backing field
            // is named differently.
            get { return (bool)GetValue(ShowClearHistoryLocationConfirmationProperty); }
            set { SetValue(ShowClearHistoryLocationConfirmationProperty, value); }
        }

        #endregion


        #region Event handlers

        /// <summary>
        /// Occurs when the page first becomes visible
        /// </summary>
        /// <param name="sender">The XAML page</param>
        /// <param name="e">Event arguments</param>
        private void AppSettingsOptions_Loaded(object sender, RoutedEventArgs e)
        {
            // Both confirmations are reset each time the pane loads, so a "cleared" message from
            // an earlier visit is not shown again.
            ShowClearHistoryConfirmation = false;
            ShowClearLocationHistoryConfirmation = false;

            // The unit buttons show the model's units; checking one writes its unit back.
            this.CelsiusButton.IsChecked = this.Model.TemperatureUnitType == TemperatureUnit.Celsius;
            this.FahrenheitButton.IsChecked = this.Model.TemperatureUnitType == TemperatureUnit.Fahrenheit;
            this.KmButton.IsChecked = this.Model.DistanceUnitType == DataTypes.Directions.DistanceUnit.Km;
            this.MilesButton.IsChecked = this.Model.DistanceUnitType == DataTypes.Directions.DistanceUnit.Mi;
        }

        /// <summary>
        /// Updates the header image dimensions as the view size changes
        /// </summary>
        /// <param name="sender">The XAML page</param>
        /// <param name="e">Event arguments</param>
        private void AppSettingsOptions_LayoutUpdated(object sender, object e)
        {
            // The header is scaled down only when its text is wider than its container. The
            // zero-width check skips the first layout passes, before the container has been
            // measured.
            if (OptionsHeader.ActualWidth > HeaderContainer.ActualWidth && HeaderContainer.ActualWidth > 0)
            {
                HeaderViewbox.Stretch = Windows.UI.Xaml.Media.Stretch.Uniform;
            }
            else
            {
                HeaderViewbox.Stretch = Windows.UI.Xaml.Media.Stretch.None;
            }
        }

        /// <summary>
        /// Occurs when a temperature unit button is checked; sets that unit on the view model
        /// </summary>
        /// <param name="sender">The checked button</param>
        /// <param name="e">Event arguments</param>
        private void TemperatureUnit_Checked(object sender, RoutedEventArgs e)
        {
            this.Model.TemperatureUnitType = sender == this.CelsiusButton ? TemperatureUnit.Celsius : TemperatureUnit.Fahrenheit;
        }

        /// <summary>
        /// Occurs when a distance unit button is checked; sets that unit on the view model
        /// </summary>
        /// <param name="sender">The checked button</param>
        /// <param name="e">Event arguments</param>
        private void DistanceUnit_Checked(object sender, RoutedEventArgs e)
        {
            this.Model.DistanceUnitType = sender == this.KmButton ? DataTypes.Directions.DistanceUnit.Km : DataTypes.Directions.DistanceUnit.Mi;
        }

        #endregion

        #region Property change handling

        /// <summary>
        /// Occurs when a view model property changes; persists and logs the setting.
        /// </summary>
        /// <param name="sender">Lower level event sender</param>
        /// <param name="e">Lower level event arguments</param>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names not listed here are ignored, and nothing is saved for them.
            switch (e.PropertyName)
            {
                case "DistanceUnitType":
                {
                    Instrumentation.LogClientClickEvent("KmToMilesSetting", "Settings");
                    // Distance and temperature units are saved as the enum's string form, so any
                    // code that reads them back must parse that name.
                    ApplicationData.Current.RoamingSettings.Values["DistanceUnitType"] = this.Model.DistanceUnitType.ToString();
                    break;
                }
                case "TemperatureUnitType":
                {
                    ApplicationData.Current.RoamingSettings.Values[App.PLM_TEMP_UNIT] = this.Model.TemperatureUnitType.ToString();
                    break;
                }
                case "AlwaysAutoUpdateMyLocation":
                {
                    if (this.Model.AlwaysAutoUpdateMyLocation == true)
                    {
                        Instrumentation.LogClientClickEvent("AutoUpdateLocationSettingEnabled", "Settings");
                    }
                    else
                    {
                        // Switching auto-update off also stops active location tracking, so the
                        // current session no longer follows the user.
                        this.Model.TrackingLocation = false;
                        Instrumentation.LogClientClickEvent("AutoUpdateLocationSettingDisabled", "Settings"); 

                    }
                    // This value goes to LocalSettings, unlike the search-history, bird's-eye and
                    // region settings, which roam between devices. Zoom is also local.
                    ApplicationData.Current.LocalSettings.Values["AlwaysAutoUpdateMyLocation"] = this.Model.AlwaysAutoUpdateMyLocation;
                    break;
                }
                case "AlwaysShowZoom":
                {
                    if (this.Model.AlwaysShowZoom == true)
                    {
                        Instrumentation.LogClientClickEvent("ZoomSettingEnabled", "Settings");
                    }
                    else
                    {
                        Instrumentation.LogClientClickEvent("ZoomSettingDisabled", "Settings"); 

                    }

                    ApplicationData.Current.LocalSettings.Values["AlwaysShowZoom"] = this.Model.AlwaysShowZoom;

                    break;
                }
                case "AlwaysShowBirdsEye":
                {
                    if (this.Model.AlwaysShowBirdsEye == true)
                    {
                        Instrumentation.LogClientClickEvent("BirdEyeSettingEnabled", "Settings");
                    }
                    else
                    {
                        Instrumentation.LogClientClickEvent("BirdEyeSettingDisabled", "Settings"); 
                    }

                    ApplicationData.Current.RoamingSettings.Values["AlwaysShowBirdsEye"] = this.Model.AlwaysShowBirdsEye;
                    break;
                }
                case "EnableHistory":
                {
                    if (this.Model.EnableHistory == true)
                    {
                        Instrumentation.LogClientClickEvent("SearchHistorySettingEnabled", "Settings");
                    }
                    else
                    {
                        Instrumentation.LogClientClickEvent("SearchHistorySettingDisabled", "Settings"); 
                    }
                    ApplicationData.Current.RoamingSettings.Values["EnableHistory"] = this.Model.EnableHistory;
                    break;
                }
                case "AppRegion":
                {
                    var pb = new MapInstrumentationPropertyBag();
                    // A region change is logged only when an earlier region was saved, so the
                    // first save records no event. The stored value must be read before it is
                    // overwritten below, or FromRegion would equal ToRegion.
                    if (ApplicationData.Current.RoamingSettings.Values["AppRegion"] != null)
                    {
                        // The stored value is cast to string, which relies on this key only ever
                        // being written as a TwoLetterCode.
                        string ar = (string)ApplicationData.Current.RoamingSettings.Values["AppRegion"];
                        pb.AddString("FromRegion", ar);
                        pb.AddString("ToRegion", this.Model.AppRegion.TwoLetterCode);
                        Instrumentation.LogClientClickEvent("AppRegionSetting", "Settings", pb);
                    }

                    ApplicationData.Current.RoamingSettings.Values["AppRegion"] = this.Model.AppRegion.TwoLetterCode;
                    MainPage.globalPage.ResetMarket();
                    break;
                }
            }
        }

        #endregion

        #region UI interaction event handlers

        /// <summary>
        /// Occurs when the user presses the back button in the sliding header (which returns to the settings screen)
        /// </summary>
        /// <param name="sender">The UI button</param>
        /// <param name="e">Interaction arguments</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Generated code.")]
        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            CloseAndGoToSettings();
        }

        /// <summary>
        /// Occurs when the clear history button is tapped
        /// </summary>
        /// <param name="sender">The UI button</param>
        /// <param name="e">Gesture arguments</param>
        private void ClearHistory_Click(object sender, RoutedEventArgs e)
        {
            // Logging is skipped when the history is missing, but the ClearHistory call below
            // still dereferences it unconditionally.
            if (Map.SearchHistory.RoamingSearchHistory != null)
            {
                MapInstrumentationPropertyBag pb = new MapInstrumentationPropertyBag();
                pb.AddInt("NumberCleared", Map.SearchHistory.RoamingSearchHistory.GetHistoryCount());
                Instrumentation.LogClientClickEvent("ClearHistorySetting", "Settings", pb);
            }

            Map.SearchHistory.RoamingSearchHistory.ClearHistory();
            ShowClearHistoryConfirmation = true;
            // Clearing the current query keeps an existing search term from showing up again after
            // the history is gone.
            this.Model.CurrentQuery = String.Empty;
        }

        /// <summary>
        /// Occurs when the clear location history button is tapped
        /// </summary>
        /// <param name="sender">The UI button</param>
        /// <param name="e">Gesture arguments</param>
        private void ClearLocationHistory_Click(object sender, RoutedEventArgs e)
        {
            var rootPage = MainPage.globalPage;
            var locMan = rootPage.LocationManager;

            MapInstrumentationPropertyBag pb = new MapInstrumentationPropertyBag();
            // The count is read before RemoveAllUserCorrectedLocation runs; reading it afterwards
            // would report zero.
            pb.AddInt("NumberCleared", locMan.UserCorrectedLocationListSize);
            Instrumentation.LogClientClickEvent("ClearLocationHistorySetting", "Settings", pb);


            // when clearing out location history go back to 'first time' state
            MePoi.firstTime = true;

            // turn off my location to prevent the location from updating before it should
            Model.TrackingLocation = false;

            // Tracking is switched off just before this call, so the cleared list is not refilled
            // by a location update before ForceLocationUpdate runs.
            locMan.RemoveAllUserCorrectedLocation();

            locMan.ForceLocationUpdate();

            ShowClearLocationHistoryConfirmation = true;
            // A new user id is generated after clearing, so later events are not linked to the
            // cleared history.
            App.Current.GenerateUserId(false);
        }

        #endregion
    }
}
