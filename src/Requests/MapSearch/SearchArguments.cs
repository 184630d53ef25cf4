namespace Requests.MapSearch
{
    /// <summary>
    /// The settings every map search request is built from: the service root, the path of each
    /// service under it, and the key, application, market, culture, region and user the requests
    /// carry. Utils.Extensions.ResetWithPlatformValues fills them from the configuration; a test
    /// may set them itself (e.g. BaseUrl to its own server).
    /// </summary>
    public class SearchArguments
    {
        private static readonly SearchArguments instance = new SearchArguments();

        private SearchArguments()
        {
            this.SuggestsSearchEndpoint = "suggests";
            this.Count = 10;
        }

        public static SearchArguments Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Root address of the search services, e.g. "http://127.0.0.1:8787/".
        /// </summary>
        public string BaseUrl { get; set; }

        public string AppKey { get; set; }

        public string AppId { get; set; }

        public string Market { get; set; }

        public string Culture { get; set; }

        public string UserRegion { get; set; }

        public string FormCode { get; set; }

        public string UserId { get; set; }

        /// <summary>
        /// Number of results a nearby request asks for when its caller names none.
        /// </summary>
        public int Count { get; set; }

        public string FullSearchEndpoint { get; set; }

        public string WhatSearchEndpoint { get; set; }

        public string WhereSearchEndpoint { get; set; }

        public string MixedSearchEndpoint { get; set; }

        public string QuestSearchEndpoint { get; set; }

        public string DetailsEndpoint { get; set; }

        public string EventDetailsEndpoint { get; set; }

        public string CategorySearchEndpoint { get; set; }

        public string SuggestsSearchEndpoint { get; set; }

        public string SuggestsSearchCatIdsEndpoint { get; set; }

        public string SuggestsSearchOpenNowCatIdsEndpoint { get; set; }

        public string SuggestsSearchEventCatIdsEndpoint { get; set; }

        public string SuggestsSearchEventIdsEndpoint { get; set; }

        /// <summary>
        /// Full addresses of the reverse geocoder.
        /// </summary>
        public string GeoCodingUrl { get; set; }

        public string SecureGeoCodingUrl { get; set; }
    }
}
