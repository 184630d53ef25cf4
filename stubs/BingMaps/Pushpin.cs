// Stand-in for the map control library's Pushpin and MapItemsControl controls (Bing.Maps); not
// that library. Plain controls with the values the app's XAML gives them.
namespace Bing.Maps
{
    using Windows.UI.Xaml.Controls;

    public class Pushpin : Control
    {
        /// <summary>
        /// The object the pushpin stands for.
        /// </summary>
        public object AssociateObject { get; set; }

        public bool Selected { get; set; }

        public string Text { get; set; }
    }

    public class MapItemsControl : ItemsControl
    {
    }
}
