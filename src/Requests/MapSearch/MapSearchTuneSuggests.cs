using System;
using System.Net;

namespace Requests.MapSearch
{
    /// <summary>
    /// Tells the suggestion service that the user does not want one suggestion any more, so later
    /// suggestions leave it out ("tune" under SuggestsSearchEndpoint unless another endpoint is
    /// given). The reply is text and is not read further.
    /// </summary>
    public class MapSearchTuneSuggests : MapSearch<string>, IHttpCookieRequestArguments
    {
        private readonly string entityType;
        private readonly string endpoint;

        /// <param name="entityType">The suggestion's entity type, e.g. "YPID" or "EventId".</param>
        /// <param name="entityId">The suggestion's id; blank throws ArgumentException.</param>
        /// <param name="endpoint">Service path; null for SuggestsSearchEndpoint + "/tune".</param>
        public MapSearchTuneSuggests(string entityType, string entityId, string impressionId, string endpoint)
            : base(entityId, impressionId, ReadText)
        {
            if (string.IsNullOrWhiteSpace(entityId))
            {
                throw new ArgumentException("A tune request needs the suggestion's id.", "entityId");
            }

            this.entityType = entityType;
            this.endpoint = endpoint;
        }

        public void SetCookies(CookieContainer cookies)
        {
            this.Cookies = cookies;
        }

        protected override string Endpoint
        {
            get { return this.endpoint ?? SearchArguments.Instance.SuggestsSearchEndpoint + "/tune"; }
        }

        protected override void AddArguments(MapSearchArguments arguments)
        {
            arguments.Add("entityType", this.entityType);
            arguments.Add("entityId", this.Name);
        }
    }
}
