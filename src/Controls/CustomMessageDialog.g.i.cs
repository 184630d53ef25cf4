using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map.Controls
{
    partial class CustomMessageDialog : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Primitives.Popup Popup;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid ContentGrid;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Image MessageImage;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.ScrollViewer BodyTextScroller;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock BodyText;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.HyperlinkButton Link;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel ButtonsPanel;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Controls/CustomMessageDialog.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.Popup = (global::Windows.UI.Xaml.Controls.Primitives.Popup)(this.FindName("Popup"));
            this.ContentGrid = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("ContentGrid"));
            this.MessageImage = (global::Windows.UI.Xaml.Controls.Image)(this.FindName("MessageImage"));
            this.BodyTextScroller = (global::Windows.UI.Xaml.Controls.ScrollViewer)(this.FindName("BodyTextScroller"));
            this.BodyText = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("BodyText"));
            this.Link = (global::Windows.UI.Xaml.Controls.HyperlinkButton)(this.FindName("Link"));
            this.ButtonsPanel = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("ButtonsPanel"));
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
                        element1.Loaded += this.OnLoaded;
                        global::Windows.UI.Xaml.FrameworkElement element2 = (global::Windows.UI.Xaml.FrameworkElement)(target);
                        element2.Unloaded += this.OnUnloaded;
                    }
                    break;
            }
            this._contentLoaded = true;
        }
    }
}
