/*
 * Shows a pin in a popup that follows the pointer over a Bing map while a map item is dragged,
 * then reports where it was dropped as a geographic location. Reset prepares a drag from a pointer
 * event or from the item's location and starts a 10 ms timer. Pointer moves only record LastPoint;
 * each tick of UpdateLocation moves the popup, turns a press into a drag once it passes SnapOff,
 * and, once the pointer has rested, opens an address tip and reverse geocodes it. On release the
 * control treats a quick release as a tap, cancels, or converts PrecisionPoint to a location and
 * raises OnDropAnimationComplete, stepping frames down on a 17 ms timer first when DoDropAnimation
 * is set. The CurrentFrameIndex setter keeps frame, pin margin and CurrentElementOffset in step.
 */
using Bing.Maps;
using Map.Common;
using Map.Controls;
using Map.Utils;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Windows.Devices.Geolocation;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media.Animation;

namespace Map.Controls
{
    public partial class DragPin : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Defaults to true, so a release plays the stepped drop unless a caller turns it off; when
        /// false the drop completes at once in DragPinPointerReleased.
        /// </summary>
        public static DependencyProperty DoDropAnimationProperty =
         DependencyProperty.Register("DoDropAnimation", typeof(bool), typeof(DragPin), new PropertyMetadata(true));

        /// <summary>
        /// finalLocation is null if no map was set or the pixel did not convert; canceled is true
        /// only from CancelDrag calls that pass true, which the release handler does for taps and
        /// for releases while the popup is closed.
        /// </summary>
        public delegate void DropAnimationComplete(Bing.Maps.Location finalLocation, MapControl.CustomLocation location, UIElement sender, bool canceled);

        /// <summary>
        /// Called with a position in map pixels; returning false suppresses the address preview
        /// during the move and skips the drop on release.
        /// </summary>
        public delegate bool IsValidDrag(Windows.Foundation.Point PointForDrop);

        public delegate void TapEvent(object sender, PointerRoutedEventArgs e);

        /// <summary>
        /// Side of the pin on which the address tip is placed, chosen by GetTipLocation.
        /// </summary>
        public enum TipLocation
        {
            Top = 0,
            Left = 1,
            Right = 2
        }

        /// <summary>
        /// Set per drag by Reset; false turns off the address preview whatever the app setting
        /// says.
        /// </summary>
        private bool ShowPreview = true;

        private Bing.Maps.Map map;
        /// <summary>
        /// Pixel distance on either axis the pointer may drift from the last geocoded point and
        /// still count as resting; with 5, a move from (100,100) to (106,100) restarts the wait.
        /// </summary>
        public int AllowableVariance = 5;
        /// <summary>
        /// Item being dragged; passed back in events and hidden while the popup shows if it is a
        /// MePoi or PinWithFlyout.
        /// </summary>
        private UIElement ItemClicked;

        public event Action<object, PointerRoutedEventArgs> DragPinPopupPointerPressed;

        public event DropAnimationComplete OnDropAnimationComplete;

        /// <summary>
        /// Initialized to an empty handler so CurrentName can raise it without a null check.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged = (s, a) => { };

        public MapControl.CustomLocation LocationToDrop { get; set; }

        public bool IsDragging { get; protected set; }
        /// <summary>
        /// Pointer position in map coordinates when Reset ran; compared with LastPoint to decide
        /// when a press becomes a drag.
        /// </summary>
        public Point InitialPoint { get; set; }
        /// <summary>
        /// X is where a centred pin's left edge sits inside the frame holder and Y is half the pin
        /// height; set once per Reset.
        /// </summary>
        public Point InitialOffset { get; protected set; }

        /// <summary>
        /// Map pixel the drop and the address preview are resolved from; ResetDropLocation converts
        /// it to DropLocation.
        /// </summary>
        public Point PrecisionPoint { get; protected set; }
        /// <summary>
        /// Distance from the popup's top-left corner to the point that should sit under the
        /// pointer; subtracted from the pointer position to place the popup.
        /// </summary>
        public Point CurrentElementOffset { get; protected set; }

        /// <summary>
        /// When null, every drop and preview is accepted.
        /// </summary>
        public IsValidDrag BeforeAnimation;

        /// <summary>
        /// Sum of horizontal and vertical movement, in pixels, needed before a press becomes a
        /// drag; moving 6 right and 5 down gives 11, which passes the default 10.
        /// </summary>
        public int SnapOff = 10;
        /// <summary>
        /// Milliseconds after Reset within which a release counts as a tap.
        /// </summary>
        public int DeltaForTap = 200;
        /// <summary>
        /// Pixel margin kept between the address tip, the pin and the map edges.
        /// </summary>
        public int buffer = 5;

        public event TapEvent OnTapEvent;

        public bool DoDropAnimation
        {
            get
            {
                return (bool)this.GetValue(DoDropAnimationProperty);
            }
            set
            {
                this.SetValue(DoDropAnimationProperty, value);
            }
        }

        #region members

        /// <summary>
        /// Set by Reset to now plus DeltaForTap.
        /// </summary>
        private DateTime TapIfReleasedBefore;
        /// <summary>
        /// Index of the last frame in FrameHolder, used as the lifted frame once dragging starts.
        /// </summary>
        private int MaxFrames;
        private DispatcherTimer MoveTimer;
        private DispatcherTimer AnimationTimer;
        private Bing.Maps.Location DropLocation;
        /// <summary>
        /// Pointer position at which the last lookup started or the resting wait last restarted.
        /// </summary>
        private Point LastGeoCodedPoint;
        /// <summary>
        /// Time of the last move beyond AllowableVariance or the last lookup; the tip opens only
        /// after 1000 ms without either.
        /// </summary>
        private DateTime LastRecognizedMove;
        private Point LastPoint;
        private DateTime LastUpdated;

        private UIElement currentFrame;
        /// <summary>
        /// Starts at -1 so the first assignment, even of 0, is not skipped by the setter's equality
        /// check.
        /// </summary>
        private int currentFrameIndex = -1;

        #region name

        private string currentName;
        /// <summary>
        /// Cached so every change notification reuses one args instance.
        /// </summary>
        private PropertyChangedEventArgs CurrentNameArgs = new PropertyChangedEventArgs("CurrentName");

        #endregion name

        #endregion members

        public DragPin()
        {
            this.InitializeComponent();

            DropLocation = null;

            // The frame count comes from the XAML, so it is read after InitializeComponent.
            MaxFrames = FrameHolder.Children.Count - 1;

            #region timers

            AnimationTimer = new DispatcherTimer();
            // About 60 ticks per second; each tick lowers the frame index by 2.
            AnimationTimer.Interval = TimeSpan.FromMilliseconds(17);
            AnimationTimer.Tick += AnimateDrop;

            MoveTimer = new DispatcherTimer();
            // Polling interval for applying the latest pointer position, since pointer events only
            // record it.
            MoveTimer.Interval = TimeSpan.FromMilliseconds(10);
            MoveTimer.Tick += UpdateLocation;

            #endregion timers
        }

        /// <summary>
        /// Converts PrecisionPoint to a geographic location; DropLocation is left unchanged when no
        /// map is set or the pixel does not convert, so it may stay null.
        /// </summary>
        private void ResetDropLocation()
        {
            Bing.Maps.Location location;
            if (this.map != null)
            {
                if (map.TryPixelToLocation(this.PrecisionPoint, out location) == true)
                {
                    this.DropLocation = location;
                }
            }
        }

        /// <summary>
        /// Starts the stepped drop from the current frame, closing the address tip first.
        /// </summary>
        private void AnimateDrop()
        {
            this.TipInfo.IsOpen = false;
            this.ResetDropLocation();
            AnimationTimer.Start();
        }

        /// <summary>
        /// Fills the tip text and CurrentName with the reverse geocoded address, or with the
        /// unknown-location text when the result has no address; the caller does not await it, so
        /// the text changes whenever the lookup returns.
        /// </summary>
        private async Task GetAddress(double lat, double lon)
        {
            ReverseGeocodingResult reverseGecodingresult = await Helper.ReverseGeocoding(lat, lon, false);
            if (string.IsNullOrWhiteSpace(reverseGecodingresult.Address))
            {
                this.CurrentName = ResourceManager.Instance.ErrorLocationUnknown;
                this.Address.Text = this.CurrentName;
            }
            else
            {
                this.Address.Text = reverseGecodingresult.Address;
                this.CurrentName = reverseGecodingresult.Address;
            }
        }

        /// <summary>
        /// Prefers above the pin when the tip fits with buffer room above and, centred on the pin,
        /// within the map width; else Left if there is room, else Right. With a 200 wide tip,
        /// buffer 5, HorizontalOffset 50 and InitialOffset.X 20, 70 - 100 is not above 5 so Top
        /// fails, 70 - 200 fails too, giving Right.
        /// </summary>
        public DragPin.TipLocation GetTipLocation()
        {
            if (this.DragPinPopup.VerticalOffset - AddressHolder.Height - buffer > buffer)
            {
                if (this.DragPinPopup.HorizontalOffset + this.InitialOffset.X - (AddressHolder.Width / 2) > buffer && this.DragPinPopup.HorizontalOffset + this.InitialOffset.X + (AddressHolder.Width / 2) < map.ActualWidth - buffer)
                {
                    return TipLocation.Top;
                }
            }
            if (this.DragPinPopup.HorizontalOffset + this.InitialOffset.X - AddressHolder.Width > buffer)
            {
                return TipLocation.Left;
            }
            return TipLocation.Right;
        }

        /// <summary>
        /// Top places the tip buffer pixels above the popup; Left and Right centre it vertically on
        /// the pin's visual root.
        /// </summary>
        public double ToolTipVertical(TipLocation location)
        {
            double point;
            if (location == TipLocation.Top)
            {
                point = this.DragPinPopup.VerticalOffset - AddressHolder.Height - buffer;
            }
            else
            {
                point = DragPinPopup.VerticalOffset + (DropPinVisualRoot.ActualHeight / 2) - AddressHolder.Height / 2;
            }
            return point;
        }

        /// <summary>
        /// Top centres the tip over the pin, Left ends it buffer pixels before the popup, Right
        /// starts it buffer pixels past the pin's width.
        /// </summary>
        public double ToolTipHorizontal(TipLocation location)
        {
            double point = 0;
            if (location == TipLocation.Top)
            {
                point = this.DragPinPopup.HorizontalOffset + (this.DropPinVisualRoot.ActualWidth / 2) - AddressHolder.Width / 2;
                return point;
            }
            if (location == TipLocation.Left)
            {
                point = this.DragPinPopup.HorizontalOffset - AddressHolder.Width - buffer;
                return point;
            }
            point = this.DragPinPopup.HorizontalOffset + this.DropPinVisualRoot.ActualWidth + buffer;
            return point;
        }

        /// <summary>
        /// True when the pointer has moved more than AllowableVariance on either axis since the
        /// last geocoded point, meaning it is not resting.
        /// </summary>
        public bool IsOutsideTollerance()
        {
            return
                this.LastGeoCodedPoint.X > this.LastPoint.X + AllowableVariance
                ||
                this.LastGeoCodedPoint.X < this.LastPoint.X - AllowableVariance
                ||
                this.LastGeoCodedPoint.Y > this.LastPoint.Y + AllowableVariance
                ||
                this.LastGeoCodedPoint.Y < this.LastPoint.Y - AllowableVariance;
        }

        /// <summary>
        /// Runs on each MoveTimer tick and once from Reset: moves the popup under LastPoint while
        /// dragging, promotes a press to a drag once SnapOff is passed, then drives the address
        /// preview.
        /// </summary>
        public void UpdateLocation(object sender, object e)
        {
            Point currentelementtip;
            double x;
            double y;

            // Transforming from the map to itself leaves the point in map coordinates.
            Point point = this.map.TransformToVisual(this.map).TransformPoint(this.LastPoint);

            x = point.X - this.CurrentElementOffset.X;
            y = point.Y - this.CurrentElementOffset.Y;
            if (this.IsDragging)
            {
                this.DragPinPopup.HorizontalOffset = x;
                this.DragPinPopup.VerticalOffset = y;
            }
            else
            {
                // Manhattan distance from the press point, truncated to int before the SnapOff
                // check.
                int diff = (int)(Math.Abs(this.LastPoint.Y - this.InitialPoint.Y) + Math.Abs(this.LastPoint.X - this.InitialPoint.X));
                if (diff > SnapOff)
                {
                    this.IsDragging = true;
                    // Switches to the last, lifted frame as the drag begins; the popup itself is
                    // first moved on the next tick.
                    this.CurrentFrameIndex = this.MaxFrames;
                    if (this.ItemClicked is MePoi)
                    {
                        (this.ItemClicked as MePoi).accuracyCircle.Visibility = Visibility.Collapsed;
                    }
                    this.Show();
                }
                else
                {
                    // Still within SnapOff, so no preview runs before the drag starts.
                    return;
                }
            }
            if (App.Current.Model.SearchParameters.ShowDragPreview && this.ShowPreview)
            {
                // ShowPreview is already true here, so this passes when no BeforeAnimation is set
                // or it accepts the point.
                if (this.ShowPreview && this.BeforeAnimation == null || this.BeforeAnimation(point))
                {
                    // A real move closes the tip and restarts the one-second resting wait from the
                    // new point.
                    if (this.IsOutsideTollerance())
                    {
                        this.TipInfo.IsOpen = false;
                        this.LastRecognizedMove = DateTime.Now;
                        this.LastGeoCodedPoint.X = this.LastPoint.X;
                        this.LastGeoCodedPoint.Y = this.LastPoint.Y;
                    }
                    else
                    {
                        // A lookup starts only after over a second of rest with the tip closed, so
                        // one rest produces one lookup.
                        if (this.TipInfo.IsOpen == false && this.LastRecognizedMove.AddMilliseconds(1000) < DateTime.Now)
                        {
                            this.LastRecognizedMove = DateTime.Now;
                            this.LastGeoCodedPoint.X = this.LastPoint.X;
                            this.LastGeoCodedPoint.Y = this.LastPoint.Y;

                            this.TipInfo.UpdateLayout();

                            // Shows the locating text until GetAddress replaces it.
                            this.CurrentName = Map.Common.ResourceManager.Instance.LocatingFlyoutText;
                            this.Address.Text = this.CurrentName;

                            x = point.X;
                            // Y becomes the popup's top edge plus half the pin height, the same
                            // rule the release handler uses for PrecisionPoint.
                            y = point.Y - CurrentElementOffset.Y + InitialOffset.Y;

                            currentelementtip = new Point(x, y);
                            this.PrecisionPoint = map.TransformToVisual(map).TransformPoint(currentelementtip);

                            // Opened and laid out before placement so the sizes read by the offset
                            // methods are current.
                            this.TipInfo.IsOpen = true;
                            this.TipInfo.UpdateLayout();
                            var location = this.GetTipLocation();

                            this.TipInfo.VerticalOffset = this.ToolTipVertical(location);
                            this.TipInfo.HorizontalOffset = this.ToolTipHorizontal(location);

                            Bing.Maps.Map currentMap = this.map;
                            Bing.Maps.Location reverseGeoCode = new Bing.Maps.Location();
                            if (currentMap.TryPixelToLocation(this.PrecisionPoint, out reverseGeoCode))
                            {
                                GetAddress(reverseGeoCode.Latitude, reverseGeoCode.Longitude);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each tick lowers the frame index by 2, clamped to 0; the tick that reaches 0 raises
        /// OnDropAnimationComplete and the next stops the timer and hides. From frame 5 this runs
        /// 5, 3, 1, 0, then stop.
        /// </summary>
        public void AnimateDrop(object sender, object e)
        {
            //tweak position
            if (this.CurrentFrameIndex == 0)
            {
                AnimationTimer.Stop();
                this.Hide();
            }
            else
            {
                this.CurrentFrameIndex -= 2; //some animations are off
                if (this.CurrentFrameIndex == 0)
                {
                    this.OnDropAnimationComplete(this.DropLocation, LocationToDrop, this.ItemClicked, false);
                    // Cleared so a later Reset does not treat this finished drop as pending.
                    this.DropLocation = null;
                }
            }
        }

        /// <summary>
        /// Ends a drag at once: frame 0, DropLocation resolved from PrecisionPoint, reported, then
        /// hidden. OnDropAnimationComplete is invoked directly, so it needs a subscriber.
        /// </summary>
        public void CancelDrag(bool isCanceled = true)
        {
            this.CurrentFrameIndex = 0;
            this.ResetDropLocation();
            this.OnDropAnimationComplete(this.DropLocation, LocationToDrop, this.ItemClicked, isCanceled);
            this.DropLocation = null;
            Hide();
        }

        /// <summary>
        /// Without pointer args the start point comes from location, which must then be non-null;
        /// dragImmediately shows the popup at once instead of waiting for SnapOff.
        /// </summary>
        public void Reset(int InitialFrame, bool showPreview, MapControl.CustomLocation location, bool dragImmediately, Bing.Maps.Map mapControl, UIElement itemClicked, PointerRoutedEventArgs pointerRoutedEventArgs = null,
            bool isCancelDrag = true)
        {
            // A non-null DropLocation means an earlier drop has not finished reporting; it is
            // completed with canceled false when isCancelDrag is true.
            if (this.DropLocation != null)
            {
                if (isCancelDrag) //this stops a race condition that occurs when the dunes map point is modified
                {
                    this.CancelDrag(false);
                }
            }
            #region setup data contenxt

            if (location != null)
            {
                // Other place kinds keep whichever icon was shown last.
                switch (location.Kind)
                {
                    case global::Utils.PlaceType.Custom:
                    case global::Utils.PlaceType.CustomLocation:
                        this.SetDragPinIconToCustomPin();
                        break;

                    case global::Utils.PlaceType.PLACE_MYLOC:
                        this.SetDragPinIconToMePoi();
                        break;
                }
            }
            #endregion setup data contenxt

            // A release before this instant is treated as a tap.
            this.TapIfReleasedBefore = DateTime.Now.AddMilliseconds(this.DeltaForTap);
            this.ShowPreview = showPreview;
            this.ItemClicked = itemClicked;

            this.LocationToDrop = location;
            this.map = mapControl;

            this.CurrentFrameIndex = InitialFrame; //this sets points and frames
            // Layout is forced so the ActualWidth and ActualHeight read below are current.
            this.UpdateLayout();
            //there really should be another way to do this
            this.DropPinVisualRoot.UpdateLayout();
            this.DragPinElement.UpdateLayout();

            Point position;
            //update points
            if (pointerRoutedEventArgs != null)
            {
                //provided by pen tap for tap and hold 
                this.CapturePointer(pointerRoutedEventArgs.Pointer);
                // Both points start at the press so the SnapOff distance begins at 0.
                this.InitialPoint = pointerRoutedEventArgs.GetCurrentPoint(map).Position;
                this.LastPoint = pointerRoutedEventArgs.GetCurrentPoint(map).Position;
                pointerRoutedEventArgs.Handled = true;
            }
            else//triggered through right click, or otherwise
            {
                // If the location does not convert to a pixel, both points keep their previous
                // values.
                if (map.TryLocationToPixel(new Bing.Maps.Location(location.LatLong.Latitude, location.LatLong.Longitude), out position))
                {
                    this.InitialPoint = position;
                    this.LastPoint = position;
                }
            }

            //need this for all calculations
            this.SetPointerPosition(true);

            //this should never change
            this.InitialOffset = new Windows.Foundation.Point(FrameHolder.ActualWidth / 2 - this.DragPinElement.Width / 2, this.DragPinElement.Height / 2);
            //update the location
            //move and set to visible if there is movement
            Point pointTap = map.TransformToVisual(map).TransformPoint(this.LastPoint);
            //intitial setup, update position without animation
            double x = pointTap.X - this.CurrentElementOffset.X;
            double y = pointTap.Y - this.CurrentElementOffset.Y;
            // Places the popup directly so the pin starts under the start point.
            this.DragPinPopup.HorizontalOffset = x;
            this.DragPinPopup.VerticalOffset = y;
            // Set after placement; the UpdateLocation call below then either moves the popup or
            // waits for SnapOff.
            this.IsDragging = dragImmediately;
            //if show is called at this point it will not up date the image location

            this.LastUpdated = DateTime.Now;
            // Runs one update at once so placement and preview do not wait for the first tick.
            this.UpdateLocation(this, this);

            if (this.IsDragging)
            {
                this.Show();
            }
            // MoveTimer runs until Hide or a release stops it.
            this.MoveTimer.Start();
        }

        /// <summary>
        /// Opens the pin popup and hides the original item so only the dragged copy is visible.
        /// </summary>
        private void Show()
        {
            this.DragPinPopup.IsOpen = true;
            if (this.ItemClicked is MePoi || this.ItemClicked is PinWithFlyout)
            {
                this.ItemClicked.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Closes both popups and stops position updates; AnimationTimer is not stopped here.
        /// </summary>
        public void Hide()
        {
            this.DragPinPopup.IsOpen = false;
            this.TipInfo.IsOpen = false;
            this.MoveTimer.Stop();
        }

        #region events

        /// <summary>
        /// A release while the popup is closed cancels; one before TapIfReleasedBefore cancels and
        /// raises OnTapEvent; otherwise it computes PrecisionPoint and animates, completes at once,
        /// or reports a rejected point.
        /// </summary>
        protected void DragPinPointerReleased(object sender, PointerRoutedEventArgs e)
        {
            this.ReleasePointerCaptures();
            // Stopped first so no tick moves the popup while the drop is resolved.
            this.MoveTimer.Stop();
            //cancel animation if its still playing
            if (!this.DragPinPopup.IsOpen)
            {
                this.CancelDrag(true);
            }
            else
            {
                if (DateTime.Now < this.TapIfReleasedBefore)
                {
                    this.CancelDrag(true);
                    this.OnTapEvent(this.ItemClicked, e);
                    e.Handled = true;
                }
                else
                {
                    e.Handled = true;

                    double x;
                    double y;
                    //drag not started, we know this because its within a tolerance
                    if (!this.IsDragging)
                    {
                        // A press that never passed SnapOff drops where it started.
                        this.LastPoint = this.InitialPoint;
                        x = this.LastPoint.X;
                        y = this.InitialPoint.Y;
                    }
                    else
                    {
                        this.LastPoint = e.GetCurrentPoint(map).Position;
                        x = this.LastPoint.X;
                        // Same adjustment as the preview, so the dropped location matches the
                        // previewed address.
                        y = this.LastPoint.Y - this.CurrentElementOffset.Y + this.InitialOffset.Y;
                    }
                    this.PrecisionPoint = new Windows.Foundation.Point(x, y);

                    // When BeforeAnimation rejects the point, IsDragging is cleared first, which
                    // the page reads as a cancel.
                    if (this.BeforeAnimation == null || this.BeforeAnimation(this.PrecisionPoint))
                    {
                        // With animation the report comes from the timer ticks; without it the
                        // drop is resolved, reported and hidden here.
                        if (this.DoDropAnimation)
                        {
                            this.AnimateDrop();
                        }
                        else
                        {
                            this.ResetDropLocation();
                            AnimationTimer.Stop();
                            this.OnDropAnimationComplete(this.DropLocation, LocationToDrop, this.ItemClicked, false);
                            this.DropLocation = null;
                            this.Hide();
                        }
                    }
                    else
                    {
                        this.IsDragging = false;
                        this.OnDropAnimationComplete(this.DropLocation, LocationToDrop, this.ItemClicked, false);
                    }
                }
            }
        }

        /// <summary>
        /// Only records the position and time; MoveTimer applies it on its next tick.
        /// </summary>
        protected void DragPinPointerMoved(object sender, PointerRoutedEventArgs e)
        {
            this.LastUpdated = DateTime.Now;
            this.LastPoint = e.GetCurrentPoint(map).Position;
            e.Handled = true;
        }

        #endregion events

        #region frames plus position

        /// <summary>
        /// Collapses the previous frame before showing the new one, so a frame set here replaces
        /// the last.
        /// </summary>
        public UIElement CurrentFrame
        {
            get
            {
                return this.currentFrame;
            }
            protected set
            {
                var oldFrame = this.CurrentFrame;
                if (oldFrame != null)
                {
                    oldFrame.Visibility = Visibility.Collapsed;
                }
                this.currentFrame = value;
                if (this.currentFrame != null)
                {
                    this.currentFrame.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Clamps to the frame range, so with 7 frames 9 becomes 6 and -1 becomes 0, then
        /// repositions the pin and swaps the visible frame.
        /// </summary>
        public int CurrentFrameIndex
        {
            get
            {
                return currentFrameIndex;
            }
            protected set
            {
                //there are strange behavors where the same value of this int is passed through twice
                //this prevents it
                if (value == this.currentFrameIndex)
                {
                    return;
                }
                if (value < 0)
                {
                    this.currentFrameIndex = 0;
                }
                else if (value > this.FrameHolder.Children.Count - 1)
                {
                    this.currentFrameIndex = this.FrameHolder.Children.Count - 1;
                }
                else
                {
                    this.currentFrameIndex = value;
                }
                // SetPoiPosition reads the index already updated above.
                this.SetPoiPosition();
                this.SetPointerPosition(false);
                this.CurrentFrame = this.FrameHolder.Children[this.currentFrameIndex];
            }
        }

        /// <summary>
        /// Sets the pin's top margin to 2 × index − 1 for frames above 0 and to 0 at frame 0; frame
        /// 3 gives 5, frame 1 gives 1.
        /// </summary>
        public void SetPoiPosition()
        {
            //sets poi height to make poi rest where pointer is
            int currOffset = (this.CurrentFrameIndex * 2) + 1;
            if (this.CurrentFrameIndex == 0)
            {
                currOffset = 0;
            }
            else
            {
                currOffset -= 2; //some animations are off
            }
            this.DragPinElement.Margin = new Thickness(this.DragPinElement.Margin.Left, currOffset, this.DragPinElement.Margin.Right, this.DragPinElement.Margin.Bottom);
        }

        /// <summary>
        /// The initial call sets X to the frame holder's centre and uses its declared Height; later
        /// calls keep X and use ActualHeight. Y is the frame holder's bottom minus half the pin
        /// height and the custom pin's bottom margin.
        /// </summary>
        public void SetPointerPosition(bool initial)
        {
            if (initial)
            {
                this.CurrentElementOffset = new Windows.Foundation.Point(this.FrameHolder.ActualWidth / 2,
                    (this.FrameHolder.Margin.Top + this.FrameHolder.Height) - this.DragPinElement.Height / 2 - this.CustomPin.Margin.Bottom);
            }
            else
            {
                this.CurrentElementOffset = new Windows.Foundation.Point(this.CurrentElementOffset.X,
                    (this.FrameHolder.Margin.Top + this.FrameHolder.ActualHeight) - this.DragPinElement.Height / 2 - this.CustomPin.Margin.Bottom);
            }
        }

        /// <summary>
        /// Write-only step that adds the value to the current index, which the setter then clamps.
        /// </summary>
        public int ChangeFrameIndex
        {
            set
            {
                this.CurrentFrameIndex += value;
            }
        }
        #endregion frames plus position

        #region name property

        /// <summary>
        /// Raises PropertyChanged only when the text actually changes.
        /// </summary>
        private string CurrentName
        {
            get
            {
                return this.currentName;
            }
            set
            {
                if (this.currentName != value)
                {
                    this.currentName = value;
                    //can easily use reflection here instead of argument object
                    this.PropertyChanged(this, CurrentNameArgs);
                }
            }
        }

        #endregion

        #region Pin And Pin Types

        /// <summary>
        /// Shows the custom pin and hides the MePoi pin; SetDragPinIconToMePoi does the reverse.
        /// </summary>
        public void SetDragPinIconToCustomPin()
        {
            this.CustomPin.Visibility = Visibility.Visible;
            this.MePoiPin.Visibility = Visibility.Collapsed;
        }

        public void SetDragPinIconToMePoi()
        {
            this.CustomPin.Visibility = Visibility.Collapsed;
            this.MePoiPin.Visibility = Visibility.Visible;
        }

        #endregion

        /// <summary>
        /// Forwards presses on the popup to DragPinPopupPointerPressed when it has a subscriber.
        /// </summary>
        private void DragPinPopup_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            if (this.DragPinPopupPointerPressed != null)
                this.DragPinPopupPointerPressed(sender, e);
        }

    }//end class
}
