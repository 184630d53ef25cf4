using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Map.Utils;

namespace Map.Controls
{
    /// <summary>
    /// The menu of the map style button: road or aerial imagery, and traffic on or off. It binds to
    /// the page model (MapViewState, TrafficShowing) it inherits from its popup. A choice the
    /// feature settings turn off is not offered.
    /// </summary>
    public sealed partial class MapStyleContextMenu : UserControl
    {
        /// <summary>
        /// Raised when the menu is tapped, so the page can close the popup after a choice.
        /// </summary>
        public event TappedEventHandler PopupTappedEvent;

        public MapStyleContextMenu()
        {
            this.InitializeComponent();
            this.MapStyleListBox.Visibility = Helper.IsMapStyleEnabled.Value ? Visibility.Visible : Visibility.Collapsed;
            this.ShowTrafficButton.Visibility = Helper.IsTrafficEnabled.Value ? Visibility.Visible : Visibility.Collapsed;
        }

        public Grid GetGrid()
        {
            return this.ContextMenuGrid;
        }

        public AutomationListBox GetMapStyleListBox()
        {
            return this.MapStyleListBox;
        }

        public AutomationToggleButton GetShowTrafficButton()
        {
            return this.ShowTrafficButton;
        }

        private void ContextMenu_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (this.PopupTappedEvent != null)
            {
                this.PopupTappedEvent(sender, e);
            }
        }
    }
}
