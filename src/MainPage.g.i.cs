using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map
{
    partial class MainPage : global::Map.Controls.LayoutAwarePage, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.LayoutAwarePage pageRoot;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.AppBar NavBar;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel TopNavBarStackPanel;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationMenuButton MapAppBarButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Button MapButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationMenuButton FavoritesAppBarButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.AppBar CommandBar;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid CommandBarContents;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel CommandBarLeftButtons;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel CommandBarRightButtons;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel CommandBarExtraButtons;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationMenuButton DirectionsButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationMenuButton SearchButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid CustomPinCmdButtonGrid;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Border SeparatorOne;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationMenuButton MapStyleCmdButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationToggleMenuButton CurrentLocationCmdButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationMenuButton AddCustomPinCmdButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationCustomPinGrid AddCustomPinCmdGrid;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock CustomPinTextLabel;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationMenuButton PinToStartCmdButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationMenuButton ClearCmdButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualStateGroup ViewModes;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualStateGroup ZoomButtonStates;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualStateGroup ZoomButtonModes;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState HideZoomButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState ShowZoomButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Aerial;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Road;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Wide;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Narrow;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid ResultsFlyoutGrid;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.OpenCloseWithTransition PassiveErrorBar;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid MapProgressBar;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid MapControlsGrid;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Primitives.Popup MapStylePopup;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.DragPin DragPin;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.MyLocationDragPin MyLocationDragPin;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid AlignEdgeGrid;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Border NavHolder;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Frame NavFrame;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Media.Animation.PaneThemeTransition PanelAnimation;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.SettingsFlyout AboutWindow;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.SettingsFlyout AccountWindow;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.SettingsFlyout FeedbackWindow;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.SettingsFlyout OptionsWindow;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.SettingsFlyout DirectionsWindow;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.SettingsFlyout FindWindow;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.SettingsFlyout FavoritesWindow;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.SettingsFlyout NearbyFiltersWindow;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationWindow ThanksForFeedbackParent;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel RotPanel;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel ZoomPanel;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationButton ZoomOutButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationButton ZoomInButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.RotationControl RotationPanel;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.PassiveErrorMessage PassiveErrorArea;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.MapContainer MapContainer;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        private bool _contentLoaded;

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

            this.pageRoot = (global::Map.Controls.LayoutAwarePage)(this.FindName("pageRoot"));
            this.NavBar = (global::Windows.UI.Xaml.Controls.AppBar)(this.FindName("NavBar"));
            this.TopNavBarStackPanel = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("TopNavBarStackPanel"));
            this.MapAppBarButton = (global::Map.Controls.AutomationMenuButton)(this.FindName("MapAppBarButton"));
            this.MapButton = (global::Windows.UI.Xaml.Controls.Button)(this.FindName("MapButton"));
            this.FavoritesAppBarButton = (global::Map.Controls.AutomationMenuButton)(this.FindName("FavoritesAppBarButton"));
            this.CommandBar = (global::Windows.UI.Xaml.Controls.AppBar)(this.FindName("CommandBar"));
            this.CommandBarContents = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("CommandBarContents"));
            this.CommandBarLeftButtons = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("CommandBarLeftButtons"));
            this.CommandBarRightButtons = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("CommandBarRightButtons"));
            this.CommandBarExtraButtons = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("CommandBarExtraButtons"));
            this.DirectionsButton = (global::Map.Controls.AutomationMenuButton)(this.FindName("DirectionsButton"));
            this.SearchButton = (global::Map.Controls.AutomationMenuButton)(this.FindName("SearchButton"));
            this.CustomPinCmdButtonGrid = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("CustomPinCmdButtonGrid"));
            this.SeparatorOne = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("SeparatorOne"));
            this.MapStyleCmdButton = (global::Map.Controls.AutomationMenuButton)(this.FindName("MapStyleCmdButton"));
            this.CurrentLocationCmdButton = (global::Map.Controls.AutomationToggleMenuButton)(this.FindName("CurrentLocationCmdButton"));
            this.AddCustomPinCmdButton = (global::Map.Controls.AutomationMenuButton)(this.FindName("AddCustomPinCmdButton"));
            this.AddCustomPinCmdGrid = (global::Map.Controls.AutomationCustomPinGrid)(this.FindName("AddCustomPinCmdGrid"));
            this.CustomPinTextLabel = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("CustomPinTextLabel"));
            this.PinToStartCmdButton = (global::Map.Controls.AutomationMenuButton)(this.FindName("PinToStartCmdButton"));
            this.ClearCmdButton = (global::Map.Controls.AutomationMenuButton)(this.FindName("ClearCmdButton"));
            this.ViewModes = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("ViewModes"));
            this.ZoomButtonStates = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("ZoomButtonStates"));
            this.ZoomButtonModes = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("ZoomButtonModes"));
            this.HideZoomButton = (global::Windows.UI.Xaml.VisualState)(this.FindName("HideZoomButton"));
            this.ShowZoomButton = (global::Windows.UI.Xaml.VisualState)(this.FindName("ShowZoomButton"));
            this.Aerial = (global::Windows.UI.Xaml.VisualState)(this.FindName("Aerial"));
            this.Road = (global::Windows.UI.Xaml.VisualState)(this.FindName("Road"));
            this.Wide = (global::Windows.UI.Xaml.VisualState)(this.FindName("Wide"));
            this.Narrow = (global::Windows.UI.Xaml.VisualState)(this.FindName("Narrow"));
            this.ResultsFlyoutGrid = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("ResultsFlyoutGrid"));
            this.PassiveErrorBar = (global::Map.Controls.OpenCloseWithTransition)(this.FindName("PassiveErrorBar"));
            this.MapProgressBar = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("MapProgressBar"));
            this.MapControlsGrid = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("MapControlsGrid"));
            this.MapStylePopup = (global::Windows.UI.Xaml.Controls.Primitives.Popup)(this.FindName("MapStylePopup"));
            this.DragPin = (global::Map.Controls.DragPin)(this.FindName("DragPin"));
            this.MyLocationDragPin = (global::Map.Controls.MyLocationDragPin)(this.FindName("MyLocationDragPin"));
            this.AlignEdgeGrid = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("AlignEdgeGrid"));
            this.NavHolder = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("NavHolder"));
            this.NavFrame = (global::Windows.UI.Xaml.Controls.Frame)(this.FindName("NavFrame"));
            this.PanelAnimation = (global::Windows.UI.Xaml.Media.Animation.PaneThemeTransition)(this.FindName("PanelAnimation"));
            this.AboutWindow = (global::Map.Controls.SettingsFlyout)(this.FindName("AboutWindow"));
            this.AccountWindow = (global::Map.Controls.SettingsFlyout)(this.FindName("AccountWindow"));
            this.FeedbackWindow = (global::Map.Controls.SettingsFlyout)(this.FindName("FeedbackWindow"));
            this.OptionsWindow = (global::Map.Controls.SettingsFlyout)(this.FindName("OptionsWindow"));
            this.DirectionsWindow = (global::Map.Controls.SettingsFlyout)(this.FindName("DirectionsWindow"));
            this.FindWindow = (global::Map.Controls.SettingsFlyout)(this.FindName("FindWindow"));
            this.FavoritesWindow = (global::Map.Controls.SettingsFlyout)(this.FindName("FavoritesWindow"));
            this.NearbyFiltersWindow = (global::Map.Controls.SettingsFlyout)(this.FindName("NearbyFiltersWindow"));
            this.ThanksForFeedbackParent = (global::Map.Controls.AutomationWindow)(this.FindName("ThanksForFeedbackParent"));
            this.RotPanel = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("RotPanel"));
            this.ZoomPanel = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("ZoomPanel"));
            this.ZoomOutButton = (global::Map.Controls.AutomationButton)(this.FindName("ZoomOutButton"));
            this.ZoomInButton = (global::Map.Controls.AutomationButton)(this.FindName("ZoomInButton"));
            this.RotationPanel = (global::Map.RotationControl)(this.FindName("RotationPanel"));
            this.PassiveErrorArea = (global::Map.PassiveErrorMessage)(this.FindName("PassiveErrorArea"));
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
                    ((global::Windows.UI.Xaml.UIElement)element15).KeyDown += this.GlobalKeyDownHandler;
                    ((global::Windows.UI.Xaml.UIElement)element15).KeyUp += this.GlobalKeyUpHandler;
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
    }
}
