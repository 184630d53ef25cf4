using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map.Controls
{
    partial class DragPin : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Primitives.Popup TipInfo;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Border AddressHolder;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock Address;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Primitives.Popup DragPinPopup;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid DropPinVisualRoot;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Canvas FrameHolder;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame0;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame1;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame2;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame3;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame4;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame5;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame6;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame7;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame8;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame9;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame10;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame11;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame12;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame13;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame14;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame15;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame16;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame17;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame18;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame19;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame20;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid DropIconHolder;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid DragPinElement;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid CustomPin;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Rectangle HoverRing;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Rectangle TrackingRing;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Ellipse PinBack;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Border PinFace;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Canvas MePoiPin;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Controls/DragPin.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.TipInfo = (global::Windows.UI.Xaml.Controls.Primitives.Popup)(this.FindName("TipInfo"));
            this.AddressHolder = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("AddressHolder"));
            this.Address = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("Address"));
            this.DragPinPopup = (global::Windows.UI.Xaml.Controls.Primitives.Popup)(this.FindName("DragPinPopup"));
            this.DropPinVisualRoot = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("DropPinVisualRoot"));
            this.FrameHolder = (global::Windows.UI.Xaml.Controls.Canvas)(this.FindName("FrameHolder"));
            this.KeyFrame0 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame0"));
            this.KeyFrame1 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame1"));
            this.KeyFrame2 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame2"));
            this.KeyFrame3 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame3"));
            this.KeyFrame4 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame4"));
            this.KeyFrame5 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame5"));
            this.KeyFrame6 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame6"));
            this.KeyFrame7 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame7"));
            this.KeyFrame8 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame8"));
            this.KeyFrame9 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame9"));
            this.KeyFrame10 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame10"));
            this.KeyFrame11 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame11"));
            this.KeyFrame12 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame12"));
            this.KeyFrame13 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame13"));
            this.KeyFrame14 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame14"));
            this.KeyFrame15 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame15"));
            this.KeyFrame16 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame16"));
            this.KeyFrame17 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame17"));
            this.KeyFrame18 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame18"));
            this.KeyFrame19 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame19"));
            this.KeyFrame20 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame20"));
            this.DropIconHolder = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("DropIconHolder"));
            this.DragPinElement = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("DragPinElement"));
            this.CustomPin = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("CustomPin"));
            this.HoverRing = (global::Windows.UI.Xaml.Shapes.Rectangle)(this.FindName("HoverRing"));
            this.TrackingRing = (global::Windows.UI.Xaml.Shapes.Rectangle)(this.FindName("TrackingRing"));
            this.PinBack = (global::Windows.UI.Xaml.Shapes.Ellipse)(this.FindName("PinBack"));
            this.PinFace = (global::Windows.UI.Xaml.Controls.Border)(this.FindName("PinFace"));
            this.MePoiPin = (global::Windows.UI.Xaml.Controls.Canvas)(this.FindName("MePoiPin"));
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
                        element1.PointerMoved += this.DragPinPointerMoved;
                        global::Windows.UI.Xaml.UIElement element2 = (global::Windows.UI.Xaml.UIElement)(target);
                        element2.PointerReleased += this.DragPinPointerReleased;
                    }
                    break;
                case 2:
                    {
                        global::Windows.UI.Xaml.UIElement element3 = (global::Windows.UI.Xaml.UIElement)(target);
                        element3.PointerPressed += this.DragPinPopup_PointerPressed;
                    }
                    break;
            }
            this._contentLoaded = true;
        }
    }
}
