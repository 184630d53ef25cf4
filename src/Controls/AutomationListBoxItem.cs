using System.Collections.Generic;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
    public class AutomationListBoxItem: ListBoxItem
    {
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Each list box item is reported as a menu item with its inner content hidden.
            return new CustomListBoxItemAutomationPeer(this, AutomationControlType.MenuItem, hideChildren: true);
        }
    }

    /// <summary>
    /// This shows how to create a custom Automation Peer to
    /// be able to specify what sub-elements of an Automation
    /// Peer should not be exposed to the automation platform.
    /// </summary>
    class CustomListBoxItemAutomationPeer : ListBoxItemAutomationPeer
    {
        private bool hideElements = false;
        private AutomationControlType controlType = AutomationControlType.ListItem;

        public CustomListBoxItemAutomationPeer(
            ListBoxItem owner,
            AutomationControlType automationControlType,
            bool hideChildren)
            : base(owner)
        {
            hideElements = hideChildren;
            controlType = automationControlType;
        }

        // Called to get the children of the element. Can return
        // null if there are no children.
        protected override IList<AutomationPeer>
            GetChildrenCore()
        {
            // Hide the children if requested.
            if (hideElements)
            {
                // Null leaves the item with no child peers, so only its own name is read.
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
