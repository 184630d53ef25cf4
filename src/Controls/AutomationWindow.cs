using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
    public class AutomationWindow : Grid
    {
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Reported as a window, with children kept so all of its contents can be reached.
            return new CustomAutomationPeer(this, AutomationControlType.Window, hideChildren: false);
        }
    }
}
