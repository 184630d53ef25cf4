using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
    public class AutomationTabItem : Grid
    {
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Each tab item is read as one element with its own name, not its inner parts.
            return new CustomAutomationPeer(this, AutomationControlType.TabItem, hideChildren: true);
        }
    }
}
