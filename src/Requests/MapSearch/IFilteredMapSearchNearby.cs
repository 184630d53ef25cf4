using System.Collections.Generic;

namespace Requests.MapSearch
{
    /// <summary>
    /// A nearby search narrowed by the user's filters.
    /// </summary>
    public interface IFilteredMapSearchNearby
    {
        /// <summary>
        /// The category filter keys (NearbyFilters names) the request was made with.
        /// </summary>
        IEnumerable<string> CategoryIds { get; }

        /// <summary>
        /// The event filter keys the request was made with.
        /// </summary>
        IEnumerable<string> EventIds { get; }

        bool OpenNow { get; }
    }
}
