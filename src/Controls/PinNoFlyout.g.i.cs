using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map.Controls
{
    partial class PinNoFlyout : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector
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
        internal global::Windows.UI.Xaml.Controls.Grid Pin;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Ellipse PinBack;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Border PinFace;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationListItemButton AutomationControl;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        private bool _contentLoaded;

        public PinNoFlyout()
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Controls/PinNoFlyout.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.Self = (global::Windows.UI.Xaml.Controls.UserControl)(this.FindName("Self"));
            this.SelectionStates = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("SelectionStates"));
            this.Unselected = (global::Windows.UI.Xaml.VisualState)(this.FindName("Unselected"));
            this.Selected = (global::Windows.UI.Xaml.VisualState)(this.FindName("Selected"));
            this.Pin = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("Pin"));
            this.PinBack = (global::Windows.UI.Xaml.Shapes.Ellipse)(this.FindName("PinBack"));
            this.PinFace = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("PinFace"));
            this.AutomationControl = (global::Map.Controls.AutomationListItemButton)(this.FindName("AutomationControl"));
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
                        global::Windows.UI.Xaml.UIElement element1 = (global::Windows.UI.Xaml.UIElement)(target);
                        element1.Tapped += this.PinNoFlyout_Tapped;
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element2 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element2.Click += this.PinNoFlyout_Click;
                    }
                    break;
            }
            this._contentLoaded = true;
        }
    }
}
