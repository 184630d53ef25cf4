using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map.Print
{
    partial class PrintDirectionImages : global::Windows.UI.Xaml.Controls.Page, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid DirectionImagesPrint;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Border MapImageEndBorder;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid MapImageEnd;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock EndInfoPushPinInfo;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock EndInfo;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Border MapImageStartBorder;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid MapImageStart;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock StartInfoPushPinInfo;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock StartInfo;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Border MapImageBorder;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid MapImageViewport;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock PrintSummaryDistance;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Print/PrintDirectionImages.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.DirectionImagesPrint = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("DirectionImagesPrint"));
            this.MapImageEndBorder = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("MapImageEndBorder"));
            this.MapImageEnd = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("MapImageEnd"));
            this.EndInfoPushPinInfo = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("EndInfoPushPinInfo"));
            this.EndInfo = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("EndInfo"));
            this.MapImageStartBorder = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("MapImageStartBorder"));
            this.MapImageStart = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("MapImageStart"));
            this.StartInfoPushPinInfo = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("StartInfoPushPinInfo"));
            this.StartInfo = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("StartInfo"));
            this.MapImageBorder = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("MapImageBorder"));
            this.MapImageViewport = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("MapImageViewport"));
            this.PrintSummaryDistance = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("PrintSummaryDistance"));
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
