using System;
using DataTypes;

namespace Requests.MapSearch
{
    /// <summary>
    /// One-box search: the query may name businesses, categories or places
    /// (FullSearchEndpoint unless another endpoint is given); the reply holds businesses and
    /// locations.
    /// </summary>
    public class MapSearchFull : MapSearch<SearchData>
    {
        private readonly string sortBy;
        private readonly string endpoint;

        /// <param name="query">The search text; blank throws ArgumentException.</param>
        /// <param name="boundary">The area the user looks at; null lets MapSearchHelperFactory
        /// fill in the map view before the request is sent.</param>
        /// <param name="endpoint">Service path; null for FullSearchEndpoint.</param>
        public MapSearchFull(string query, string sortBy, BoundBox boundary, string impressionId, string endpoint)
            : base(query, impressionId, response => new SearchData(response))
        {
            if (string.IsNullOrWhiteSpace(query))
            {
                throw new ArgumentException("A search needs a query.", "query");
            }

            this.sortBy = sortBy;
            this.Boundary = boundary;
            this.endpoint = endpoint;
        }

        /// <summary>
        /// The search text as typed (the request's Name).
        /// </summary>
        public string Query
        {
            get { return this.Name; }
        }

        public BoundBox Boundary { get; set; }

        protected override string Endpoint
        {
            get { return this.endpoint ?? SearchArguments.Instance.FullSearchEndpoint; }
        }

        protected override void AddArguments(MapSearchArguments arguments)
        {
            arguments.Add("q", this.Query);
            arguments.Add("sortBy", this.sortBy);
            arguments.Add("bbox", this.Boundary);
        }
    }
}
