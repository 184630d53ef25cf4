using System;
using DataTypes;

namespace Requests.MapSearch
{
    /// <summary>
    /// The two-box search's "what" question (QuestSearchEndpoint unless another endpoint is
    /// given); the reply holds businesses and locations.
    /// </summary>
    public class MapSearchQuestion : MapSearch<SearchData>
    {
        private readonly string sortBy;
        private readonly BoundBox boundary;
        private readonly string endpoint;

        /// <param name="query">The question; blank throws ArgumentException.</param>
        /// <param name="endpoint">Service path; null for QuestSearchEndpoint.</param>
        public MapSearchQuestion(string query, string sortBy, BoundBox boundary, string impressionId, string endpoint)
            : base(query, impressionId, response => new SearchData(response))
        {
            if (string.IsNullOrWhiteSpace(query))
            {
                throw new ArgumentException("A search needs a query.", "query");
            }

            this.sortBy = sortBy;
            this.boundary = boundary;
            this.endpoint = endpoint;
        }

        protected override string Endpoint
        {
            get { return this.endpoint ?? SearchArguments.Instance.QuestSearchEndpoint; }
        }

        protected override void AddArguments(MapSearchArguments arguments)
        {
            arguments.Add("q", this.Name);
            arguments.Add("sortBy", this.sortBy);
            arguments.Add("bbox", this.boundary);
        }
    }
}
