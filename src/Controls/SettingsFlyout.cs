/*
 * Hosts a FlyoutPane in a Popup taken from the control template, and opens or closes through the
 * IsOpen property. Setting Content links the pane back to this flyout through its Owner, which
 * lets the pane call NotifyPaneWidth to size the popup. Turning IsOpen on tells the pane it is
 * opening and subscribes to window activation, so deactivating the window sets IsOpen back to
 * false; turning it off removes that subscription. OnApplyTemplate finds the popup, relays its
 * Opened and Closed events to at most one delegate each, and adds a slide-in transition whose edge
 * follows the page's flow direction.
 */
using System;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Markup;
using Windows.UI.Core;

namespace Map.Controls
{
    [TemplatePart(Name = PopupPartName, Type = typeof(Popup))]
    [ContentProperty(Name = "Content")]
    public partial class SettingsFlyout : Control
    {
        /// <summary>
        /// Signature for the relayed popup events; the sender passed is this flyout, not the popup.
        /// </summary>
        public delegate void PopupVisibilityChanged(object sender, object e);

        /// <summary>
        /// Must match the name of the Popup in the template, or OnApplyTemplate leaves _popup null
        /// and nothing is relayed or sized.
        /// </summary>
        internal const string PopupPartName = "Popup";

        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(
           "Content",
           typeof(FlyoutPane),
           typeof(SettingsFlyout),
           new PropertyMetadata(null, new PropertyChangedCallback(ContentChanged)));


        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register(
           "IsOpen",
           typeof(bool),
           typeof(SettingsFlyout),
           new PropertyMetadata(false, new PropertyChangedCallback(IsOpenChanged)));

        /// <summary>
        /// A single delegate rather than an event, so a new assignment replaces the old one; see
        /// SetCloseEvent.
        /// </summary>
        private PopupVisibilityChanged PopupClosed;
        private PopupVisibilityChanged PopupOpened;
        private Popup _popup;

        public SettingsFlyout()
        {
            DefaultStyleKey = typeof(SettingsFlyout);
        }

        /// <summary>
        /// Forwards the popup's Opened event with the flyout as sender, and does nothing when no
        /// delegate is set.
        /// </summary>
        private void _popup_Opened(object sender, object e)
        {
            if (PopupOpened != null)
            {
                PopupOpened(this, e);
            }
        }

        private void _popup_Closed(object sender, object e)
        {
            if (PopupClosed != null)
            {
                PopupClosed(this, e);
            }
        }

        public FlyoutPane Content
        {
            get
            {
                return (FlyoutPane)GetValue(SettingsFlyout.ContentProperty);
            }

            set
            {
                SetValue(SettingsFlyout.ContentProperty, value);
            }
        }

        /// <summary>
        /// Tells the pane which flyout shows it, so it can size the popup and close the flyout.
        /// </summary>
        static void ContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FlyoutPane oldPane = e.OldValue as FlyoutPane;
            // The old pane is detached first, so a pane that is swapped out no longer points at
            // this flyout.
            if (oldPane != null)
            {
                oldPane.Owner = null;
            }

            FlyoutPane newPane = e.NewValue as FlyoutPane;
            if (newPane != null)
            {
                newPane.Owner = d as SettingsFlyout;
            }
        }

        static void RightTappedIgnore(object sender, RightTappedRoutedEventArgs e)
        {
            e.Handled = true;
        }

        public bool IsOpen
        {
            get
            {
                return (bool)GetValue(SettingsFlyout.IsOpenProperty);
            }
            set
            {
                SetValue(SettingsFlyout.IsOpenProperty, value);
            }
        }

        static void IsOpenChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            // The cast holds because the property is registered as bool.
            bool isOpen = (bool)e.NewValue;

            SettingsFlyout cp = d as SettingsFlyout;
            if (isOpen)
            {
                if (cp.Content != null)
                {
                    cp.Content.NotifyOpening();
                }

                // The callback runs only when the value actually changes, so each add here is
                // matched by the removal below before another add can happen.
                Window.Current.Activated += cp.OnWindowActivated;
            }
            else
            {
                Window.Current.Activated -= cp.OnWindowActivated;
            }
        }

        /// <summary>
        /// Called with the pane's width; it is ignored until a template with the popup part has
        /// been applied.
        /// </summary>
        internal void NotifyPaneWidth(double width)
        {
            if (_popup != null)
            {
                _popup.Width = width;
            }
        }

        private void OnWindowActivated(object sender, WindowActivatedEventArgs e)
        {
            if (e.WindowActivationState == CoreWindowActivationState.Deactivated)
            {
                // IsOpen is a DP so it must be set from the UI thread
                this.IsOpen = false;
            }
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // With a template that lacks the part, _popup is null and the flyout still tracks
            // IsOpen but has no popup to size or watch.
            _popup = GetTemplateChild(PopupPartName) as Popup;

            if (_popup != null)
            {
                // Removing before adding keeps one subscription each when the template is applied
                // again to the same popup.
                _popup.Closed -= _popup_Closed;
                _popup.Opened -= _popup_Opened;

                _popup.Closed += _popup_Closed;
                _popup.Opened += _popup_Opened;

                // A template that sets no transitions leaves the collection null, so one is
                // created before adding to it.
                if (_popup.ChildTransitions == null)
                {
                    _popup.ChildTransitions = new TransitionCollection();
                }

                TransitionCollection collection = _popup.ChildTransitions;

                // The pane slides in from the left when the page's flow direction differs,
                // otherwise from the right.
                var paneThemeTransition = new PaneThemeTransition()
                {
                    Edge = (MainPage.globalPage.IsFlowDirectionDiff() ? EdgeTransitionLocation.Left : EdgeTransitionLocation.Right)
                };

                collection.Add(paneThemeTransition);

                // Copies the flyout's automation id onto the popup so UI automation finds the
                // popup under the same id.
                _popup.SetValue(AutomationProperties.AutomationIdProperty, this.GetValue(AutomationProperties.AutomationIdProperty));
            }
        }

        /// <summary>
        /// Assign a Popup.Opened event.
        /// If a delegate is already assigned to the Open event, then it is replaced only if the force value is 'true'
        /// </summary>
        internal void SetOpenEvent(PopupVisibilityChanged BladeOpen, bool force)
        {
            if (this.PopupOpened == null || force)
            {
                this.PopupOpened = BladeOpen;
            }
        }

        /// <summary>
        /// Assign a Popup.Closed event.
        /// If a delegate is already assigned to the Closed event, then it is replaced only if the force value is 'true'
        /// </summary>
        internal void SetCloseEvent(PopupVisibilityChanged BladeClosed, bool force)
        {
            if (this.PopupClosed == null || force)
            {
                this.PopupClosed = BladeClosed;
            }
        }
    }
}
