/*
 * A map pin control whose face is built from a data template and whose colors reflect favorite
 * status. The constructor hooks pointer, tap and unload handlers. The pointer and tap handlers
 * mark their events handled so they stop routing to parent elements, and Unloaded detaches them.
 * The dependency properties PinFaceTemplate, FavoriteColor, PoiNormalColor and IsFavorite get
 * callbacks from SignalPropertyChange, which run the property's own update and then raise
 * PropertyChanged with its name. The two color properties and IsFavorite each lead to
 * UpdatePoiColor.
 */
using System;
using System.ComponentModel;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Automation.Provider;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;
using Underline = Windows.UI.Xaml.Documents.Underline;

namespace Map.Controls
{
    public sealed partial class TeardropPin : UserControl
    {
        /// <summary>
        /// A public delegate field, invoked by TeardropPin_Click with the sender and a newly
        /// created TappedRoutedEventArgs rather than the original event data.
        /// </summary>
        public TappedEventHandler Clicked;

        /// <summary>
        /// Hooks the pointer handlers that TeardropPin_Unloaded detaches again.
        /// </summary>
        public TeardropPin()
        {
            this.InitializeComponent();

            this.PointerEntered += TeardropPin_PointerEntered;
            this.PointerExited += TeardropPin_PointerExited;
            this.PointerPressed += TeardropPin_PointerPressed;
            this.PointerReleased += TeardropPin_PointerReleased;
            this.PointerMoved += TeardropPin_PointerMoved;
            this.Tapped += TeardropPin_Tapped;
            this.Unloaded += TeardropPin_Unloaded;
        }

        /// <summary>
        /// Only the constructor attaches these handlers. If the control is loaded again after
        /// unloading, the pointer and tap handlers stay detached.
        /// </summary>
        void TeardropPin_Unloaded(object sender, RoutedEventArgs e)
        {
            // Disassociate the pointer events handling all pointer events
            // on this control.
            this.PointerEntered -= TeardropPin_PointerEntered;
            this.PointerExited -= TeardropPin_PointerExited;
            this.PointerPressed -= TeardropPin_PointerPressed;
            this.PointerReleased -= TeardropPin_PointerReleased;
            this.PointerMoved -= TeardropPin_PointerMoved;
            this.Tapped -= TeardropPin_Tapped;
        }

        /// <summary>
        /// Marking the event handled stops it routing to ancestors; handlers added with
        /// handledEventsToo still receive it.
        /// </summary>
        void TeardropPin_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            // Stop event propagation.
            e.Handled = true;
        }

        void TeardropPin_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            // Stop event propagation.
            e.Handled = true;
        }

        /// <summary>
        /// A tap on the pin is likewise kept from reaching parent Tapped handlers.
        /// </summary>
        void TeardropPin_Tapped(object sender, TappedRoutedEventArgs e)
        {
            e.Handled = true;
        }

        void TeardropPin_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            // Stop event propagation.
            e.Handled = true;
        }

        void TeardropPin_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            // Stop event propagation.
            e.Handled = true;
        }

        void TeardropPin_PointerMoved(object sender, PointerRoutedEventArgs e)
        {
            // Stop event propagation.
            e.Handled = true;
        }

        public bool IsFlyoutVisible
        {
            get
            {
                // CurrentState is null until a state in the SelectionStates group has been
                // entered, which reads as not visible.
                return SelectionStates.CurrentState != null && SelectionStates.CurrentState.Name == "Selected";
            }
        }

        #region PinFaceTemplate

        public DataTemplate PinFaceTemplate
        {
            get { return GetValue(PinFaceTemplateProperty) as DataTemplate; }
            set { SetValue(PinFaceTemplateProperty, value); }
        }

        public static DependencyProperty PinFaceTemplateProperty = 
            DependencyProperty.Register(
                "PinFaceTemplate", 
                typeof(DataTemplate), 
                typeof(TeardropPin), 
                new PropertyMetadata(null, SignalPropertyChange("PinFaceTemplate", 
                    (me,e) =>
                        {
                            // A null template is ignored, so the last loaded face stays in place.
                            if (e.NewValue != null)
                                me.OnPinFaceTemplateChanged();
                        }
                )));

        private void OnPinFaceTemplateChanged()
        {
            // LoadContent builds a new element tree on each call. If its root is not a UIElement,
            // the cast yields null and the face is emptied.
            PinFace.Child = (PinFaceTemplate.LoadContent() as UIElement);
        }

        #endregion

        #region FavoriteColor

        public Brush FavoriteColor
        {
            get { return GetValue(FavoriteColorProperty) as Brush; }
            set { SetValue(FavoriteColorProperty, value); }
        }

        public static DependencyProperty FavoriteColorProperty = 
            DependencyProperty.Register(
                "FavoriteColor", 
                typeof(Brush), 
                typeof(TeardropPin), 
                new PropertyMetadata(null, SignalPropertyChange("FavoriteColor",
                    (me, e) => 
                        { 
                            // Clearing FavoriteColor to null skips the recolor, so the current
                            // brushes stay.
                            if (e.NewValue != null)
                                me.OnFavoriteColorChanged();
                        }
                )));

        private void OnFavoriteColorChanged()
        {
            UpdatePoiColor();
        }

        #endregion 

        #region PoiNormalColor

        public Brush PoiNormalColor
        {
            get { return GetValue(PoiNormalColorProperty) as Brush; }
            set { SetValue(PoiNormalColorProperty, value); }
        }

        public static DependencyProperty PoiNormalColorProperty =
            DependencyProperty.Register(
                "PoiNormalColor",
                typeof(Brush),
                typeof(TeardropPin),
                new PropertyMetadata(null, SignalPropertyChange("PoiNormalColor",
                    (me, e) =>
                        {
                            if (e.NewValue != null)
                                me.OnPoiNormalColorChanged();
                        }
                )));

        private void OnPoiNormalColorChanged()
        {
            UpdatePoiColor();
        }

        #endregion 

        #region IsFavorite

        public bool IsFavorite
        {
            get { return (bool)GetValue(IsFavoriteProperty); }
            set { SetValue(IsFavoriteProperty, value); }
        }

        public static DependencyProperty IsFavoriteProperty =
            DependencyProperty.Register(
                "IsFavorite",
                typeof(bool),
                typeof(TeardropPin),
                new PropertyMetadata(false, SignalPropertyChange("IsFavorite",
                    (me, e) =>
                        {
                            // A bool value arrives boxed and non-null, so every change of
                            // IsFavorite recolors the pin.
                            if (e.NewValue != null)
                                me.OnIsFavoriteChanged();
                        }
                )));

        private void OnIsFavoriteChanged()
        {
            UpdatePoiColor();
        }

        #endregion

        #region Data-binding support code (non-UI)

        /// <summary>
        /// Starting with an empty handler lets SignalPropertyChange invoke PropertyChanged without
        /// checking for subscribers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (o, a) => { };

        /// <summary>
        /// The returned callback runs core first, so the control has updated itself before
        /// listeners are told of the change. It then raises PropertyChanged with the given name.
        /// The cast relies on each property being registered on TeardropPin.
        /// </summary>
        static PropertyChangedCallback SignalPropertyChange(string propertyName, Action<TeardropPin, DependencyPropertyChangedEventArgs> core = null)
        {
            return delegate(DependencyObject d, DependencyPropertyChangedEventArgs e)
            {
                var me = d as TeardropPin;

                if (core != null)
                {
                    core(me, e);
                }

                me.PropertyChanged(me, new PropertyChangedEventArgs(propertyName));
            };
        }

        #endregion
        
        #region Drop shadow support functions

        /// <summary>
        /// Only a rectangle whose four edges are all zero counts as empty. A zero-size rectangle at
        /// (5,5) has every edge at 5, so it is not empty.
        /// </summary>
        bool IsRectEmpty(Rect rect)
        {
            if (rect.Top == 0.0 && rect.Bottom == 0.0 && rect.Right == 0.0 && rect.Left == 0.0)
            {
                return (true);
            }

            return (false);
        }

        #endregion
        
        #region Mouse event handlers

        private void TeardropPin_Click(object sender, RoutedEventArgs e)
        {
            var button = e.OriginalSource as Button;

            // A mouse click has the pointer over the button, so it does not raise Clicked here.
            // For example, Space on a focused button with the mouse elsewhere gives IsPointerOver
            // false and IsPressed true, so Clicked fires.
            if (button != null && !button.IsPointerOver && button.IsPressed)  //to make sure of whether it is keyboard or mouse event.
            {
                if (Clicked != null)
                {
                    Clicked(sender, new TappedRoutedEventArgs());
                }
            }
        }
        #endregion
        
        #region InvalidateVisual support functions

        /// <summary>
        /// Brushes are assigned as they are, so a null FavoriteColor or PoiNormalColor here clears
        /// Background. A non-favorite pin sets only Background and leaves BorderBrush unchanged.
        /// </summary>
        void UpdatePoiColor()
        {
            if (IsFavorite)
            {
                Background = FavoriteColor;
                BorderBrush = FavoriteColor;
            }
            else
            {
                Background = PoiNormalColor;
            }
        }

        #endregion
    }
}
