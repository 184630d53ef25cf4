// Stand-in for the map control library's view event argument types (Bing.Maps); not that
// library. The app reads nothing from them.
namespace Bing.Maps
{
    public class ViewChangeStartedEventArgs
    {
    }

    public class ViewChangedEventArgs
    {
    }

    public class ViewChangeEndedEventArgs
    {
    }

    public class TileDownloadCompletedEventArgs
    {
    }
}
