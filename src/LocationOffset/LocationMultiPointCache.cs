/*
 * Offers static cache calls for offset locations, but stores nothing and reports every lookup as a
 * miss.
 */
using Bing.Maps;
using Requests.LocationOffset;
using System.Collections.Generic;

namespace Map.LocationOffset
{
    internal class LocationMultiPointCache
    {
        /// <summary>
        /// Returns the given location unchanged, with cacheHit false and the achieved offset NaN.
        /// </summary>
        public static Location GetCachedLocation(Location actualLocation, double requiredOffsetInMeters, out bool cacheHit, out double achievedOffsetInMeters)
        {
            cacheHit = false;
            achievedOffsetInMeters = double.NaN;

            return actualLocation;
        }

        public static void InsertLocationsInCache(List<global::Requests.LocationOffset.MultiLocationOffsetResult.GridCellInfo> gridCells)
        {
            return;
        }
    }
}
