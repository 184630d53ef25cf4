namespace Map.Controls
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Windows.Foundation;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Automation;
    using Windows.UI.Xaml.Automation.Peers;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Markup;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Shapes;

    /// <summary>
    /// A pin with flyout behavior.
    /// </summary>
    public sealed partial class PinWithFlyout : UserControl, IComponentConnector
    {
        /// <summary>
        /// The tapped event handler.
        /// </summary>
        public TappedEventHandler Clicked;

        #region Properties

        /// <summary>
        /// Identifies the PinFaceTemplateProperty dependency property.
        /// </summary>
        public static DependencyProperty PinFaceTemplateProperty = DependencyProperty.Register(
            "PinFaceTemplate",
            typeof(DataTemplate),
            typeof(PinWithFlyout),
            new PropertyMetadata(null, SignalPropertyChange("PinFaceTemplate", (me, e) => { if (e.NewValue != null) { me.OnPinFaceTemplateChanged(); } })));

        /// <summary>
        /// Identifies the PinTypeProperty dependency property.
        /// </summary>
        public static DependencyProperty PinTypeProperty = DependencyProperty.Register(
            "PinType",
            typeof(string),
            typeof(PinWithFlyout),
            new PropertyMetadata(null, SignalPropertyChange("PinType", (me, e) => { if (e.NewValue != null) { me.OnPinTypeChanged(); } })));

        /// <summary>
        /// Identifies the FavoriteColorProperty dependency property.
        /// </summary>
        public static DependencyProperty FavoriteColorProperty = DependencyProperty.Register(
            "FavoriteColor",
            typeof(Brush),
            typeof(PinWithFlyout),
            new PropertyMetadata(null, SignalPropertyChange("FavoriteColor", (me, e) => { if (e.NewValue != null) { me.OnFavoriteColorChanged(); } })));

        /// <summary>
        /// Identifies the PoiNormalColorProperty dependency property.
        /// </summary>
        public static DependencyProperty PoiNormalColorProperty = DependencyProperty.Register(
            "PoiNormalColor",
            typeof(Brush),
            typeof(PinWithFlyout),
            new PropertyMetadata(null, SignalPropertyChange("PoiNormalColor", (me, e) => { if (e.NewValue != null) { me.OnPoiNormalColorChanged(); } })));

        /// <summary>
        /// Identifies the IsFavoriteProperty dependency property.
        /// </summary>
        public static DependencyProperty IsFavoriteProperty = DependencyProperty.Register(
            "IsFavorite",
            typeof(bool),
            typeof(PinWithFlyout),
            new PropertyMetadata(null, SignalPropertyChange("IsFavorite", (me, e) => { if (e.NewValue != null) { me.OnIsFavoriteChanged(); } })));

        /// <summary>
        /// Identifies the LandmarkTemplateProperty dependency property.
        /// </summary>
        public static DependencyProperty LandmarkTemplateProperty = DependencyProperty.Register(
            "LandmarkTemplate",
            typeof(DataTemplate),
            typeof(PinWithFlyout),
            new PropertyMetadata(null, SignalPropertyChange("LandmarkTemplate", (me, e) => { if (e.NewValue != null) { me.OnLandmarkTemplateChanged(); } })));

        /// <summary>
        /// Property changed event handler. 
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = PropertyChangedHandler;

        /// <summary>
        /// Gets a value indicating whether the flyout should be visible or not.
        /// </summary>
        public bool IsFlyoutVisible
        {
            // Reads the SelectionStates group rather than a stored flag, so the answer is only as
            // current as the last GoToState on that group; before any transition CurrentState is
            // null and this returns false.
            get { return SelectionStates.CurrentState != null && SelectionStates.CurrentState.Name == "Selected"; }
        }

        /// <summary>
        /// Gets or sets a the template with which to decorate the pin face.
        /// </summary>
        public DataTemplate PinFaceTemplate
        {
            // Uses "as", so a value of another type set through SetValue reads back as null rather
            // than throwing.
            get { return GetValue(PinFaceTemplateProperty) as DataTemplate; }
            set { SetValue(PinFaceTemplateProperty, value); }
        }

        /// <summary>
        /// Called when the pushpin face template changes.
        /// </summary>
        private void OnPinFaceTemplateChanged()
        {
            // Called only when the new template is non-null. LoadContent builds a fresh element
            // tree on each change, and the previous face child is replaced, not kept.
            this.PinFace.Child = this.PinFaceTemplate.LoadContent() as UIElement;
        }

        /// <summary>
        /// Gets or sets the Pin Type which decides the pushpin shape.
        /// </summary>
        public string PinType
        {
            get { return (string)GetValue(PinTypeProperty); }
            set { SetValue(PinTypeProperty, value); }
        }

        /// <summary>
        /// Called when the pushpin's type changes.
        /// </summary>
        private void OnPinTypeChanged()
        {
            // The PinType string is passed straight as a visual state name, so only "Round" and
            // "Triangle" match a state in PinTypeStates; any other value leaves the current shape
            // unchanged.
            VisualStateManager.GoToState(this, PinType, true);
        }

        /// <summary>
        /// Called when the favorite color changes.
        /// </summary>
        private void OnFavoriteColorChanged()
        {
            // Background and border depend on IsFavorite and both brushes, so every one of the
            // three property changes funnels through the same update.
            this.UpdatePoiColor();
        }

        /// <summary>
        /// Gets or sets the favorite brush.
        /// </summary>
        public Brush FavoriteColor
        {
            get { return GetValue(FavoriteColorProperty) as Brush; }
            set { SetValue(FavoriteColorProperty, value); }
        }

        /// <summary>
        /// Called when the poi normal color changes.
        /// </summary>
        private void OnPoiNormalColorChanged()
        {
            this.UpdatePoiColor();
        }

        /// <summary>
        /// Gets or sets the poi normal color brush.
        /// </summary>
        public Brush PoiNormalColor
        {
            get { return GetValue(PoiNormalColorProperty) as Brush; }
            set { SetValue(PoiNormalColorProperty, value); }
        }

        /// <summary>
        /// Called when the IsFavorite property change.
        /// </summary>
        private void OnIsFavoriteChanged()
        {
            this.UpdatePoiColor();
        }

        /// <summary>
        /// Gets or sets a value indicating whether the poi has favorite status or not.
        /// </summary>
        public bool IsFavorite
        {
            get
            {
                // The property was registered with a null default, so GetValue can return null
                // before any set; this check turns that into false instead of a failed cast.
                object value = GetValue(IsFavoriteProperty);
                return value is bool && (bool)value;
            }
            set { SetValue(IsFavoriteProperty, value); }
        }

        /// <summary>
        /// Create the property change delegate for a property.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        /// <param name="core">A delegate to call on the changed object.</param>
        /// <returns>The delegate for the changed property.</returns>
        private static PropertyChangedCallback SignalPropertyChange(string propertyName, Action<PinWithFlyout, DependencyPropertyChangedEventArgs> core = null)
        {
            // The same callback shape serves every property: run the property-specific action,
            // then raise PropertyChanged with the registered name.
            return (d, e) =>
            {
                // Assumes the callback is only attached to PinWithFlyout properties; for any other
                // owner "me" would be null.
                var me = d as PinWithFlyout;
                // core is optional, so a property can be registered for notification only.
                if (core != null)
                {
                    // Do the actual operation
                    core(me, e);
                }
                // Notify the interested parties of the change.
                me.PropertyChanged(
                    me,
                    new PropertyChangedEventArgs(propertyName));
            };
        }

        /// <summary>
        /// Called when the Landmark template changes to handle
        /// the Landmark pushpin.
        /// </summary>
        private void OnLandmarkTemplateChanged()
        {
            // A landmark face replaces whatever PinFace held, including a PinFaceTemplate face,
            // since both write to the same child; whichever template changes last wins.
            this.PinFace.Child = this.LandmarkTemplate.LoadContent() as UIElement;
            // Collapsing PinBack is one-way here; no path in this class makes it visible again.
            this.PinBack.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
        }

        /// <summary>
        /// Gets or sets the LandmarkTemplate as LandmarkTemplate.
        /// </summary>
        public DataTemplate LandmarkTemplate
        {
            get { return GetValue(LandmarkTemplateProperty) as DataTemplate; }
            set { SetValue(LandmarkTemplateProperty, value); }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Called when the pin is unloaded.
        /// </summary>
        private void PinWithFlyout_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Called when the pin is loaded.
        /// </summary>
        private void PinWithFlyout_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Compares the supplied rect to make sure that it has non-empty bounds.
        /// </summary>
        /// <param name="rect">The rect to compare.</param>
        /// <returns>True if the rect is non-empty; False otherwise.</returns>
        private bool IsRectEmpty(Rect rect)
        {
            //  A rect with all of its edges at zero is considered "empty"
            if (rect.Top == 0.0 && rect.Bottom == 0.0 && rect.Right == 0.0 && rect.Left == 0.0)
            {
                // Only the all-zero rect counts as empty, so a zero-size rect placed away from the
                // origin is treated as non-empty.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Called when the user clicks on one of the pin controls.
        /// </summary>
        private void PinWithFlyout_Click(object sender, RoutedEventArgs e)
        {
            // Only clicks whose original source is a Button are considered; other sources are
            // ignored silently.
            Button btn = e.OriginalSource as Button;

            if (null != btn)
            {
                //Look for the click event only when the item is non hover state and press
                //The Click event for the item may be dispatched in viewport chaged for bounds changed
                // and also due to Effctive viewport - programmatic chnage of the BV center
                if (!btn.IsPointerOver && btn.IsPressed)
                {
                    if (null != this.Clicked)
                    {
                        // A new, empty TappedRoutedEventArgs is passed, so handlers get no pointer
                        // position or device data from it.
                        this.Clicked(sender, new TappedRoutedEventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Set the background and border colors based on the poi status. 
        /// </summary>
        private void UpdatePoiColor()
        {
            // When the chosen brush has not been set yet, Background and BorderBrush become null,
            // which the XAML bindings then pass to both ellipses.
            if (this.IsFavorite)
            {
                // Background feeds PinEllipse's fill and BorderBrush feeds the stroke of both
                // ellipses through ElementName=Self bindings, so one brush colours the whole pin.
                base.Background = this.FavoriteColor;
                base.BorderBrush = this.FavoriteColor;
            }
            else
            {
                base.Background = this.PoiNormalColor;
                base.BorderBrush = this.PoiNormalColor;
            }
        }

        /// <summary>
        /// The PropertyChanged handler 
        /// </summary>
        private static void PropertyChangedHandler(object o, PropertyChangedEventArgs a)
        {
        }
        #endregion
    }
}
