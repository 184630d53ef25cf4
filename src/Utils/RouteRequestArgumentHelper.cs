using Map.Requests;
using Windows.Data.Json;

namespace Map.Utils
{
    /// <summary>
    /// This class provides parameters to the route calculator.
    /// </summary>
    public class RouteRequestArgumentHelper : RouteArguments
    {
    }
}
