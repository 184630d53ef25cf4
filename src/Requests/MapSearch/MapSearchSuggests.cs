using System.Net;

namespace Requests.MapSearch
{
    /// <summary>
    /// Base of the suggestion searches: personalised results, sent with the user's cookies, whose
    /// businesses are SuggestsBusinessData.
    /// </summary>
    public abstract class MapSearchSuggests : MapSearch<SearchData>, IHttpCookieRequestArguments
    {
        protected MapSearchSuggests(string name, string impressionId)
            : base(name, impressionId, response => new SearchData(response))
        {
        }

        public void SetCookies(CookieContainer cookies)
        {
            this.Cookies = cookies;
        }
    }
}
