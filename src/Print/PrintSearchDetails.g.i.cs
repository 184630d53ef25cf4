using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map.Print
{
    partial class PrintSearchDetails : global::Windows.UI.Xaml.Controls.Page, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid SearchDetailsPrint;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock ItemName;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.PrintRatings RatingsControl;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid SelectionGrid;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid OverviewPanel;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock approxLocation;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.RichTextBlock OverviewTextBlock;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Border MapImageBorder;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid MapImage;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Image CityAerialMap;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.RichTextBlock DescriptionTextBlock;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel MetadataPanel;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Image MetadataImage;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.RichTextBlock MetadataTextBlock;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.BingLogo Logo;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Print/PrintSearchDetails.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.SearchDetailsPrint = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("SearchDetailsPrint"));
            this.ItemName = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("ItemName"));
            this.RatingsControl = (global::Map.Controls.PrintRatings)(this.FindName("RatingsControl"));
            this.SelectionGrid = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("SelectionGrid"));
            this.OverviewPanel = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("OverviewPanel"));
            this.approxLocation = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("approxLocation"));
            this.OverviewTextBlock = (global::Windows.UI.Xaml.Controls.RichTextBlock)(this.FindName("OverviewTextBlock"));
            this.MapImageBorder = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("MapImageBorder"));
            this.MapImage = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("MapImage"));
            this.CityAerialMap = (global::Windows.UI.Xaml.Controls.Image)(this.FindName("CityAerialMap"));
            this.DescriptionTextBlock = (global::Windows.UI.Xaml.Controls.RichTextBlock)(this.FindName("DescriptionTextBlock"));
            this.MetadataPanel = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("MetadataPanel"));
            this.MetadataImage = (global::Windows.UI.Xaml.Controls.Image)(this.FindName("MetadataImage"));
            this.MetadataTextBlock = (global::Windows.UI.Xaml.Controls.RichTextBlock)(this.FindName("MetadataTextBlock"));
            this.Logo = (global::Map.BingLogo)(this.FindName("Logo"));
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
