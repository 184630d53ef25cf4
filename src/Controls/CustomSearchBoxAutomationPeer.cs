/*
 * Makes a SearchBox report itself to UI automation as an Edit control instead of its default type.
 * The custom peer holds the control type to report and a flag that hides the box's child elements
 * from the automation tree. AutomationSearchBox creates the peer with Edit and the flag off, so
 * its children stay visible.
 */
using System.Collections.Generic;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Automation;

namespace Map.Controls
{
    public class AutomationSearchBox : SearchBox
    {
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new CustomSearchBoxAutomationPeer(this, AutomationControlType.Edit, false);
        }
    }

    /// <summary>
    /// Custom automation peer for SearchBox control. Control type can be overridden here.
    /// </summary>
    class CustomSearchBoxAutomationPeer : SearchBoxAutomationPeer
    {
        bool hideElements;

        private AutomationControlType controlType = AutomationControlType.Edit;

        public CustomSearchBoxAutomationPeer(SearchBox owner, AutomationControlType automationControlType, bool hideChildren)
            : base(owner)
        {
            this.hideElements = hideChildren;
            this.controlType = automationControlType;
        }

        protected override IList<AutomationPeer> GetChildrenCore()
        {
            // Returning null makes the peer report no children at all.
            if (this.hideElements)
                return null;
            return base.GetChildrenCore();
        }

        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return this.controlType;
        }
    }
}
