using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map
{
    partial class FavoritesInputPanel : global::Map.Controls.FlyoutPane, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.FlyoutPane FavoritesInputPanelElementName;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Viewbox HeaderViewbox;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock LandmarkText;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock FavoritesHeader;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid RootElement;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel RoutesPanel;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock RouteNameCaption;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBox RouteName;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock RouteWarning;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Border OriginCluster;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationTextBox OriginField;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Border DestinationCluster;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationTextBox DestinationField;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel PlacesPanel;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock FavoriteNameCaption;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBox FavoriteName;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock FavoriteAddress;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid AddressInputGrid;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid AddressCluster;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationTextBox AddressInput;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock SearchTextBlock;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Button CurrentLoc;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationButton GoButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.ListBox SuggestionListBox;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.RichTextBlock ErrorText;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.CheckBox ShowOnMapOnOff;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.CheckBox SetHomeOnOff;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock FavoriteNotesCaption;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBox FavoriteNotes;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///FavoritesInputPanel.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.FavoritesInputPanelElementName = (global::Map.Controls.FlyoutPane)(this.FindName("FavoritesInputPanelElementName"));
            this.HeaderViewbox = (global::Windows.UI.Xaml.Controls.Viewbox)(this.FindName("HeaderViewbox"));
            this.LandmarkText = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("LandmarkText"));
            this.FavoritesHeader = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("FavoritesHeader"));
            this.RootElement = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("RootElement"));
            this.RoutesPanel = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("RoutesPanel"));
            this.RouteNameCaption = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("RouteNameCaption"));
            this.RouteName = (global::Windows.UI.Xaml.Controls.TextBox)(this.FindName("RouteName"));
            this.RouteWarning = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("RouteWarning"));
            this.OriginCluster = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("OriginCluster"));
            this.OriginField = (global::Map.Controls.AutomationTextBox)(this.FindName("OriginField"));
            this.DestinationCluster = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("DestinationCluster"));
            this.DestinationField = (global::Map.Controls.AutomationTextBox)(this.FindName("DestinationField"));
            this.PlacesPanel = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("PlacesPanel"));
            this.FavoriteNameCaption = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("FavoriteNameCaption"));
            this.FavoriteName = (global::Windows.UI.Xaml.Controls.TextBox)(this.FindName("FavoriteName"));
            this.FavoriteAddress = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("FavoriteAddress"));
            this.AddressInputGrid = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("AddressInputGrid"));
            this.AddressCluster = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("AddressCluster"));
            this.AddressInput = (global::Map.Controls.AutomationTextBox)(this.FindName("AddressInput"));
            this.SearchTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("SearchTextBlock"));
            this.CurrentLoc = (global::Windows.UI.Xaml.Controls.Button)(this.FindName("CurrentLoc"));
            this.GoButton = (global::Map.Controls.AutomationButton)(this.FindName("GoButton"));
            this.SuggestionListBox = (global::Windows.UI.Xaml.Controls.ListBox)(this.FindName("SuggestionListBox"));
            this.ErrorText = (global::Windows.UI.Xaml.Controls.RichTextBlock)(this.FindName("ErrorText"));
            this.ShowOnMapOnOff = (global::Windows.UI.Xaml.Controls.CheckBox)(this.FindName("ShowOnMapOnOff"));
            this.SetHomeOnOff = (global::Windows.UI.Xaml.Controls.CheckBox)(this.FindName("SetHomeOnOff"));
            this.FavoriteNotesCaption = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("FavoriteNotesCaption"));
            this.FavoriteNotes = (global::Windows.UI.Xaml.Controls.TextBox)(this.FindName("FavoriteNotes"));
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
                    ((global::Windows.UI.Xaml.FrameworkElement)element1).Loaded += this.FavoritesInputPanel_Loaded;
                    ((global::Windows.UI.Xaml.FrameworkElement)element1).Unloaded += this.FavoritesInputPanel_Unloaded;
                }
                break;
            case 2:
                {
                    global::Windows.UI.Xaml.UIElement element2 = (global::Windows.UI.Xaml.UIElement)(target);
                    ((global::Windows.UI.Xaml.UIElement)element2).GotFocus += this.FavoriteName_GotFocus;
                }
                break;
            case 3:
                {
                    global::Windows.UI.Xaml.UIElement element3 = (global::Windows.UI.Xaml.UIElement)(target);
                    ((global::Windows.UI.Xaml.UIElement)element3).GotFocus += this.HandleGotFocus;
                    ((global::Windows.UI.Xaml.UIElement)element3).KeyDown += this.HandleKeyDown;
                    ((global::Windows.UI.Xaml.Controls.TextBox)element3).TextChanged += this.HandleTextChanged;
                }
                break;
            case 4:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element4 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element4).Click += this.HandleClick_CurrentLoc;
                }
                break;
            case 5:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element5 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element5).Click += this.HandleClick_GoButton;
                }
                break;
            case 6:
                {
                    global::Windows.UI.Xaml.UIElement element6 = (global::Windows.UI.Xaml.UIElement)(target);
                    ((global::Windows.UI.Xaml.UIElement)element6).Tapped += this.SuggestionListBox_Tapped;
                }
                break;
            case 7:
                {
                    global::Windows.UI.Xaml.UIElement element7 = (global::Windows.UI.Xaml.UIElement)(target);
                    ((global::Windows.UI.Xaml.UIElement)element7).GotFocus += this.FavoriteNotes_GotFocus;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}
