/*
 * A grid that exposes itself to UI Automation as a list and hides all of its children.
 */
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
    public class AutomationCustomPinGrid : Grid
    {
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new CustomAutomationPeer(this, AutomationControlType.List, hideChildren: true);
        }
    }
}
