namespace Map.Controls
{
    using global::Utils;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;

    /// <summary>
    /// Defines an implementation of DataTemplateSelector that returns a pin template based on
    /// the Place which was passed in.
    /// </summary>
    public class PlaceTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Gets or sets a template for standard pushpins.
        /// </summary>
        public DataTemplate PushpinTemplate { get; set; }

        /// <summary>
        /// Gets or sets custom pin template.
        /// </summary>
        public DataTemplate CustomPinTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for arbitrary locations.
        /// </summary>
        public DataTemplate LocationPinTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for business points of interest.
        /// </summary>
        public DataTemplate BusinessPinTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for driving route starts and ends.
        /// </summary>
        public DataTemplate DirectionPinTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for driving route intermediate mile markers.
        /// </summary>
        public DataTemplate DrivingPinTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for disambiguation choices.
        /// </summary>
        public DataTemplate DisambiguationPinTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for venue summary items.
        /// </summary>
        public DataTemplate VenueSummaryTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for summary Venue items.
        /// </summary>
        public DataTemplate VenueItemPinTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for intermediate driving route summary items.
        /// </summary>
        public DataTemplate SummaryDrivingPinTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for legally required showing items (e.g. traffic incidents).
        /// </summary>
        public DataTemplate LegalPinTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for problem reporting items.
        /// </summary>
        public DataTemplate ReportProblemTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for public transit landmarks.
        /// </summary>
        public DataTemplate TransitLandmarkPinTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for transit bus route intermediate stop markers.
        /// </summary>
        public DataTemplate TransitBusPinTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for transit walk route intermediate stop markers.
        /// </summary>
        public DataTemplate TransitWalkPinTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for transit route summary items.
        /// </summary>
        public DataTemplate SummaryTransitPinTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for walking route intermediate stop markers.
        /// </summary>
        public DataTemplate WalkingPinTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for walking route summary items.
        /// </summary>
        public DataTemplate SummaryWalkingPinTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for nearby pivot pins.
        /// </summary>
        public DataTemplate NearbyPivotPinTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for traffic incident pins.
        /// </summary>
        public DataTemplate TrafficIncidentPinTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for contact pins.
        /// </summary>
        public DataTemplate ContactPinTemplate { get; set; }

        /// <summary>
        /// Select the appropriate pushpin template based the the type of the Place.
        /// </summary>
        /// <param name="item">The object to consider (must be a Place).</param>
        /// <param name="container">The container into which to insert the result.</param>
        /// <returns>The <see cref="T:Windows.UI.Xaml.DataTemplate"/> for the Place.</returns>
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            // Anything that is not a Place, including null, gets no template.
            if (item is Place)
            {
                // Each PlaceType maps to exactly one template property; a property left unset in
                // XAML yields null for that kind.
                switch ((item as Place).Kind)
                {
                    case PlaceType.Pushpin:
                        return this.PushpinTemplate;
                    case PlaceType.Custom:
                    case PlaceType.CustomLocation:
                    case PlaceType.CustomPin:
                        return this.CustomPinTemplate;
                    case PlaceType.Location:
                        return this.LocationPinTemplate;
                    case PlaceType.Business:
                    case PlaceType.BusinessLocation:
                        return this.BusinessPinTemplate;
                    // Driving steps use DrivingPinTemplate; DirectionPinTemplate is not
                    // returned for any kind in this switch.
                    case PlaceType.DrivingDirectionsData:
                    case PlaceType.RouteDrivingCamera:
                        return this.DrivingPinTemplate;
                    case PlaceType.Disambiguation:
                        return this.DisambiguationPinTemplate;
                    case PlaceType.VENUE_DATA:
                    case PlaceType.VenueMapSummaryPin:
                        return this.VenueSummaryTemplate;
                    case PlaceType.VenueItem:
                    case PlaceType.VenueMapListItemPin:
                        return this.VenueItemPinTemplate;
                    case PlaceType.DirectionsSummary:
                    case PlaceType.RouteDrivingMapSummaryPin:
                        return this.SummaryDrivingPinTemplate;
                    case PlaceType.LegalInfoPin:
                    case PlaceType.LegalCameraPin:
                        return this.LegalPinTemplate;
                    case PlaceType.SearchResultsFeedback:
                    case PlaceType.ReportIssue:
                        return this.ReportProblemTemplate;
                    case PlaceType.TransitStation:
                    case PlaceType.TransitLandmark:
                        return this.TransitLandmarkPinTemplate;
                    case PlaceType.TransitWalkData:
                    case PlaceType.RouteTransitCameraWalk:
                        return this.TransitWalkPinTemplate;
                    case PlaceType.TransitBusData:
                    case PlaceType.RouteTransitCameraBus:
                        return this.TransitBusPinTemplate;
                    case PlaceType.DirectionsTransitDirections:
                    case PlaceType.RouteTransitMapSummaryPin:
                        return this.SummaryTransitPinTemplate;
                    case PlaceType.WalkingDirectionsData:
                    case PlaceType.RouteWalkingCamera:
                        return this.WalkingPinTemplate;
                    case PlaceType.RouteWalkingMapSummaryPin:
                        return this.SummaryWalkingPinTemplate;
                    // NearbyPivotPin, TrafficIncident and ContactPin each have their own template,
                    // separate from LegalPinTemplate.
                    case PlaceType.Pivot:
                    case PlaceType.NearbyPivotPin:
                        return this.NearbyPivotPinTemplate;
                    case PlaceType.TrafficIncident:
                        return this.TrafficIncidentPinTemplate;
                    case PlaceType.Contact:
                    case PlaceType.ContactPin:
                        return this.ContactPinTemplate;
                    // Kinds not listed here, new enum values included, get no template and so no
                    // pin.
                    default:
                        return null;
                }
            }
            return null;
        }
    }
}
