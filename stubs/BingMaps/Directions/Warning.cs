// Stand-in for the map control library's route warning types (Bing.Maps.Directions); not that
// library. Only the values the app and its XAML type information name.
namespace Bing.Maps.Directions
{
    using System.Collections.Generic;

    public class Warning
    {
        public WarningType Type { get; internal set; }

        public WarningSeverity Severity { get; internal set; }

        public string Message { get; internal set; }
    }

    public class WarningCollection : List<Warning>
    {
    }

    public enum WarningType
    {
        None,
        Accident,
        AdminDivisionChange,
        BlockedRoad,
        CheckTimetable,
        Congestion,
        CountryChange,
        DisabledVehicle,
        GateAccess,
        GetOffTransit,
        GetOnTransit,
        IllegalUTurn,
        MassTransit,
        Miscellaneous,
        NoIncident,
        Other,
        OtherNews,
        OtherTrafficIncidents,
        PlannedEvents,
        PrivateRoad,
        RestrictedTurn,
        RoadClosures,
        RoadHazard,
        ScheduledConstruction,
        SeasonalClosures,
        Tollbooth,
        WarningTypeTollRoad,
        TollZoneEnter,
        TollZoneExit,
        TrafficFlow,
        TransitLineChange,
        UnpavedRoad,
        Weather
    }

    public enum WarningSeverity
    {
        None,
        LowImpact,
        Minor,
        Moderate,
        Serious
    }
}
