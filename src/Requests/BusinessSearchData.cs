/*
 * Business search result read from an HTTP response, with all parsing left to SearchData.
 */
using System.Net.Http;
using Requests.MapSearch;

namespace Map.Requests
{
    public class BusinessSearchData : SearchData
    {
        public BusinessSearchData(HttpResponseMessage response) : base(response)
        {
        }


    }
}
