using Bing.Maps;
using System;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Devices.Geolocation;
using Windows.Foundation;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Navigation;

using global::Utils;
using Utils;
using Requests;
using System.ComponentModel;
using Windows.UI.Xaml.Media;
using Map.Utils;
using Map.Common;
using Map.MapControl;

// The User Control item template is documented at http://go.microsoft.com/fwlink/?LinkId=234236

namespace Map.Controls
{
    public partial class MyLocationDragPin : UserControl, INotifyPropertyChanged
    {
        public delegate bool IsValidDrag(Point PointForDrop);
        public delegate void DropAnimationComplete(Bing.Maps.Location dropLocation, Map.MapControl.CustomLocation location, UIElement sender, bool canceled);
        public delegate void TapEvent(object sender, PointerRoutedEventArgs e);

        public event Action<object, PointerRoutedEventArgs> DragPinPopupPointerPressed;

        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        private bool ShowPreview = true;
        Bing.Maps.Map map;

        public int AllowableVariance = 5;

        /// <summary>
        /// Current Location of pin
        /// </summary>
        public Map.MapControl.CustomLocation LocationToDrop { get; set; }

        /// <summary>
        /// The item clicked by the user so we can find out what the context for the Location Being Dropped should be
        /// </summary>
        private UIElement ItemClicked;

        /// <summary>
        /// Delegate called when the animation completes
        /// </summary>
        private DropAnimationComplete onDropAnimationComplete;

        /// <summary>
        /// Indicates if the pin is currently allow to move
        /// </summary>
        public bool IsDragging { get; protected set; }
        public event DropAnimationComplete OnDropAnimationComplete
        {
            add { this.onDropAnimationComplete += value; }
            remove { this.onDropAnimationComplete -= value; }
        }

        /// <summary>
        /// Where the walk up pin should be in relation to the mouse pointer at start of drag
        /// </summary>
        public Point InitialOffset { get; protected set; }    // Intitial positioning of the pin

        /// <summary>
        /// Where the walk up pin should be in relation to the mouse pointer as it drags
        /// </summary>
        public Point CurrentElementOffset { get; protected set; }

        /// <summary>
        /// Delegate for tap event in MyLocationDragPin
        /// </summary>
        private TapEvent onTapEvent;
        public event TapEvent OnTapEvent
        {
            add { this.onTapEvent += value; }
            remove { this.onTapEvent -= value; }
        }

        public MyLocationDragPin()
        {
            this.InitializeComponent();

            // MaxFrames is the highest frame index, not the frame count. With the 21 KeyFrame
            // paths it is 20. It is read once here, so frames must all be declared in the XAML.
            MaxFrames = FrameHolder.Children.Count - 1;  // find out the number of Keyframes to assemble the animation

            AnimationTimer = new DispatcherTimer();
            // At 17 ms per tick, about 60 ticks per second, the drop animation from frame 20 takes
            // 8 ticks, roughly 136 ms.
            AnimationTimer.Interval = TimeSpan.FromMilliseconds(17);    // using a 60 FPS timer
            AnimationTimer.Tick += AnimateDrop;

            //setting up the MoveTimer
            MoveTimer = new DispatcherTimer();
            MoveTimer.Interval = TimeSpan.FromMilliseconds(10); // using a 100 FPS timer
            MoveTimer.Tick += this.UpdateLocation;

            IsAddressApproximate = true;

        }



        private void AnimateDrop()
        {
            TipInfo.IsOpen = false;
            AnimationTimer.Start();
        }

        /// <summary>
        /// Where the tip is shown relative to the pin
        /// </summary>
        public enum TipLocation
        {
            Top = 0,
            Left = 1,
            Right = 2
        };
        private async Task GetAddress(double lat, double lon)
        {
            CurrentName = string.Empty;
            Address.Text = string.Empty;
            ReverseGeocodingResult result = await Map.Utils.Helper.ReverseGeocoding(lat, lon, false);
            ReverseGeocodingResult res = (ReverseGeocodingResult)result;
            IsAddressApproximate = true;
            // An empty or whitespace address shows the unknown-location text. The approximate flag
            // stays true either way.
            if (string.IsNullOrWhiteSpace(res.Address))
            {
                CurrentName = ResourceManager.Instance.ErrorLocationUnknown;
                Address.Text = CurrentName;
            }
            else
            {
                Address.Text = res.Address;
                CurrentName = res.Address;
            }


        }

        public TipLocation GetTipLocation()
        {
            // check above first
            if ((DragPinPopup.VerticalOffset - AddressHolder.Height - buffer) > buffer)
            {
                //within bounds for width
                if ((DragPinPopup.HorizontalOffset + InitialOffset.X - AddressHolder.Width / 2) > buffer)
                {
                    if ((DragPinPopup.HorizontalOffset + InitialOffset.X + AddressHolder.Width / 2) < (map.ActualWidth - buffer))
                    {
                        return TipLocation.Top;
                    }
                }
            }

            //check left
            if ((DragPinPopup.HorizontalOffset + InitialOffset.X - AddressHolder.Width) > buffer)
            {
                return TipLocation.Left;
            }

            //default right
            return TipLocation.Right;
        }


        /// <summary>
        /// Vertical Offset for Tool Tip
        /// </summary>
        /// <param name="location"></param>
        /// <returns>verticalOffset</returns>
        public double ToolTipVertical(TipLocation location)
        {
            switch (location)
            {
                case TipLocation.Top:
                    {
                        return (DragPinPopup.VerticalOffset - AddressHolder.Height - buffer);
                    }

                case TipLocation.Left:
                    {
                        // For the side positions, the tooltip is centered vertically on the pin's
                        // visual root.
                        return DragPinPopup.VerticalOffset + (DropPinVisualRoot.ActualHeight / 2) - (AddressHolder.Height / 2);
                    }
                default:
                    {
                        return DragPinPopup.VerticalOffset + (DropPinVisualRoot.ActualHeight / 2) - (AddressHolder.Height / 2);
                    }
            }
        }

        /// <summary>
        /// Horizontal Offset for Tool Tip
        /// </summary>
        /// <param name="location"></param>
        /// <returns>horizontalOffset</returns>
        public double ToolTipHorizontal(TipLocation location)
        {
            double Offset = 0;
            switch (location)
            {
                case TipLocation.Top:
                    {
                        Offset = DragPinPopup.HorizontalOffset + (DropPinVisualRoot.ActualWidth / 2) - (AddressHolder.Width / 2);
                        break;
                    }

                case TipLocation.Left:
                    {
                        Offset = DragPinPopup.HorizontalOffset - AddressHolder.Width - buffer;
                        break;
                    }
                default:
                    {
                        Offset = DragPinPopup.HorizontalOffset + DropPinVisualRoot.ActualWidth + buffer;
                        break;
                    }
            }
            return Offset;
        }

        /// <summary>
        /// Used to determine if the point is out side the pin's tollerance relative to it's start and restart the timer
        /// </summary>
        public bool IsOutsideTollerance()
        {
            // This is a square tolerance around the last geocoded point, not a circle. With
            // AllowableVariance 5, a move of (5, 5) stays inside and a move of (6, 0) is outside.
            if (LastGeoCodedPoint.X > LastPoint.X + AllowableVariance || LastGeoCodedPoint.X < LastPoint.X - AllowableVariance || LastGeoCodedPoint.Y > LastPoint.Y + AllowableVariance || LastGeoCodedPoint.Y < LastPoint.Y - AllowableVariance)
            {
                return true;
            }

            return false;
        }

        public int buffer = 5;
        public void UpdateLocation(object sender, object e)
        {

            Point TransformRootPoint;
            double NewX, NewY;

           
            var transform = map.TransformToVisual(Window.Current.Content);
            TransformRootPoint = transform.TransformPoint(LastPoint);
            NewX = TransformRootPoint.X - CurrentElementOffset.X;
            NewY = TransformRootPoint.Y - CurrentElementOffset.Y;


            if (IsDragging)
            {
                DragPinPopup.HorizontalOffset = NewX;
                DragPinPopup.VerticalOffset = NewY;
            }
            else
            {
                // find index
                int Delta = (int)LastPoint.Y - (int)this.InitialPoint.Y;
                // Every 2 pixels of downward drag from the press point moves one frame, e.g. Delta
                // 9 gives frame 4. The integer division truncates toward zero, so an upward drag of 1
                // to 3 pixels also gives frame 0 or -1, and the CurrentFrameIndex setter clamps
                // negatives to 0.
                int ConvertedToFrame = Delta / 2;
                CurrentFrameIndex = ConvertedToFrame;

                // The pin only detaches and follows the pointer once the frame index passes the
                // last frame plus SnapOff. With 21 frames and SnapOff 0, that needs a Delta of at
                // least 42 pixels. Until then this tick only changes frames and skips the preview.
                if (ConvertedToFrame > MaxFrames + SnapOff)
                {
                    IsDragging = true;
                    if (ItemClicked is MePoi)
                    {
                        (ItemClicked as MePoi).accuracyCircle.Visibility = Visibility.Collapsed;

                    }
                }
                else
                {
                    return;
                }
            }


            if (App.Current.Model.SearchParameters.ShowDragPreview && this.ShowPreview)
            {

                if (ShowPreview && (this.BeforeAnimation == null || this.BeforeAnimation(TransformRootPoint)))
                {

                    // if they have moved to far remove it
                    if (IsOutsideTollerance())
                    {
                        TipInfo.IsOpen = false;
                        LastRecognizedMove = DateTime.Now;
                        LastGeoCodedPoint.X = LastPoint.X;
                        LastGeoCodedPoint.Y = LastPoint.Y;
                    }

                    // else if they have been here for more than specific time move the pin up
                    // throttle webservice calls 
                    else if (TipInfo.IsOpen == false && this.LastRecognizedMove.AddMilliseconds(1000) < DateTime.Now)
                    {
                        this.LastRecognizedMove = DateTime.Now;
                        LastGeoCodedPoint.X = LastPoint.X;
                        LastGeoCodedPoint.Y = LastPoint.Y;

                        //update the help tips
                        TipInfo.UpdateLayout();

                        CurrentName = Map.Common.ResourceManager.Instance.LocatingFlyoutText;

                        Address.Text = CurrentName;
                        //set the tool tip to the correct location

                        NewX = LastPoint.X;
                        NewY = LastPoint.Y - CurrentElementOffset.Y + this.InitialOffset.Y;

                        Point PointPoint = new Point(NewX, NewY);
                        // PrecisionPoint is in map pixel space. Both the tooltip lookup and
                        // ResetDropLocation read it as a map pixel when they call TryPixelToLocation.
                        this.PrecisionPoint = PointPoint;

                        TipInfo.IsOpen = true;

                        // Layout is updated after opening so the tooltip and its border have sizes
                        // before GetTipLocation and the offset methods read them.
                        TipInfo.UpdateLayout();

                        var position = GetTipLocation();
                        TipInfo.VerticalOffset = ToolTipVertical(position);
                        TipInfo.HorizontalOffset = ToolTipHorizontal(position);

                        

                        Bing.Maps.Map map = this.map;
                        Bing.Maps.Location location = new Bing.Maps.Location();

                        // Get the geographic location of where the user tapped the map.
                        if (map.TryPixelToLocation(PrecisionPoint, out location))
                        {
                            //update the location of the pin
                            GetAddress(location.Latitude,location.Longitude);

                        }
                    }
                }
            }
        }


        /// <summary>
        /// Initial X, Y of Drag start
        /// </summary>
        public Point InitialPoint { get; set; }

        /// <summary>
        /// Will contain the most reasonable point using when the animation was triggered
        /// </summary>
        public Point PrecisionPoint { get; protected set; }

        /// <summary>
        /// Delegate for for validating drag
        /// </summary>
        public IsValidDrag BeforeAnimation;

        /// <summary>
        /// The protector for CurrentFrame
        /// </summary>
        private UIElement currentFrame;



        /// <summary>
        /// Number of Pixels when Drag Pin should update to follow mouse
        /// relative to mouse snap off
        /// </summary>
        public int SnapOff = 0;

        /// <summary>
        /// Maximum amount of time between pointer being 
        /// down and released to perform a tap event.
        /// </summary>
        public int DeltaForTap = 200;

        /// <summary>
        /// Time of Tap Limit Expire
        /// </summary>
        private DateTime TapIfReleasedBefore;

        /// <summary>
        /// Find out the max frame index
        /// </summary>
        private int MaxFrames;

        private Bing.Maps.Location startLocation;
        /// <summary>
        /// The Last Sceen Point for the Origin of the Geocode 
        /// </summary>
        private Point LastGeoCodedPoint;
        /// <summary>
        /// Time since last recognized movement. Used to time the getlocaiton
        /// </summary>
        private DateTime LastRecognizedMove;

        /// <summary>
        /// DispatcherTimer for animating pin and position Updates
        /// </summary>
        private DispatcherTimer MoveTimer;
        private DispatcherTimer AnimationTimer;



        /// <summary>
        /// Store the location that should be dropped
        /// </summary>
        private Bing.Maps.Location DropLocation;

        /// <summary>
        /// Get the Last Current Point
        /// </summary>
        private Point LastPoint;

        /// <summary>
        /// Find out when the last time the timer was fired, so it can estimate speed of the mouse;
        /// </summary>
        private DateTime LastUpdated;

        public UIElement CurrentFrame
        {
            get { return currentFrame; }
            protected set
            {
                if (this.CurrentFrame != null)
                {
                    this.CurrentFrame.Visibility = Visibility.Collapsed;
                }
                currentFrame = value;
                if (currentFrame != null)
                {
                    currentFrame.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// The protector for the CurrentFrameIndex
        /// </summary>
        private int currentFrameIndex = -1;


        /// <summary>
        /// Property for setting the CurrentFrameIndex
        /// </summary>
        public int CurrentFrameIndex
        {
            get { return currentFrameIndex; }
            protected set
            {
                // Assigning the same value does nothing. Offsets and the visible frame are
                // recomputed only when the index actually changes.
                if (value != currentFrameIndex)
                {
                    if (value < 0)
                    {
                        currentFrameIndex = 0;
                    }
                    else if (value > this.FrameHolder.Children.Count - 1)
                    {
                        currentFrameIndex = this.FrameHolder.Children.Count - 1;
                    }
                    else
                    {
                        currentFrameIndex = value;
                    }


                    // The pin margin and pointer offset are recomputed before the frame swap, and
                    // both depend on the new index.
                    SetPoiPosition();
                    SetPointerPosition(false);


                    // Setting CurrentFrame collapses the previous frame, so only one keyframe path
                    // is ever visible.
                    CurrentFrame = FrameHolder.Children[currentFrameIndex];


                }
            }
        }

        /// <summary>
        /// Will handle the math for the height offset of the pin for the current frame
        /// </summary>
        public void SetPoiPosition()
        {
            // The vertical margin is 2 × index − 1, except frame 0, which gets 0. For example,
            // frame 1 gives 1 and frame 20 gives 39.
            int OffSet = (CurrentFrameIndex * 2) + 1;
            if (CurrentFrameIndex == 0)
            {
                OffSet = 0;
            }
            else
            {
                OffSet = OffSet -2;
            }

            DragPinElement.Margin = new Thickness(DragPinElement.Margin.Left, OffSet, DragPinElement.Margin.Right, DragPinElement.Margin.Bottom);
        }

        /// <summary>
        /// This will set the point that the element should be translated to in the visual tree
        /// </summary>
        /// <param name="initial"></param>
        public void SetPointerPosition(bool initial)
        {

            // if this is the first run we just want to set the current Offset to what the initial point is
            if (initial)
            {
                // The initial offset uses the declared FrameHolder.Height, but later updates use
                // ActualHeight. Both should measure from the pin tip, which is why FrameHolder
                // must have been laid out.
                CurrentElementOffset = new Point(FrameHolder.ActualWidth / 2, FrameHolder.Margin.Top + FrameHolder.Height - (DragPinElement.Height / 2) - CustomPin.Margin.Bottom);
            }
            else
            {
                // The method runs after an update to the animation keyframes to get the current position of the
                // Pin tip
                CurrentElementOffset = new Point(CurrentElementOffset.X, FrameHolder.Margin.Top + FrameHolder.ActualHeight - (this.DragPinElement.Height / 2) - CustomPin.Margin.Bottom);
            }
        }

        /// <summary>
        /// Increment / Decrement Frame Index by specified Amount
        /// </summary>
        public int ChangeFrameIndex
        {
            set { CurrentFrameIndex = CurrentFrameIndex + value; }
        }

        private string currentName;
        private PropertyChangedEventArgs CurrentNameArgs = new PropertyChangedEventArgs("CurrentName");
        public string CurrentName
        {
            get { return currentName; }
            set
            {
                if (currentName != value)
                {
                    currentName = value;
                    PropertyChanged(this, CurrentNameArgs);
                }
            }
        }

        public bool IsAddressApproximate { get; private set; }

        public void AnimateDrop(object sender, object e)
        {
            // Completion is reached only once the index has landed on 0. If the location lookup in
            // ResetDropLocation fails, DropLocation keeps its previous value.
            if (CurrentFrameIndex == 0)
            {
                AnimationTimer.Stop();
                ResetDropLocation();
                // This is raised with no null check, so at least one OnDropAnimationComplete
                // handler must be attached before a drag can end.
                onDropAnimationComplete(DropLocation, this.LocationToDrop, ItemClicked, false);

            }
            else
            {
                // The index drops by 3 per 17 ms tick, and the setter clamps below 0 to 0. From
                // the last frame, 20, that runs 17, 14, ..., 2, then 0, so the index always
                // reaches 0 and the completion branch always runs.
                CurrentFrameIndex = CurrentFrameIndex - 3; // step three frames so the animation completes faster
            }

        }

        public void CancelDrag()
        {
            if (DragPinPopup.IsOpen)
            {
                CurrentFrameIndex = 0;
                ResetDropLocation();
                // Cancel reports canceled true and hides the pin. The pin is jumped to frame 0
                // with no animation.
                onDropAnimationComplete(DropLocation, this.LocationToDrop, ItemClicked, true);
                Hide();
            }
        }

        /// <summary>
        /// Appropriately resets all values, based on the initial frame and old position
        /// </summary>
        /// <param name="InitialFrame">The frame the animation should jump to</param>
        public void Reset(int InitialFrame, bool showPreview, Map.MapControl.CustomLocation location, bool dragImmediately, Bing.Maps.Map mapControl, UIElement itemClicked, PointerRoutedEventArgs pointerRoutedEventArgs = null, bool enableDrag = true)
        {

            // A release before this time counts as a tap, not a drop. With DeltaForTap 200, that
            // window is 200 ms from Reset.
            TapIfReleasedBefore = DateTime.Now.AddMilliseconds(DeltaForTap);
            this.ShowPreview = showPreview;
            this.ItemClicked = itemClicked;
            this.LocationToDrop = location;
            this.map = mapControl;

            // The frame is set before the layout updates, so the offsets below are measured with
            // the chosen frame's margins.
            this.CurrentFrameIndex = InitialFrame;

            this.UpdateLayout();
            this.DropPinVisualRoot.UpdateLayout();
            this.DragPinElement.UpdateLayout();


            this.CurrentName = string.Empty;
            this.Address.Text = string.Empty;

            //using the model provided values
            if (pointerRoutedEventArgs != null)
            {
                this.CapturePointer(pointerRoutedEventArgs.Pointer);
                this.InitialPoint = pointerRoutedEventArgs.GetCurrentPoint(map).Position;
                this.LastPoint = pointerRoutedEventArgs.GetCurrentPoint(map).Position;
                pointerRoutedEventArgs.Handled = true;
            }
            else
            {
                var customLocation = this.LocationToDrop as Map.MapControl.CustomLocation;
                Windows.Foundation.Point TapPosition;
                // This branch needs LocationToDrop to be non-null. If the location is off screen,
                // InitialPoint and LastPoint keep their previous values.
                if (map.TryLocationToPixel(new Bing.Maps.Location(customLocation.LatLong.Latitude, customLocation.LatLong.Longitude), out TapPosition))
                {
                    this.InitialPoint = TapPosition;
                    this.LastPoint = TapPosition;
                }

            }

            // This is the horizontal distance from FrameHolder's left edge to the pin's left edge,
            // plus half the pin height. GetTipLocation and the tooltip anchor both use it.
            this.InitialOffset = new Point(this.FrameHolder.ActualWidth / 2.0 - (this.DragPinElement.Width / 2), this.DragPinElement.Height / 2);

            SetPointerPosition(true);

            //calculate the point to translate to
            var transform = map.TransformToVisual(Window.Current.Content);
            Point TransformRootPoint = transform.TransformPoint(this.LastPoint);
            double NewX = TransformRootPoint.X - this.CurrentElementOffset.X;
            double NewY = TransformRootPoint.Y - this.CurrentElementOffset.Y;

            this.DragPinPopup.HorizontalOffset = NewX;
            this.DragPinPopup.VerticalOffset = NewY;

            // When this is false, the pin waits until the drag passes the snap-off threshold
            // before it follows the pointer.
            this.IsDragging = dragImmediately;

            // start timer, and move to initial
            this.LastUpdated = DateTime.Now;
            // Running one tick synchronously places the pin before the popup opens, so it never
            // shows at a stale offset.
            this.UpdateLocation(this, this);

            Show();

            if (enableDrag)
            {
                this.MoveTimer.Start();
            }


        }

        void Show()
        {
            DragPinPopup.IsOpen = true;

            startLocation = Map.Utils.Helper.GetCurrentLocation();
        }

        public void Hide()
        {
            DragPinPopup.IsOpen = false;
            TipInfo.IsOpen = false;
            this.MoveTimer.Stop();

            MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();
            if (startLocation != null)
            {
                propertyBag.AddDouble("Start:Latitude", startLocation.Latitude);
                propertyBag.AddDouble("Start:Longitude", startLocation.Longitude);
            }

            var endLocation = Map.Utils.Helper.GetCurrentLocation();
            if (endLocation != null)
            {
                propertyBag.AddDouble("End:Latitude", endLocation.Latitude);
                propertyBag.AddDouble("End:Longitude", endLocation.Longitude);
            }

            // This event is logged on every Hide, including a cancel. The start and end keys are
            // added only when a current location exists.
            Instrumentation.LogClientClickEvent("MovedAfterGeocoding", "Map", propertyBag);
            // Clearing startLocation makes a later Hide without a new Show log no start
            // coordinates.
            startLocation = null;
        }


        protected void DragPinPointerReleased(object sender, PointerRoutedEventArgs e)
        {
            // Captures are released before the open check, so a release after Hide still frees the
            // pointer.
            this.ReleasePointerCaptures();
            if (DragPinPopup.IsOpen == false) return;
            e.Handled = true;
            this.MoveTimer.Stop();

            // tap Event
            if (DateTime.Now < TapIfReleasedBefore)
            {
                // Taps are raised with no null check, so an OnTapEvent handler must be attached
                // before the popup is shown.
                onTapEvent(ItemClicked, e);
            }
            // drop Event
            else
            {

                //calculate the point to translate to
                Point PointPoint;
                double NewX, NewY;
                if (!this.IsDragging)
                {
                    // If the pin never snapped off, it drops back at the press point rather than
                    // at the release point.
                    this.LastPoint = this.InitialPoint;
                    NewX = LastPoint.X;
                    NewY = InitialPoint.Y;
                }
                else
                {
                    this.LastPoint = e.GetCurrentPoint(map).Position;
                    NewX = LastPoint.X;
                    // This moves from the pin's tip offset back to the point used for tooltip
                    // lookups, the same adjustment UpdateLocation makes before geocoding.
                    NewY = LastPoint.Y - CurrentElementOffset.Y + this.InitialOffset.Y;
                }

                PointPoint = new Point(NewX, NewY);


                this.PrecisionPoint = PointPoint;

                if (this.BeforeAnimation == null || this.BeforeAnimation(PrecisionPoint))
                {
                    this.AnimateDrop();
                }
                else
                {
                    // A rejected drop still reports completion with canceled false, but it skips
                    // the animation.
                    IsDragging = false;
                    ResetDropLocation();
                    onDropAnimationComplete(DropLocation, this.LocationToDrop, ItemClicked, false);
                }
            }

        }

        private void ResetDropLocation()
        {
            Bing.Maps.Map map = this.map;
            Bing.Maps.Location location = new Bing.Maps.Location();

            // Get the geographic location of where the user tapped the map.
            if (map.TryPixelToLocation(PrecisionPoint, out location))
            {
                //update the location of the pin
                DropLocation = location;
            }
        }

        protected void DragPinPointerMoved(object sender, PointerRoutedEventArgs e)
        {
            this.LastUpdated = DateTime.Now;

            // The position is only recorded here. The 10 ms MoveTimer applies it, which keeps
            // redraws to one per tick.
            this.LastPoint = e.GetCurrentPoint(map).Position;
            e.Handled = true;
        }

        /// <summary>
        /// The method is bubbled up from the popup control in case users click and don't intend to drag
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragPinPopup_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            if (DragPinPopupPointerPressed != null)
            {
                DragPinPopupPointerPressed(sender, e);
            }
        }
    }
}
