using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map.Controls
{
    partial class FindInput : global::Map.Controls.FlyoutPane, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.FlyoutPane FindInputElementName;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid RootElement;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationSearchBox FindField;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.RichTextBlock FindErrorText;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationListView NearbySelectionControl;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        private bool _contentLoaded;

        /// <summary>
        /// The panel works on the app's page model, and its search box shows the watermark of the
        /// current search mode.
        /// </summary>
        public FindInput()
        {
            this.InitializeComponent();
            this.pageModel = App.Current.Model;
            this.UpdatePlaceholderText();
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Controls/FindInput.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.FindInputElementName = (global::Map.Controls.FlyoutPane)(this.FindName("FindInputElementName"));
            this.RootElement = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("RootElement"));
            this.FindField = (global::Map.Controls.AutomationSearchBox)(this.FindName("FindField"));
            this.FindErrorText = (global::Windows.UI.Xaml.Controls.RichTextBlock)(this.FindName("FindErrorText"));
            this.NearbySelectionControl = (global::Map.Controls.AutomationListView)(this.FindName("NearbySelectionControl"));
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
                        element1.Loaded += this.FindInput_Loaded;
                        global::Windows.UI.Xaml.FrameworkElement element2 = (global::Windows.UI.Xaml.FrameworkElement)(target);
                        element2.Unloaded += this.FindInput_Unloaded;
                    }
                    break;
                case 2:
                    {
                        global::Windows.UI.Xaml.Controls.SearchBox element3 = (global::Windows.UI.Xaml.Controls.SearchBox)(target);
                        element3.QueryChanged += this.FindField_QueryChanged;
                        global::Windows.UI.Xaml.Controls.SearchBox element4 = (global::Windows.UI.Xaml.Controls.SearchBox)(target);
                        element4.SuggestionsRequested += this.FindField_SuggestionsRequested;
                        global::Windows.UI.Xaml.Controls.SearchBox element5 = (global::Windows.UI.Xaml.Controls.SearchBox)(target);
                        element5.QuerySubmitted += this.FindField_QuerySubmitted;
                        global::Windows.UI.Xaml.Controls.SearchBox element6 = (global::Windows.UI.Xaml.Controls.SearchBox)(target);
                        element6.ResultSuggestionChosen += this.FindField_ResultSuggestionChosen;
                        global::Windows.UI.Xaml.Controls.SearchBox element7 = (global::Windows.UI.Xaml.Controls.SearchBox)(target);
                        element7.PrepareForFocusOnKeyboardInput += this.FindField_PrepareForFocusOnKeyboardInput;
                    }
                    break;
                case 3:
                    {
                        global::Windows.UI.Xaml.Controls.ListViewBase element8 = (global::Windows.UI.Xaml.Controls.ListViewBase)(target);
                        element8.ItemClick += this.NearbyItemClicked;
                    }
                    break;
            }
            this._contentLoaded = true;
        }
    }
}
