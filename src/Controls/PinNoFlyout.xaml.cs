/*
 * Map pin without a flyout that shows a face built from PinFaceTemplate, raises the Clicked
 * delegate when PinNoFlyout_Click runs, and lifts itself above other pins on its canvas at each
 * click. SignalPropertyChange turns a dependency property callback into an optional action
 * followed by an INotifyPropertyChanged notification for the named property. Taps are marked
 * handled so they stop bubbling to parent elements.
 */
namespace Map.Controls
{
    using System;
    using System.ComponentModel;

    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Controls;

    public sealed partial class PinNoFlyout : UserControl, INotifyPropertyChanged
    {
        #region Appearance dependency properties

        /// <summary>
        /// Defaults to true and is not wired through SignalPropertyChange, so changing it raises no
        /// PropertyChanged.
        /// </summary>
        public static DependencyProperty ShowPinProperty =
            DependencyProperty.Register("ShowPin", typeof(bool), typeof(PinNoFlyout), new PropertyMetadata(true));

        public static DependencyProperty PinFaceTemplateProperty =
            DependencyProperty.Register(
                "PinFaceTemplate",
                typeof(DataTemplate),
                typeof(PinNoFlyout),
                new PropertyMetadata(
                    null,
                    SignalPropertyChange(
                        "PinFaceTemplate",
                        (me, e) =>
                        {
                            // A null template is ignored and the previous face stays, but
                            // PropertyChanged is still raised.
                            if (e.NewValue != null)
                            {
                                me.OnPinFaceTemplateChanged();
                            }
                        })));

        #endregion

        #region OnPinFaceTemplateChanged

        private void OnPinFaceTemplateChanged()
        {
            // Builds a fresh element each time the template changes; a template whose root is not
            // a UIElement leaves the face empty.
            this.PinFace.Child = PinFaceTemplate.LoadContent() as UIElement;
        }

        #endregion

        public bool ShowPin
        {
            get { return (bool)this.GetValue(ShowPinProperty); }
            set { this.SetValue(ShowPinProperty, value); }
        }

        private void PinNoFlyout_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removes the tap handler on unload so the control stops swallowing taps.
            this.Tapped -= this.PinNoFlyout_Tapped;
        }

        private void PinNoFlyout_Tapped(object sender, TappedRoutedEventArgs e)
        {
            e.Handled = true;
        }

        public DataTemplate PinFaceTemplate
        {
            get { return this.GetValue(PinFaceTemplateProperty) as DataTemplate; }
            set { this.SetValue(PinFaceTemplateProperty, value); }
        }

        /// <summary>
        /// Starts as a no-op so SignalPropertyChange can raise it without a null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (o, a) => { };

        private static PropertyChangedCallback SignalPropertyChange(
            string propertyName,
            Action<PinNoFlyout, DependencyPropertyChangedEventArgs> core = null)
        {
            return (DependencyObject d, DependencyPropertyChangedEventArgs e) =>
                       {
                            var me = d as PinNoFlyout;
                            if (core != null)
                            {
                                core(me, e);
                            }
                            // Raised after the core action, so listeners see the state that action
                            // produced.
                            me.PropertyChanged(me, new PropertyChangedEventArgs(propertyName));
                        };
        }

        /// <summary>
        /// Public delegate field rather than an event; it is invoked with a fresh
        /// TappedRoutedEventArgs because the click carries no tap data.
        /// </summary>
        public Windows.UI.Xaml.Input.TappedEventHandler Clicked;

        #region BringToFront

        /// <summary>
        /// Static, so one counter is shared by every PinNoFlyout; -1 means it has not been seeded
        /// yet.
        /// </summary>
        private static int canvasZIndex = -1;

        private void BringToFront()
        {
            if (canvasZIndex == -1)
            {
                // Example: if the first clicked pin has z-index 0, the counter is seeded at 10 and
                // that pin gets 11; the next click on any pin gives 12, so the most recently
                // clicked pin is always on top.
                canvasZIndex = Windows.UI.Xaml.Controls.Canvas.GetZIndex(this) + 10;
            }

            Windows.UI.Xaml.Controls.Canvas.SetZIndex(this, ++canvasZIndex);
        }

        #endregion

        private void PinNoFlyout_Click(object sender, RoutedEventArgs e)
        {
            BringToFront();
            if (this.Clicked != null)
            {
                this.Clicked.Invoke(sender, new TappedRoutedEventArgs());
            }
        }
    }
}
