// Stand-in for the map control library's shape layer types (Bing.Maps); not that library. It
// keeps the settings the app's XAML gives them and draws nothing.
namespace Bing.Maps
{
    using System.Collections.Generic;
    using Windows.UI.Xaml;

    /// <summary>
    /// A layer of map shapes.
    /// </summary>
    public class MapShapeLayer : DependencyObject
    {
        public MapShapeLayer()
        {
            this.Shapes = new MapShapeCollection();
            this.Visible = true;
        }

        public MapShapeCollection Shapes { get; set; }

        public bool Visible { get; set; }

        public int ZIndex { get; set; }
    }

    /// <summary>
    /// Base of the shapes a shape layer holds.
    /// </summary>
    public class MapShape : DependencyObject
    {
        public MapShape()
        {
            this.Visible = true;
        }

        public bool Visible { get; set; }
    }

    public class MapShapeCollection : List<MapShape>
    {
    }

    public class MapShapeLayerCollection : List<MapShapeLayer>
    {
    }
}
