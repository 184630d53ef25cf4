using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map
{
    partial class MePoi : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualStateGroup TrackingStates;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Tracking;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState NotTracking;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualStateGroup HoverStates;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Normal;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Hover;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualStateGroup MePoiAsset;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState DisplayDefaultMePoiAsset;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState DisplayUserCorrectedMePoiAsset;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState DisplayDragMePoiAsset;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationListItemButton MePoiButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Canvas MePoiPin;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Rectangle TrackingRing1;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Rectangle TrackingRing2;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Rectangle HoverRing1;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Ellipse HoverRing2;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Canvas DefaultMePoiAsset;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Path KeyFrame20;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Canvas UserCorrectedMePoiAsset;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Canvas DragMePoiAsset;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid MePoiFlyoutRoot;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Primitives.Popup MePoiDialogPopup;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel AddressHolder;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock MyLocation;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock Address;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationTextBox EnteredAddressField;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock EnterAddressWatermarkField;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationButton DoFindButton;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///MePoi.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.TrackingStates = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("TrackingStates"));
            this.Tracking = (global::Windows.UI.Xaml.VisualState)(this.FindName("Tracking"));
            this.NotTracking = (global::Windows.UI.Xaml.VisualState)(this.FindName("NotTracking"));
            this.HoverStates = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("HoverStates"));
            this.Normal = (global::Windows.UI.Xaml.VisualState)(this.FindName("Normal"));
            this.Hover = (global::Windows.UI.Xaml.VisualState)(this.FindName("Hover"));
            this.MePoiAsset = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("MePoiAsset"));
            this.DisplayDefaultMePoiAsset = (global::Windows.UI.Xaml.VisualState)(this.FindName("DisplayDefaultMePoiAsset"));
            this.DisplayUserCorrectedMePoiAsset = (global::Windows.UI.Xaml.VisualState)(this.FindName("DisplayUserCorrectedMePoiAsset"));
            this.DisplayDragMePoiAsset = (global::Windows.UI.Xaml.VisualState)(this.FindName("DisplayDragMePoiAsset"));
            this.MePoiButton = (global::Map.Controls.AutomationListItemButton)(this.FindName("MePoiButton"));
            this.MePoiPin = (global::Windows.UI.Xaml.Controls.Canvas)(this.FindName("MePoiPin"));
            this.TrackingRing1 = (global::Windows.UI.Xaml.Shapes.Rectangle)(this.FindName("TrackingRing1"));
            this.TrackingRing2 = (global::Windows.UI.Xaml.Shapes.Rectangle)(this.FindName("TrackingRing2"));
            this.HoverRing1 = (global::Windows.UI.Xaml.Shapes.Rectangle)(this.FindName("HoverRing1"));
            this.HoverRing2 = (global::Windows.UI.Xaml.Shapes.Ellipse)(this.FindName("HoverRing2"));
            this.DefaultMePoiAsset = (global::Windows.UI.Xaml.Controls.Canvas)(this.FindName("DefaultMePoiAsset"));
            this.KeyFrame20 = (global::Windows.UI.Xaml.Shapes.Path)(this.FindName("KeyFrame20"));
            this.UserCorrectedMePoiAsset = (global::Windows.UI.Xaml.Controls.Canvas)(this.FindName("UserCorrectedMePoiAsset"));
            this.DragMePoiAsset = (global::Windows.UI.Xaml.Controls.Canvas)(this.FindName("DragMePoiAsset"));
            this.MePoiFlyoutRoot = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("MePoiFlyoutRoot"));
            this.MePoiDialogPopup = (global::Windows.UI.Xaml.Controls.Primitives.Popup)(this.FindName("MePoiDialogPopup"));
            this.AddressHolder = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("AddressHolder"));
            this.MyLocation = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("MyLocation"));
            this.Address = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("Address"));
            this.EnteredAddressField = (global::Map.Controls.AutomationTextBox)(this.FindName("EnteredAddressField"));
            this.EnterAddressWatermarkField = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("EnterAddressWatermarkField"));
            this.DoFindButton = (global::Map.Controls.AutomationButton)(this.FindName("DoFindButton"));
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
                        element1.PointerPressed += this.MePoi_PointerPressed;
                        global::Windows.UI.Xaml.UIElement element2 = (global::Windows.UI.Xaml.UIElement)(target);
                        element2.PointerEntered += this.MePoi_PointerEntered;
                        global::Windows.UI.Xaml.UIElement element3 = (global::Windows.UI.Xaml.UIElement)(target);
                        element3.PointerExited += this.MePoi_PointerExited;
                    }
                    break;
                case 2:
                    {
                        global::Windows.UI.Xaml.UIElement element4 = (global::Windows.UI.Xaml.UIElement)(target);
                        element4.PointerEntered += this.MePoi_PointerEntered;
                        global::Windows.UI.Xaml.UIElement element5 = (global::Windows.UI.Xaml.UIElement)(target);
                        element5.PointerExited += this.MePoi_PointerExited;
                        global::Windows.UI.Xaml.UIElement element6 = (global::Windows.UI.Xaml.UIElement)(target);
                        element6.PointerPressed += this.MePoi_PointerPressed;
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element7 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element7.Click += this.MePoiButton_Click;
                    }
                    break;
                case 3:
                    {
                        global::Windows.UI.Xaml.UIElement element8 = (global::Windows.UI.Xaml.UIElement)(target);
                        element8.Tapped += this.MePoiPin_Tapped;
                    }
                    break;
                case 4:
                    {
                        global::Windows.UI.Xaml.Controls.TextBox element9 = (global::Windows.UI.Xaml.Controls.TextBox)(target);
                        element9.TextChanged += this.HandleTextChanged;
                        global::Windows.UI.Xaml.UIElement element10 = (global::Windows.UI.Xaml.UIElement)(target);
                        element10.KeyDown += this.HandleKeyDown;
                        global::Windows.UI.Xaml.UIElement element11 = (global::Windows.UI.Xaml.UIElement)(target);
                        element11.GotFocus += this.HandleGotFocus;
                    }
                    break;
                case 5:
                    {
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element12 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element12.Click += this.HandleClick_DoGeocode;
                    }
                    break;
            }
            this._contentLoaded = true;
        }
    }
}
