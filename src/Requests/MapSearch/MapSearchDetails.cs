using System;

namespace Requests.MapSearch
{
    /// <summary>
    /// Looks up one business by its listing id; the reply holds that business, or the service
    /// answers 404 for an unknown id (RequestException set, Data empty).
    /// </summary>
    public class MapSearchDetails : MapSearch<SearchData>
    {
        private readonly string idType;
        private readonly string endpoint;

        /// <param name="id">The listing id; blank throws ArgumentException.</param>
        /// <param name="idType">The kind of id, e.g. "ypid".</param>
        /// <param name="endpoint">Service path, normally SearchArguments.Instance.DetailsEndpoint.</param>
        public MapSearchDetails(string id, string idType, string endpoint, string impressionId = null)
            : base(id, impressionId, response => new SearchData(response))
        {
            if (string.IsNullOrWhiteSpace(id))
            {
                throw new ArgumentException("A details search needs an id.", "id");
            }

            this.idType = idType;
            this.endpoint = endpoint;
        }

        protected override string Endpoint
        {
            get { return this.endpoint; }
        }

        protected override void AddArguments(MapSearchArguments arguments)
        {
            arguments.Add("id", this.Name);
            arguments.Add("idType", this.idType);
        }
    }
}
