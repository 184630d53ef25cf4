using DataTypes.Directions;
using DataTypes.Favorites;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
    /// <summary>
    /// Chooses a tile template per item. Checks run in order, so home wins over route, and route
    /// over add-new.
    /// </summary>
    public class FavoriteTileTemplateSelector : DataTemplateSelector
    {

        /// <summary>
        /// Gets or sets the template to use for tiles of saved
        /// favorite places
        /// </summary>
        public DataTemplate PlacesTileTemplate { get; set; }

        /// <summary>
        /// Gets or sets the template to use for tile of favorites
        /// that are routes.
        /// </summary>
        public DataTemplate RoutesTileTemplate { get; set; }

        /// <summary>
        /// Gets or sets the template to use for the add tile.
        /// </summary>
        public DataTemplate AddTileTemplate { get; set; }

        public DataTemplate HomeTileTemplate { get; set; }

        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            // Anything that is not a Place gets no template.
            if (!(item is global::Utils.Place))
            {
                return null;
            }

            // Assumes every Place reaching this selector is a FavoriteablePlace. Any other Place
            // makes fav null and the next line throws.
            FavoriteablePlace fav = item as FavoriteablePlace;
            if (fav.FavoriteEntity != null &&
                fav.FavoriteEntity.Category == FavoriteSpecialCategory.HomePlace)
            {
                return HomeTileTemplate;
            }

            if (fav is SummaryData)
            {
                return RoutesTileTemplate;
            }

            // A place with no coordinates is treated as the add-new tile.
            if (fav.LatLong == null) 
            {
                return AddTileTemplate;
            }

            return PlacesTileTemplate;
        }
    }
}
