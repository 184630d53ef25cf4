using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map.Controls
{
    partial class DisambiguationList : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid HeaderPanel;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock DirectionsPanelDisambiguation;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock startMarkerText;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock finishMarkerText;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Map.Controls.AutomationListView disambigListView;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Controls/DisambiguationList.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.HeaderPanel = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("HeaderPanel"));
            this.DirectionsPanelDisambiguation = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("DirectionsPanelDisambiguation"));
            this.startMarkerText = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("startMarkerText"));
            this.finishMarkerText = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("finishMarkerText"));
            this.disambigListView = (global::Map.Controls.AutomationListView)(this.FindName("disambigListView"));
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
                        global::Windows.UI.Xaml.Controls.ListViewBase element1 = (global::Windows.UI.Xaml.Controls.ListViewBase)(target);
                        element1.ItemClick += this.DisambigListItemClick;
                    }
                    break;
            }
            this._contentLoaded = true;
        }
    }
}
