// Stand-in for the map control library's MapLayer panel (Bing.Maps); not that library. It keeps
// the geographic position attached to each element; it does not place the elements on screen.
namespace Bing.Maps
{
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;

    /// <summary>
    /// A panel of map elements, with the attached Position property that says where on the map
    /// an element belongs.
    /// </summary>
    public class MapLayer : Panel
    {
        public static readonly DependencyProperty PositionProperty =
            DependencyProperty.RegisterAttached("Position", typeof(Location), typeof(MapLayer), new PropertyMetadata(null));

        public static void SetPosition(DependencyObject element, Location location)
        {
            element.SetValue(PositionProperty, location);
        }

        public static Location GetPosition(DependencyObject element)
        {
            return (Location)element.GetValue(PositionProperty);
        }
    }
}
