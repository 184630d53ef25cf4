// Stand-in for the map control library's VenueFloorDataSource (Bing.Maps.VenueMaps); not that
// library. It is the source of the library's own floor picker, which the stand-in does not show.
namespace Bing.Maps.VenueMaps
{
    using Windows.Foundation.Collections;

    public class VenueFloorDataSource
    {
        public string Name { get; set; }

        /// <summary>
        /// The floors to pick from. The stand-in shows no floor picker, so there are none (null).
        /// </summary>
        public IObservableVector<object> Items { get; private set; }
    }
}
