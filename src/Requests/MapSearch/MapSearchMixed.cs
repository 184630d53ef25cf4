using System;
using DataTypes;

namespace Requests.MapSearch
{
    /// <summary>
    /// Searches for something at a place ("what" near "where", MixedSearchEndpoint): the service
    /// geocodes where and looks for what around it.
    /// </summary>
    public class MapSearchMixed : MapSearch<SearchData>
    {
        private readonly string where;
        private readonly string sortBy;
        private readonly BoundBox boundary;

        /// <param name="what">What is searched for; blank throws ArgumentException.</param>
        /// <param name="where">The place to search at; blank throws ArgumentException.</param>
        public MapSearchMixed(string what, string where, string sortBy, BoundBox boundary, string impressionId)
            : base(what, impressionId, response => new SearchData(response))
        {
            if (string.IsNullOrWhiteSpace(what) || string.IsNullOrWhiteSpace(where))
            {
                throw new ArgumentException("A mixed search needs what and where.");
            }

            this.where = where;
            this.sortBy = sortBy;
            this.boundary = boundary;
        }

        protected override string Endpoint
        {
            get { return SearchArguments.Instance.MixedSearchEndpoint; }
        }

        protected override void AddArguments(MapSearchArguments arguments)
        {
            arguments.Add("q", this.Name);
            arguments.Add("where", this.where);
            arguments.Add("sortBy", this.sortBy);
            arguments.Add("bbox", this.boundary);
        }
    }
}
