using System.Collections.Generic;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls.Primitives;

namespace Map.Controls
{
    /// <summary>
    /// For toggle button to be accessible, this is needed
    /// </summary>
    public class AutomationToggleButton : ToggleButton
    {
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // A toggle is reported as a plain button, with its content hidden.
            return new CustomToggleButtonAutomationPeer(this, AutomationControlType.Button, hideChildren: true);
        }
    }

    public class AutomationToggleMenuButton : ToggleButton
    {
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Same peer as the toggle button, but reported as a menu item.
            return new CustomToggleButtonAutomationPeer(this, AutomationControlType.MenuItem, hideChildren: true);
        }
    }

    class CustomToggleButtonAutomationPeer : ToggleButtonAutomationPeer
    {
        private bool hideElements = false;
        private AutomationControlType controlType;

        public CustomToggleButtonAutomationPeer(
            ToggleButton owner,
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
                // Null leaves the button with no child peers, so only its own name is read.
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
