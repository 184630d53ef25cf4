using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Map.Common;

namespace Map
{
    /// <summary>
    /// The notice shown after a feedback report is sent: a thank-you, or, when the device is
    /// offline, word that the report goes out once it is connected. A tap closes it.
    /// </summary>
    public sealed partial class ThanksForFeedback : UserControl
    {
        public ThanksForFeedback()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows the notice with the thank-you text, or the offline text when offline is true.
        /// </summary>
        public void SetVisibile(bool offline)
        {
            this.MessageText.Text = offline
                ? ResourceManager.Instance.FeedbackOfflineMessage
                : ResourceManager.Instance.FeedbackThankYouMessage;
            this.Visibility = Visibility.Visible;
        }

        private void ThanksForFeedback_Tapped(object sender, TappedRoutedEventArgs e)
        {
            this.Visibility = Visibility.Collapsed;
        }
    }
}
