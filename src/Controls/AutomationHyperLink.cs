using System.Collections.Generic;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
    /// <summary>
    /// For link to be accessible, use AutomationHyperLink
    /// </summary>
    public class AutomationHyperLink : HyperlinkButton
    {
 
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Hiding children keeps the link's inner content from being read as separate elements.
            return new CustomHyperlinkAutomationPeer(this, AutomationControlType.Hyperlink, hideChildren: true);
        }
    }

    /// <summary>
    /// Same pattern as the panel peer, but built on the hyperlink peer, so the base hyperlink
    /// behaviour is kept.
    /// </summary>
    internal class CustomHyperlinkAutomationPeer : HyperlinkButtonAutomationPeer
    {
        private bool hideElements = false;
        private AutomationControlType controlType = AutomationControlType.Hyperlink;

        public CustomHyperlinkAutomationPeer(
            HyperlinkButton owner,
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
                // With children hidden the link is read once by its own name.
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
