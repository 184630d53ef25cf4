/*
 * A grid that exposes itself to UI Automation as an image and hides its children.
 */
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
    public class AutomationImage : Grid
    {
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new CustomAutomationPeer(this, AutomationControlType.Image, hideChildren: true);
        }
    }
}
