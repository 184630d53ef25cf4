using System.Collections.Generic;
using Utils;

namespace Requests.MapSearch
{
    /// <summary>
    /// A nearby category search made with the user's category filters; the filters are kept
    /// for the result list's filter label.
    /// </summary>
    public class FilteredMapSearchNearbyCategory : MapSearchNearbyCategory, IFilteredMapSearchNearby
    {
        public FilteredMapSearchNearbyCategory(GeoPoint center, string categoryIds, double radius, string sortBy, int count, string impressionId, string endpoint)
            : base(center, categoryIds, radius, sortBy, count, impressionId, endpoint)
        {
        }

        public IEnumerable<string> CategoryIds { get; set; }

        public IEnumerable<string> EventIds { get; set; }

        public bool OpenNow { get; set; }
    }
}
