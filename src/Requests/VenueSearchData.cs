/*
 * Wraps a venue search response by passing it unchanged to the SearchData base constructor.
 */
using System.Net.Http;
using global::Requests.MapSearch;

namespace Map.Requests
{
    public class VenueSearchData : SearchData
    {
        public VenueSearchData(HttpResponseMessage response) : base(response)
        {
        }
    }
}
