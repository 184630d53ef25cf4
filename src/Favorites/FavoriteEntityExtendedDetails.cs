/*
 * Extends the favorite details with two freely settable values: a Bing Maps landmark type and a
 * routes string.
 */
using DataTypes;
using DataTypes.Favorites;
using Windows.Data.Xml.Dom;
using Windows.UI.Notifications;
using System.Xml.Serialization;

namespace Map.Favorites
{
    internal class FavoriteEntityExtendedDetails : FavoriteEntityDetails
    {
        public Bing.Maps.LandmarkType LandmarkKind
        {
            get;
            set;
        }

        public string Routes
        {
            get;
            set;
        }
    }
}
