// Stand-in for the map control library's route response types (Bing.Maps.Directions); not that
// library. Their values are filled in by the stand-in DirectionsManager from the waypoints.
namespace Bing.Maps.Directions
{
    using System;
    using System.Collections.Generic;

    public enum RouteResponseCode
    {
        Success,
        RouteNotFound,
        NotSupported,
        ConnectionError,
        TransportError,
        ServiceError
    }

    public class RouteResponse
    {
        internal RouteResponse(RouteResponseCode responseCode, RouteCollection routes)
        {
            this.ResponseCode = responseCode;
            this.Routes = routes;
        }

        public RouteResponseCode ResponseCode { get; private set; }

        public RouteCollection Routes { get; private set; }
    }

    public class RouteCollection : List<Route>
    {
    }

    /// <summary>
    /// A route through all waypoints: its legs, path, bounds, and totals (distance in the
    /// request's unit, duration in seconds).
    /// </summary>
    public class Route
    {
        public IReadOnlyList<RouteLeg> RouteLegs { get; internal set; }

        public RoutePath RoutePath { get; internal set; }

        public LocationRect Bounds { get; internal set; }

        public double TravelDistance { get; internal set; }

        public double TravelDuration { get; internal set; }
    }

    /// <summary>
    /// The part of a route between two consecutive waypoints.
    /// </summary>
    public class RouteLeg
    {
        public IReadOnlyList<ItineraryItem> ItineraryItems { get; internal set; }

        public IReadOnlyList<Waypoint> AlternateVias { get; internal set; }

        public DateTimeOffset StartTime { get; internal set; }

        public DateTimeOffset EndTime { get; internal set; }

        /// <summary>
        /// The fare of the leg; 0, since no fares are known.
        /// </summary>
        public double Cost { get; internal set; }
    }

    public class RoutePath
    {
        public LocationCollection PathPoints { get; internal set; }
    }
}
