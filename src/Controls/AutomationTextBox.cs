using System.Collections.Generic;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
    public class AutomationTextBox : TextBox
    {
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Hiding children keeps the text box read as one edit field.
            return new CustomTextBoxAutomationPeer(this, AutomationControlType.Edit, hideChildren: true);
        }
    }

    /// <summary>
    /// This shows how to create a custom automation peer to be able to
    /// specify what sub-elements of an Automation Peer should not be
    /// exposed to the automation platform.
    /// </summary>
    class CustomTextBoxAutomationPeer : TextBoxAutomationPeer
    {
        private bool hideElements = false;
        private AutomationControlType controlType = AutomationControlType.Edit;

        public CustomTextBoxAutomationPeer(
            TextBox owner,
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
                // Null leaves no child peers under the edit field.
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
