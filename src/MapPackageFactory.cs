/*
 * Maps a share scenario id to the package subclass that handles it and passes the same data
 * dictionary to each constructor. For example, a Direction id yields a DirectionPackage built from
 * the directions keys. An id without a case returns null, which callers have to handle.
 */
using System.Collections.Generic;
using Utils;

namespace Map
{
    public class MapPackageFactory
    {
        /// <summary>
        /// Crear a MapDataPackage object for a given ShareScenarioId.
        /// </summary>
        /// <param name="sid">ShareScenarioId</param>
        /// <param name="data">package data passed to creator</param>
        /// <returns>A MapDataPackage object.</returns>
        public static MapDataPackage CreateMapDataPackage(ShareScenarioId sid, Dictionary<string, object> data)
        {
            // Each case constructs a new package on every call.
            switch (sid)
            {
                case ShareScenarioId.BasicMap:
                    return new BasicMapPackage(data);

                case ShareScenarioId.Direction:
                    return new DirectionPackage(data);

                case ShareScenarioId.LocationSearch:
                    return new LocationSearchPackage(data);

                case ShareScenarioId.BusinessSearch:
                    return new BusinessSearchPackage(data);

                case ShareScenarioId.BusinessSearchDetails:
                    return new BusinessSearchDetailsPackage(data);

                case ShareScenarioId.CustomResults:
                    return new CustomResultsPackage(data);

                case ShareScenarioId.ContactSearch:
                    return new ContactSearchPackage(data);

                // Default condition
                default:
                    // Unlisted ids give null rather than an exception.
                    return null;
            }
        }
    }
}
