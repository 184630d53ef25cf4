using Utils;

namespace Requests.MapSearch
{
    /// <summary>
    /// Suggestions of one suggestion keyword (e.g. "eatdrink") within a radius of a point.
    /// </summary>
    public class MapSearchNearbySuggests : MapSearchSuggests, IMapSearchNearby
    {
        private readonly GeoPoint center;
        private readonly double radius;
        private readonly string sortBy;
        private readonly int count;
        private readonly string endpoint;

        /// <param name="suggestsKey">The suggestion keyword of the nearby category.</param>
        /// <param name="radius">Kilometres around the center.</param>
        /// <param name="count">Most results wanted.</param>
        /// <param name="endpoint">Service path; null for SuggestsSearchEndpoint.</param>
        public MapSearchNearbySuggests(GeoPoint center, string suggestsKey, double radius, string sortBy, int count, string impressionId, string endpoint)
            : base(suggestsKey, impressionId)
        {
            this.center = center;
            this.radius = radius;
            this.sortBy = sortBy;
            this.count = count;
            this.endpoint = endpoint;
        }

        public string SearchTerm { get; set; }

        protected override string Endpoint
        {
            get { return this.endpoint ?? SearchArguments.Instance.SuggestsSearchEndpoint; }
        }

        protected override void AddArguments(MapSearchArguments arguments)
        {
            arguments.Add("cp", this.center);
            arguments.Add("radius", this.radius);
            arguments.Add("suggest", this.Name);
            arguments.Add("sortBy", this.sortBy);
            arguments.Add("count", this.count);
        }
    }
}
