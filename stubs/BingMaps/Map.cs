// Stand-in for the map control library's Map control and MapUIElementCollection (Bing.Maps).
// It is not that library and draws no map: it keeps the view (center, zoom, heading, map type),
// computes its bounds and pixel/location conversions by Web Mercator math on its own size, raises
// the view events, holds the settings, layers and managers the app uses, and turns a tap near a
// venue, venue entity or landmark of MapData into that tap event.
namespace Bing.Maps
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Bing.Maps.Directions;
    using Bing.Maps.Search;
    using Bing.Maps.Traffic;
    using Bing.Maps.VenueMaps;
    using Windows.Foundation;
    using Windows.UI.Core;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Input;

    /// <summary>
    /// The map control. A view change is applied at once (there is no animation), so the
    /// Target* members always equal the current view; the view events are raised afterwards on
    /// the control's dispatcher: ViewChangeStarted, ViewChanged, ViewChangeEnded, and then
    /// TileDownloadCompleted, since a view here has no tiles left to fetch.
    /// </summary>
    public sealed class Map : Control
    {
        private const double MinZoom = 1;

        private const double MaxZoom = 21;

        /// <summary>
        /// How far, in pixels across and down, a tap may lie from a place to tap it.
        /// </summary>
        private const double TapRadius = 20;

        private double latitude;

        private double longitude;

        private double zoomLevel = MinZoom;

        private double heading;

        public Map()
        {
            this.Children = new MapUIElementCollection();
            this.ShapeLayers = new MapShapeLayerCollection();
            this.TileLayers = new MapTileLayerCollection();
            this.DirectionsManager = new DirectionsManager();
            this.DirectionsRenderOptions = new DirectionsRenderOptions();
            this.TrafficManager = new TrafficManager();
            this.VenueManager = new VenueManager();
            this.SearchManager = new SearchManager();

            // A new size shows another part of the world, so it is a view change too.
            this.SizeChanged += (sender, e) => this.OnViewChanged();
        }

        public event EventHandler<ViewChangeStartedEventArgs> ViewChangeStarted;

        public event EventHandler<ViewChangedEventArgs> ViewChanged;

        public event EventHandler<ViewChangeEndedEventArgs> ViewChangeEnded;

        public event EventHandler<TileDownloadCompletedEventArgs> TileDownloadCompleted;

        /// <summary>
        /// Raised when a landmark of the base map is tapped.
        /// </summary>
        public event EventHandler<LandmarkTappedEventArgs> LandmarkTapped;

        #region View

        public Location Center
        {
            get { return new Location(this.latitude, this.longitude); }
            set { this.SetView(value, this.zoomLevel); }
        }

        public double ZoomLevel
        {
            get { return this.zoomLevel; }
            set { this.SetView(this.Center, value); }
        }

        /// <summary>
        /// Direction in degrees (0 to 360, clockwise from north) that points up on the screen.
        /// </summary>
        public double Heading
        {
            get { return this.heading; }
            set { this.SetHeading(value); }
        }

        public Location TargetCenter
        {
            get { return this.Center; }
        }

        public double TargetZoomLevel
        {
            get { return this.zoomLevel; }
        }

        public double TargetHeading
        {
            get { return this.heading; }
        }

        /// <summary>
        /// The area the control shows, from its center, zoom level, heading and ActualWidth and
        /// ActualHeight.
        /// </summary>
        public LocationRect Bounds
        {
            get { return this.ComputeBounds(); }
        }

        public LocationRect TargetBounds
        {
            get { return this.ComputeBounds(); }
        }

        public double MinZoomLevel
        {
            get { return MinZoom; }
        }

        public double MaxZoomLevel
        {
            get { return MaxZoom; }
        }

        /// <summary>
        /// Ground resolution at the center of the view.
        /// </summary>
        public double MetersPerPixel
        {
            get { return WebMercator.MetersPerPixel(this.latitude, this.zoomLevel); }
        }

        public bool RotationEnabled
        {
            get { return true; }
        }

        public MapType MapType { get; set; }

        public MapViewRestriction ViewRestriction { get; set; }

        public void SetView(Location center, double zoomLevel)
        {
            this.SetView(center, zoomLevel, TimeSpan.Zero);
        }

        /// <summary>
        /// Moves the view to the center and zoom level. The zoom level is kept between
        /// MinZoomLevel and MaxZoomLevel, the latitude within the projection's 85.05 degrees and
        /// the longitude is wrapped into -180 to 180. The duration is not waited for: the view
        /// changes at once.
        /// </summary>
        public void SetView(Location center, double zoomLevel, TimeSpan duration)
        {
            if (center != null)
            {
                this.latitude = Math.Max(-WebMercator.MaxLatitude, Math.Min(WebMercator.MaxLatitude, center.Latitude));
                this.longitude = Location.NormalizeLongitude(center.Longitude);
            }

            if (!double.IsNaN(zoomLevel))
            {
                this.zoomLevel = Math.Max(MinZoom, Math.Min(MaxZoom, zoomLevel));
            }

            this.OnViewChanged();
        }

        public void SetHeading(double heading)
        {
            this.heading = ((heading % 360) + 360) % 360;
            this.OnViewChanged();
        }

        /// <summary>
        /// Screen pixel of a location, on the world copy nearest the center. False when the pixel
        /// falls outside the control.
        /// </summary>
        public bool TryLocationToPixel(Location location, out Point pixel)
        {
            return this.TryLocationToPixel(location, this.Center, out pixel)
                && pixel.X >= 0 && pixel.Y >= 0 && pixel.X <= this.ActualWidth && pixel.Y <= this.ActualHeight;
        }

        /// <summary>
        /// Screen pixel of a location, on the world copy nearest the reference location (itself
        /// taken on the copy nearest the center), so that consecutive points of a line that
        /// crosses the date line stay together. The pixel may lie outside the control.
        /// </summary>
        public bool TryLocationToPixel(Location location, Location reference, out Point pixel)
        {
            pixel = default(Point);
            if (location == null || reference == null)
            {
                return false;
            }

            double size = WebMercator.MapSize(this.zoomLevel);
            double centerX, centerY, referenceX, referenceY, x, y;
            WebMercator.LocationToPixel(this.latitude, this.longitude, this.zoomLevel, out centerX, out centerY);
            WebMercator.LocationToPixel(reference.Latitude, reference.Longitude, this.zoomLevel, out referenceX, out referenceY);
            WebMercator.LocationToPixel(location.Latitude, location.Longitude, this.zoomLevel, out x, out y);
            referenceX = WebMercator.WrapNear(referenceX, centerX, size);
            x = WebMercator.WrapNear(x, referenceX, size);
            pixel = this.WorldToScreen(x, y, centerX, centerY);

            return true;
        }

        /// <summary>
        /// Location under a screen pixel. False when the pixel lies north or south of the
        /// projected world.
        /// </summary>
        public bool TryPixelToLocation(Point pixel, out Location location)
        {
            location = null;

            double centerX, centerY, x, y;
            WebMercator.LocationToPixel(this.latitude, this.longitude, this.zoomLevel, out centerX, out centerY);
            this.ScreenToWorld(pixel.X, pixel.Y, centerX, centerY, out x, out y);
            if (y < 0 || y > WebMercator.MapSize(this.zoomLevel))
            {
                return false;
            }

            double pixelLatitude, pixelLongitude;
            WebMercator.PixelToLocation(x, y, this.zoomLevel, out pixelLatitude, out pixelLongitude);
            location = new Location(pixelLatitude, Location.NormalizeLongitude(pixelLongitude));

            return true;
        }

        #endregion

        #region Settings, layers and managers

        public MapUIElementCollection Children { get; private set; }

        public MapShapeLayerCollection ShapeLayers { get; private set; }

        public MapTileLayerCollection TileLayers { get; private set; }

        public DirectionsManager DirectionsManager { get; private set; }

        public DirectionsRenderOptions DirectionsRenderOptions { get; set; }

        public DirectionsUIEventManager DirectionsUIEventManager { get; set; }

        /// <summary>
        /// The directions manager computes transit routes as well.
        /// </summary>
        public bool IsTransitDirectionsEnable
        {
            get { return true; }
        }

        public TrafficManager TrafficManager { get; private set; }

        public TrafficIncidentPushpinOptions TrafficIncidentPushpinOptions { get; set; }

        public VenueManager VenueManager { get; private set; }

        public SearchManager SearchManager { get; private set; }

        /// <summary>
        /// The map key. Null until the app sets it.
        /// </summary>
        public string Credentials { get; set; }

        public string Culture { get; set; }

        public string HomeRegion { get; set; }

        public bool SuppressNetworkRequests { get; set; }

        public PreloadArea PreloadArea { get; set; }

        public bool ShowTraffic { get; set; }

        public bool ShowBuildings { get; set; }

        public bool ShowBreadcrumb { get; set; }

        public bool ShowNavigationBar { get; set; }

        public bool ShowScaleBar { get; set; }

        public MapForegroundPosition LogoPosition { get; set; }

        public MapForegroundPosition CopyrightPosition { get; set; }

        public MapForegroundPosition ScaleBarPosition { get; set; }

        /// <summary>
        /// Asks for the imagery metadata of the current view. There is no imagery service behind
        /// the stand-in, so there is no metadata to fetch.
        /// </summary>
        public void GetMetadata()
        {
        }

        #endregion

        /// <summary>
        /// A tap goes first to the venue manager; where it raises nothing, the landmarks near the
        /// tap raise LandmarkTapped. The raised event's Handled keeps the tap from the map's
        /// Tapped handlers.
        /// </summary>
        protected override void OnTapped(TappedRoutedEventArgs e)
        {
            Point tap = e.GetPosition(this);
            Location location;
            if (!this.TryPixelToLocation(tap, out location))
            {
                return;
            }

            Func<Location, bool> isNear = place =>
            {
                Point pixel;
                return this.TryLocationToPixel(place, out pixel) && Math.Abs(pixel.X - tap.X) <= TapRadius && Math.Abs(pixel.Y - tap.Y) <= TapRadius;
            };
            bool? handled = this.VenueManager.Tap(location, isNear);
            List<Landmark> landmarks = MapData.Landmarks().Where(landmark => isNear(landmark.Location)).ToList();
            if (handled == null && landmarks.Count > 0)
            {
                var args = new LandmarkTappedEventArgs { Landmarks = landmarks };
                this.LandmarkTapped?.Invoke(this, args);
                handled = args.Handled;
            }

            e.Handled = handled == true;
        }

        #region Private helpers

        private LocationRect ComputeBounds()
        {
            double centerX, centerY;
            WebMercator.LocationToPixel(this.latitude, this.longitude, this.zoomLevel, out centerX, out centerY);
            double size = WebMercator.MapSize(this.zoomLevel);

            // The four screen corners, turned back by the heading, give the world pixels the
            // screen covers.
            double minX = double.MaxValue, maxX = double.MinValue, minY = double.MaxValue, maxY = double.MinValue;
            foreach (Point corner in new[] { new Point(0, 0), new Point(this.ActualWidth, 0), new Point(0, this.ActualHeight), new Point(this.ActualWidth, this.ActualHeight) })
            {
                double x, y;
                this.ScreenToWorld(corner.X, corner.Y, centerX, centerY, out x, out y);
                minX = Math.Min(minX, x);
                maxX = Math.Max(maxX, x);
                minY = Math.Min(minY, y);
                maxY = Math.Max(maxY, y);
            }

            double north, south, west, east, unused;
            WebMercator.PixelToLocation(centerX, Math.Max(0, minY), this.zoomLevel, out north, out unused);
            WebMercator.PixelToLocation(centerX, Math.Min(size, maxY), this.zoomLevel, out south, out unused);
            if (maxX - minX >= size)
            {
                return new LocationRect(north, -180, south, 180);
            }

            WebMercator.PixelToLocation(minX, centerY, this.zoomLevel, out unused, out west);
            WebMercator.PixelToLocation(maxX, centerY, this.zoomLevel, out unused, out east);

            return new LocationRect(north, Location.NormalizeLongitude(west), south, Location.NormalizeLongitude(east));
        }

        /// <summary>
        /// Screen point of a world pixel: the offset from the center is turned by the heading and
        /// placed around the middle of the control.
        /// </summary>
        private Point WorldToScreen(double x, double y, double centerX, double centerY)
        {
            double angle = -this.heading * Math.PI / 180;
            double dx = x - centerX;
            double dy = y - centerY;

            return new Point(
                (this.ActualWidth / 2) + (dx * Math.Cos(angle)) - (dy * Math.Sin(angle)),
                (this.ActualHeight / 2) + (dx * Math.Sin(angle)) + (dy * Math.Cos(angle)));
        }

        private void ScreenToWorld(double screenX, double screenY, double centerX, double centerY, out double x, out double y)
        {
            double angle = this.heading * Math.PI / 180;
            double dx = screenX - (this.ActualWidth / 2);
            double dy = screenY - (this.ActualHeight / 2);
            x = centerX + (dx * Math.Cos(angle)) - (dy * Math.Sin(angle));
            y = centerY + (dx * Math.Sin(angle)) + (dy * Math.Cos(angle));
        }

        private void OnViewChanged()
        {
            CoreDispatcher dispatcher = this.Dispatcher;
            if (dispatcher == null)
            {
                this.RaiseViewEvents();
                return;
            }

            var raising = dispatcher.RunAsync(CoreDispatcherPriority.Normal, this.RaiseViewEvents);
        }

        private void RaiseViewEvents()
        {
            this.ViewChangeStarted?.Invoke(this, new ViewChangeStartedEventArgs());
            this.ViewChanged?.Invoke(this, new ViewChangedEventArgs());
            this.ViewChangeEnded?.Invoke(this, new ViewChangeEndedEventArgs());
            this.TileDownloadCompleted?.Invoke(this, new TileDownloadCompletedEventArgs());
        }

        #endregion
    }

    /// <summary>
    /// The elements placed on the map, e.g. its layers.
    /// </summary>
    public class MapUIElementCollection : List<UIElement>
    {
    }
}
