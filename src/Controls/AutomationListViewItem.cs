/*
 * Supplies list view item containers that report themselves to UI Automation as list items with
 * their children left visible. Their automation name, id and help text come from bindings to the
 * item's content. The bindings are attached in the peer's constructor, so they exist only once the
 * platform has asked the item for its peer.
 */
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
    internal class AutomationListViewItem: ListViewItem
    {
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new CustomListViewItemAutomationPeer(this, AutomationControlType.ListItem, hideChildren: false);
        }
    }
    class CustomListViewItemAutomationPeer : ListViewItemAutomationPeer
    {
        private bool hideElements = false;
        private AutomationControlType controlType = AutomationControlType.ListItem;

        /// <summary>
        /// Each binding uses a Self relative source, so the path is resolved against the item
        /// itself. The name, id and help text then follow whatever object is currently the item's
        /// Content, and they update when that object or its properties change.
        /// </summary>
        public CustomListViewItemAutomationPeer(
            ListViewItem owner,
            AutomationControlType automationControlType,
            bool hideChildren)
            : base(owner)
        {
            hideElements = hideChildren;
            controlType = automationControlType;
            owner.SetBinding(
                AutomationProperties.NameProperty,
                new Windows.UI.Xaml.Data.Binding() { Path = new Windows.UI.Xaml.PropertyPath("Content.AutomationName"), RelativeSource = new Windows.UI.Xaml.Data.RelativeSource { Mode = Windows.UI.Xaml.Data.RelativeSourceMode.Self } });
            owner.SetBinding(
                AutomationProperties.AutomationIdProperty,
                new Windows.UI.Xaml.Data.Binding() { Path = new Windows.UI.Xaml.PropertyPath("Content.AutomationID"), RelativeSource = new Windows.UI.Xaml.Data.RelativeSource { Mode = Windows.UI.Xaml.Data.RelativeSourceMode.Self } });
            owner.SetBinding(
                AutomationProperties.HelpTextProperty,
                new Windows.UI.Xaml.Data.Binding() { Path = new Windows.UI.Xaml.PropertyPath("Content.AutomationHelpText"), RelativeSource = new Windows.UI.Xaml.Data.RelativeSource { Mode = Windows.UI.Xaml.Data.RelativeSourceMode.Self } });
        }


        // Called to get the children of the element. Can return
        // null if there are no children.
        protected override IList<AutomationPeer>
            GetChildrenCore()
        {
            // Hide the children if requested.
            if (hideElements)
            {
                // Returning null removes every child peer from the automation tree, so screen
                // readers see only this item's own name.
                return null;
            }
            return base.GetChildrenCore();
        }

        // Called to get the control type of the element. Can return
        // any of the enumerated values, but usually just returns the
        // value passed in the constructor.
        protected override AutomationControlType
            GetAutomationControlTypeCore()
        {
            return controlType;
        }
    }
}
