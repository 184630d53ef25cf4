using System;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;

// The data-bound FlyoutButton Visibility state is determined by the combination of a list, and the
// currently selected item in that list...both of which exist in the presence of "no" selected item 
// as well. This would encapsulate all three states for a manageable aggregate state

using Windows.UI.Xaml.Data;
using Windows.UI.Xaml;
using DataTypes.Favorites;

namespace Map
{
    public class FavoritesSetHomeButtonVisibilityConverter : IValueConverter
    {
        private static Func<FavoriteablePlace, bool> placeFilter;

        public object Convert(
            object value, Type targetType, object parameter, String language)
        {
            // The value must be a boxed int or an int-backed enum. The button can show only in
            // ViewMode; every other mode collapses it.
            if ((int)value != (int)FavoritesListMode.ViewMode)
            {
                return Visibility.Collapsed;
            }

            // Reads the current selection from the app model, not from the bound value. The
            // binding re-evaluates only when the mode changes, not when the selection changes. A
            // model that is not an AppPageModel causes a null dereference.
            var pageModel = (App.Current.Model as DataTypes.AppPageModel);
            // Directions summaries are checked first. The Home check reads FavoriteEntity only for
            // other places.
            var places =
                pageModel.FavoritesPageModel.SelectedFavoritePlaces
                .Where((place) => place is DataTypes.Directions.SummaryData // Summary of Directions
                               || place.FavoriteEntity.Category == FavoriteSpecialCategory.Home);

            // Hides the button when any selected place is a directions summary or is already Home.
            // With nothing selected, the button shows.
            if (places.Any())
            {
                return Visibility.Collapsed;
            }

            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            return null;
        }
    }
}
