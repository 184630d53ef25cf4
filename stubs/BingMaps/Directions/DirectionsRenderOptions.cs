// Stand-in for the map control library's directions render options (Bing.Maps.Directions); not
// that library. It keeps the settings the app and its XAML give; it draws no route.
namespace Bing.Maps.Directions
{
    using Windows.UI;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Media;

    /// <summary>
    /// How the map would draw routes. The app hides the active route line and draws its own.
    /// </summary>
    public class DirectionsRenderOptions : DependencyObject
    {
        public DirectionsRenderOptions()
        {
            this.ActiveRoutePolylineOptions = new DirectionsPolylineRenderOptions();
        }

        public DirectionsPolylineRenderOptions ActiveRoutePolylineOptions { get; set; }

        public DirectionsPolylineRenderOptions DrivingPolylineOptions { get; set; }

        public DirectionsPolylineRenderOptions WalkingPolylineOptions { get; set; }

        public DirectionsPolylineRenderOptions TransitPolylineOptions { get; set; }

        public DirectionsPushpinRenderOptions WaypointPushpinOptions { get; set; }

        public DirectionsPushpinRenderOptions StepPushpinOptions { get; set; }

        public DirectionsPushpinRenderOptions DisambiguationPushpinOptions { get; set; }

        public Brush StartWaypointColorBrush { get; set; }

        public Brush MiddleWaypointColorBrush { get; set; }

        public Brush EndWaypointColorBrush { get; set; }

        public bool DisplayStepWarnings { get; set; }

        public bool DisplayItineraryItemHints { get; set; }

        public bool DisplayTransitIcons { get; set; }

        public bool DisplayManeuverIcons { get; set; }

        public bool DisplayDisclaimer { get; set; }

        public bool AutoUpdateMapView { get; set; }

        public bool AutoDisplayDisambiguation { get; set; }

        public bool AutoSetActiveRoute { get; set; }

        public bool UseDefaultPushpins { get; set; }
    }

    public class DirectionsPolylineRenderOptions : DependencyObject
    {
        public DirectionsPolylineRenderOptions()
        {
            this.Visible = true;
        }

        public bool Visible { get; set; }

        public double LineWidth { get; set; }

        public Color LineColor { get; set; }
    }

    public class DirectionsPushpinRenderOptions : DependencyObject
    {
        public DirectionsPushpinRenderOptions()
        {
            this.Visible = true;
        }

        public bool Visible { get; set; }

        public PushpinOffset Offset { get; set; }

        public ControlTemplate PushpinTemplate { get; set; }
    }

    /// <summary>
    /// Events of the map's own directions UI, which the stand-in does not have.
    /// </summary>
    public class DirectionsUIEventManager : DependencyObject
    {
    }
}
