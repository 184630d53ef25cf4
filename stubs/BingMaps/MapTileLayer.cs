// Stand-in for the map control library's tile layer types (Bing.Maps); not that library. It
// keeps the settings the app's XAML gives them and fetches no tiles.
namespace Bing.Maps
{
    using System.Collections.Generic;
    using Windows.UI.Xaml;

    /// <summary>
    /// A layer of custom tiles, with the address pattern of its tiles and where and when it shows.
    /// </summary>
    public class MapTileLayer : DependencyObject
    {
        public MapTileLayer()
        {
            this.Bounds = new LocationRectCollection();
            this.MinZoomLevel = 1;
            this.MaxZoomLevel = 21;
            this.Opacity = 1;
            this.Visible = true;
        }

        public string TileSource { get; set; }

        public LocationRectCollection Bounds { get; set; }

        public bool FillMissingTiles { get; set; }

        public double MinZoomLevel { get; set; }

        public double MaxZoomLevel { get; set; }

        public double Opacity { get; set; }

        public bool Visible { get; set; }

        public int ZIndex { get; set; }
    }

    public class MapTileLayerCollection : List<MapTileLayer>
    {
    }
}
