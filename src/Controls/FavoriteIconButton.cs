/*
 * Keeps a button's visual state and its UI Automation identity in step with whether a place is a
 * favorite. Setting the IsFavoritePlace dependency property runs IsFavoritePlaceChanged. That
 * callback picks one of two visual states and the matching remove or add automation id, with the
 * localized name from Common.ResourceManager.Instance.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Automation.Provider;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
    public class FavoriteIconButton : Button
    {
        /// <summary>
        /// A favorite place gets the remove id and a non-favorite the add id, so the id names the
        /// action the button offers.
        /// </summary>
        private const string RemoveFavoriteButtonAutomationId = "RemoveFavoriteButton";
        private const string AddFavoriteButtonAutomationId = "AddFavoriteButton";

        /// <summary>
        /// Makes the same choice as IsFavoritePlaceChanged from the current value, and also sets
        /// the tooltip to the same localized text as the automation name.
        /// </summary>
        private void FavoriteIconButton_LayoutUpdated(object sender, object e)
        {
            if (IsFavoritePlace)
            {
                ToolTipService.SetToolTip(this, Common.ResourceManager.Instance.FavRemoveButtonAutomationName);
                VisualStateManager.GoToState(this, "AddFavorite", true);
                SetValue(AutomationProperties.AutomationIdProperty, RemoveFavoriteButtonAutomationId);
                SetValue(AutomationProperties.NameProperty, Common.ResourceManager.Instance.FavRemoveButtonAutomationName); 
            }
            else
            {
                ToolTipService.SetToolTip(this, Common.ResourceManager.Instance.FavAddButtonAutomationName);
                VisualStateManager.GoToState(this, "RemoveFavorite", true);
                SetValue(AutomationProperties.AutomationIdProperty, AddFavoriteButtonAutomationId);
                SetValue(AutomationProperties.NameProperty, Common.ResourceManager.Instance.FavAddButtonAutomationName);
            }
        }
        public bool IsFavoritePlace
        {
            get { return (bool)GetValue(IsFavoritePlaceProperty); }
            set { SetValue(IsFavoritePlaceProperty, value); }
        }

        /// <summary>
        /// The value defaults to false, and the callback runs only when the value changes. A button
        /// that is never set to true keeps whatever automation id and name it started with.
        /// </summary>
        public static DependencyProperty IsFavoritePlaceProperty =
            DependencyProperty.Register("IsFavoritePlace", typeof(bool), typeof(FavoriteIconButton),
            new PropertyMetadata(false, new PropertyChangedCallback(IsFavoritePlaceChanged)));

        private static void IsFavoritePlaceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The property is registered on FavoriteIconButton, so d is this type here.
            var control = d as FavoriteIconButton;
            bool isFavorite = (bool)e.NewValue;
            if (isFavorite)
            {
                VisualStateManager.GoToState(control, "AddFavorite", true);
                control.SetValue(AutomationProperties.AutomationIdProperty, RemoveFavoriteButtonAutomationId);
                control.SetValue(AutomationProperties.NameProperty, Common.ResourceManager.Instance.FavRemoveButtonAutomationName);               
            }
            else
            {
                VisualStateManager.GoToState(control, "RemoveFavorite", true);
                control.SetValue(AutomationProperties.AutomationIdProperty, AddFavoriteButtonAutomationId);
                control.SetValue(AutomationProperties.NameProperty, Common.ResourceManager.Instance.FavAddButtonAutomationName);                
            }
        }
    }
}
