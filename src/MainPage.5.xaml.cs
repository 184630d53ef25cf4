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
        /// <summary>
        /// InitializeComponent()
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        [DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///MainPage.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            pageRoot = (global::Map.Controls.LayoutAwarePage)(this.FindName("pageRoot"));
            NavBar = (global::Windows.UI.Xaml.Controls.AppBar)(this.FindName("NavBar"));
            TopNavBarStackPanel = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("TopNavBarStackPanel"));
            MapAppBarButton = (global::Map.Controls.AutomationMenuButton)(this.FindName("MapAppBarButton"));
            FavoritesAppBarButton = (global::Map.Controls.AutomationMenuButton)(this.FindName("FavoritesAppBarButton"));
            CommandBar = (global::Windows.UI.Xaml.Controls.AppBar)(this.FindName("CommandBar"));
            CommandBarContents = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("CommandBarContents"));
            CommandBarLeftButtons = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("CommandBarLeftButtons"));
            CommandBarRightButtons = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("CommandBarRightButtons"));
            CommandBarExtraButtons = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("CommandBarExtraButtons"));
            DirectionsButton = (global::Map.Controls.AutomationMenuButton)(this.FindName("DirectionsButton"));
            SearchButton = (global::Map.Controls.AutomationMenuButton)(this.FindName("SearchButton"));
            CustomPinCmdButtonGrid = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("CustomPinCmdButtonGrid"));
            SeparatorOne = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("SeparatorOne"));
            MapStyleCmdButton = (global::Map.Controls.AutomationMenuButton)(this.FindName("MapStyleCmdButton"));
            CurrentLocationCmdButton = (global::Map.Controls.AutomationToggleMenuButton)(this.FindName("CurrentLocationCmdButton"));
            AddCustomPinCmdButton = (global::Map.Controls.AutomationMenuButton)(this.FindName("AddCustomPinCmdButton"));
            AddCustomPinCmdGrid = (global::Map.Controls.AutomationCustomPinGrid)(this.FindName("AddCustomPinCmdGrid"));
            CustomPinTextLabel = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("CustomPinTextLabel"));
            PinToStartCmdButton = (global::Map.Controls.AutomationMenuButton)(this.FindName("PinToStartCmdButton"));
            ClearCmdButton = (global::Map.Controls.AutomationMenuButton)(this.FindName("ClearCmdButton"));
            ViewModes = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("ViewModes"));
            ZoomButtonStates = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("ZoomButtonStates"));
            ZoomButtonModes = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("ZoomButtonModes"));
            HideZoomButton = (global::Windows.UI.Xaml.VisualState)(this.FindName("HideZoomButton"));
            ShowZoomButton = (global::Windows.UI.Xaml.VisualState)(this.FindName("ShowZoomButton"));
            Aerial = (global::Windows.UI.Xaml.VisualState)(this.FindName("Aerial"));
            Road = (global::Windows.UI.Xaml.VisualState)(this.FindName("Road"));
            Wide = (global::Windows.UI.Xaml.VisualState)(this.FindName("Wide"));
            Narrow = (global::Windows.UI.Xaml.VisualState)(this.FindName("Narrow"));
            ResultsFlyoutGrid = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("ResultsFlyoutGrid"));
            PassiveErrorBar = (global::Map.Controls.OpenCloseWithTransition)(this.FindName("PassiveErrorBar"));
            MapProgressBar = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("MapProgressBar"));
            MapControlsGrid = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("MapControlsGrid"));
            MapStylePopup = (global::Windows.UI.Xaml.Controls.Primitives.Popup)(this.FindName("MapStylePopup"));
            DragPin = (global::Map.Controls.DragPin)(this.FindName("DragPin"));
            MyLocationDragPin = (global::Map.Controls.MyLocationDragPin)(this.FindName("MyLocationDragPin"));
            AlignEdgeGrid = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("AlignEdgeGrid"));
            NavHolder = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("NavHolder"));
            NavFrame = (global::Windows.UI.Xaml.Controls.Frame)(this.FindName("NavFrame"));
            PanelAnimation = (global::Windows.UI.Xaml.Media.Animation.PaneThemeTransition)(this.FindName("PanelAnimation"));
            AboutWindow = (global::Map.Controls.SettingsFlyout)(this.FindName("AboutWindow"));
            AccountWindow = (global::Map.Controls.SettingsFlyout)(this.FindName("AccountWindow"));
            FeedbackWindow = (global::Map.Controls.SettingsFlyout)(this.FindName("FeedbackWindow"));
            OptionsWindow = (global::Map.Controls.SettingsFlyout)(this.FindName("OptionsWindow"));
            DirectionsWindow = (global::Map.Controls.SettingsFlyout)(this.FindName("DirectionsWindow"));
            FindWindow = (global::Map.Controls.SettingsFlyout)(this.FindName("FindWindow"));
            FavoritesWindow = (global::Map.Controls.SettingsFlyout)(this.FindName("FavoritesWindow"));
            NearbyFiltersWindow = (global::Map.Controls.SettingsFlyout)(this.FindName("NearbyFiltersWindow"));
            ThanksForFeedbackParent = (global::Map.Controls.AutomationWindow)(this.FindName("ThanksForFeedbackParent"));
            RotPanel = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("RotPanel"));
            ZoomPanel = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("ZoomPanel"));
            ZoomOutButton = (global::Map.Controls.AutomationButton)(this.FindName("ZoomOutButton"));
            ZoomInButton = (global::Map.Controls.AutomationButton)(this.FindName("ZoomInButton"));
            RotationPanel = (global::Map.RotationControl)(this.FindName("RotationPanel"));
            PassiveErrorArea = (global::Map.PassiveErrorMessage)(this.FindName("PassiveErrorArea"));
            this.MapContainer = (global::Map.MapContainer)(this.FindName("MapContainer"));
        }
        /// <summary>
        /// Connect()
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        [DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
            case 1:
                { 
                    global::Windows.UI.Xaml.Controls.AppBar element1 = (global::Windows.UI.Xaml.Controls.AppBar)(target);
                    ((global::Windows.UI.Xaml.Controls.AppBar)element1).Opened += this.AdjustForCommandBarOpened;
                    ((global::Windows.UI.Xaml.Controls.AppBar)element1).Closed += this.AdjustForCommandBarClosed;
                }
                break;
            case 2:
                { 
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element2 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element2).Click += this.AuthenticationConnectedButton_OnClicked;
                }
                break;
            case 3:
                { 
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element3 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element3).Click += this.NavButtonClick;
                }
                break;
            case 4:
                { 
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element4 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element4).Click += this.NavButtonClick;
                }
                break;
            case 5:
                { 
                    global::Windows.UI.Xaml.UIElement element5 = (global::Windows.UI.Xaml.UIElement)(target);
                    ((global::Windows.UI.Xaml.UIElement)element5).KeyDown += this.GlobalKeyDownHandler;
                    ((global::Windows.UI.Xaml.UIElement)element5).KeyUp += this.GlobalKeyUpHandler;
                    ((global::Windows.UI.Xaml.FrameworkElement)element5).SizeChanged += this.AdjustForCommandBar;
                }
                break;
            case 6:
                { 
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element6 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element6).Click += this.Directions_Click;
                }
                break;
            case 7:
                { 
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element7 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element7).Click += this.SearchButton_Click;
                }
                break;
            case 8:
                { 
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element8 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element8).Click += this.MapStyleButton_Click;
                }
                break;
            case 9:
                { 
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element9 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element9).Click += this.MyLocationButton_Click;
                    global::Windows.UI.Xaml.UIElement element10 = (global::Windows.UI.Xaml.UIElement)(target);
                    ((global::Windows.UI.Xaml.UIElement)element10).KeyDown += this.CurrentLocationCmdButton_KeyDown;
                }
                break;
            case 10:
                { 
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element11 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element11).Click += this.CustomPinCmdButton_Click;
                }
                break;
            case 11:
                { 
                    global::Windows.UI.Xaml.UIElement element12 = (global::Windows.UI.Xaml.UIElement)(target);
                    ((global::Windows.UI.Xaml.UIElement)element12).PointerPressed += this.DragPinFromMenu;
                }
                break;
            case 12:
                { 
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element13 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element13).Click += this.PinToStartButton_Click;
                }
                break;
            case 13:
                { 
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element14 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element14).Click += this.ClearButton_Click;
                }
                break;
            case 14:
                { 
                    global::Windows.UI.Xaml.UIElement element15 = (global::Windows.UI.Xaml.UIElement)(target);
                    ((global::Windows.UI.Xaml.UIElement)element15).PointerPressed += this.Grid_PointerPressed;
                }
                break;
            case 15:
                { 
                    global::Windows.UI.Xaml.FrameworkElement element16 = (global::Windows.UI.Xaml.FrameworkElement)(target);
                    element16.Loaded += this.StartLayoutUpdates;
                    element16.Unloaded += this.StopLayoutUpdates;
                }
                break;
            case 16:
                { 
                    global::Windows.UI.Xaml.Controls.Primitives.Popup element17 = (global::Windows.UI.Xaml.Controls.Primitives.Popup)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.Popup)element17).Closed += this.MapStylePopup_Closed;
                }
                break;
            case 17:
                ((global::Map.Controls.DragPin)(target)).OnDropAnimationComplete += this.DragPinAnimationComplete;
                break;
            case 18:
                ((global::Map.Controls.MyLocationDragPin)(target)).OnDropAnimationComplete += this.MyLocationDragPinAnimationComplete;
                break;
            case 19:
                { 
                    global::Windows.UI.Xaml.FrameworkElement element18 = (global::Windows.UI.Xaml.FrameworkElement)(target);
                    element18.Loaded += this.NavFrameLoaded;
                    ((global::Windows.UI.Xaml.Controls.Frame)element18).Navigated += this.NavFrameNavigate;
                }
                break;
            case 20:
                { 
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element19 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element19).Click += this.ZoomOut_Clicked;
                }
                break;
            case 21:
                { 
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element20 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element20).Click += this.ZoomIn_Clicked;
                }
                break;
            case 22:
                { 
                    global::Windows.UI.Xaml.FrameworkElement element21 = (global::Windows.UI.Xaml.FrameworkElement)(target);
                    element21.Loaded += this.StartLayoutUpdates;
                    element21.Unloaded += this.StopLayoutUpdates;
                }
                break;
            }
            this._contentLoaded = true;
        }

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
