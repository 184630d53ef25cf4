namespace Map.Controls
{
    using System.Collections.Generic;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Automation.Peers;
    using Windows.UI.Xaml.Controls;

    /// <summary>
    /// Custom UI Automation behavior for Button
    /// </summary>
    public class AutomationButton : Button
    {
        /// <summary>
        /// Creates the corresponding automation peer.
        /// </summary>
        /// <returns>The custom automation peer.</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new CustomButtonAutomationPeer(this, AutomationControlType.Button, true);
        }
    }

    /// <summary>
    /// Custom UI Automation behavior for Button
    /// </summary>
    public class AutomationMenuButton : Button
    {
        /// <summary>
        /// Creates the corresponding automation peer.
        /// </summary>
        /// <returns>The custom automation peer.</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new CustomButtonAutomationPeer(this, AutomationControlType.MenuItem, true);
        }
    }

    /// <summary>
    /// Custom UI Automation behavior for Button
    /// </summary>
    public class AutomationListItemButton : Button
    {
        /// <summary>
        /// Creates the corresponding automation peer.
        /// </summary>
        /// <returns>The custom automation peer.</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new CustomButtonAutomationPeer(this, AutomationControlType.ListItem, true);
        }
    }

    /// <summary>
    /// Custom Automation Peer for Button.
    /// </summary>
    internal class CustomButtonAutomationPeer : ButtonAutomationPeer
    {
        /// <summary>
        /// Indicates if the children of this element should be hidden, if we know that its going to appear as a tile to Narrator.
        /// </summary>
        private bool hideElements;

        /// <summary>
        /// The control type.
        /// </summary>
        private AutomationControlType controlType;

        /// <summary>
        /// Initializes a new instance of the CustomButtonAutomationPeer class.
        /// </summary>
        /// <param name="owner">The parent element.</param>
        /// <param name="hideChildren">Indicates if the children should be surfaced to Narrator.</param>
        public CustomButtonAutomationPeer(Button owner, AutomationControlType automationControlType, bool hideChildren)
            : base(owner)
        {
            this.hideElements = hideChildren;
            this.controlType = automationControlType;
        }

        /// <summary>
        /// Returns the children of this element
        /// </summary>
        /// <returns>Returns a list with the children</returns>
        protected override IList<AutomationPeer> GetChildrenCore()
        {
            // A null child list leaves nothing beneath this element in the automation tree, so
            // Narrator reads the button itself.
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
        /// Returns the Automation control type
        /// </summary>
        /// <returns>Returns the appropriate Automation control type for the Button.</returns>
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            // Reports the type chosen by the owning control instead of the peer's default.
            return this.controlType;
        }
    }
}
