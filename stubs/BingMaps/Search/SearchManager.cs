// Stand-in for the map control library's SearchManager (Bing.Maps.Search); not that library. The
// app searches through its own requests and never calls it.
namespace Bing.Maps.Search
{
    /// <summary>
    /// The map's search manager, reached through Map.SearchManager.
    /// </summary>
    public class SearchManager
    {
    }
}
