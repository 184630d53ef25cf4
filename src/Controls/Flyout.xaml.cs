namespace Map.Controls
{
    using System;
    using System.ComponentModel;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Navigation;
    using Windows.UI.Xaml.Automation;
    using Map.Utils;
    using global::Utils;
    using DataTypes;

    public sealed partial class Flyout : UserControl
    {
        private const string FlyoutAutomationIDFormatString = "{0}Flyout";
        private bool displayOnRight = false;
        private bool displayOnTop = false;

        public TappedEventHandler Clicked;

        private AppPageModel Model
        {
            get { return App.Current.Model; }
        }

        /// <summary>
        /// Hooks the pointer and layout handlers that Flyout_Unloaded detaches again.
        /// </summary>
        public Flyout()
        {
            this.InitializeComponent();

            PointerEntered += Flyout_PointerEntered;
            PointerExited += Flyout_PointerExited;
            PointerPressed += Flyout_PointerPressed;
            PointerReleased += Flyout_PointerReleased;
            PointerMoved += Flyout_PointerMoved;
            Tapped += Flyout_Tapped;
            LayoutUpdated += Flyout_LayoutUpdated;
            Unloaded += Flyout_Unloaded;
        }

        #region Event subscription changes

        /// <summary>
        /// LayoutUpdated fires after every layout pass. The position is recomputed only while the
        /// bubble is shown, so it stays beside its map point as the map moves.
        /// </summary>
        private void Flyout_LayoutUpdated(object sender, object e)
        {
            if (IsFlyoutVisible)
            {
                CalculateFlyoutPosition();
            }
        }

        /// <summary>
        /// Null or empty ids are ignored, so any AutomationId already on the panel is kept.
        /// </summary>
        public void SetFlyoutAutomationId(string automationId)
        {
            if (!string.IsNullOrEmpty(automationId))
            {
                FlyoutPanel.SetValue(AutomationProperties.AutomationIdProperty, automationId);
            }
        }

        /// <summary>
        /// Detaches every handler attached to this control, so an unloaded flyout stops reacting to
        /// pointer and layout events.
        /// </summary>
        void Flyout_Unloaded(object sender, RoutedEventArgs e)
        {
            PointerEntered -= Flyout_PointerEntered;
            PointerExited -= Flyout_PointerExited;
            PointerPressed -= Flyout_PointerPressed;
            PointerReleased -= Flyout_PointerReleased;
            PointerMoved -= Flyout_PointerMoved;
            Tapped -= Flyout_Tapped;
            LayoutUpdated -= Flyout_LayoutUpdated;
        }

        /// <summary>
        /// The flyout subclasses existing controls, such as MapItem and BusinessLine
        /// and we don't want pointer events to get routed to them.
        /// </summary>
        private void Flyout_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Marked handled for the same reason as PointerExited: the event must not reach the
        /// controls underneath.
        /// </summary>
        private void Flyout_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            e.Handled = true;
        }

        private void Flyout_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            e.Handled = true;
        }

        private void Flyout_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            e.Handled = true;
        }

        private void Flyout_PointerMoved(object sender, PointerRoutedEventArgs e)
        {
            e.Handled = true;
        }

        private void Flyout_Tapped(object sender, TappedRoutedEventArgs e)
        {
            e.Handled = true;
        }
        #endregion

        #region Flyout bells and whistles

        /// <summary>
        /// Contents are reloaded only for a non-null template. Clearing the template leaves the
        /// previous child in place.
        /// </summary>
        public static DependencyProperty FlyoutTemplateProperty = DependencyProperty.Register("FlyoutTemplate", typeof(DataTemplate), typeof(Flyout), new PropertyMetadata(null, SignalPropertyChange("FlyoutTemplate", (Flyout me, DependencyPropertyChangedEventArgs e) =>
            {
                if (null != e.NewValue)
                {
                    me.OnFlyoutTemplateChanged();
                }
            })));

        /// <summary>
        /// The bubble counts as visible only while the SelectionStates group is in its Selected
        /// state.
        /// </summary>
        public bool IsFlyoutVisible
        {
            get
            {
                return SelectionStates.CurrentState == Selected;
            }
        }

        private void OnFlyoutTemplateChanged()
        {
            // LoadContent creates a new element tree on each call. A root that is not a UIElement
            // leaves the border empty.
            FlyoutContents.Child = FlyoutTemplate.LoadContent() as UIElement;
        }

        public DataTemplate FlyoutTemplate
        {
            get { return GetValue(FlyoutTemplateProperty) as DataTemplate; }
            set { SetValue(FlyoutTemplateProperty, value); }
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <summary>
        /// Same pattern as in DirectionsOptions: run the optional core logic, then raise
        /// PropertyChanged under the given name.
        /// </summary>
        private static PropertyChangedCallback SignalPropertyChange(string propertyName, Action<Flyout, DependencyPropertyChangedEventArgs> core = null)
        {
            return (DependencyObject d, DependencyPropertyChangedEventArgs e) =>
            {
                var me = d as Flyout;
                if (null != core)
                {
                    core(me, e);
                }
                me.PropertyChanged(me, new PropertyChangedEventArgs(propertyName));
            };
        }

        /// <summary>
        /// This is where the real work happens for the flyout graphic.  When we start the flyout, or on layoutupdated
        /// while it exists, we do two things,
        /// 
        /// 1. Position the callout and shift the content inside it to account for things that could cause us to move
        ///    off the map display window.
        /// 2. Redraw other parts of the graphic if needed.
        /// 
        /// The first calculation here, and calculations involving displayOnRight and displayOnTop are trying to simulate
        /// 'arrow heads', where we run the flyout off the screen in a way that makes it clear it can and should be dragged
        /// back into view, but we can leave pieces of it partially off the view when directly pointing toward the origin
        /// is a better depiction
        /// </summary>
        public void CalculateFlyoutPosition()
        {
            // First are we on the right or left?
            Place poi = DataContext as Place;
            // A MePoi has no place of its own, so the bubble is positioned from its
            // CustomLocation.
            if (null == poi)
            {
                MePoi mePoi = DataContext as MePoi;
                if (null != mePoi)
                    poi = mePoi.CustomLocation;
            }
            // Without coordinates the bubble is not positioned at all.
            if (null != poi && null != poi.LatLong)
            {
                var windowWidth = this.Model.WindowRect.Width;
                var windowHeight = this.Model.WindowRect.Height;
                var panelWidth = FlyoutPanel.ActualWidth;
                var panelHeight = FlyoutPanel.ActualHeight;

                // Before the first measure ActualWidth and ActualHeight are 0. In that case the
                // side flags keep their previous values, and the last chosen direction is applied
                // again below.
                if (0 < panelWidth && 0 < panelHeight)
                {
                    // This is the control's origin in window coordinates, the map point the beak
                    // points at.
                    var mapPoint = this.TransformToVisual(Window.Current.Content as UIElement).TransformPoint(new Windows.Foundation.Point(0, 0));
                    // Next we need to check if we are too far to the bottom.
                    int bottomEdge = 0;
                    if (null != Model.CurrentResults)
                    {
                        // bottomEdge reserves room at the top for the results UI. For example,
                        // with the list shown (408) and a 200 px panel, any point with Y below 608
                        // forces the bubble downward.
                        if (Model.AppLayoutState == LayoutState.FullScreenSearchResults)
                        {
                            // We don't want the bottom edge to be exactly at the bottom edge of the results list when it is already pulled up but not full screen.
                            // Ideally we take the place card into consideration. But the place card has internal layout logic there is no way to know how tall the
                            // place card will be before it's drawn.
                            bottomEdge = Model.VerticalListHidden ? 75 /* Place in bubble */ : 408 /* place in list */;
                        }
                        else
                        {
                            bottomEdge = Model.VerticalListHidden ? 0 : 0;
                        }
                    }
                    // The default side follows the reading direction and flips near the right
                    // edge. For example, with a window 1366 wide and a 300 px panel, X = 1100 is
                    // past 1066, so the side flips.
                    displayOnRight = Model.UiFlowDirection == FlowDirection.LeftToRight;
                    if (mapPoint.X > (windowWidth - panelWidth))
                    {
                        displayOnRight = Model.UiFlowDirection == FlowDirection.RightToLeft;
                    }

                    // A point too near the top opens the bubble downward, and one too near the
                    // bottom opens it upward. In between, the previous vertical choice is kept,
                    // which stops the bubble flickering.
                    if (mapPoint.Y < (panelHeight + bottomEdge))
                    {
                        displayOnTop = false;
                    }
                    else if (mapPoint.Y > (windowHeight - panelHeight))
                    {
                        displayOnTop = true;
                    }
                }

                if (this.displayOnRight && this.displayOnTop)
                {
                    VisualStateManager.GoToState(this, "FlyUpRight", true);
                    // A Left of -25 puts the point 25 px in from the panel's left edge. A Top of
                    // -ActualHeight places the whole panel above the point.
                    FlyoutPanel.SetValue(Canvas.LeftProperty, -25.0);
                    FlyoutPanel.SetValue(Canvas.TopProperty, -this.FlyoutPanel.ActualHeight);
                }
                else if (this.displayOnTop && !this.displayOnRight)
                {
                    VisualStateManager.GoToState(this, "FlyUpLeft", true);
                    // Shifting left by width minus 25 puts the point 25 px in from the panel's
                    // right edge.
                    FlyoutPanel.SetValue(Canvas.LeftProperty, -(this.FlyoutPanel.ActualWidth - 25));
                    FlyoutPanel.SetValue(Canvas.TopProperty, -this.FlyoutPanel.ActualHeight);
                }
                else if (this.displayOnRight && !this.displayOnTop)
                {
                    VisualStateManager.GoToState(this, "FlyDownRight", true);
                    FlyoutPanel.SetValue(Canvas.LeftProperty, -25.0);
                    FlyoutPanel.SetValue(Canvas.TopProperty, 0.0);
                }
                else
                {
                    VisualStateManager.GoToState(this, "FlyDownLeft", true);
                    FlyoutPanel.SetValue(Canvas.LeftProperty, -(this.FlyoutPanel.ActualWidth - 25));
                    FlyoutPanel.SetValue(Canvas.TopProperty, 0.0);
                }
            }
        }
    }
}
