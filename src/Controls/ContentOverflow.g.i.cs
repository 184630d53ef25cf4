using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Map.Controls
{
    partial class ContentOverflow : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.Grid ContentContainer;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.RichTextBlock ContentOverflowRichTextBlockBlock;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.CheckBox ContentOverflowCheckBox;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
        private bool _contentLoaded;

        public ContentOverflow()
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Controls/ContentOverflow.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.ContentContainer = (global::Windows.UI.Xaml.Controls.Grid)(this.FindName("ContentContainer"));
            this.ContentOverflowRichTextBlockBlock = (global::Windows.UI.Xaml.Controls.RichTextBlock)(this.FindName("ContentOverflowRichTextBlockBlock"));
            this.ContentOverflowCheckBox = (global::Windows.UI.Xaml.Controls.CheckBox)(this.FindName("ContentOverflowCheckBox"));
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
                        element1.SizeChanged += this.ContentOverflow_SizeChanged;
                    }
                    break;
                case 2:
                    {
                        global::Windows.UI.Xaml.Controls.Primitives.ButtonBase element2 = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target);
                        element2.Click += this.ContentOverflowCheckBox_Click;
                    }
                    break;
            }
            this._contentLoaded = true;
        }
    }
}
