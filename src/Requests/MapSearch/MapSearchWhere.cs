using System;
using DataTypes;

namespace Requests.MapSearch
{
    /// <summary>
    /// Geocodes a place name or address (WhereSearchEndpoint); the reply holds locations.
    /// </summary>
    public class MapSearchWhere : MapSearch<SearchData>
    {
        private readonly string sortBy;

        /// <param name="where">The place or address; blank throws ArgumentException.</param>
        /// <param name="sortBy">A SortType name.</param>
        /// <param name="boundary">The area the user looks at; null lets MapSearchHelperFactory
        /// fill in the map view before the request is sent.</param>
        public MapSearchWhere(string where, string sortBy, BoundBox boundary, string impressionId)
            : base(where, impressionId, response => new SearchData(response))
        {
            if (string.IsNullOrWhiteSpace(where))
            {
                throw new ArgumentException("A where search needs a place or address.", "where");
            }

            this.sortBy = sortBy;
            this.Boundary = boundary;
        }

        public BoundBox Boundary { get; set; }

        protected override string Endpoint
        {
            get { return SearchArguments.Instance.WhereSearchEndpoint; }
        }

        protected override void AddArguments(MapSearchArguments arguments)
        {
            arguments.Add("q", this.Name);
            arguments.Add("sortBy", this.sortBy);
            arguments.Add("bbox", this.Boundary);
        }
    }
}
