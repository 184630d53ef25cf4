using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map.Controls
{
    partial class ResultSurface : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.UserControl Self;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationGrid Root;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualStateGroup ExpansionState;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Normal;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Collapsed;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualStateGroup ViewModes;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Wide;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Narrow;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualStateGroup PlaceDetailModes;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState HidePlaceDetail;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState ShowPlaceDetail;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid ContentGrid;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Border ContentBorder;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Border HeaderBorder;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Border ListBorder;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid ResultsGrid;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid ResultsListGrid;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.FilterResults FilterItemControl;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationListView ListViewControl;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Button DislikeSuggestButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Button CancelTuneSuggestButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Border PlaceDetail;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel DetailContainer;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.ContentPresenter DetailPresenter;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid Header;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Primitives.ToggleButton ExpandToggleButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Button BackButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Button ForwardButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.ContentControl TitleContentControl;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        private bool _contentLoaded;

        /// <summary>
        /// The filter bar gets its item templates, IsCollapsed drives the visual states once the
        /// control has loaded, and shown distances follow the chosen distance unit.
        /// </summary>
        public ResultSurface()
        {
            this.InitializeComponent();
            this.FilterItemControl.FilterItemTemplateSelector = this.filterItemTemplateSelector.Value;
            this.Loaded += (sender, e) => this._isLoaded = true;
            this.Model.ListenFor("DistanceUnitType", this.UpdateBusinessDistanceUnit);
        }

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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Controls/ResultSurface.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.Self = (global::Windows.UI.Xaml.Controls.UserControl)(this.FindName("Self"));
            this.Root = (global::Map.Controls.AutomationGrid)(this.FindName("Root"));
            this.ExpansionState = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("ExpansionState"));
            this.Normal = (global::Windows.UI.Xaml.VisualState)(this.FindName("Normal"));
            this.Collapsed = (global::Windows.UI.Xaml.VisualState)(this.FindName("Collapsed"));
            this.ViewModes = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("ViewModes"));
            this.Wide = (global::Windows.UI.Xaml.VisualState)(this.FindName("Wide"));
            this.Narrow = (global::Windows.UI.Xaml.VisualState)(this.FindName("Narrow"));
            this.PlaceDetailModes = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("PlaceDetailModes"));
            this.HidePlaceDetail = (global::Windows.UI.Xaml.VisualState)(this.FindName("HidePlaceDetail"));
            this.ShowPlaceDetail = (global::Windows.UI.Xaml.VisualState)(this.FindName("ShowPlaceDetail"));
            this.ContentGrid = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("ContentGrid"));
            this.ContentBorder = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("ContentBorder"));
            this.HeaderBorder = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("HeaderBorder"));
            this.ListBorder = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("ListBorder"));
            this.ResultsGrid = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("ResultsGrid"));
            this.ResultsListGrid = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("ResultsListGrid"));
            this.FilterItemControl = (global::Map.Controls.FilterResults)(this.FindName("FilterItemControl"));
            this.ListViewControl = (global::Map.Controls.AutomationListView)(this.FindName("ListViewControl"));
            this.DislikeSuggestButton = (global::Windows.UI.Xaml.Controls.Button)(this.FindName("DislikeSuggestButton"));
            this.CancelTuneSuggestButton = (global::Windows.UI.Xaml.Controls.Button)(this.FindName("CancelTuneSuggestButton"));
            this.PlaceDetail = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("PlaceDetail"));
            this.DetailContainer = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("DetailContainer"));
            this.DetailPresenter = (global::Windows.UI.Xaml.Controls.ContentPresenter)(this.FindName("DetailPresenter"));
            this.Header = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("Header"));
            this.ExpandToggleButton = (global::Windows.UI.Xaml.Controls.Primitives.ToggleButton)(this.FindName("ExpandToggleButton"));
            this.BackButton = (global::Windows.UI.Xaml.Controls.Button)(this.FindName("BackButton"));
            this.ForwardButton = (global::Windows.UI.Xaml.Controls.Button)(this.FindName("ForwardButton"));
            this.TitleContentControl = (global::Windows.UI.Xaml.Controls.ContentControl)(this.FindName("TitleContentControl"));
        }

        /// <summary>
        /// Connect()
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        [DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    {
                        global::Windows.UI.Xaml.VisualStateGroup element1 = (global::Windows.UI.Xaml.VisualStateGroup)(target);
                        element1.CurrentStateChanging += this.ViewModes_CurrentStateChanging;
                    }
                    break;
                case 2:
                    {
                        global::Windows.UI.Xaml.FrameworkElement element2 = (global::Windows.UI.Xaml.FrameworkElement)(target);
                        element2.SizeChanged += this.ResultsGrid_SizeChanged;
                    }
                    break;
                case 3:
                    {
                        global::Map.Controls.FilterResults element3 = (global::Map.Controls.FilterResults)(target);
                        element3.OnFilterExpansionStateChanged += this.FilterItemControl_OnFilterExpansionStateChanged;
                    }
                    break;
                case 4:
                    {
                        global::Windows.UI.Xaml.Controls.ListViewBase element4 = (global::Windows.UI.Xaml.Controls.ListViewBase)(target);
                        element4.ItemClick += this.ListViewItemClicked;
                        global::Windows.UI.Xaml.Controls.Primitives.Selector element5 = (global::Windows.UI.Xaml.Controls.Primitives.Selector)(target);
                        element5.SelectionChanged += this.ListViewControlSelectionChanged;
                    }
                    break;
                case 5:
                    {
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element6 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element6.Click += this.DislikeSuggestButton_Click;
                    }
                    break;
                case 6:
                    {
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element7 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element7.Click += this.CancelTuneSuggestButton_Click;
                    }
                    break;
                case 7:
                    {
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element8 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element8.Click += this.NearbyFilters_Click;
                    }
                    break;
                case 8:
                    {
                        global::Windows.UI.Xaml.UIElement element9 = (global::Windows.UI.Xaml.UIElement)(target);
                        element9.PointerPressed += this.Header_PointerPressed;
                    }
                    break;
                case 9:
                    {
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element10 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element10.Click += this.BackButton_Click;
                    }
                    break;
                case 10:
                    {
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element11 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element11.Click += this.ForwardButton_Click;
                    }
                    break;
            }
            this._contentLoaded = true;
        }
    }
}
