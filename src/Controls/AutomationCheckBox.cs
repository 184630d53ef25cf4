namespace Map.Controls
{
    using System.Collections.Generic;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Automation.Peers;
    using Windows.UI.Xaml.Controls;

    /// <summary>
    /// Custom UI Automation behavior for CheckBox.
    /// </summary>
    public class AutomationCheckBox : CheckBox
    {
        /// <summary>
        /// Creates the corresponding automation peer.
        /// </summary>
        /// <returns>The custom automation peer.</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // We can skip the contents of the CheckBox from being exposed to Narrator.
            return new CustomCheckBoxAutomationPeer(this, AutomationControlType.CheckBox, true);
        }
    }

    /// <summary>
    /// Custom Automation Peer for CheckBox.
    /// </summary>
    internal class CustomCheckBoxAutomationPeer : CheckBoxAutomationPeer
    {
        /// <summary>
        /// Indicates if the children of this element should be hidden, if we know that its going to appear as a tile to Narrator.
        /// </summary>
        private bool hideElements;

        /// <summary>
        /// The control type.
        /// </summary>
        private AutomationControlType controlType = AutomationControlType.CheckBox;

        /// <summary>
        /// Initializes a new instance of the CustomCheckBoxAutomationPeer class.
        /// </summary>
        /// <param name="owner">The parent element.</param>
        /// <param name="automationControlType">Automation control type to use.</param>
        /// <param name="hideChildren">Indicates if the children should be surfaced to Narrator.</param>
        public CustomCheckBoxAutomationPeer(CheckBox owner, AutomationControlType automationControlType, bool hideChildren)
            : base(owner)
        {
            this.hideElements = hideChildren;
            this.controlType = automationControlType;
        }

        /// <summary>
        /// Returns the children of this element.
        /// </summary>
        /// <returns>Returns a list with the children.</returns>
        protected override IList<AutomationPeer> GetChildrenCore()
        {
            // With children hidden, the check box content is not exposed as separate automation
            // elements.
            if (this.hideElements)
            {
                return null;
            }
            else
            {
                return base.GetChildrenCore();
            }
        }

        /// <summary>
        /// Returns the Automation control type.
        /// </summary>
        /// <returns>Returns the appropriate Automation control type for the CheckBox.</returns>
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return this.controlType;
        }
    }
}
