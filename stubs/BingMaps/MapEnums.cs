// Stand-in for the map control library's map setting enums (Bing.Maps); not that library. Only
// the values the app and its XAML type information name.
namespace Bing.Maps
{
    public enum MapType
    {
        Road,
        Aerial,
        Birdseye,
        HighContrast,
        Empty,
        Aerial3D,
        AerialWithLabels,
        Custom,
        Hybrid,
        None,
        Ordnance,
        Region,
        Terrain
    }

    public enum MapForegroundPosition
    {
        TopRight,
        TopLeft,
        BottomRight,
        BottomLeft
    }

    public enum PreloadArea
    {
        None,
        Small,
        Medium,
        Large
    }

    public enum MapViewRestriction
    {
        None,
        ZoomOutToWholeWorld,
        MapOnly,
        OneWorldOnly
    }

    public enum PushpinOffset
    {
        TopLeft,
        TopCenter,
        TopRight,
        CenterLeft,
        Center,
        CenterRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }
}
