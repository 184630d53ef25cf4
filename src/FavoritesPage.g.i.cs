using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map
{
    partial class FavoritesPage : global::Map.Controls.LayoutAwarePage, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.AppBar FavoritesCommandBar;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid CommandBarContents;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel CommandBarLeftButtons;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel CommandBarRightButtons;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationMenuButton AddFavoriteButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationMenuButton RemoveButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationMenuButton EditButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationMenuButton SetHomeButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.OpenCloseWithTransition PassiveErrorBar;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.PassiveErrorMessage PassiveErrorArea;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.ScrollViewer NormalScrollViewer;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel FavoritesPanel;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.CustomGridView RoutesGrid;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.CustomGridView PlacesGrid;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Button backButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock pageTitle;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualStateGroup ApplicationViewStates;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Wide;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Narrow;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///FavoritesPage.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.FavoritesCommandBar = (global::Windows.UI.Xaml.Controls.AppBar)(this.FindName("FavoritesCommandBar"));
            this.CommandBarContents = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("CommandBarContents"));
            this.CommandBarLeftButtons = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("CommandBarLeftButtons"));
            this.CommandBarRightButtons = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("CommandBarRightButtons"));
            this.AddFavoriteButton = (global::Map.Controls.AutomationMenuButton)(this.FindName("AddFavoriteButton"));
            this.RemoveButton = (global::Map.Controls.AutomationMenuButton)(this.FindName("RemoveButton"));
            this.EditButton = (global::Map.Controls.AutomationMenuButton)(this.FindName("EditButton"));
            this.SetHomeButton = (global::Map.Controls.AutomationMenuButton)(this.FindName("SetHomeButton"));
            this.PassiveErrorBar = (global::Map.Controls.OpenCloseWithTransition)(this.FindName("PassiveErrorBar"));
            this.PassiveErrorArea = (global::Map.PassiveErrorMessage)(this.FindName("PassiveErrorArea"));
            this.NormalScrollViewer = (global::Windows.UI.Xaml.Controls.ScrollViewer)(this.FindName("NormalScrollViewer"));
            this.FavoritesPanel = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("FavoritesPanel"));
            this.RoutesGrid = (global::Map.Controls.CustomGridView)(this.FindName("RoutesGrid"));
            this.PlacesGrid = (global::Map.Controls.CustomGridView)(this.FindName("PlacesGrid"));
            this.backButton = (global::Windows.UI.Xaml.Controls.Button)(this.FindName("backButton"));
            this.pageTitle = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("pageTitle"));
            this.ApplicationViewStates = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("ApplicationViewStates"));
            this.Wide = (global::Windows.UI.Xaml.VisualState)(this.FindName("Wide"));
            this.Narrow = (global::Windows.UI.Xaml.VisualState)(this.FindName("Narrow"));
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
                    ((global::Windows.UI.Xaml.FrameworkElement)element1).Loaded += this.FavoritesPage_Loaded;
                    ((global::Windows.UI.Xaml.FrameworkElement)element1).Unloaded += this.FavoritesPage_Unloaded;
                }
                break;
            case 2:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element2 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element2).Click += this.AddFavoriteButton_Click;
                }
                break;
            case 3:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element3 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element3).Click += this.RemoveFavorites_Click;
                }
                break;
            case 4:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element4 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element4).Click += this.EditFavorites_Click;
                }
                break;
            case 5:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element5 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element5).Click += this.SetHome_Click;
                }
                break;
            case 6:
                {
                    global::Windows.UI.Xaml.FrameworkElement element6 = (global::Windows.UI.Xaml.FrameworkElement)(target);
                    ((global::Windows.UI.Xaml.FrameworkElement)element6).Loaded += this.StartLayoutUpdates;
                    ((global::Windows.UI.Xaml.FrameworkElement)element6).Unloaded += this.StopLayoutUpdates;
                }
                break;
            case 7:
                {
                    global::Windows.UI.Xaml.FrameworkElement element7 = (global::Windows.UI.Xaml.FrameworkElement)(target);
                    ((global::Windows.UI.Xaml.FrameworkElement)element7).Loaded += this.StartLayoutUpdates;
                    ((global::Windows.UI.Xaml.FrameworkElement)element7).Unloaded += this.StopLayoutUpdates;
                }
                break;
            case 8:
                {
                    global::Windows.UI.Xaml.Controls.ListViewBase element8 = (global::Windows.UI.Xaml.Controls.ListViewBase)(target);
                    ((global::Windows.UI.Xaml.Controls.ListViewBase)element8).ItemClick += this.RoutesGrid_ItemClicked;
                    ((global::Windows.UI.Xaml.Controls.Primitives.Selector)element8).SelectionChanged += this.Routes_SelectionChanged;
                }
                break;
            case 9:
                {
                    global::Windows.UI.Xaml.Controls.ListViewBase element9 = (global::Windows.UI.Xaml.Controls.ListViewBase)(target);
                    ((global::Windows.UI.Xaml.Controls.ListViewBase)element9).ItemClick += this.PlacesGrid_ItemClicked;
                    ((global::Windows.UI.Xaml.Controls.Primitives.Selector)element9).SelectionChanged += this.Places_SelectionChanged;
                }
                break;
            case 10:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element10 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element10).Click += this.GoBack;
                }
                break;
            case 11:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element11 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element11).Click += this.AuthenticationConnectedButton_OnClicked;
                }
                break;
            case 12:
                {
                    global::Windows.UI.Xaml.VisualStateGroup element12 = (global::Windows.UI.Xaml.VisualStateGroup)(target);
                    ((global::Windows.UI.Xaml.VisualStateGroup)element12).CurrentStateChanged += this.ApplicationViewStates_CurrentStateChanged;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}
