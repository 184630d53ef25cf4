namespace Map.Controls
{
    using System.Collections.Generic;
    using DataTypes;
    using Windows.System;
    using Windows.UI.Core;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;

    /// <summary>
    /// The base of the app's pages. It follows the window size while elements are registered
    /// through StartLayoutUpdates: they (or, for elements that are not controls, the page, whose
    /// root holds the visual states) are moved to the visual state of the current layout, and the
    /// page is told of each new layout through ProcessApplicationViewChange. It also navigates its
    /// Frame back and forward on Alt+Left/Alt+Right and on the keyboard's back and forward keys.
    /// </summary>
    public class LayoutAwarePage : Page
    {
        /// <summary>
        /// Windows narrower than this are snapped (a default app window is at least 500 wide).
        /// </summary>
        internal const double SnapWidthLimit = 500;

        private List<FrameworkElement> layoutAwareElements;

        private LayoutState? currentLayoutState;

        public LayoutAwarePage()
        {
            this.Loaded += (sender, e) =>
            {
                Window.Current.CoreWindow.Dispatcher.AcceleratorKeyActivated += this.CoreDispatcher_AcceleratorKeyActivated;
            };
            this.Unloaded += (sender, e) =>
            {
                Window.Current.CoreWindow.Dispatcher.AcceleratorKeyActivated -= this.CoreDispatcher_AcceleratorKeyActivated;
            };
        }

        /// <summary>
        /// The layout for a window of the given size: Snap below SnapWidthLimit, VerticalAppLayout
        /// when taller than wide, Wide otherwise.
        /// </summary>
        internal static LayoutState DetermineLayoutState(double width, double height)
        {
            if (width < SnapWidthLimit)
            {
                return LayoutState.Snap;
            }

            return height > width ? LayoutState.VerticalAppLayout : LayoutState.Wide;
        }

        /// <summary>
        /// The visual state the pages' XAML names for a layout: Wide, or Narrow for every other one.
        /// </summary>
        internal static string VisualStateName(LayoutState layoutState)
        {
            return layoutState == LayoutState.Wide ? "Wide" : "Narrow";
        }

        /// <summary>
        /// Loaded handler of an element whose visual states follow the layout; it is put in the
        /// current state at once.
        /// </summary>
        public void StartLayoutUpdates(object sender, RoutedEventArgs e)
        {
            var element = sender as FrameworkElement;
            if (element == null)
            {
                return;
            }

            if (this.layoutAwareElements == null)
            {
                Window.Current.SizeChanged += this.WindowSizeChanged;
                this.layoutAwareElements = new List<FrameworkElement>();
            }

            this.layoutAwareElements.Add(element);
            this.InvalidateLayoutState();
        }

        /// <summary>
        /// Unloaded handler matching StartLayoutUpdates; the size is no longer followed once the
        /// last element is gone.
        /// </summary>
        public void StopLayoutUpdates(object sender, RoutedEventArgs e)
        {
            var element = sender as FrameworkElement;
            if (element == null || this.layoutAwareElements == null)
            {
                return;
            }

            this.layoutAwareElements.Remove(element);
            if (this.layoutAwareElements.Count == 0)
            {
                this.layoutAwareElements = null;
                this.currentLayoutState = null;
                Window.Current.SizeChanged -= this.WindowSizeChanged;
            }
        }

        /// <summary>
        /// Called when the layout changes, and once when the first element starts following it.
        /// </summary>
        protected virtual void ProcessApplicationViewChange(LayoutState layoutState)
        {
        }

        /// <summary>
        /// Goes back to the first page of the frame.
        /// </summary>
        protected virtual void GoHome(object sender, RoutedEventArgs e)
        {
            if (this.Frame != null)
            {
                while (this.Frame.CanGoBack)
                {
                    this.Frame.GoBack();
                }
            }
        }

        protected virtual void GoBack(object sender, RoutedEventArgs e)
        {
            if (this.Frame != null && this.Frame.CanGoBack)
            {
                this.Frame.GoBack();
            }
        }

        protected virtual void GoForward(object sender, RoutedEventArgs e)
        {
            if (this.Frame != null && this.Frame.CanGoForward)
            {
                this.Frame.GoForward();
            }
        }

        /// <summary>
        /// Alt+Left and the back key go back, Alt+Right and the forward key go forward; the key is
        /// then marked handled. Other keys and modifier combinations are left alone.
        /// </summary>
        protected virtual void CoreDispatcher_AcceleratorKeyActivated(CoreDispatcher sender, AcceleratorKeyEventArgs args)
        {
            VirtualKey virtualKey = args.VirtualKey;
            if ((args.EventType != CoreAcceleratorKeyEventType.SystemKeyDown && args.EventType != CoreAcceleratorKeyEventType.KeyDown) ||
                (virtualKey != VirtualKey.Left && virtualKey != VirtualKey.Right && virtualKey != VirtualKey.GoBack && virtualKey != VirtualKey.GoForward))
            {
                return;
            }

            bool menuKey = Map.Utils.Helper.IsVirtualKeyPressed(VirtualKey.Menu);
            bool controlKey = Map.Utils.Helper.IsVirtualKeyPressed(VirtualKey.Control);
            bool shiftKey = Map.Utils.Helper.IsVirtualKeyPressed(VirtualKey.Shift);
            bool noModifiers = !menuKey && !controlKey && !shiftKey;
            bool onlyAlt = menuKey && !controlKey && !shiftKey;

            if ((virtualKey == VirtualKey.GoBack && noModifiers) || (virtualKey == VirtualKey.Left && onlyAlt))
            {
                args.Handled = true;
                this.GoBack(this, new RoutedEventArgs());
            }
            else if ((virtualKey == VirtualKey.GoForward && noModifiers) || (virtualKey == VirtualKey.Right && onlyAlt))
            {
                args.Handled = true;
                this.GoForward(this, new RoutedEventArgs());
            }
        }

        private void WindowSizeChanged(object sender, WindowSizeChangedEventArgs e)
        {
            this.InvalidateLayoutState();
        }

        /// <summary>
        /// Puts the registered elements in the visual state of the window's layout, and tells the
        /// page when the layout differs from the last one.
        /// </summary>
        private void InvalidateLayoutState()
        {
            var bounds = Window.Current.Bounds;
            LayoutState layoutState = DetermineLayoutState(bounds.Width, bounds.Height);
            string visualState = VisualStateName(layoutState);
            foreach (FrameworkElement element in this.layoutAwareElements)
            {
                VisualStateManager.GoToState(element as Control ?? this, visualState, false);
            }

            if (this.currentLayoutState != layoutState)
            {
                this.currentLayoutState = layoutState;
                this.ProcessApplicationViewChange(layoutState);
            }
        }
    }
}
