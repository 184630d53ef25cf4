/*
 * Hands out a prefs object per top category over roaming settings. On the first call in the
 * process it also removes the two backend-named values from the root container.
 */
namespace Map.Nearby
{
    internal static class NearbyFiltersStorage
    {
        internal const string NEARBY_FILTERS_KEY = "NearbyFilters";

        internal const string SEARCH_BACKEND_SUGGESTS = "Suggests";

        internal const string SEARCH_BACKEND_BDI_LOCAL = "BingLocal";

        /// <summary>
        /// Static flag, so cleanup happens once per process even though a new prefs object is
        /// created on every call.
        /// </summary>
        internal static bool didCleanupOldSettingsCheck = false;

        public static INearbyPrefs Settings(string topCategory)
        {
            var result = new NearbyRoamingPrefs(topCategory);
            if (!didCleanupOldSettingsCheck)
            {
                result.CleanupOldSettings();
                didCleanupOldSettingsCheck = true;
            }
            return result;
        }
    }
}
