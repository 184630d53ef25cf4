using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
    public class AutomationTab : Grid
    {
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Reported as a tab strip, with children kept so each tab item can be reached.
            return new CustomAutomationPeer(this, AutomationControlType.Tab, hideChildren: false);
        }
    }
}
