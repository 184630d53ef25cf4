/*
 * A grid that exposes itself to UI Automation as a list and keeps its children visible.
 */
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
    public class AutomationListGrid : Grid
    {
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new CustomAutomationPeer(this, AutomationControlType.List, hideChildren: false);
        }
    }
}
