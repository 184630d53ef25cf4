// Stand-in for the map control library's directions request options and their enums
// (Bing.Maps.Directions); not that library. Only the values the app names.
namespace Bing.Maps.Directions
{
    using System;

    /// <summary>
    /// How a route is to be computed. The stand-in uses the route mode, the distance unit and the
    /// time settings; avoid, optimize and the number of solutions do not change a straight route.
    /// </summary>
    public class DirectionsRequestOptions
    {
        public DirectionsRequestOptions()
        {
            this.TransitTime = DateTimeOffset.Now;
        }

        public RouteModeOption RouteMode { get; set; }

        public DistanceUnitOption DistanceUnit { get; set; }

        public TimeTypeOption TimeType { get; set; }

        /// <summary>
        /// The departure or arrival time of a transit route, after TimeType.
        /// </summary>
        public DateTimeOffset TransitTime { get; set; }

        public AvoidOption Avoid { get; set; }

        public OptimizeOption Optimize { get; set; }

        public MaxSolutionsOption MaxSolutions { get; set; }

        /// <summary>
        /// Whether instructions carry formatted text with tagged place names.
        /// </summary>
        public bool FormattedInstruction { get; set; }

        public int RouteIndex { get; set; }
    }

    public enum RouteModeOption
    {
        Driving,
        Walking,
        Transit
    }

    public enum DistanceUnitOption
    {
        Kilometer,
        Mile
    }

    public enum TimeTypeOption
    {
        Departure,
        Arrival,
        LastAvailable
    }

    [Flags]
    public enum AvoidOption
    {
        None = 0,
        Highways = 1,
        Tolls = 2,
        Airline = 4,
        BulletTrain = 8,
        ExpressTrain = 16
    }

    public enum OptimizeOption
    {
        Time,
        MinimizeTransfers,
        MinimizeCost,
        MinimizeWalking
    }

    public enum MaxSolutionsOption
    {
        ThreeRoutes
    }
}
