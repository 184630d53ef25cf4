/*
 * Hosts one Child and exposes it through CurrentChild only while IsOpen is true, playing a theme
 * transition on the templated "Content" ContentControl each time it opens. Opening picks and
 * caches a transition from TransitionKind, adds it to the content's transitions, swaps in the
 * child, then queues a UI-thread callback that clears the transitions. Closing only clears
 * CurrentChild and plays no animation. The template part is looked up in OnApplyTemplate, which
 * replays an open that was requested earlier, and changing TransitionKind drops the cached
 * transition so the next open rebuilds it.
 */
namespace Map.Controls
{
    using Utils;

    using System;
    using System.Runtime.InteropServices.WindowsRuntime;

    using Windows.UI.Core;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Markup;
    using Windows.UI.Xaml.Media.Animation;

    [ContentProperty(Name = "Child")]
    [TemplatePart(Name = "Content", Type = typeof(ContentControl))]
    public sealed class OpenCloseWithTransition : Control
    {
        public static readonly DependencyProperty ChildProperty =
            DependencyProperty.Register(
                "Child",
                typeof(FrameworkElement),
                typeof(OpenCloseWithTransition),
                null);

        public FrameworkElement Child
        {
            get { return (FrameworkElement)GetValue(ChildProperty); }
            set { SetValue(ChildProperty, value); }
        }

        public static readonly DependencyProperty IsOpenProperty =
            DependencyProperty.Register(
                "IsOpen",
                typeof(bool),
                typeof(OpenCloseWithTransition),
                new PropertyMetadata(false, IsOpenChanged));

        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        private static void IsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = d as OpenCloseWithTransition;
            // The callback fires only on a real change, so true opens and false closes exactly
            // once per toggle.
            if ((bool)e.NewValue)
                me.Opening();
            else
                me.Closing();
        }

        public static readonly DependencyProperty CurrentChildProperty =
            DependencyProperty.Register(
                "CurrentChild",
                typeof(FrameworkElement),
                typeof(OpenCloseWithTransition),
                new PropertyMetadata(null));

        public FrameworkElement CurrentChild
        {
            get { return (FrameworkElement)GetValue(CurrentChildProperty); }
            // Private setter: only Opening, Closing and ChildLoaded change what is shown.
            private set { SetValue(CurrentChildProperty, value); }
        }

        void Closing()
        {
            CurrentChild = null;
        }

        private void Opening()
        {
            // No template part yet; OnApplyTemplate calls Opening again if IsOpen is still true.
            if (_content == null)
                return;

            // The transition is built once and reused. None leaves the cache null, so nothing is
            // added and the switch simply runs again on the next open.
            if (_calculatedTransition == null)
            {
                switch (TransitionKind)
                {
                    case OpenCloseTransitionKind.None:
                        break;
                    case OpenCloseTransitionKind.Popup:
                        _calculatedTransition = new PopupThemeTransition();
                        break;
                    case OpenCloseTransitionKind.Content:
                        _calculatedTransition = new ContentThemeTransition();
                        break;
                    default:
                        // Every other kind, including the default Top, is cast to
                        // EdgeTransitionLocation by its underlying value, so those members must
                        // keep matching the edge enum's values.
                        _calculatedTransition = new EdgeUIThemeTransition { Edge = (EdgeTransitionLocation)TransitionKind };
                        break;
                }
            }

            if (_calculatedTransition != null)
            {
                // Creates the collection when the template did not supply one, so the Add below
                // has a target.
                if (_content.ContentTransitions == null)
                {
                    _content.ContentTransitions = new TransitionCollection();
                }
                _content.ContentTransitions.Add(_calculatedTransition);
            }

            // Set after the transition is added so this content change is the one that animates.
            CurrentChild = Child;

            // The clear is queued instead of run at once so the transition can still attach to the
            // change just made; clearing it stops the transition from replaying on later content
            // changes.
            global::Utils.Dispatcher.DispatchOnUIThread(() =>
            {
                if (_content.ContentTransitions != null)
                    _content.ContentTransitions.Clear();
            }, false);
        }

        Transition _calculatedTransition;

        public static readonly DependencyProperty TransitionKindProperty =
            DependencyProperty.Register(
                "TransitionKind",
                typeof(OpenCloseTransitionKind),
                typeof(OpenCloseWithTransition),
                new PropertyMetadata(OpenCloseTransitionKind.Top, TransitionKindChanged));

        public OpenCloseTransitionKind TransitionKind
        {
            get { return (OpenCloseTransitionKind)GetValue(TransitionKindProperty); }
            set { SetValue(TransitionKindProperty, value); }
        }

        private static void TransitionKindChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = d as OpenCloseWithTransition;
            // A cached transition exists only after Opening found the template part, so _content
            // is non-null here.
            if (me._calculatedTransition != null)
            {
                me._content.ContentTransitions.Remove(me._calculatedTransition);
                me._calculatedTransition = null;
            }
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Null when the template lacks a ContentControl named "Content"; Opening then does
            // nothing.
            _content = GetTemplateChild(ContentPart) as ContentControl;
            // Covers IsOpen being set to true before the template was applied.
            if (IsOpen)
                Opening();
        }

        const string ContentPart = "Content";

        ContentControl _content;

        private void ChildLoaded(object sender, RoutedEventArgs e)
        {
            // Re-syncs CurrentChild with Child whenever the control is open.
            if (IsOpen)
                CurrentChild = Child;
        }

        private void Storyboard_Completed()
        {
            _content.ContentTransitions.Clear();
        }
    }
}
