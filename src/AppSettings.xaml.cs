using Windows.UI.Xaml;
using Map.Controls;

namespace Map
{
    /// <summary>
    /// The About panel of the settings: the app's name and its version.
    /// </summary>
    public sealed partial class AppSettings : FlyoutPane
    {
        public AppSettings()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows the version line, e.g. "Version 1.0.0.0".
        /// </summary>
        public void SetVersion(string version)
        {
            this.VersionText.Text = version;
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            this.CloseAndGoToSettings();
        }
    }
}
