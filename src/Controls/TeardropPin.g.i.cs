using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map.Controls
{
    partial class TeardropPin : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.UserControl Self;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid Pin;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualStateGroup SelectionStates;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Unselected;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Selected;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationListItemButton AutomationControl;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid NormalPin;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid RoundPin;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Border PinFace;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Controls/TeardropPin.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.Self = (global::Windows.UI.Xaml.Controls.UserControl)(this.FindName("Self"));
            this.Pin = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("Pin"));
            this.SelectionStates = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("SelectionStates"));
            this.Unselected = (global::Windows.UI.Xaml.VisualState)(this.FindName("Unselected"));
            this.Selected = (global::Windows.UI.Xaml.VisualState)(this.FindName("Selected"));
            this.AutomationControl = (global::Map.Controls.AutomationListItemButton)(this.FindName("AutomationControl"));
            this.NormalPin = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("NormalPin"));
            this.RoundPin = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("RoundPin"));
            this.PinFace = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("PinFace"));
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
                        element1.PointerEntered += this.TeardropPin_PointerEntered;
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element2 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element2.Click += this.TeardropPin_Click;
                        global::Windows.UI.Xaml.UIElement element3 = (global::Windows.UI.Xaml.UIElement)(target);
                        element3.PointerExited += this.TeardropPin_PointerExited;
                    }
                    break;
            }
            this._contentLoaded = true;
        }
    }
}
