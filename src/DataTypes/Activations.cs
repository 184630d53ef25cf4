using System;
using Bing.Maps;
using DataTypes.MapSearch;
using Utils;
using Windows.System;

namespace DataTypes
{
    /// <summary>
    /// Moves the map to a center and zoom level; animationSeconds is the length of the move, -1
    /// for the map's own animation.
    /// </summary>
    public delegate void SetMapViewHandler(Location center, double zoomLevel, int animationSeconds = -1);

    /// <summary>
    /// The actions panels and helpers ask of the page and the managers (move the map, open a
    /// blade, clear the map, ...). Each is a delegate field: whoever carries the action out adds
    /// its handler (MainPage, MapContainer, the directions manager, the location pin), and the
    /// callers raise it. Each starts as a no-op, so raising one before it is wired does nothing.
    /// </summary>
    public class Activations
    {
        public SetMapViewHandler SetMapView = delegate { };

        public Action NavigateToMap = delegate { };

        public Action DismissBlades = delegate { };

        /// <summary>
        /// Opens the nearby search for the place; the string is the name shown for it.
        /// </summary>
        public Action<Place, string> ActivateNearbyBlade = delegate { };

        /// <summary>
        /// Opens the directions blade (callers pass true, or false from its own suggestion list).
        /// </summary>
        public Action<bool> ActivateDirectionsBlade = delegate { };

        /// <summary>
        /// Opens the find blade; true when it only expands.
        /// </summary>
        public Action<bool> ActivateFindBlade = delegate { };

        /// <summary>
        /// Opens the favorites blade; true clears its address input.
        /// </summary>
        public Action<bool> ActivateFavoritesBlade = delegate { };

        public Action ActivateFeedbackBlade = delegate { };

        /// <summary>
        /// Opens the nearby filters blade with the category, the search term, whether the results
        /// are suggestions and whether they are around a pivot place.
        /// </summary>
        public Action<string, string, bool, bool> ActivateNearbyFilterBlade = delegate { };

        /// <summary>
        /// Runs a nearby search for the category around the map center.
        /// </summary>
        public Action<NearbyCategory> ActivateNearbyFilteredSearch = delegate { };

        public Action ActivateTuneSuggestions = delegate { };

        /// <summary>
        /// Shows a nearby search's results.
        /// </summary>
        public Action<IResultCollection> ProcessNearbyResult = delegate { };

        public Action RefreshResultSurfaceHeader = delegate { };

        public Action SetFocusOnFlyout = delegate { };

        /// <summary>
        /// Pans the map for an arrow key.
        /// </summary>
        public Action<VirtualKey> DoMapMoveFromKey = delegate { };

        public Action ClosePassiveError = delegate { };

        /// <summary>
        /// Closes the message bar that shows the error; called from the error's buttons.
        /// </summary>
        public Action<object, ErrorEvent> CloseMessageBar = delegate { };

        public Action CancelDirections = delegate { };

        public Action ClearMap = delegate { };

        /// <summary>
        /// Marks the my-location pin as a favorite.
        /// </summary>
        public Action SetMePoiFavorite = delegate { };

        /// <summary>
        /// Clears the favorite mark of the my-location pin.
        /// </summary>
        public Action ResetMePoiFavorite = delegate { };
    }
}
