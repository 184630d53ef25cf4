// Stand-in for the map control library's DirectionsManager (Bing.Maps.Directions); not that
// library. There is no routing service here: a route is computed from the waypoints alone, as
// straight legs between consecutive waypoints.
namespace Bing.Maps.Directions
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Computes routes for the map. Each leg runs straight from one waypoint to the next; its
    /// distance is the great-circle distance in the request's unit and its duration follows from
    /// a fixed speed per route mode.
    /// </summary>
    public class DirectionsManager
    {
        private const double EarthRadiusKilometers = 6371.0088;

        private const double KilometersPerMile = 1.609344;

        public DirectionsManager()
        {
            this.RequestOptions = new DirectionsRequestOptions();
            this.Waypoints = new WaypointCollection();
        }

        public DirectionsRequestOptions RequestOptions { get; set; }

        public WaypointCollection Waypoints { get; set; }

        /// <summary>
        /// The route the map shows as the current one.
        /// </summary>
        public Route ActiveRoute { get; set; }

        /// <summary>
        /// Computes the route through Waypoints with RequestOptions. With fewer than two
        /// waypoints, or a waypoint that has no location, the response is RouteNotFound with no
        /// routes.
        /// </summary>
        public Task<RouteResponse> CalculateDirectionsAsync()
        {
            DirectionsRequestOptions options = this.RequestOptions ?? new DirectionsRequestOptions();
            List<Waypoint> waypoints = this.Waypoints == null ? new List<Waypoint>() : this.Waypoints.ToList();

            if (waypoints.Count < 2 || waypoints.Any(waypoint => waypoint == null || waypoint.Location == null))
            {
                return Task.FromResult(new RouteResponse(RouteResponseCode.RouteNotFound, new RouteCollection()));
            }

            RouteCollection routes = new RouteCollection();
            routes.Add(ComputeRoute(waypoints, options));

            return Task.FromResult(new RouteResponse(RouteResponseCode.Success, routes));
        }

        /// <summary>
        /// Great-circle (haversine) distance between two locations in kilometers.
        /// </summary>
        internal static double DistanceInKilometers(Location from, Location to)
        {
            double fromLatitude = from.Latitude * Math.PI / 180;
            double toLatitude = to.Latitude * Math.PI / 180;
            double latitudeDelta = toLatitude - fromLatitude;
            double longitudeDelta = (to.Longitude - from.Longitude) * Math.PI / 180;

            double a = (Math.Sin(latitudeDelta / 2) * Math.Sin(latitudeDelta / 2)) +
                (Math.Cos(fromLatitude) * Math.Cos(toLatitude) * Math.Sin(longitudeDelta / 2) * Math.Sin(longitudeDelta / 2));

            return 2 * EarthRadiusKilometers * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }

        /// <summary>
        /// The fixed travel speed of a route mode in kilometers per hour.
        /// </summary>
        internal static double SpeedInKilometersPerHour(RouteModeOption routeMode)
        {
            // Speeds are fixed at 5, 30 and 60 km/h for walking, transit and every other mode, so
            // a 12 km driving leg takes 12 / 60 * 3600 = 720 seconds, whereas the library's
            // service times routes from road data.
            switch (routeMode)
            {
                case RouteModeOption.Walking:
                    return 5;
                case RouteModeOption.Transit:
                    return 30;
                default:
                    return 60;
            }
        }

        private static Route ComputeRoute(List<Waypoint> waypoints, DirectionsRequestOptions options)
        {
            double unitsPerKilometer = options.DistanceUnit == DistanceUnitOption.Mile ? 1 / KilometersPerMile : 1;
            double speed = SpeedInKilometersPerHour(options.RouteMode);

            // The leg durations are needed first, because an arrival time fixes the start of the
            // whole route.
            List<double> kilometers = new List<double>();
            for (int i = 0; i + 1 < waypoints.Count; i++)
            {
                kilometers.Add(DistanceInKilometers(waypoints[i].Location, waypoints[i + 1].Location));
            }

            double totalSeconds = kilometers.Sum(distance => distance / speed * 3600);
            DateTimeOffset start = DateTimeOffset.Now;
            if (options.RouteMode == RouteModeOption.Transit)
            {
                // Transit times come only from this arithmetic, with no timetable as the library's
                // service uses: with Arrival, a route of 1800 seconds asked for 09:00 starts at
                // 08:30; otherwise it starts at TransitTime itself.
                start = options.TimeType == TimeTypeOption.Arrival ? options.TransitTime.AddSeconds(-totalSeconds) : options.TransitTime;
            }

            LocationCollection pathPoints = new LocationCollection();
            pathPoints.AddRange(waypoints.Select(waypoint => new Location(waypoint.Location.Latitude, waypoint.Location.Longitude)));

            List<RouteLeg> legs = new List<RouteLeg>();
            DateTimeOffset legStart = start;
            for (int i = 0; i < kilometers.Count; i++)
            {
                double distance = kilometers[i] * unitsPerKilometer;
                double seconds = kilometers[i] / speed * 3600;
                DateTimeOffset legEnd = legStart.AddSeconds(seconds);
                bool first = i == 0;
                bool last = i == kilometers.Count - 1;
                string from = waypoints[i].DisplayName;
                string to = waypoints[i + 1].DisplayName;

                // Each leg gets just a depart step and an arrive step, with fixed English text
                // built from the waypoints' display names, where the library's service returns
                // turn-by-turn steps along the roads.
                ItineraryItem depart = CreateItem(
                    options,
                    first ? "DepartStart" : "DepartIntermediate",
                    string.Format(CultureInfo.InvariantCulture, "Depart from {0} toward {1}", from, to),
                    string.Format(CultureInfo.InvariantCulture, "Depart from {0} toward <EndLocation>{1}</EndLocation>", from, to),
                    waypoints[i].Location,
                    i,
                    i + 1,
                    distance,
                    seconds,
                    legStart);
                ItineraryItem arrive = CreateItem(
                    options,
                    last ? "ArriveFinish" : "ArriveIntermediate",
                    string.Format(CultureInfo.InvariantCulture, "Arrive at {0}", to),
                    string.Format(CultureInfo.InvariantCulture, "Arrive at <EndLocation>{0}</EndLocation>", to),
                    waypoints[i + 1].Location,
                    i + 1,
                    i + 1,
                    0,
                    0,
                    legEnd);

                legs.Add(new RouteLeg
                {
                    ItineraryItems = new List<ItineraryItem> { depart, arrive },
                    AlternateVias = new List<Waypoint>(),
                    StartTime = legStart,
                    EndTime = legEnd,
                    Cost = 0
                });

                legStart = legEnd;
            }

            return new Route
            {
                RouteLegs = legs,
                RoutePath = new RoutePath { PathPoints = pathPoints },
                Bounds = LocationRect.FromLocations(pathPoints),
                TravelDistance = kilometers.Sum() * unitsPerKilometer,
                TravelDuration = totalSeconds
            };
        }

        private static ItineraryItem CreateItem(
            DirectionsRequestOptions options,
            string maneuver,
            string text,
            string formattedText,
            Location location,
            int startPathIndex,
            int endPathIndex,
            double distance,
            double seconds,
            DateTimeOffset time)
        {
            return new ItineraryItem
            {
                Instruction = new Instruction
                {
                    Type = maneuver,
                    Text = text,
                    FormattedText = options.FormattedInstruction ? formattedText : text
                },
                ManeuverLocation = new Location(location.Latitude, location.Longitude),
                RouteMode = options.RouteMode,
                IconType = options.RouteMode == RouteModeOption.Driving ? ItineraryIconType.Auto : ItineraryIconType.Walk,
                TravelDistance = distance,
                TravelDuration = seconds,
                Time = time,
                ItineraryItemDetails = new ItineraryItemDetailsCollection
                {
                    new ItineraryItemDetails
                    {
                        StartPathIndex = startPathIndex,
                        EndPathIndex = endPathIndex,
                        ManeuverType = maneuver,
                        Names = new List<string>(),
                        RoadType = string.Empty
                    }
                },
                Hints = new HintCollection(),
                Warnings = new WarningCollection(),
                TransitLines = new List<TransitLine>(),
                TransitTerminus = string.Empty,
                ChildItineraryItems = new List<ItineraryItem>()
            };
        }
    }
}
