using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map
{
    partial class RotationControl : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel LayoutRoot;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualStateGroup RotationStates;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState Aerial;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState North;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState AntiNorth;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState South;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState AntiSouth;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState East;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState AntiEast;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState West;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.VisualState AntiWest;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationButton RotationButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid NorthButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Shapes.Rectangle AerialButton;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///RotationControl.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.LayoutRoot = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("LayoutRoot"));
            this.RotationStates = (global::Windows.UI.Xaml.VisualStateGroup)(this.FindName("RotationStates"));
            this.Aerial = (global::Windows.UI.Xaml.VisualState)(this.FindName("Aerial"));
            this.North = (global::Windows.UI.Xaml.VisualState)(this.FindName("North"));
            this.AntiNorth = (global::Windows.UI.Xaml.VisualState)(this.FindName("AntiNorth"));
            this.South = (global::Windows.UI.Xaml.VisualState)(this.FindName("South"));
            this.AntiSouth = (global::Windows.UI.Xaml.VisualState)(this.FindName("AntiSouth"));
            this.East = (global::Windows.UI.Xaml.VisualState)(this.FindName("East"));
            this.AntiEast = (global::Windows.UI.Xaml.VisualState)(this.FindName("AntiEast"));
            this.West = (global::Windows.UI.Xaml.VisualState)(this.FindName("West"));
            this.AntiWest = (global::Windows.UI.Xaml.VisualState)(this.FindName("AntiWest"));
            this.RotationButton = (global::Map.Controls.AutomationButton)(this.FindName("RotationButton"));
            this.NorthButton = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("NorthButton"));
            this.AerialButton = (global::Windows.UI.Xaml.Shapes.Rectangle)(this.FindName("AerialButton"));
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
                        element1.Click += this.RotationButton_Click;
                    }
                    break;
            }
            this._contentLoaded = true;
        }
    }
}
