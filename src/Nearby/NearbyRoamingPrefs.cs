/*
 * Stores nearby filter prefs in roaming app settings under a container path of NearbyFilters, then
 * the market parameter, then the top category. When the market parameter is blank no container is
 * opened, so every getter returns false or an empty dictionary and every setter does nothing.
 * Category and event selections are saved under two separate keys as enabled ids joined with a
 * pipe. A key is removed when nothing of its kind is enabled, so an absent key and an empty
 * selection read back the same.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Storage;
using DataTypes.MapSearch;
using Map.Utils;

namespace Map.Nearby
{
    public class NearbyRoamingPrefs : INearbyPrefs
    {
        private const string OPEN_NOW_ENABLED_KEY = "OpenNow";
        private const string CATEGORIES_SEPARATOR = "|";

        //business
        private const string CATEGORY_IDS_KEY = "CategoryFiltersKey";

        //events
        private const string EVENT_IDS_KEY = "EventFiltersKey";

        //sorted by distance
        private const string SUGGEST_AUTH_SEARCH_NEARBY_BY_DISTANCE_KEY = "SortByDistanceAuthNearbySuggests";

        /// <summary>
        /// Null when the market parameter is blank; every member checks it before use.
        /// </summary>
        private readonly ApplicationDataContainer mContainer;

        /// <summary>
        /// Removes two values named by NearbyFiltersStorage's backend constants from the root
        /// NearbyFilters container. Values that are missing are skipped, so repeated calls do no
        /// harm.
        /// </summary>
        public void CleanupOldSettings()
        {
            ApplicationDataContainer storage = GetOrCreateContainer("NearbyFilters", ApplicationData.Current.RoamingSettings);

            if (storage.Values.ContainsKey(NearbyFiltersStorage.SEARCH_BACKEND_SUGGESTS))
            {
                storage.Values.Remove(NearbyFiltersStorage.SEARCH_BACKEND_SUGGESTS);
            }

            if (storage.Values.ContainsKey(NearbyFiltersStorage.SEARCH_BACKEND_BDI_LOCAL))
            {
                storage.Values.Remove(NearbyFiltersStorage.SEARCH_BACKEND_BDI_LOCAL);
            }
        }

        public NearbyRoamingPrefs(string topCategory)
        {
            // Containers are created on demand, so on first use they are empty and every read
            // returns its default. Example: market m and category TOP_CATEGORY_SHOP give the path
            // NearbyFilters, m, TOP_CATEGORY_SHOP.
            ApplicationDataContainer currentStorage = GetOrCreateContainer("NearbyFilters", ApplicationData.Current.RoamingSettings);
            string mktParameter = Helper.GetMktParameter();
            
            // Handle the case when the mkt string is missing
            if (!string.IsNullOrWhiteSpace(mktParameter))
            {
                ApplicationDataContainer backendStorage = GetOrCreateContainer(mktParameter, currentStorage);
                mContainer = GetOrCreateContainer(topCategory, backendStorage);
            }
        }

        /// <summary>
        /// Returns the existing child container, or creates it with the Always disposition if it is
        /// absent.
        /// </summary>
        private static ApplicationDataContainer GetOrCreateContainer(string key, ApplicationDataContainer parent)
        {
            if (!parent.Containers.ContainsKey(key))
            {
                return parent.CreateContainer(key, ApplicationDataCreateDisposition.Always);
            }
            return parent.Containers[key];
        }
        
        public bool GetOpenNowSettings()
        {
            object value;
            // A missing key reads as false; a value that is present is cast to bool.
            return mContainer != null && mContainer.Values.TryGetValue(OPEN_NOW_ENABLED_KEY, out value) && (bool)value;
        }

        public void SetOpenNowSettings(bool value)
        {
            if (mContainer != null)
            {
                mContainer.Values[OPEN_NOW_ENABLED_KEY] = value;
            }
        }

        public bool IsPersonalizedSearchAroundPointByDistance()
        {
            object value;
            return mContainer != null && mContainer.Values.TryGetValue(SUGGEST_AUTH_SEARCH_NEARBY_BY_DISTANCE_KEY, out value) && (bool)value;
        }

        public void SetPersonalizedSearchAroundPointByDistance(bool value)
        {
            if (mContainer != null)
            {
                mContainer.Values[SUGGEST_AUTH_SEARCH_NEARBY_BY_DISTANCE_KEY] = value;
            }
        }

        /// <summary>
        /// Saves only enabled event rows; for example, enabled ids x and y are stored as "x|y".
        /// With no enabled event row the key is removed instead of being set to an empty string.
        /// </summary>
        public void SetEventIds(IEnumerable<NearbyFiltersPanel.NearbyCategoryFilter> observableCollection)
        {
            if (mContainer == null || observableCollection == null)
            {
                return;
            }
            
            var selectedCategories = observableCollection
                .Where(item => item.IsEnabled && item.IsEvent)
                .Select(item => item.CategoryValue);

            if (selectedCategories.Any())
            {
                mContainer.Values[EVENT_IDS_KEY] = string.Join(CATEGORIES_SEPARATOR, selectedCategories);
            }
            else
            {
                mContainer.Values.Remove(EVENT_IDS_KEY);
            }
        }

        /// <summary>
        /// Splits the stored string back into ids, dropping empty pieces, and maps each id to true,
        /// so "x|y" becomes x and y, both true. Callers treat any id that is absent as disabled.
        /// </summary>
        public Dictionary<string, bool> GetEventIds()
        {
            object eventIdsValue;
            if (mContainer != null && mContainer.Values.TryGetValue(EVENT_IDS_KEY, out eventIdsValue))
            {
                var ids = eventIdsValue.ToString().Split(new[] { CATEGORIES_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries);
                return ids.ToDictionary(v => v, v => true);
            }
            return new Dictionary<string, bool>();
        }

        /// <summary>
        /// Same scheme as SetEventIds, applied to non-event rows and written under
        /// CATEGORY_IDS_KEY.
        /// </summary>
        public void SetCategoryIds(IEnumerable<NearbyFiltersPanel.NearbyCategoryFilter> observableCollection)
        {
            if (mContainer == null || observableCollection == null)
            {
                return;
            }

            var selectedCategories = observableCollection
                .Where(item => item.IsEnabled && !item.IsEvent)
                .Select(item => item.CategoryValue);

            if (selectedCategories.Any())
            {
                mContainer.Values[CATEGORY_IDS_KEY] = string.Join(CATEGORIES_SEPARATOR, selectedCategories);
            }
            else
            {
                mContainer.Values.Remove(CATEGORY_IDS_KEY);
            }
        }

        /// <summary>
        /// Mirror of GetEventIds for the business key; it returns an empty dictionary when the key
        /// or the container is missing.
        /// </summary>
        public Dictionary<string, bool> GetCategoryIds()
        {
            object categoryIdsValue;
            if (mContainer != null && mContainer.Values.TryGetValue(CATEGORY_IDS_KEY, out categoryIdsValue))
            {
                var ids = categoryIdsValue.ToString().Split(new[] { CATEGORIES_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries);
                return ids.ToDictionary(v => v, v => true);
            }

            return new Dictionary<string, bool>();
        }
    }
}
