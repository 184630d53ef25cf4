namespace Map.Controls
{
    using System.Collections.Generic;
    using Windows.Foundation.Collections;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Automation;
    using Windows.UI.Xaml.Automation.Peers;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Input;

    /// <summary>
    /// Create the custom gridview element.
    /// </summary>
    public class CustomGridView : GridView
    {
        /// <summary>
        /// Overrides the GetContainerForItemOverride
        /// </summary>
        /// <returns>gridview item container</returns>
        protected override DependencyObject GetContainerForItemOverride()
        {
            // Plain GridViewItem containers are created, so CustomGridViewItem and its automation
            // peer are not used by this grid.
            return new GridViewItem();
        }

        /// <summary>
        /// onAddTemplate method
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            //// Get the scrollviewer, hook the mouseWheelScrollEvent
            UIElement scrollView = this.GetTemplateChild("ScrollViewer") as UIElement;

            if (scrollView != null)
            {
                // Passing true registers for wheel events even after the ScrollViewer has marked
                // them handled.
                scrollView.AddHandler(UIElement.PointerWheelChangedEvent, new PointerEventHandler(this.OnPointerWheelChanged), true);
            }
        }

        /// <summary>
        /// Mouse wheel helper function, single click pops up the grid expand function, 
        /// after the display, the mouse wheel to scroll the grid vertically rather than horizontally.
        /// But in fact we need to expand in the horizontal direction, it is better to be able to 
        /// wheel to control the cross direction of scrolling, so we need to modify the mouse wheel 
        /// scrollview event. The event handled and OriginalSource is set to the source of the event, 
        /// not the event. Therefore it will not be corrected the mouse wheel event. 
        /// But if you do not set Handle = true, when call the event's sender OnPointerWheelChanged, 
        /// he would not respond to the mouse wheel event.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Mouse event</param>
        private void OnPointerWheelChanged(object sender, PointerRoutedEventArgs e)
        {
            // Clearing Handled lets the wheel event keep routing upward after the ScrollViewer has
            // handled it.
            e.Handled = false;
        }
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);

            // Assumes every container is a FrameworkElement; GetContainerForItemOverride always
            // supplies a GridViewItem, which is one.
            FrameworkElement fe = element as FrameworkElement;

            // Binding to the container's own Content lets screen readers read name, id and help
            // text from the data item; items lacking these properties just leave them unset.
            fe.SetBinding(AutomationProperties.NameProperty,
                new Binding() { Path = new PropertyPath("Content.AutomationName"), RelativeSource = new RelativeSource { Mode = RelativeSourceMode.Self } });

            fe.SetBinding(AutomationProperties.AutomationIdProperty,
                new Binding() { Path = new PropertyPath("Content.AutomationID"), RelativeSource = new RelativeSource { Mode = RelativeSourceMode.Self } });

            fe.SetBinding(AutomationProperties.HelpTextProperty,
                new Binding() { Path = new PropertyPath("Content.AutomationHelpText"), RelativeSource = new RelativeSource { Mode = RelativeSourceMode.Self } });
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Reports the grid as a List and keeps its child peers visible, so each item is
            // announced on its own.
            return new CustomGridViewAutomationPeer(this, Windows.UI.Xaml.Automation.Peers.AutomationControlType.List, false);
        }

        /// <summary>
        /// Custom GridView automation central
        /// </summary>
        class CustomGridViewAutomationPeer : GridViewAutomationPeer
        {   
            /// <summary>
            /// Display module
            /// </summary>
            bool hideElements = false;

            /// <summary>
            /// Control type
            /// </summary>
            AutomationControlType controlType = AutomationControlType.List;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="owner">Gridview</param>
            /// <param name="automationControlType">Control type</param>
            /// <param name="hideChildren">Display module</param>
            public CustomGridViewAutomationPeer(CustomGridView owner,AutomationControlType automationControlType,bool hideChildren) : base(owner)
            {
                this.hideElements = hideChildren;
                this.controlType = automationControlType ;
            }

            /// <summary>
            /// Gets the children of the control
            /// </summary>
            /// <returns>If hiding the children, null would be returned, otherwise it continues return child content</returns>
            protected override IList<AutomationPeer> GetChildrenCore()
            {
                if (this.hideElements)
                {
                    // Returning null removes every child from the automation tree, so only this
                    // peer's own name is exposed.
                    return null;
                }

                return base.GetChildrenCore();
            }

            /// <summary>
            /// Gets the control type
            /// </summary>
            /// <returns>Return control type</returns>
            protected override AutomationControlType GetAutomationControlTypeCore()
            {
                return this.controlType;
            }
        }
    }
}
