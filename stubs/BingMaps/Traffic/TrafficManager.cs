// Stand-in for the map control library's TrafficManager and its request and response types
// (Bing.Maps.Traffic); not that library. The known incidents are those of MapData, and every
// answer is the part of them inside the asked bounds.
namespace Bing.Maps.Traffic
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Answers traffic incident requests from the incidents it knows.
    /// </summary>
    public class TrafficManager
    {
        /// <summary>
        /// The known incidents whose location lies within the request's bounds.
        /// </summary>
        public Task<TrafficIncidentResponse> GetTrafficIncidentsAsync(TrafficIncidentRequestOptions options)
        {
            List<TrafficIncident> found = MapData.Incidents()
                .Where(incident => options != null && options.Bounds != null && options.Bounds.Contains(incident.Location))
                .ToList();

            return Task.FromResult(new TrafficIncidentResponse(found));
        }
    }

    public class TrafficIncidentRequestOptions
    {
        public TrafficIncidentRequestOptions(LocationRect bounds)
        {
            this.Bounds = bounds;
        }

        /// <summary>
        /// The area to report incidents for.
        /// </summary>
        public LocationRect Bounds { get; private set; }
    }

    public class TrafficIncidentResponse
    {
        internal TrafficIncidentResponse(IReadOnlyList<TrafficIncident> trafficIncidents)
        {
            this.TrafficIncidents = trafficIncidents;
        }

        public IReadOnlyList<TrafficIncident> TrafficIncidents { get; private set; }
    }
}
