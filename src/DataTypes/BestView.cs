using Bing.Maps;

namespace DataTypes
{
    /// <summary>
    /// A map view worked out for some results: the center and the zoom level to set.
    /// </summary>
    public class BestView
    {
        public BestView(Location center, double zoom)
        {
            this.Center = center;
            this.Zoom = zoom;
        }

        public Location Center { get; private set; }

        public double Zoom { get; set; }
    }
}
