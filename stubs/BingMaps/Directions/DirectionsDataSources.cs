// Stand-in for the map control library's itinerary list data sources and selectors
// (Bing.Maps.Directions); not that library. They are the items and templates of the library's
// own itinerary list, which the stand-in does not show; they hold what XAML gives them.
namespace Bing.Maps.Directions
{
    using System.Collections.Generic;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Media;

    /// <summary>
    /// One step of the library's itinerary list, as display texts.
    /// </summary>
    public class ItineraryItemDataSource
    {
        public int Index { get; private set; }

        public string DisplayIndex { get; private set; }

        public int RouteLegIndex { get; private set; }

        public string Instruction { get; private set; }

        public string Distance { get; private set; }

        public string Hint { get; private set; }

        public WarningCollection Warnings { get; private set; }

        public string Icon { get; private set; }

        public Brush IconColor { get; private set; }

        public string AutomationName { get; private set; }

        public string TransitStop { get; private set; }

        public string TransitDepartureTime { get; private set; }

        public string TransitArrivalTime { get; private set; }

        public string TransitInstructionHeader { get; private set; }

        public string TransitArrivalInstructionHeader { get; private set; }

        public string TransitArrivalInstruction { get; private set; }
    }

    /// <summary>
    /// One route leg of the library's itinerary list: a header and its steps.
    /// </summary>
    public class RouteLegDataSource
    {
        public string Header { get; set; }

        public string AutomationName { get; set; }

        public IList<ItineraryItemDataSource> Items { get; set; }
    }

    /// <summary>
    /// One transit route of the library's route list.
    /// </summary>
    public class TransitRouteDataSource
    {
        public string Summary { get; set; }

        public string Icon { get; set; }

        public string AutomationName { get; set; }
    }

    public class RouteLegDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate RouteLegHeaderItemTemplate { get; set; }

        public DataTemplate GroupRouteLegHeaderItemTemplate { get; set; }

        public DataTemplate ItineraryItemTemplate { get; set; }

        public DataTemplate WalkItineraryItemTemplate { get; set; }

        public DataTemplate TransitItineraryItemTemplate { get; set; }

        public DataTemplate WaypointTemplate { get; set; }

        public DataTemplate TransitWaypointTemplate { get; set; }
    }

    public class DirectionsContainerSelector : StyleSelector
    {
        public Style SelectableStyle { get; set; }

        public Style UnSelectableStyle { get; set; }
    }
}
