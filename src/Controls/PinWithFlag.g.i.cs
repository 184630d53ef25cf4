using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map.Controls
{
    partial class PinWithFlag : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.UserControl Self;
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
        internal global::Windows.UI.Xaml.VisualState RoundFlag;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Flag;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid Pin;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid FlyoutPanel;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid FlyoutContents;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Polyline Beak;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Rectangle FlyoutRectangle;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Rectangle SeparatorRectangle;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Border FlyoutBorder;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationListItemButton AutomationControl;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid RoundPin;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid FlagPin;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Ellipse PinEllipse;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Ellipse PinBack;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock EndPoint;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        private bool _contentLoaded;

        public PinWithFlag()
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Controls/PinWithFlag.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.Self = (global::Windows.UI.Xaml.Controls.UserControl)(this.FindName("Self"));
            this.FlyoutDirection = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("FlyoutDirection"));
            this.FlyUpRight = (global::Windows.UI.Xaml.VisualState)(this.FindName("FlyUpRight"));
            this.FlyDownRight = (global::Windows.UI.Xaml.VisualState)(this.FindName("FlyDownRight"));
            this.FlyUpLeft = (global::Windows.UI.Xaml.VisualState)(this.FindName("FlyUpLeft"));
            this.FlyDownLeft = (global::Windows.UI.Xaml.VisualState)(this.FindName("FlyDownLeft"));
            this.SelectionStates = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("SelectionStates"));
            this.Unselected = (global::Windows.UI.Xaml.VisualState)(this.FindName("Unselected"));
            this.Selected = (global::Windows.UI.Xaml.VisualState)(this.FindName("Selected"));
            this.PinTypeStates = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("PinTypeStates"));
            this.Round = (global::Windows.UI.Xaml.VisualState)(this.FindName("Round"));
            this.RoundFlag = (global::Windows.UI.Xaml.VisualState)(this.FindName("RoundFlag"));
            this.Flag = (global::Windows.UI.Xaml.VisualState)(this.FindName("Flag"));
            this.Pin = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("Pin"));
            this.FlyoutPanel = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("FlyoutPanel"));
            this.FlyoutContents = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("FlyoutContents"));
            this.Beak = (global::Windows.UI.Xaml.Shapes.Polyline)(this.FindName("Beak"));
            this.FlyoutRectangle = (global::Windows.UI.Xaml.Shapes.Rectangle)(this.FindName("FlyoutRectangle"));
            this.SeparatorRectangle = (global::Windows.UI.Xaml.Shapes.Rectangle)(this.FindName("SeparatorRectangle"));
            this.FlyoutBorder = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("FlyoutBorder"));
            this.AutomationControl = (global::Map.Controls.AutomationListItemButton)(this.FindName("AutomationControl"));
            this.RoundPin = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("RoundPin"));
            this.FlagPin = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("FlagPin"));
            this.PinEllipse = (global::Windows.UI.Xaml.Shapes.Ellipse)(this.FindName("PinEllipse"));
            this.PinBack = (global::Windows.UI.Xaml.Shapes.Ellipse)(this.FindName("PinBack"));
            this.EndPoint = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("EndPoint"));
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
                        element1.Tapped += this.Beak_Tapped;
                    }
                    break;
                case 2:
                    {
                        global::Windows.UI.Xaml.UIElement element2 = (global::Windows.UI.Xaml.UIElement)(target);
                        element2.Tapped += this.PinWithFlag_Tapped;
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element3 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element3.Click += this.PinWithFlag_Clicked;
                    }
                    break;
                case 3:
                    {
                        global::Windows.UI.Xaml.UIElement element4 = (global::Windows.UI.Xaml.UIElement)(target);
                        element4.Tapped += this.Ellipse_Tapped;
                    }
                    break;
                case 4:
                    {
                        global::Windows.UI.Xaml.UIElement element5 = (global::Windows.UI.Xaml.UIElement)(target);
                        element5.Tapped += this.Ellipse_Tapped;
                    }
                    break;
                case 5:
                    {
                        global::Windows.UI.Xaml.UIElement element6 = (global::Windows.UI.Xaml.UIElement)(target);
                        element6.Tapped += this.PinWithFlag_Tapped;
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element7 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element7.Click += this.PinWithFlag_Clicked;
                    }
                    break;
                case 6:
                    {
                        global::Windows.UI.Xaml.UIElement element8 = (global::Windows.UI.Xaml.UIElement)(target);
                        element8.Tapped += this.Ellipse_Tapped;
                    }
                    break;
                case 7:
                    {
                        global::Windows.UI.Xaml.UIElement element9 = (global::Windows.UI.Xaml.UIElement)(target);
                        element9.Tapped += this.Ellipse_Tapped;
                    }
                    break;
                case 8:
                    {
                        global::Windows.UI.Xaml.UIElement element10 = (global::Windows.UI.Xaml.UIElement)(target);
                        element10.Tapped += this.EndPoint_Tapped;
                    }
                    break;
            }
            this._contentLoaded = true;
        }
    }
}
