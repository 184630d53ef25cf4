using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map
{
    partial class AppSettingsFeedback : global::Map.Controls.FlyoutPane, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid HeaderContainer;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Viewbox HeaderViewbox;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.TextBlock OptionsHeader;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel FeedbackContents;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Button SubmitButton;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Button CancelButton;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///AppSettingsFeedback.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.HeaderContainer = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("HeaderContainer"));
            this.HeaderViewbox = (global::Windows.UI.Xaml.Controls.Viewbox)(this.FindName("HeaderViewbox"));
            this.OptionsHeader = (global::Windows.UI.Xaml.Controls.TextBlock)(this.FindName("OptionsHeader"));
            this.FeedbackContents = (global::Windows.UI.Xaml.Controls.StackPanel)(this.FindName("FeedbackContents"));
            this.SubmitButton = (global::Windows.UI.Xaml.Controls.Button)(this.FindName("SubmitButton"));
            this.CancelButton = (global::Windows.UI.Xaml.Controls.Button)(this.FindName("CancelButton"));
        }

        /// <summary>
        /// Connect()
        /// </summary>
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        [DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
            case 1:
                {
                    global::Windows.UI.Xaml.FrameworkElement element1 = (global::Windows.UI.Xaml.FrameworkElement)(target);
                    ((global::Windows.UI.Xaml.FrameworkElement)element1).Loaded += this.AppSettingsFeedback_Loaded;
                    ((global::Windows.UI.Xaml.FrameworkElement)element1).Unloaded += this.AppSettingsFeedback_Unloaded;
                    ((global::Windows.UI.Xaml.FrameworkElement)element1).LayoutUpdated += this.AppSettingsFeedback_LayoutUpdated;
                }
                break;
            case 2:
                {
                    global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element2 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)element2).Click += this.BackButton_Click;
                }
                break;
            }
            this._contentLoaded = true;
        }
    }
}
