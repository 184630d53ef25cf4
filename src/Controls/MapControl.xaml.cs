/*
 * Chooses which XAML data template renders a map landmark item. Items that are not a Place get no
 * template, a favoriteable place in the home favorite category gets the home template, and any
 * other place is matched on its Kind against the template properties, which are set from markup.
 */
#pragma warning disable 1591

namespace Map.Controls
{
    public class LandmarkTemplateSelector : Windows.UI.Xaml.Controls.DataTemplateSelector
    {
        public Windows.UI.Xaml.DataTemplate BusinessLandmarkTemplate { get; set; }
        public Windows.UI.Xaml.DataTemplate LocationLandmarkTemplate { get; set; }
        public Windows.UI.Xaml.DataTemplate CustomLocationLandmarkTemplate { get; set; }
        public Windows.UI.Xaml.DataTemplate RouteLandmarkTemplate { get; set; }
        public Windows.UI.Xaml.DataTemplate HomeLandmarkTemplate { get; set;  }

        protected override Windows.UI.Xaml.DataTemplate SelectTemplateCore(object item, Windows.UI.Xaml.DependencyObject container)
        {
            if(!(item is global::Utils.Place))
            {
                return null;
            }

            DataTypes.Favorites.FavoriteablePlace favoriteablePlace = item as DataTypes.Favorites.FavoriteablePlace;
            // This check runs before the Kind switch, so a home favorite always gets the home
            // template whatever its Kind is.
            if (favoriteablePlace != null && favoriteablePlace.FavoriteEntity.Category == DataTypes.Favorites.FavoriteSpecialCategory.HomeFavoriteCategory)
            {
                return HomeLandmarkTemplate;                
            }

            // Business and PublicPlace share one template, and any Kind not listed falls through
            // to the null return below.
            switch((item as global::Utils.Place).Kind)
            {
                case global::Utils.PlaceType.Business:
                case global::Utils.PlaceType.PublicPlace:
                    return BusinessLandmarkTemplate;
                case global::Utils.PlaceType.Location:
                    return LocationLandmarkTemplate;
                case global::Utils.PlaceType.CustomLocation:
                    return CustomLocationLandmarkTemplate;
            }

            return null;
        }
    }
}
#pragma warning restore 1591
