using System;

namespace DataTypes.Favorites
{
    /// <summary>
    /// The stored record of a favourite place, as FavoritesHelper saves it to and restores it
    /// from the roaming settings.
    /// </summary>
    public class FavoriteEntityDetails
    {
        /// <summary>
        /// Key of the favourite in the store: the business id, the venue id or the rounded
        /// coordinates (FavoritesHelper.GetLocationEntityId).
        /// </summary>
        public string EntityId { get; set; }

        /// <summary>
        /// The one-line address of the place when it was saved.
        /// </summary>
        public string Address { get; set; }

        public FavoriteSpecialCategory Category { get; set; }

        public bool IsBusiness { get; set; }

        /// <summary>
        /// Whether the favourite is shown as a pin on the map.
        /// </summary>
        public bool ShowOnMap { get; set; }

        /// <summary>
        /// Position of the favourite in the user's list.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// The user's note on the favourite.
        /// </summary>
        public string Description { get; set; }

        public int MapZoomLevel { get; set; }

        public string Url { get; set; }

        /// <summary>
        /// Time of the last change, in UTC; the newer copy wins when roaming copies are merged.
        /// </summary>
        public DateTime ModifiedTime { get; set; }
    }
}
