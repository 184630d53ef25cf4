using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map
{
    partial class FeedbackMapContainer : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid LayoutRoot;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid MapRoot;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel ZoomPanel;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationButton ZoomOutButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationButton ZoomInButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.DragPin DragPin;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///FeedbackMapContainer.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.LayoutRoot = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("LayoutRoot"));
            this.MapRoot = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("MapRoot"));
            this.ZoomPanel = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("ZoomPanel"));
            this.ZoomOutButton = (global::Map.Controls.AutomationButton)(this.FindName("ZoomOutButton"));
            this.ZoomInButton = (global::Map.Controls.AutomationButton)(this.FindName("ZoomInButton"));
            this.DragPin = (global::Map.Controls.DragPin)(this.FindName("DragPin"));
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
                    ((global::Windows.UI.Xaml.FrameworkElement)element1).SizeChanged += this.FeedbackMapContainer_SizeChanged;
                }
                break;
            case 2:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element2 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element2).Click += this.ZoomOut_Clicked;
                }
                break;
            case 3:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element3 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element3).Click += this.ZoomIn_Clicked;
                }
                break;
            case 4:
                {
                    global::Map.Controls.DragPin element4 = (global::Map.Controls.DragPin)(target);
                    ((global::Map.Controls.DragPin)element4).OnDropAnimationComplete += this.DragPinAnimationComplete;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}
