using Utils;

namespace Requests.MapSearch
{
    /// <summary>
    /// Businesses of the given categories within a radius of a point (CategorySearchEndpoint
    /// unless another endpoint is given).
    /// </summary>
    public class MapSearchNearbyCategory : MapSearch<SearchData>, IMapSearchNearby
    {
        private readonly GeoPoint center;
        private readonly double radius;
        private readonly string sortBy;
        private readonly int count;
        private readonly string endpoint;

        /// <param name="categoryIds">Comma separated category ids of the market's taxonomy.</param>
        /// <param name="radius">Kilometres around the center.</param>
        /// <param name="count">Most results wanted.</param>
        /// <param name="endpoint">Service path; null for CategorySearchEndpoint.</param>
        public MapSearchNearbyCategory(GeoPoint center, string categoryIds, double radius, string sortBy, int count, string impressionId, string endpoint)
            : base(categoryIds, impressionId, response => new SearchData(response))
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
            get { return this.endpoint ?? SearchArguments.Instance.CategorySearchEndpoint; }
        }

        protected override void AddArguments(MapSearchArguments arguments)
        {
            arguments.Add("cp", this.center);
            arguments.Add("radius", this.radius);
            arguments.Add("catIds", this.Name);
            arguments.Add("sortBy", this.sortBy);
            arguments.Add("count", this.count);
        }
    }
}
