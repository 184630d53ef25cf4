using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map.Controls
{
    partial class Flyout : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.UserControl Self;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualStateGroup SelectionStates;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Unselected;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Selected;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualStateGroup FlyoutDirection;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState FlyUpRight;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState FlyDownRight;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState FlyUpLeft;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState FlyDownLeft;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationGrid FlyoutPanel;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Border FlyoutContents;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Polyline Beak;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Controls/Flyout.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.Self = (global::Windows.UI.Xaml.Controls.UserControl)(this.FindName("Self"));
            this.SelectionStates = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("SelectionStates"));
            this.Unselected = (global::Windows.UI.Xaml.VisualState)(this.FindName("Unselected"));
            this.Selected = (global::Windows.UI.Xaml.VisualState)(this.FindName("Selected"));
            this.FlyoutDirection = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("FlyoutDirection"));
            this.FlyUpRight = (global::Windows.UI.Xaml.VisualState)(this.FindName("FlyUpRight"));
            this.FlyDownRight = (global::Windows.UI.Xaml.VisualState)(this.FindName("FlyDownRight"));
            this.FlyUpLeft = (global::Windows.UI.Xaml.VisualState)(this.FindName("FlyUpLeft"));
            this.FlyDownLeft = (global::Windows.UI.Xaml.VisualState)(this.FindName("FlyDownLeft"));
            this.FlyoutPanel = (global::Map.Controls.AutomationGrid)(this.FindName("FlyoutPanel"));
            this.FlyoutContents = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("FlyoutContents"));
            this.Beak = (global::Windows.UI.Xaml.Shapes.Polyline)(this.FindName("Beak"));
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
