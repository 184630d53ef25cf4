namespace Map.Controls
{
    using global::Utils;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;

    /// <summary>
    /// Defines an implementation of DataTemplateSelector that returns a pin template based on
    /// the Place which was passed in.
    /// </summary>
    public class PrintPlaceTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Gets or sets a template for public transit bus route pins.
        /// </summary>
        public DataTemplate PrintTransitBusPinTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for public transit walk route pins.
        /// </summary>
        public DataTemplate PrintTransitWalkPinTemplate { get; set; }

        /// <summary>
        /// Gets or sets a template for printing directions.
        /// </summary>
        public DataTemplate PrintDirectionsTemplate { get; set; }

        /// <summary>
        /// Select the appropriate place template based the the type of the Place.
        /// </summary>
        /// <param name="item">The object to consider (must be a Place).</param>
        /// <param name="container">The container into which to insert the result.</param>
        /// <returns>The <see cref="T:Windows.UI.Xaml.DataTemplate"/> for the Place.</returns>
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            // Non-Place items, including null, get no print template.
            if (item is Place)
            {
                switch ((item as Place).Kind)
                {
                    case PlaceType.TransitWalkData:
                    case PlaceType.RouteTransitCameraWalk:
                        return this.PrintTransitWalkPinTemplate;
                    case PlaceType.TransitBusData:
                    case PlaceType.RouteTransitCameraBus:
                        return this.PrintTransitBusPinTemplate;
                    // Driving and walking steps share the single PrintDirectionsTemplate.
                    case PlaceType.DrivingDirectionsData:
                    case PlaceType.WalkingDirectionsData:
                    case PlaceType.RouteDrivingCamera:
                    case PlaceType.RouteWalkingCamera:
                        return this.PrintDirectionsTemplate;
                    // Only route steps are printed; every other kind returns null.
                    default:
                        return null;
                }
            }

            return null;
        }
    }
}
