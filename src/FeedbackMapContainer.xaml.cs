/*
 * Hosts a Bing map with one pin layer that shows the current PinnedItem and lets the user drag
 * that pin to a new spot. Setting PinnedItem rebuilds the pin from a lazily loaded template
 * selector. On the first assignment it either centers the map at the current zoom or stores the
 * location in CenterLocation for the next zoom change to use. ZoomLevel and the map stay in step
 * both ways: ViewChanged writes the map's target zoom back, and ZoomLevel changes call SetMapView
 * and refresh the zoom buttons. Pressing the pin hides it and hands over to DragPin; a valid drop
 * replaces PinnedItem with a CustomLocation at the drop point, otherwise the hidden pin is shown
 * again.
 */
#pragma warning disable 1591

namespace Map
{
    using System;
    using System.Linq;
    using Bing.Maps;
    using Map.Controls;
    using Map.MapControl;
    using Map.Utils;
    using Windows.Foundation;
    using Windows.UI.Input;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Input;

    public sealed partial class FeedbackMapContainer
    {
        public static DependencyProperty PinnedItemProperty = DependencyProperty.Register(
            "PinnedItem",
            typeof(global::Utils.Place),
            typeof(FeedbackMapContainer),
            new PropertyMetadata(null, PinnedItemChanged));

        /// <summary>
        /// The default of 0 means no zoom has been set yet; PinnedItemChanged checks for 0 to
        /// decide between centering now and deferring to CenterLocation.
        /// </summary>
        public static DependencyProperty ZoomLevelProperty = DependencyProperty.Register(
            "ZoomLevel",
            typeof(double),
            typeof(FeedbackMapContainer),
            new PropertyMetadata(0, ZoomLevelChanged));

        private MapLayer places;

        /// <summary>
        /// The pin hidden during a drag; DragPinCanceled can restore it only while this is
        /// non-null, and it is reset on every press and on a successful drop.
        /// </summary>
        private TeardropPin originalPin;

        /// <summary>
        /// The selector's XAML is loaded once, on the first PinnedItem change.
        /// </summary>
        private Lazy<FeedbackMapPlaceTemplateSelector> pinTemplateSelector =
            new Lazy<FeedbackMapPlaceTemplateSelector>(
                () => Helper.LoadXamlComponent<FeedbackMapPlaceTemplateSelector>("ms-appx:///Templates/FeedbackMapPinTemplateSelector.xaml"));

        public Bing.Maps.Map Map;

        /// <summary>
        /// A pending center that the next ZoomLevelChanged applies once and then sets back to null.
        /// </summary>
        public Location CenterLocation { get; set; }

        /// <summary>
        /// The map is made here: the pin layer on it, and the drag pin only drops inside it.
        /// </summary>
        public FeedbackMapContainer()
        {
            this.InitializeComponent();
            this.Map = new Bing.Maps.Map();
            this.places = new MapLayer();
            this.Map.Children.Add(this.places);
            this.Map.ViewChanged += this.FeedbackMapContainer_ViewChanged;
            this.MapRoot.Children.Add(this.Map);
            // Drop points are checked against this control's own bounds before DragPin animates.
            this.DragPin.BeforeAnimation = this.IsValidDropLocation;
        }

        public global::Utils.Place PinnedItem
        {
            get { return (global::Utils.Place)this.GetValue(PinnedItemProperty); }
            set { this.SetValue(PinnedItemProperty, value); }
        }

        public double ZoomLevel
        {
            // The metadata default is a boxed int 0, so a direct cast to double would throw;
            // Convert accepts both int and double.
            get { return Convert.ToDouble(this.GetValue(ZoomLevelProperty)); }
            set { this.SetValue(ZoomLevelProperty, value); }
        }

        /// <summary>
        /// Clamps zoom to the range MinZoomLevel to 20 (for example 23 becomes 20). An
        /// animationSeconds of -1 uses the map's default animation and 0 moves instantly; with
        /// animations disabled the move is always instant.
        /// </summary>
        private void SetMapView(Location center, double zoomLevel = 17, int animationSeconds = -1)
        {
            if (this.Map != null)
            {
                if (zoomLevel > 20)
                {
                    zoomLevel = 20;
                }

                if (zoomLevel < this.Map.MinZoomLevel)
                {
                    zoomLevel = this.Map.MinZoomLevel;
                }

                if (App.Current.Model.IsAnimationsEnabled)
                {
                    if (animationSeconds > -1)
                    {
                        this.Map.SetView(center, zoomLevel, TimeSpan.FromSeconds(animationSeconds));
                    }
                    else
                    {
                        this.Map.SetView(center, zoomLevel);
                    }

                    return;
                }

                this.Map.SetView(center, zoomLevel, TimeSpan.Zero);
            }
        }

        private void FeedbackMapContainer_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.Map.Width = this.ActualWidth;
            this.Map.Height = this.ActualHeight;
        }

        private void FeedbackMapContainer_ViewChanged(object sender, ViewChangedEventArgs e)
        {
            // Capped at 20 like SetMapView; a value that differs from the current one triggers
            // ZoomLevelChanged, which re-applies the view at the map's target center.
            this.ZoomLevel = Math.Min(this.Map.TargetZoomLevel, 20);
        }

        #region Drag Logic

        /// <summary>
        /// A completion that is cancelled, has no active drag, or has no drop location restores the
        /// original pin; DragPin is hidden in every case.
        /// </summary>
        private void DragPinAnimationComplete(Location dropLocation, CustomLocation oldLocation, UIElement sender, bool canceled)
        {
            if (!this.DragPin.IsDragging || canceled)
            {
                this.DragPinCanceled(sender);
            }
            else
            {
                if (dropLocation != null)
                {
                    // Cleared first so no later cancel can make the old pin visible again;
                    // PinnedItemChanged removes the old element anyway.
                    this.originalPin = null;

                    // Keeps the old name but replaces the position. Because the old value is
                    // non-null, PinnedItemChanged swaps the pin without moving the map.
                    this.PinnedItem = new CustomLocation(this.PinnedItem.Name, 
                        new global::Utils.GeoPoint
                        {
                            Longitude = dropLocation.Longitude,
                            Latitude = dropLocation.Latitude
                        }, global::Utils.PlaceType.Location);
                }
                else
                {
                    this.DragPinCanceled(sender);
                }
            }

            this.DragPin.Hide();
        }

        private void DragPinCanceled(object sender)
        {
            if (this.originalPin != null)
            {
                this.originalPin.Visibility = Visibility.Visible;
                this.DragPin.Hide();
            }
        }

        private void PinPointerPressed(object sender, PointerRoutedEventArgs e)
        {
            // we only want the primary touch gesture to go though
            var point = PointerPoint.GetCurrentPoint(e.Pointer.PointerId);
            if (!point.Properties.IsPrimary)
            {
                return;
            }

            // don't do anything if the right mouse button was clicked on the pin
            if (e.GetCurrentPoint(this).Properties.IsRightButtonPressed)
            {
                return;
            }

            // Stops the press from bubbling further up once it is accepted as a drag start.
            e.Handled = true;

            // Since this is a user action, not code driven, we need to attach the drag event handler here
            this.DragPin.OnTapEvent -= this.DragPinOnTapEvent;
            // Removing before adding keeps exactly one subscription across repeated presses.
            this.DragPin.OnTapEvent += this.DragPinOnTapEvent;

            var userControl = sender as UserControl;
            CustomLocation dragLocation = null;
            TeardropPin originalTeardropPin = null;
            Boolean applyPin = true;
            int zIndex = Int32.MaxValue;

            this.originalPin = null;

            dragLocation = userControl.DataContext as CustomLocation;
            originalTeardropPin = userControl as TeardropPin;

            // A pin whose flyout is open is not dragged.
            if (originalTeardropPin != null && originalTeardropPin.IsFlyoutVisible)
            {
                return;
            }

            if (dragLocation == null)
            {
                return;
            }

            // The pin is remembered and hidden only after every check passes; the early returns
            // leave it visible and originalPin null.
            this.originalPin = originalTeardropPin;
            userControl.Visibility = Visibility.Collapsed;

            if (dragLocation != null)
            {
                this.DragPin.Reset(
                    zIndex,
                    true,
                    dragLocation,
                    applyPin,
                    this.Map,
                    sender as UIElement,
                    e,
                    false);
            }
        }

        /// <summary>
        /// A tap without a drag hides the drag pin and releases its pointer capture. It then shows
        /// the sender again if it is a UserControl.
        /// </summary>
        private void DragPinOnTapEvent(object sender, PointerRoutedEventArgs e)
        {
            this.DragPin.Hide();
            this.DragPin.ReleasePointerCaptures();

            var dragCanvas = sender as UserControl;
            if (dragCanvas != null)
            {
                dragCanvas.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// The edges count as inside: with ActualWidth 400, X = 400 is valid and X = 400.5 or -1 is
        /// not.
        /// </summary>
        private bool IsValidDropLocation(Point pt)
        {
            if ((pt.Y < 0) ||
                (pt.X < 0) ||
                (pt.Y > this.ActualHeight) ||
                (pt.X > this.ActualWidth))
            {
                return false;
            }

            return true;
        }
        #endregion

        private static void PinnedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var map = d as FeedbackMapContainer;
            var item = e.NewValue as global::Utils.Place;

            // If there is no template or its content is not a FrameworkElement, the existing pin
            // stays as it is.
            var dataTemplate = map.pinTemplateSelector.Value.SelectTemplate(item, map);

            if (dataTemplate != null)
            {
                var element = dataTemplate.LoadContent() as FrameworkElement;
                if (element != null)
                {
                    element.DataContext = e.NewValue;
                    Canvas.SetZIndex(element, 1);
                    element.SetValue(TabIndexProperty, item.Index);
                    element.SetValue(MapLayer.PositionProperty, new Location(item.LatLong.Latitude, item.LatLong.Longitude));

                    element.PointerPressed += map.PinPointerPressed;

                    // The layer holds at most one pin: the old one is cleared before the new one
                    // is added.
                    map.places.Children.Clear();
                    map.places.Children.Add(element);

                    // Only the first assignment affects the view; later changes, such as drops,
                    // leave the map where the user put it.
                    if (e.OldValue == null)
                    {
                        // While zoom is still 0, the center is stored and applied by the first
                        // ZoomLevelChanged instead.
                        if (map.ZoomLevel != 0)
                        {
                            map.SetMapView(new Location(item.LatLong.Latitude, item.LatLong.Longitude), map.ZoomLevel, 0);
                        }
                        else
                        {
                            map.CenterLocation = new Location(item.LatLong.Latitude, item.LatLong.Longitude);
                        }
                    }
                }
            }
        }

        private static void ZoomLevelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var map = d as FeedbackMapContainer;
            var dblZoom = (double)e.NewValue;

            if (map.CenterLocation != null)
            {
                // Applies the pending center instantly, then clears it so later zoom changes keep
                // the user's panning.
                map.SetMapView(map.CenterLocation, dblZoom, 0);
                map.CenterLocation = null;
            }
            else
            {
                // do this so that we don't recenter the map if the user has panned or dragged it and then zoomed out or in.
                map.SetMapView(map.Map.TargetCenter, dblZoom);
            }

            // Runs on every zoom change, so the buttons follow both button clicks and map
            // gestures.
            map.SetZoomButtonState(dblZoom);
        }

        private void ZoomOut_Clicked(object sender, RoutedEventArgs e)
        {
            // The floor is 1: a zoom of 1.5 would drop to 0.5 and is raised to 1. Setting
            // ZoomLevel already runs ZoomLevelChanged before the explicit SetMapView on the
            // current center.
            double dblZoom = this.ZoomLevel - 1;

            if (dblZoom < 1)
            {
                dblZoom = 1;
            }

            this.ZoomLevel = dblZoom;
            this.SetMapView(this.Map.Center, dblZoom);
        }

        private void ZoomIn_Clicked(object sender, RoutedEventArgs e)
        {
            double dblZoom = this.ZoomLevel + 1;

            // The ceiling is 20, matching the cap in SetMapView and ViewChanged.
            if (dblZoom >= 20)
            {
                dblZoom = 20;
            }

            this.ZoomLevel = dblZoom;
            this.SetMapView(this.Map.Center, dblZoom);
        }

        private void SetZoomButtonState(double zoom)
        {
            // Each button is disabled within 0.1 of its limit: at zoom 19.95, 20 - 19.95 = 0.05,
            // so zoom in is off.
            this.ZoomOutButton.IsEnabled = (zoom - this.Map.MinZoomLevel) > .1;
            this.ZoomInButton.IsEnabled = (20 - zoom) > .1;
        }
    }
}
