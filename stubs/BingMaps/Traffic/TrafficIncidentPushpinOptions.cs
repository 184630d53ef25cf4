// Stand-in for the map control library's TrafficIncidentPushpinOptions (Bing.Maps.Traffic); not
// that library. It keeps the pin templates the app's XAML gives, one per incident type.
namespace Bing.Maps.Traffic
{
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;

    public class TrafficIncidentPushpinOptions : DependencyObject
    {
        public ControlTemplate AccidentPushpinTemplate { get; set; }

        public ControlTemplate AlertPushpinTemplate { get; set; }

        public ControlTemplate CongestionPushpinTemplate { get; set; }

        public ControlTemplate ConstructionPushpinTemplate { get; set; }

        public ControlTemplate DisabledVehiclePushpinTemplate { get; set; }

        public ControlTemplate MassTransitPushpinTemplate { get; set; }

        public ControlTemplate MiscellaneousPushpinTemplate { get; set; }

        public ControlTemplate OtherNewsPushpinTemplate { get; set; }

        public ControlTemplate PlannedEventPushpinTemplate { get; set; }

        public ControlTemplate RoadHazardPushpinTemplate { get; set; }

        public ControlTemplate WeatherPushpinTemplate { get; set; }
    }
}
