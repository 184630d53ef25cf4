using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map.Debugging
{
    partial class DebugShortcuts : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Button SeattleButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Button DowntownButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Button BravernButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Button USButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Button SimulateGPS;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Button FFTrail;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Button BVTButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Button MeterNet;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Button BadSearchResult;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Button Add99Favorites;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Button ClearAllFavorites;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.ComboBox MyLocation;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Debugging/DebugPage.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.SeattleButton = (global::Windows.UI.Xaml.Controls.Button)(this.FindName("SeattleButton"));
            this.DowntownButton = (global::Windows.UI.Xaml.Controls.Button)(this.FindName("DowntownButton"));
            this.BravernButton = (global::Windows.UI.Xaml.Controls.Button)(this.FindName("BravernButton"));
            this.USButton = (global::Windows.UI.Xaml.Controls.Button)(this.FindName("USButton"));
            this.SimulateGPS = (global::Windows.UI.Xaml.Controls.Button)(this.FindName("SimulateGPS"));
            this.FFTrail = (global::Windows.UI.Xaml.Controls.Button)(this.FindName("FFTrail"));
            this.BVTButton = (global::Windows.UI.Xaml.Controls.Button)(this.FindName("BVTButton"));
            this.MeterNet = (global::Windows.UI.Xaml.Controls.Button)(this.FindName("MeterNet"));
            this.BadSearchResult = (global::Windows.UI.Xaml.Controls.Button)(this.FindName("BadSearchResult"));
            this.Add99Favorites = (global::Windows.UI.Xaml.Controls.Button)(this.FindName("Add99Favorites"));
            this.ClearAllFavorites = (global::Windows.UI.Xaml.Controls.Button)(this.FindName("ClearAllFavorites"));
            this.MyLocation = (global::Windows.UI.Xaml.Controls.ComboBox)(this.FindName("MyLocation"));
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
