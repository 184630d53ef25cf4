using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map.Controls
{
    partial class FilterResults : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.UserControl FilterRoot;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid HeaderContainer;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid FilterContainer;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Rectangle ExpanderRectangle;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel FilterStackPanel;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationListView FilterListView;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.CheckBox HeaderCheckBox;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        private bool _contentLoaded;

        public FilterResults()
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Controls/FilterResults.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.FilterRoot = (global::Windows.UI.Xaml.Controls.UserControl)(this.FindName("FilterRoot"));
            this.HeaderContainer = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("HeaderContainer"));
            this.FilterContainer = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("FilterContainer"));
            this.ExpanderRectangle = (global::Windows.UI.Xaml.Shapes.Rectangle)(this.FindName("ExpanderRectangle"));
            this.FilterStackPanel = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("FilterStackPanel"));
            this.FilterListView = (global::Map.Controls.AutomationListView)(this.FindName("FilterListView"));
            this.HeaderCheckBox = (global::Windows.UI.Xaml.Controls.CheckBox)(this.FindName("HeaderCheckBox"));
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
                        element1.Loaded += this.Expando_Loaded;
                    }
                    break;
                case 2:
                    {
                        global::Windows.UI.Xaml.FrameworkElement element2 = (global::Windows.UI.Xaml.FrameworkElement)(target);
                        element2.SizeChanged += this.FilterContainerGrid_SizeChanged;
                    }
                    break;
                case 3:
                    {
                        global::Windows.UI.Xaml.Controls.ListViewBase element3 = (global::Windows.UI.Xaml.Controls.ListViewBase)(target);
                        element3.ItemClick += this.FilterListView_OnItemClick;
                        global::Windows.UI.Xaml.UIElement element4 = (global::Windows.UI.Xaml.UIElement)(target);
                        element4.KeyUp += this.FilterListView_OnKeyUp;
                    }
                    break;
                case 4:
                    {
                        global::Windows.UI.Xaml.UIElement element5 = (global::Windows.UI.Xaml.UIElement)(target);
                        element5.Tapped += this.HeaderCheckBox_Tapped;
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element6 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element6.Click += this.HeaderCheckBox_Click;
                        global::Windows.UI.Xaml.UIElement element7 = (global::Windows.UI.Xaml.UIElement)(target);
                        element7.KeyUp += this.HeaderCheckBox_OnKeyUp;
                    }
                    break;
            }
            this._contentLoaded = true;
        }
    }
}
