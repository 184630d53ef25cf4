using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
    public class AutomationMenuGrid : Grid
    {
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Children are hidden so the whole grid reads as one menu item.
            return new CustomAutomationPeer(this, AutomationControlType.MenuItem, hideChildren: true);
        }
    }
}
