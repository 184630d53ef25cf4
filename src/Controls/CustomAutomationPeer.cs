using System.Collections.Generic;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
    /// <summary>
    /// This shows how to create a custom automation peer to be able to
    /// specify what sub-elements of an Automation Peer should not be
    /// exposed to the automation platform.
    /// </summary>
    class CustomAutomationPeer: FrameworkElementAutomationPeer
    {
        private bool hideElements = false;
        private AutomationControlType controlType = AutomationControlType.Pane;

        /// <summary>
        /// Accepts any Panel, so all the Grid-based wrappers share this one peer and differ only in
        /// the role and hide flag they pass.
        /// </summary>
        public CustomAutomationPeer(Panel owner, AutomationControlType automationControlType, bool hideChildren)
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
                // Null means no child peers, so the panel is announced as a single element with
                // its chosen role and its contents are not reachable one by one.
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
