namespace Map.Controls
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices.WindowsRuntime;
    using Windows.Foundation;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Media.Animation;

    /// <summary>
    /// A pin with a Square block or a circle, with protruding flag 
    /// 
    /// This control is meant to be dropped on a Bing Maps control.
    /// </summary>
    public sealed partial class PinWithFlag : UserControl, INotifyPropertyChanged
    {
        #region  Fired on tap events

        /// <summary>
        /// This is fired when the pin is tapped by the user.
        /// </summary>
        public TappedEventHandler Clicked;

        private void PinWithFlag_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Marking the tap handled keeps it from bubbling to the map or other elements beneath
            // the pin, while the button's Click still raises the host notification.
            e.Handled = true;
        }

        private void PinNoFlag_Unloaded(object sender, RoutedEventArgs e)
        {
            // Detaches a handler from the control's own Tapped event. The XAML attaches
            // PinWithFlag_Tapped to child buttons, not to the control itself.
            this.Tapped -= this.PinWithFlag_Tapped;
        }

        #endregion

        #region Change notification
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <summary>
        /// Creates an event that is fired after the property changed, goes through the core if specified
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        /// <param name="core">An optional core code that should be executed before the property change is signalled.</param>
        private static PropertyChangedCallback SignalPropertyChange(string propertyName, Action<PinWithFlag, DependencyPropertyChangedEventArgs> core = null)
        {
            return new PropertyChangedCallback(
                (DependencyObject d, DependencyPropertyChangedEventArgs e) =>
                {
                    // Dependency property callbacks are only registered for PinWithFlag, so d is
                    // expected to be one here.
                    var me = d as PinWithFlag;
                    // The core action runs first, so listeners notified below see its effects,
                    // such as newly loaded flag content.
                    if (core != null) { core(me, e); }
                    me.PropertyChanged(me, new PropertyChangedEventArgs(propertyName));
                });
        }

        #endregion

        #region PinFaceTemplate property

        /// <summary>
        /// Represents the PinFace property dependency - this is used for
        /// XAML binding, and underpins the PinFace property.
        /// </summary>
        public static DependencyProperty PinFaceTemplateProperty =
            DependencyProperty.Register(
                "PinFaceTemplate", typeof(DataTemplate), typeof(PinWithFlag),
                new PropertyMetadata(null, SignalPropertyChange("PinFaceTemplate", (PinWithFlag me, DependencyPropertyChangedEventArgs e) =>
                {
                    // A null template leaves the previous flag content in place rather than
                    // clearing it.
                    if ((e.NewValue as DataTemplate) != null) { me.OnPinFaceTemplateChanged(); }
                })));

        /// <summary>
        /// Gets or sets the flyout content
        /// The Content is placed in a summary view template for display on the flag.
        /// </summary>
        public DataTemplate PinFaceTemplate
        {
            get { return GetValue(PinFaceTemplateProperty) as DataTemplate; }
            set { SetValue(PinFaceTemplateProperty, value); }
        }

        /// <summary>
        /// The PinFace Template has changed, the new template needs to be instantiated 
        /// </summary>
        private void OnPinFaceTemplateChanged()
        {
            // Each template change builds a fresh copy of the content and replaces whatever the
            // flag showed before.
            FlyoutBorder.Child = PinFaceTemplate.LoadContent() as UIElement;
        }

        #endregion

        #region ShowPin

        /// <summary>
        /// Represents the ShowPin property dependency - this is used for
        /// XAML binding, and underpins the ShowPin property.
        /// </summary>
        public static DependencyProperty ShowPinProperty =
            DependencyProperty.Register(
                "ShowPin", typeof(bool), typeof(PinWithFlag),
                new PropertyMetadata(true));

        /// <summary>
        /// Gets or sets whether the pin is shown.
        /// </summary>
        public bool ShowPin
        {
            get { return (bool)GetValue(ShowPinProperty); }
            set { SetValue(ShowPinProperty, value); }
        }
        #endregion

        #region WhenClicked
        private void PinWithFlag_Clicked(object sender, RoutedEventArgs e)
        {
            this.BringToFront();

            // Clicked is a public delegate field rather than an event, so it is null until the
            // host assigns it.
            if (Clicked != null)
            {
                // The host receives a newly created TappedRoutedEventArgs, not the event data from
                // the actual click.
                this.Clicked(sender, new TappedRoutedEventArgs());
            }
        }
        #endregion

        #region bring to front

        /// <summary>
        /// Shared by every PinWithFlag instance, so each BringToFront call gives a z-index above
        /// any pin raised before it. The value -1 means no pin has been raised yet.
        /// </summary>
        static int canvasZIndex = -1;

        private void BringToFront()
        {
            if (canvasZIndex == -1)
            {
                // The first raise starts 10 above this pin's current z-index. For example, if that
                // is 0, the pin gets 11 and the next raised pin gets 12.
                canvasZIndex = Canvas.GetZIndex(this) + 10;
            }
            // The counter only ever grows, so a pin raised later always sits in front of one
            // raised earlier.
            Canvas.SetZIndex(this, ++canvasZIndex);
        }

        #endregion

        #region Support for taps on different parts of pin

        private void Beak_Tapped(object sender, TappedRoutedEventArgs e)
        {
            BringToFront();
        }

        private void EndPoint_Tapped(object sender, TappedRoutedEventArgs e)
        {
            BringToFront();
        }

        private void Ellipse_Tapped(object sender, TappedRoutedEventArgs e)
        {
            BringToFront();
        }

        #endregion

    }
}
