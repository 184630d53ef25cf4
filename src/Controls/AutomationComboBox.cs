namespace Map.Controls
{
    using System.Collections.Generic;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Automation.Peers;
    using Windows.UI.Xaml.Controls;

    /// <summary>
    /// Custom UI Automation behavior for ComboBox.
    /// </summary>
    public class AutomationComboBox : ComboBox
    {
        /// <summary>
        /// Creates the corresponding automation peer.
        /// </summary>
        /// <returns>The custom automation peer.</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Children stay visible here so that the items of the list remain reachable by screen
            // readers.
            return new CustomComboBoxAutomationPeer(this, AutomationControlType.ComboBox, false);
        }

        /// <summary>
        /// Creates and returns our custom ComboBoxItem.
        /// </summary>
        /// <returns>The new custom ComboBoxItem.</returns>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new AutomationComboBoxItem();
        }
    }

    /// <summary>
    /// Custom Automation Peer for ComboBox.
    /// </summary>
    internal class CustomComboBoxAutomationPeer : ComboBoxAutomationPeer
    {
        /// <summary>
        /// Indicates if the children of this element should be hidden, if we know that its going to appear as a tile to Narrator.
        /// </summary>
        private bool hideElements;

        /// <summary>
        /// The control type.
        /// </summary>
        private AutomationControlType controlType = AutomationControlType.ComboBox;

        /// <summary>
        /// Initializes a new instance of the CustomComboBoxAutomationPeer class.
        /// </summary>
        /// <param name="owner">The owner control.</param>
        /// <param name="automationControlType">Automation control type to use.</param>
        /// <param name="hideChildren">Indicates if the children should be surfaced to Narrator.</param>
        public CustomComboBoxAutomationPeer(ComboBox owner, AutomationControlType automationControlType, bool hideChildren)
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
        /// <returns>Returns the appropriate Automation control type for the ComboBox.</returns>
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return this.controlType;
        }
    }

    /// <summary>
    /// Custom UI Automation behavior for ComboBoxItem.
    /// </summary>
    public class AutomationComboBoxItem : ComboBoxItem
    {
        /// <summary>
        /// Creates the corresponding automation peer.
        /// </summary>
        /// <returns>The custom automation peer.</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Items are announced as list items with their content hidden, so each is read as a
            // single entry.
            return new CustomComboBoxItemAutomationPeer(this, AutomationControlType.ListItem, true);
        }
    }
}
