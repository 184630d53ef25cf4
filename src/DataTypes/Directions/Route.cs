/*
 * Holds one route of a directions result and saves it to and restores it from a JsonObject, with
 * the small records it is built from: transit overview entries, coloured parts of the route line,
 * and a plain totals record for the summary texts. Route.Serialize passes every scalar field to
 * its writer on each call but writes nested objects and lists only when they are set, and
 * Route.Deserialize checks for each of those first, so a null part stays null across a round trip.
 * StepSummary and SegmentType each have a Serialize and Deserialize pair that Route calls per list
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Utils;
using Windows.Data.Json;
using Windows.UI;

namespace DataTypes.Directions
{
    /// <summary>
    /// One route of a directions result: its steps (Itinerary), the line it follows, its totals
    /// and, for transit, its times and fare. Distances are in the unit of the query, times in
    /// seconds.
    /// </summary>
    public class Route
    {
        /// <summary>
        /// Entries of the transit overview, kept in list order through save and restore.
        /// </summary>
        public List<StepSummary> RouteOverview { get; set; }

        /// <summary>
        /// Typed as Place so one list can hold steps of any class; each entry is saved through its
        /// own Serialize and rebuilt by its stored Kind.
        /// </summary>
        public List<Place> Itinerary { get; set; }

        public DirectionRouteMode RouteMode { get; set; }

        public bool RouteExists { get; set; }

        public bool RouteLineExists { get; set; }

        /// <summary>
        /// The points that the StartIndexKey and EndIndexKey of LineSegmentIndex refer to by
        /// position, so their order must survive a save; Serialize and Deserialize both keep list
        /// order.
        /// </summary>
        public List<GeoPoint> RouteLine { get; set; }

        public BoundBox Bound { get; set; }

        public double TotalDistance { get; set; }

        public double TotalTime { get; set; }

        /// <summary>
        /// The fare of a transit route; 0 when none is known.
        /// </summary>
        public double Cost { get; set; }

        /// <summary>
        /// The parts of RouteLine, by index, drawn one line each.
        /// </summary>
        public List<SegmentType> LineSegmentIndex { get; set; }

        /// <summary>
        /// Departure time of a transit route in the local short time format.
        /// </summary>
        public string DepartureTime { get; set; }

        /// <summary>
        /// The full departure time, kept beside the DepartureTime text; it is saved in round-trip
        /// form so its offset comes back unchanged.
        /// </summary>
        public DateTimeOffset DepartureDateTime { get; set; }

        /// <summary>
        /// Arrival time of a transit route in the local short time format.
        /// </summary>
        public string ArrivalTime { get; set; }

        /// <summary>
        /// A point the route may pass through instead; null when there is none.
        /// </summary>
        public GeoPoint AlternateVia { get; set; }

        public Place Origin { get; set; }

        public string OriginAddress { get; set; }

        public string OriginPhoneNumber { get; set; }

        public Place Destination { get; set; }

        public string DestinationAddress { get; set; }

        public string DestinationPhoneNumber { get; set; }

        internal JsonObject Serialize()
        {
            JsonObject ret = new JsonObject();
            this.RouteMode.Serialize("RouteMode", ret);
            this.RouteExists.Serialize("RouteExists", ret);
            this.RouteLineExists.Serialize("RouteLineExists", ret);
            this.TotalDistance.Serialize("TotalDistance", ret);
            this.TotalTime.Serialize("TotalTime", ret);
            this.Cost.Serialize("Cost", ret);
            this.DepartureTime.Serialize("DepartureTime", ret);
            // The "o" format with the invariant culture writes date, time and offset as fixed text
            // that Deserialize parses back with RoundtripKind; an unset DepartureDateTime is
            // written too, as the default value.
            this.DepartureDateTime.ToString("o", CultureInfo.InvariantCulture).Serialize("DepartureDateTime", ret);
            this.ArrivalTime.Serialize("ArrivalTime", ret);
            this.OriginAddress.Serialize("OriginAddress", ret);
            this.OriginPhoneNumber.Serialize("OriginPhoneNumber", ret);
            this.DestinationAddress.Serialize("DestinationAddress", ret);
            this.DestinationPhoneNumber.Serialize("DestinationPhoneNumber", ret);

            if (this.Bound != null)
            {
                this.Bound.Serialize("Bound", ret);
            }

            if (this.AlternateVia != null)
            {
                this.AlternateVia.Serialize("AlternateVia", ret);
            }

            if (this.Origin != null)
            {
                this.Origin.Serialize("Origin", ret);
            }

            if (this.Destination != null)
            {
                this.Destination.Serialize("Destination", ret);
            }

            // Each point is saved as its own object, in order, since segment indexes point into
            // this list.
            if (this.RouteLine != null)
            {
                JsonArray line = new JsonArray();
                foreach (GeoPoint point in this.RouteLine)
                {
                    line.Add(point.Serialize());
                }

                ret.SetNamedValue("RouteLine", line);
            }

            if (this.LineSegmentIndex != null)
            {
                JsonArray segments = new JsonArray();
                foreach (SegmentType segment in this.LineSegmentIndex)
                {
                    segments.Add(segment.Serialize());
                }

                ret.SetNamedValue("LineSegmentIndex", segments);
            }

            if (this.RouteOverview != null)
            {
                JsonArray overview = new JsonArray();
                foreach (StepSummary step in this.RouteOverview)
                {
                    overview.Add(step.Serialize());
                }

                ret.SetNamedValue("RouteOverview", overview);
            }

            // Each step writes itself through its virtual Serialize, so a driving step also saves
            // its roads.
            if (this.Itinerary != null)
            {
                JsonArray itinerary = new JsonArray();
                foreach (Place place in this.Itinerary)
                {
                    itinerary.Add(place.Serialize());
                }

                ret.SetNamedValue("Itinerary", itinerary);
            }

            return ret;
        }

        /// <summary>
        /// Reads a route written by Serialize. The steps come back as the classes their stored
        /// Kind names.
        /// </summary>
        internal static Route Deserialize(JsonObject json)
        {
            Route route = new Route();

            DirectionRouteMode mode;
            // A RouteMode that is missing or does not parse leaves Driving, the enum's default; a
            // stored alias such as Walk parses to Walking.
            if (Enum.TryParse(json.GetString("RouteMode"), out mode))
            {
                route.RouteMode = mode;
            }

            route.RouteExists = json.GetBool("RouteExists");
            route.RouteLineExists = json.GetBool("RouteLineExists");
            // Missing totals and fare read as the 0 fallback given, which for Cost also means no
            // fare is known.
            route.TotalDistance = JsonHelper.GetNumber(json, "TotalDistance", 0);
            route.TotalTime = JsonHelper.GetNumber(json, "TotalTime", 0);
            route.Cost = JsonHelper.GetNumber(json, "Cost", 0);
            route.DepartureTime = json.GetString("DepartureTime");
            route.ArrivalTime = json.GetString("ArrivalTime");
            route.OriginAddress = json.GetString("OriginAddress");
            route.OriginPhoneNumber = json.GetString("OriginPhoneNumber");
            route.DestinationAddress = json.GetString("DestinationAddress");
            route.DestinationPhoneNumber = json.GetString("DestinationPhoneNumber");

            DateTimeOffset departure;
            // When the text is missing or does not parse, DepartureDateTime keeps its default
            // value rather than throwing.
            if (DateTimeOffset.TryParse(json.GetString("DepartureDateTime"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out departure))
            {
                route.DepartureDateTime = departure;
            }

            route.Bound = BoundBox.Deserialize(JsonHelper.GetObject(json, "Bound"));
            route.AlternateVia = GeoPoint.Deserialize(JsonHelper.GetObject(json, "AlternateVia"));

            // The key check keeps a route saved without an Origin at null; when present, the
            // object nested under Origin is read into a new plain Place, so a derived class is not
            // restored here, unlike the itinerary steps.
            if (json.ContainsKey("Origin"))
            {
                route.Origin = new Place().Deserialize("Origin", json);
            }

            if (json.ContainsKey("Destination"))
            {
                route.Destination = new Place().Deserialize("Destination", json);
            }

            // Each list is rebuilt only when its array was written, so a null list stays null
            // while an empty one comes back empty; entries keep their stored order.
            JsonArray line = JsonHelper.GetArray(json, "RouteLine");
            if (line != null)
            {
                route.RouteLine = new List<GeoPoint>();
                foreach (IJsonValue point in line)
                {
                    route.RouteLine.Add(GeoPoint.Deserialize(point.GetObject()));
                }
            }

            JsonArray segments = JsonHelper.GetArray(json, "LineSegmentIndex");
            if (segments != null)
            {
                route.LineSegmentIndex = new List<SegmentType>();
                foreach (IJsonValue segment in segments)
                {
                    route.LineSegmentIndex.Add(SegmentType.Deserialize(segment.GetObject()));
                }
            }

            JsonArray overview = JsonHelper.GetArray(json, "RouteOverview");
            if (overview != null)
            {
                route.RouteOverview = new List<StepSummary>();
                foreach (IJsonValue step in overview)
                {
                    route.RouteOverview.Add(StepSummary.Deserialize(step.GetObject()));
                }
            }

            JsonArray itinerary = JsonHelper.GetArray(json, "Itinerary");
            if (itinerary != null)
            {
                route.Itinerary = new List<Place>();
                foreach (IJsonValue entry in itinerary)
                {
                    JsonObject step = entry.GetObject();
                    // CreateForKind makes an empty object of the class the step's Kind names, and
                    // Deserialize with a null name reads from the step object itself; for example
                    // a step stored with Kind DrivingDirectionsData comes back as DrivingData with
                    // its RoadInfo, and a parsed kind that is none of the four step kinds comes
                    // back as a plain Place.
                    route.Itinerary.Add(DirectionsBaseData.CreateForKind(step.GetString("Kind")).Deserialize(null, step));
                }
            }

            return route;
        }
    }

    /// <summary>
    /// One entry of a transit route's overview: the kind of leg (its icon) and a short label such
    /// as the line name.
    /// </summary>
    public class StepSummary
    {
        /// <summary>
        /// Stored and read under this same spelling, so the JSON key and the property name must
        /// change together.
        /// </summary>
        public string ManueverType { get; set; }

        public string Info { get; set; }

        internal JsonObject Serialize()
        {
            JsonObject ret = new JsonObject();
            this.ManueverType.Serialize("ManueverType", ret);
            this.Info.Serialize("Info", ret);
            return ret;
        }

        internal static StepSummary Deserialize(JsonObject json)
        {
            return new StepSummary() { ManueverType = json.GetString("ManueverType"), Info = json.GetString("Info") };
        }
    }

    /// <summary>
    /// A part of a route line from StartIndexKey to EndIndexKey (both included), drawn solid or,
    /// for walks, dashed.
    /// </summary>
    public class SegmentType
    {
        public Color LineColor { get; set; }

        public int StartIndexKey { get; set; }

        public int EndIndexKey { get; set; }

        public bool Solid { get; set; }

        internal JsonObject Serialize()
        {
            JsonObject ret = new JsonObject();
            this.LineColor.Serialize("LineColor", ret);
            this.StartIndexKey.Serialize("StartIndexKey", ret);
            this.EndIndexKey.Serialize("EndIndexKey", ret);
            this.Solid.Serialize("Solid", ret);
            return ret;
        }

        internal static SegmentType Deserialize(JsonObject json)
        {
            Color color = default(Color);
            color.Deserialize("LineColor", json);
            // The index numbers are read as doubles and cast to int, so a fractional value is cut
            // toward zero and a missing one becomes 0.
            return new SegmentType()
            {
                LineColor = color,
                StartIndexKey = (int)JsonHelper.GetNumber(json, "StartIndexKey", 0),
                EndIndexKey = (int)JsonHelper.GetNumber(json, "EndIndexKey", 0),
                Solid = json.GetBool("Solid")
            };
        }
    }

    /// <summary>
    /// The totals of the shown route that the summary texts are made from: distance, duration in
    /// seconds and, for transit, the departure and arrival times.
    /// </summary>
    public class RouteSummaryInfo
    {
        public string DepartTime { get; set; }

        public string ArrivalTime { get; set; }

        public double Duration { get; set; }

        public double Distance { get; set; }
    }
}
