/*
 * Base type for debug controls, exposing only a settable virtual Name.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Map.Debugging
{
    public class BaseDebugControl
    {
        public virtual string Name
        {
            get;
            set;
        }
    }
}
