using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map
{
    partial class AppSettings : global::Map.Controls.FlyoutPane, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock VersionText;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///AppSettings.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.VersionText = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("VersionText"));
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
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element1).Click += this.BackButton_Click;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}
