// Stand-in for the map control library's itinerary types (Bing.Maps.Directions); not that
// library. Their values are filled in by the stand-in DirectionsManager.
namespace Bing.Maps.Directions
{
    using System;
    using System.Collections.Generic;
    using Windows.UI;

    /// <summary>
    /// One step of a route leg: its instruction, where it happens, and the distance (in the
    /// request's unit) and duration (seconds) to the next step.
    /// </summary>
    public class ItineraryItem
    {
        public Instruction Instruction { get; internal set; }

        public Location ManeuverLocation { get; internal set; }

        public RouteModeOption RouteMode { get; internal set; }

        public ItineraryIconType IconType { get; internal set; }

        public double TravelDistance { get; internal set; }

        public double TravelDuration { get; internal set; }

        public DateTimeOffset Time { get; internal set; }

        public ItineraryItemDetailsCollection ItineraryItemDetails { get; internal set; }

        public HintCollection Hints { get; internal set; }

        public WarningCollection Warnings { get; internal set; }

        public IReadOnlyList<TransitLine> TransitLines { get; internal set; }

        public string TransitTerminus { get; internal set; }

        public IReadOnlyList<ItineraryItem> ChildItineraryItems { get; internal set; }
    }

    /// <summary>
    /// The icon of a step: a car for driving, a walker for walking.
    /// </summary>
    public enum ItineraryIconType
    {
        Auto,
        Walk
    }

    /// <summary>
    /// The text of a step. Type is the maneuver (e.g. DepartStart, ArriveFinish); FormattedText
    /// tags the place the step leads to as &lt;EndLocation&gt;...&lt;/EndLocation&gt;.
    /// </summary>
    public class Instruction
    {
        public string Text { get; internal set; }

        public string FormattedText { get; internal set; }

        public string Type { get; internal set; }
    }

    /// <summary>
    /// The part of the route path a step covers (indices into RoutePath.PathPoints), with its
    /// maneuver and road.
    /// </summary>
    public class ItineraryItemDetails
    {
        public int StartPathIndex { get; internal set; }

        public int EndPathIndex { get; internal set; }

        public string ManeuverType { get; internal set; }

        public IReadOnlyList<string> Names { get; internal set; }

        public string RoadType { get; internal set; }
    }

    public class ItineraryItemDetailsCollection : List<ItineraryItemDetails>
    {
    }

    public class Hint
    {
        public string Text { get; internal set; }
    }

    public class HintCollection : List<Hint>
    {
    }

    /// <summary>
    /// A transit line a step rides on.
    /// </summary>
    public class TransitLine
    {
        public string AbbreviatedName { get; internal set; }

        public string VerboseName { get; internal set; }

        public Color LineColor { get; internal set; }

        public string ProviderInfo { get; internal set; }
    }
}
