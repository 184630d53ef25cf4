/*
 * Inputs for a route request: a URL string and the locations to route through.
 */
using System.Collections.Generic;
using DataTypes.Directions;

namespace Map.Requests
{
    public class RouteArguments
    {
        public string UrlString { get; set; }
        public List<RouteLocation> Routable { get; set; }
    }
}
