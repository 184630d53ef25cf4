using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Map
{
    /// <summary>
    /// The bar at the top of the map that shows an error or a notice: its icon, its message and
    /// one button per handler of the error, in the red (alert) style when the error asks for it.
    /// </summary>
    public sealed partial class PassiveErrorMessage : UserControl
    {
        public static readonly DependencyProperty IsRedColorProperty = DependencyProperty.Register(
            "IsRedColor",
            typeof(bool),
            typeof(PassiveErrorMessage),
            new PropertyMetadata(false, (d, e) => ((PassiveErrorMessage)d).OnIsRedColorChanged()));

        public static readonly DependencyProperty ErrorProperty = DependencyProperty.Register(
            "Error",
            typeof(global::Utils.ErrorEvent),
            typeof(PassiveErrorMessage),
            new PropertyMetadata(null, (d, e) => ((PassiveErrorMessage)d).OnErrorChanged()));

        public PassiveErrorMessage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Whether the bar is shown in the red (alert) style.
        /// </summary>
        public bool IsRedColor
        {
            get { return (bool)GetValue(IsRedColorProperty); }
            set { SetValue(IsRedColorProperty, value); }
        }

        /// <summary>
        /// The error shown; setting it replaces the icon, the message and the buttons.
        /// </summary>
        public global::Utils.ErrorEvent Error
        {
            get { return (global::Utils.ErrorEvent)GetValue(ErrorProperty); }
            set { SetValue(ErrorProperty, value); }
        }

        private void OnIsRedColorChanged()
        {
            VisualStateManager.GoToState(this, this.IsRedColor ? "Red" : "Normal", false);
        }

        private void OnErrorChanged()
        {
            var error = this.Error;
            this.IconPresenter.Child = null;
            this.ButtonsPanel.Children.Clear();
            if (error == null)
            {
                this.MessageText.Text = string.Empty;
                return;
            }

            this.MessageText.Text = error.Message ?? string.Empty;
            this.IsRedColor = error.IsRedMode;

            this.IconPresenter.Child = error.Icon;

            if (error.Handlers != null)
            {
                foreach (var handler in error.Handlers)
                {
                    var button = new ErrorButton { Content = handler.Caption, Margin = new Thickness(0, 0, 10, 0), Error = error, Handler = handler };
                    this.ButtonsPanel.Children.Add(button);
                }
            }
        }
    }
}
