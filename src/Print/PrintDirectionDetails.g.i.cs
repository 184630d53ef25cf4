using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map.Print
{
    partial class PrintDirectionDetails : global::Windows.UI.Xaml.Controls.Page, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid DirectionResultsPrint;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel LogoHeader;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.BingLogo Logo;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel Header;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock PrintDirectionIcon;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock DirectionsToText;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock PrintSummaryDestination;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock PrintSummaryDistance;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock PrintDirectionDate;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.ListBox DirectionItemListView;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid PrintFooter;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock InfoText;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock PageNumberTextBlock;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Print/PrintDirectionDetails.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.DirectionResultsPrint = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("DirectionResultsPrint"));
            this.LogoHeader = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("LogoHeader"));
            this.Logo = (global::Map.BingLogo)(this.FindName("Logo"));
            this.Header = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("Header"));
            this.PrintDirectionIcon = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("PrintDirectionIcon"));
            this.DirectionsToText = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("DirectionsToText"));
            this.PrintSummaryDestination = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("PrintSummaryDestination"));
            this.PrintSummaryDistance = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("PrintSummaryDistance"));
            this.PrintDirectionDate = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("PrintDirectionDate"));
            this.DirectionItemListView = (global::Windows.UI.Xaml.Controls.ListBox)(this.FindName("DirectionItemListView"));
            this.PrintFooter = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("PrintFooter"));
            this.InfoText = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("InfoText"));
            this.PageNumberTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("PageNumberTextBlock"));
        }

        /// <summary>
        /// Connect()
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        [DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            this._contentLoaded = true;
        }
    }
}
