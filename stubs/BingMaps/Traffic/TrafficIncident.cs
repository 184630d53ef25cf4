// Stand-in for the map control library's TrafficIncident and its enums (Bing.Maps.Traffic); not
// that library. Only the values the app names (MasstTransit is spelled as the app spells it).
namespace Bing.Maps.Traffic
{
    using System;

    public class TrafficIncident
    {
        public Location Location { get; internal set; }

        public string Description { get; internal set; }

        public IncidentType Type { get; internal set; }

        public IncidentSeverity Severity { get; internal set; }

        public DateTimeOffset StartTime { get; internal set; }

        public DateTimeOffset EndTime { get; internal set; }
    }

    public enum IncidentType
    {
        Accident,
        Congestion,
        DisabledVehicle,
        MasstTransit,
        Miscellaneous,
        OtherNews,
        PlannedEvent,
        RoadHazard,
        Construction,
        Alert,
        Weather
    }

    public enum IncidentSeverity
    {
        Unknown,
        Low,
        Minor,
        Moderate,
        Serious
    }
}
