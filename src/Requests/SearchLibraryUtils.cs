using System;

namespace Requests
{
    /// <summary>
    /// Helpers shared by the map search requests.
    /// </summary>
    public static class SearchLibraryUtils
    {
        /// <summary>
        /// A new impression id: a GUID as 32 hex digits, which ties the instrumentation of one
        /// search to its requests.
        /// </summary>
        public static string GetNewImpressionId()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
