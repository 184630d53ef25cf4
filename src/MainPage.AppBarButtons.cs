using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.ApplicationModel.DataTransfer;
using Windows.Data.Xml.Dom;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Foundation.Metadata;
using Windows.Networking.PushNotifications;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Automation.Provider;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Notifications;

// The Basic Page item template is documented at http://go.microsoft.com/fwlink/?LinkId=234237

namespace Map
{
    using Map.Annotations;
    using Map.AppState.AppControllers;
    using Map.AppState.AppModel.MapPage;
    using Map.Controls;
    using Map.Utils;
    using Directions = Map.Controls.Directions;
    using Results;
    using Search;
    using Point = Windows.Foundation.Point;
    using Rectangle = Windows.UI.Xaml.Shapes.Rectangle;
    using SettingsFlyout = Map.Controls.SettingsFlyout;
    using LocationTrackingAgent;
    using Windows.Storage;
    using Windows.System;
    using Windows.Globalization;

    public sealed partial class MainPage : global::Map.Controls.LayoutAwarePage, IGeoBlockCallback, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        #region resources

        private static global::Map.Controls.PlaceTemplateSelector PinTemplateSelector
        {
            get { return global::Map.Utils.Helper.LoadXamlComponent<global::Map.Controls.PlaceTemplateSelector>("ms-appx:///Templates/PinTemplateSelector.xaml"); }
        }
        private static global::Map.Controls.PlaceTemplateSelector FlyoutTemplateSelector
        {
            get { return global::Map.Utils.Helper.LoadXamlComponent<global::Map.Controls.PlaceTemplateSelector>("ms-appx:///Templates/FlyoutTemplateSelector.xaml"); }
        }
        private static global::Map.Controls.PlaceTemplateSelector ListTemplateSelector
        {
            get { return global::Map.Utils.Helper.LoadXamlComponent<global::Map.Controls.PlaceTemplateSelector>("ms-appx:///Templates/ListTemplateSelector.xaml"); }
        }
        private static global::Map.Controls.GenericTemplateSelector DetailTemplateSelector
        {
            get { return global::Map.Utils.Helper.LoadXamlComponent<global::Map.Controls.GenericTemplateSelector>("ms-appx:///Templates/DetailTemplateSelector.xaml"); }
        }

        private static global::Map.Controls.PlaceTemplateSelector PlaceDetailTemplateSelector
        {
            get { return global::Map.Utils.Helper.LoadXamlComponent<global::Map.Controls.PlaceTemplateSelector>("ms-appx:///Templates/PlaceDetailTemplateSelector.xaml"); }
        }
        private static global::Map.Controls.LandmarkTemplateSelector FavoriteLandmarkTemplateSelector
        {
            get { return global::Map.Utils.Helper.LoadXamlComponent<global::Map.Controls.LandmarkTemplateSelector>("ms-appx:///Templates/FavoriteLandmarkTemplateSelector.xaml"); }
        }

        private static global::Map.Controls.ResultSurfaceTemplateSelector ResultSurfaceTemplateSelector
        {
            get
            {
                return global::Map.Utils.Helper.LoadXamlComponent<global::Map.Controls.ResultSurfaceTemplateSelector>(
                    "ms-appx:///Templates/ResultSurfaceTemplateSelector.xaml");
            }
        }

        #endregion
        #region callbacks
        /// <summary>
        /// NavBar OnOpened
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="o"></param>
        private void AdjustForCommandBarOpened(object sender, object o)
        {
            if (model.AppBarsOpen)
            {
                // Handle instrumentation of events that react to the command bar showing.
                InstrumentationHelperFunctions.Instrument_PanAfterSearch_End();
                InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_End();
                InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_End();
            }
            NavBar.IsOpen = model.AppBarsOpen;
        }

        /// <summary>
        /// NavBar OnClosed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="o"></param>
        private void AdjustForCommandBarClosed(object sender, object o)
        {
            bool trackingLocation = model.TrackingLocation;
            if (trackingLocation)
            {
                if (!CheckPositionStatus(LocationManager.GetGeolocationPositionStatus()))
                {
                    trackingLocation = false;
                }
                model.TrackingLocation = trackingLocation;
            }
        }

        /// <summary>
        /// Authentication button OnClicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="routedEventArgs"></param>
        private void AuthenticationConnectedButton_OnClicked(object sender, RoutedEventArgs routedEventArgs)
        {
            Navigate("Map");
        }

        /// <summary>
        /// nav to Favorites bar button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FavoritesAppBarButton_Click(object sender, RoutedEventArgs e)
        {
            Navigate("Favorites");
        }

        /// <summary>
        /// Directions button on the command bar OnClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Directions_Click(object sender, RoutedEventArgs e)
        {
            global::Utils.Dispatcher.DispatchOnUIThread(() => { 
            ShowBlade(DataTypes.Blades.Directions);
            }
            );
        }

        /// <summary>
        /// Search button on the command bar OnClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchButton_Click(object sender, RoutedEventArgs e)
        {
            bool typeToSearch = false;
            if (!String.IsNullOrEmpty(model.HighFrequencyModel.SearchText))
            {
                typeToSearch = true;
            }

            global::Utils.Dispatcher.DispatchOnUIThread(() =>
            {
                FindInputPanel.Initialize(model.HighFrequencyModel.MapCenter, typeToSearch);
                ShowBlade(DataTypes.Blades.Find);
                FindInputPanel.FindFieldHasFocus = true;
            }, false); // Don't want to add this to the Dispatcher because it needs to open immediately for the Find text box to be created and receive the first typed character.
        }

        /// <summary>
        /// Initialize the find input panel to search for the nearby button.
        /// </summary>
        /// <param name="place">The place whose class should be searched for nearby places.</param>
        /// <param name="name">The name to display in the UI for the find category.</param>
        private void InitializeNearbyButton(global::Utils.Place place, string name)
        {
            global::Utils.Dispatcher.DispatchOnUIThread(() =>
            {
                // Initialize the find control to start a new session that searches for the place's class of places.
                FindInputPanel.InitializeForNearbyUsage(place, name);

                // Show the find pane.
                ShowBlade(DataTypes.Blades.Find);

                // Instrument usage of nearby button
                MapInstrumentationPropertyBag testParams = new MapInstrumentationPropertyBag();
                testParams.AddString("PlaceKind", place.Kind.ToString());
                Map.Utils.Instrumentation.LogClientClickEvent("NearbyButtonClicked", "NearBy", testParams);
            });
        }
        #endregion
    }
}
