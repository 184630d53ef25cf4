using System.Collections.Generic;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
    /// <summary>
    /// This shows how to create a custom Automation Peer to
    /// be able to specify what sub-elements of an Automation
    /// Peer should not be exposed to the automation platform.
    /// </summary>
    class CustomComboBoxItemAutomationPeer : ComboBoxItemAutomationPeer
    {
        private bool hideElements = false;
        /// <summary>
        /// Only a default; the constructor always replaces it with the type passed in.
        /// </summary>
        private AutomationControlType controlType = AutomationControlType.ListItem;

        public CustomComboBoxItemAutomationPeer(
            ComboBoxItem owner,
            AutomationControlType automationControlType,
            bool hideChildren)
            : base(owner)
        {
            hideElements = hideChildren;
            controlType = automationControlType;

            // The binding path is relative to the item itself, so the name follows whatever object
            // is set as Content; if that object has no AutomationName property the binding yields
            // nothing and no name is set from it.
            owner.SetBinding(
                AutomationProperties.NameProperty,
                new Windows.UI.Xaml.Data.Binding() { Path = new Windows.UI.Xaml.PropertyPath("Content.AutomationName"), RelativeSource = new Windows.UI.Xaml.Data.RelativeSource { Mode = Windows.UI.Xaml.Data.RelativeSourceMode.Self } });
        }

        // Called to get the children of the element. Can return
        // null if there are no children.
        protected override IList<AutomationPeer>
            GetChildrenCore()
        {
            // Hide the children if requested.
            if (hideElements)
            {
                // Returning null leaves no child peers, so a screen reader reads this item as one
                // element rather than its inner text and images.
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
