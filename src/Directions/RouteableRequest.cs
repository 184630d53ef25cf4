/*
 * Pairs a route location with a map search request for SearchData.
 */
using DataTypes.Directions;
using Requests.MapSearch;

namespace Map.Directions
{
    public class RouteableRequest
    {
        public RouteLocation Item { get; set; }

        public MapSearch<SearchData> Request { get; set; }
    }
}
