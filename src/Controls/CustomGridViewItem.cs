namespace Map.Controls
{
    using System.Collections.Generic;
    using Windows.UI.Xaml.Automation.Peers;
    using Windows.UI.Xaml.Controls;

    /// <summary>
    /// Top component of Gridview item
    /// </summary>
    public class CustomGridViewItem : GridViewItem
    {
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Items present themselves as a single ListItem with their inner elements hidden, so
            // the bound automation name is the only text read.
            return new CustomGridViewItemAutomationPeer(this, AutomationControlType.ListItem, true);
        }
    }

    /// <summary>
    /// Custom gridview item automation peer
    /// </summary>
    class CustomGridViewItemAutomationPeer : GridViewItemAutomationPeer
    {
        /// <summary>
        /// Display module
        /// </summary>
        bool hideElements = false;

        /// <summary>
        /// Control type
        /// </summary>
        AutomationControlType controlType = AutomationControlType.ListItem;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner">Gridview</param>
        /// <param name="automationControlType">Control type</param>
        /// <param name="hideChildren">Display module</param>
        public CustomGridViewItemAutomationPeer(GridViewItem owner, AutomationControlType automationControlType, bool hideChildren)
            : base(owner)
        {
            this.hideElements = hideChildren;
            this.controlType = automationControlType;
        }

        /// <summary>
        /// Gets the children of the control
        /// </summary>
        /// <returns>If hiding the children, null would be returned, otherwise it continues return child content</returns>
        protected override IList<AutomationPeer> GetChildrenCore()
        {
            if (this.hideElements)
            {
                // Returning null hides the item's inner elements from assistive tools.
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
