using Map.Controls;

namespace Map
{
    /// <summary>
    /// The page the navigation frame shows for the map: it is empty and see-through, so the map of
    /// the main page below it shows. Navigating to it from Favorites brings the map back.
    /// </summary>
    public sealed partial class MapProxyPage : LayoutAwarePage
    {
        public MapProxyPage()
        {
            this.InitializeComponent();
        }
    }
}
