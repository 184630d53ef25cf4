using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map.Controls
{
    partial class DirectionsOptions : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.UserControl DirectionsOptionsElementName;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel DirectionsOptionsGroup;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.ToggleSwitch AvoidHighwaysOnOff;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.ToggleSwitch AvoidTollsOnOff;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        private bool _contentLoaded;

        public DirectionsOptions()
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Controls/DirectionsOptions.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.DirectionsOptionsElementName = (global::Windows.UI.Xaml.Controls.UserControl)(this.FindName("DirectionsOptionsElementName"));
            this.DirectionsOptionsGroup = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("DirectionsOptionsGroup"));
            this.AvoidHighwaysOnOff = (global::Windows.UI.Xaml.Controls.ToggleSwitch)(this.FindName("AvoidHighwaysOnOff"));
            this.AvoidTollsOnOff = (global::Windows.UI.Xaml.Controls.ToggleSwitch)(this.FindName("AvoidTollsOnOff"));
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
                        element1.Loaded += this.DirectionsOptions_Loaded;
                    }
                    break;
            }
            this._contentLoaded = true;
        }
    }
}
