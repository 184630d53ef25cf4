/*
 * A grid that exposes itself to UI Automation as a list item and hides its children.
 */
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
    public class AutomationListItemGrid: Grid
    {
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new CustomAutomationPeer(this, AutomationControlType.ListItem, hideChildren: true);
        }
    }
}
