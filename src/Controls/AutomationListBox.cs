using System.Collections.Generic;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
    public class AutomationListBox : ListBox
    {
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Reported as a group rather than a list; the items stay reachable since children are
            // not hidden.
            return new CustomListBoxAutomationPeer(this, AutomationControlType.Group, hideChildren: false);
        }
    }

    /// <summary>
    /// This shows how to create a custom automation peer to be able to
    /// specify what sub-elements of an Automation Peer should not be
    /// exposed to the automation platform.
    /// </summary>
    class CustomListBoxAutomationPeer : ListBoxAutomationPeer
    {
        private bool hideElements = false;
        /// <summary>
        /// No default here; the value always comes from the constructor.
        /// </summary>
        private AutomationControlType controlType;

        public CustomListBoxAutomationPeer(
            ListBox owner,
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
                // Null removes the item peers from the tree, which would hide every entry of the
                // list box.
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
