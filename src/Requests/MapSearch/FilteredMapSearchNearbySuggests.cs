using System.Collections.Generic;
using Utils;

namespace Requests.MapSearch
{
    /// <summary>
    /// Suggestions narrowed by the user's category and event filters and the open-now switch.
    /// </summary>
    public class FilteredMapSearchNearbySuggests : MapSearchNearbySuggests, IFilteredMapSearchNearby
    {
        private readonly string categoryQuery;
        private readonly string eventQuery;

        /// <param name="categoryIds">Comma separated category ids sent to the service.</param>
        /// <param name="eventIds">Comma separated event category ids sent to the service.</param>
        /// <param name="openNow">Only places open now.</param>
        public FilteredMapSearchNearbySuggests(GeoPoint center, string suggestsKey, string categoryIds, string eventIds, bool openNow, double radius, string sortBy, int count, string impressionId, string endpoint)
            : base(center, suggestsKey, radius, sortBy, count, impressionId, endpoint)
        {
            this.categoryQuery = categoryIds;
            this.eventQuery = eventIds;
            this.OpenNow = openNow;
        }

        public IEnumerable<string> CategoryIds { get; set; }

        public IEnumerable<string> EventIds { get; set; }

        public bool OpenNow { get; set; }

        protected override void AddArguments(MapSearchArguments arguments)
        {
            base.AddArguments(arguments);
            arguments.Add("catIds", this.categoryQuery);
            arguments.Add("eventIds", this.eventQuery);
            arguments.Add("openNow", this.OpenNow ? "true" : null);
        }
    }
}
