using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map.Nearby
{
    partial class NearbyFiltersPanel : global::Map.Controls.FlyoutPane, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.FlyoutPane Self;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid HeaderContainer;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Viewbox HeaderViewbox;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock OptionsHeader;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.ComboBox SortByComboBox;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.ComboBoxItem SortRelevanceItem;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.ComboBoxItem SortDistanceItem;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.ItemsControl NearbyCategorySelectionControl;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        private bool _contentLoaded;

        /// <summary>
        /// The code-behind has no constructor, so the panel is built here.
        /// </summary>
        public NearbyFiltersPanel()
        {
            this.InitializeComponent();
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Nearby/NearbyFiltersPanel.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.Self = (global::Map.Controls.FlyoutPane)(this.FindName("Self"));
            this.HeaderContainer = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("HeaderContainer"));
            this.HeaderViewbox = (global::Windows.UI.Xaml.Controls.Viewbox)(this.FindName("HeaderViewbox"));
            this.OptionsHeader = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("OptionsHeader"));
            this.SortByComboBox = (global::Windows.UI.Xaml.Controls.ComboBox)(this.FindName("SortByComboBox"));
            this.SortRelevanceItem = (global::Windows.UI.Xaml.Controls.ComboBoxItem)(this.FindName("SortRelevanceItem"));
            this.SortDistanceItem = (global::Windows.UI.Xaml.Controls.ComboBoxItem)(this.FindName("SortDistanceItem"));
            this.NearbyCategorySelectionControl = (global::Windows.UI.Xaml.Controls.ItemsControl)(this.FindName("NearbyCategorySelectionControl"));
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
                    global::Windows.UI.Xaml.FrameworkElement element1 = (global::Windows.UI.Xaml.FrameworkElement)(target);
                    ((global::Windows.UI.Xaml.FrameworkElement)element1).Loaded += this.NearbyFilters_Loaded;
                    global::Windows.UI.Xaml.FrameworkElement element2 = (global::Windows.UI.Xaml.FrameworkElement)(target);
                    ((global::Windows.UI.Xaml.FrameworkElement)element2).Unloaded += this.NearbyFilters_Unloaded;
                    global::Windows.UI.Xaml.FrameworkElement element3 = (global::Windows.UI.Xaml.FrameworkElement)(target);
                    ((global::Windows.UI.Xaml.FrameworkElement)element3).LayoutUpdated += this.NearbyFiltersPanel_LayoutUpdated;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}
