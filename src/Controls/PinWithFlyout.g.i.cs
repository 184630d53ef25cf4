using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map.Controls
{
    partial class PinWithFlyout : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector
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
        internal global::Windows.UI.Xaml.VisualStateGroup PinTypeStates;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Round;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Triangle;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid Pin;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationListItemButton AutomationControl;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid NormalPin;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid FlyoutPin;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid RoundPin;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid TrianglePin;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Border PinFace;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Ellipse PinEllipse;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Ellipse PinBack;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        private bool _contentLoaded;

        public PinWithFlyout()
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Controls/PinWithFlyout.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.Self = (global::Windows.UI.Xaml.Controls.UserControl)(this.FindName("Self"));
            this.SelectionStates = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("SelectionStates"));
            this.Unselected = (global::Windows.UI.Xaml.VisualState)(this.FindName("Unselected"));
            this.Selected = (global::Windows.UI.Xaml.VisualState)(this.FindName("Selected"));
            this.PinTypeStates = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("PinTypeStates"));
            this.Round = (global::Windows.UI.Xaml.VisualState)(this.FindName("Round"));
            this.Triangle = (global::Windows.UI.Xaml.VisualState)(this.FindName("Triangle"));
            this.Pin = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("Pin"));
            this.AutomationControl = (global::Map.Controls.AutomationListItemButton)(this.FindName("AutomationControl"));
            this.NormalPin = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("NormalPin"));
            this.FlyoutPin = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("FlyoutPin"));
            this.RoundPin = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("RoundPin"));
            this.TrianglePin = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("TrianglePin"));
            this.PinFace = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("PinFace"));
            this.PinEllipse = (global::Windows.UI.Xaml.Shapes.Ellipse)(this.FindName("PinEllipse"));
            this.PinBack = (global::Windows.UI.Xaml.Shapes.Ellipse)(this.FindName("PinBack"));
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
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element1 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element1.Click += this.PinWithFlyout_Click;
                    }
                    break;
            }
            this._contentLoaded = true;
        }
    }
}
