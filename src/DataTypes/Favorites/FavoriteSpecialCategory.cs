namespace DataTypes.Favorites
{
    /// <summary>
    /// The category of a favourite; it is stored by its number, so the values must not change.
    /// The parts of the app name the same two categories in several ways: Generic is an ordinary
    /// favourite like None, HomePlace and HomeFavoriteCategory are the home like Home.
    /// </summary>
    public enum FavoriteSpecialCategory
    {
        None = 0,
        Home = 1,
        Generic = None,
        HomePlace = Home,
        HomeFavoriteCategory = Home
    }

    /// <summary>
    /// The mode of the favourites list; set-as-home is offered in ViewMode only.
    /// </summary>
    public enum FavoritesListMode
    {
        ViewMode
    }
}
