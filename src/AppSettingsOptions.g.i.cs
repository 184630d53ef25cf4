using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map
{
    partial class AppSettingsOptions : global::Map.Controls.FlyoutPane, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.FlyoutPane AppSettingsOptionsElementName;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid HeaderContainer;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Viewbox HeaderViewbox;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock OptionsHeader;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.ScrollViewer OptionsPane;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel RegionPanel;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock SearchHistory;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.ToggleSwitch HistoryOnOff;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationButton ClearHistory;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock TemperatureUnits;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.RadioButton CelsiusButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.RadioButton FahrenheitButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock DistanceUnits;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.RadioButton KmButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.RadioButton MilesButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock ShowBirdsEye;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.ToggleSwitch BirdsEyeOnOff;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock ShowZoom;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.ToggleSwitch ZoomOnOff;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock AutoUpdateMyLocation;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.ToggleSwitch AutoUpdateMyLocationOnOff;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock LocationHistory;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationButton ClearLocationHistory;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock ClearLocationHistoryDoneText;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock ClearHistoryDoneText;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock AppRegion;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationComboBox RegionComboBox;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///AppSettingsOptions.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.AppSettingsOptionsElementName = (global::Map.Controls.FlyoutPane)(this.FindName("AppSettingsOptionsElementName"));
            this.HeaderContainer = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("HeaderContainer"));
            this.HeaderViewbox = (global::Windows.UI.Xaml.Controls.Viewbox)(this.FindName("HeaderViewbox"));
            this.OptionsHeader = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("OptionsHeader"));
            this.OptionsPane = (global::Windows.UI.Xaml.Controls.ScrollViewer)(this.FindName("OptionsPane"));
            this.RegionPanel = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("RegionPanel"));
            this.SearchHistory = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("SearchHistory"));
            this.HistoryOnOff = (global::Windows.UI.Xaml.Controls.ToggleSwitch)(this.FindName("HistoryOnOff"));
            this.ClearHistory = (global::Map.Controls.AutomationButton)(this.FindName("ClearHistory"));
            this.TemperatureUnits = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("TemperatureUnits"));
            this.CelsiusButton = (global::Windows.UI.Xaml.Controls.RadioButton)(this.FindName("CelsiusButton"));
            this.FahrenheitButton = (global::Windows.UI.Xaml.Controls.RadioButton)(this.FindName("FahrenheitButton"));
            this.DistanceUnits = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("DistanceUnits"));
            this.KmButton = (global::Windows.UI.Xaml.Controls.RadioButton)(this.FindName("KmButton"));
            this.MilesButton = (global::Windows.UI.Xaml.Controls.RadioButton)(this.FindName("MilesButton"));
            this.ShowBirdsEye = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("ShowBirdsEye"));
            this.BirdsEyeOnOff = (global::Windows.UI.Xaml.Controls.ToggleSwitch)(this.FindName("BirdsEyeOnOff"));
            this.ShowZoom = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("ShowZoom"));
            this.ZoomOnOff = (global::Windows.UI.Xaml.Controls.ToggleSwitch)(this.FindName("ZoomOnOff"));
            this.AutoUpdateMyLocation = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("AutoUpdateMyLocation"));
            this.AutoUpdateMyLocationOnOff = (global::Windows.UI.Xaml.Controls.ToggleSwitch)(this.FindName("AutoUpdateMyLocationOnOff"));
            this.LocationHistory = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("LocationHistory"));
            this.ClearLocationHistory = (global::Map.Controls.AutomationButton)(this.FindName("ClearLocationHistory"));
            this.ClearLocationHistoryDoneText = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("ClearLocationHistoryDoneText"));
            this.ClearHistoryDoneText = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("ClearHistoryDoneText"));
            this.AppRegion = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("AppRegion"));
            this.RegionComboBox = (global::Map.Controls.AutomationComboBox)(this.FindName("RegionComboBox"));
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
                    global::Windows.UI.Xaml.FrameworkElement element1 = (global::Windows.UI.Xaml.FrameworkElement)(target);
                    ((global::Windows.UI.Xaml.FrameworkElement)element1).Loaded += this.AppSettingsOptions_Loaded;
                    ((global::Windows.UI.Xaml.FrameworkElement)element1).LayoutUpdated += this.AppSettingsOptions_LayoutUpdated;
                }
                break;
            case 2:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element2 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element2).Click += this.BackButton_Click;
                }
                break;
            case 3:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element3 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element3).Click += this.ClearHistory_Click;
                }
                break;
            case 4:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ToggleButton element4 = (global::Windows.UI.Xaml.Controls.Primitives.ToggleButton)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ToggleButton)element4).Checked += this.TemperatureUnit_Checked;
                }
                break;
            case 5:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ToggleButton element5 = (global::Windows.UI.Xaml.Controls.Primitives.ToggleButton)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ToggleButton)element5).Checked += this.TemperatureUnit_Checked;
                }
                break;
            case 6:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ToggleButton element6 = (global::Windows.UI.Xaml.Controls.Primitives.ToggleButton)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ToggleButton)element6).Checked += this.DistanceUnit_Checked;
                }
                break;
            case 7:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ToggleButton element7 = (global::Windows.UI.Xaml.Controls.Primitives.ToggleButton)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ToggleButton)element7).Checked += this.DistanceUnit_Checked;
                }
                break;
            case 8:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element8 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element8).Click += this.ClearLocationHistory_Click;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}
