/*
 * Reads the market's nearby-search configuration and turns it into the category and filter lists
 * the nearby feature uses. Each filter list is checked against the same two rules: the id must not
 * be in the comma-separated NearbyFiltersExcludeList setting, and its entry under NearbyFilters
 * must hold a value for the TaxonomyBase key. The exclude map and the category map are cached in
 * static fields after first use, and ResetMarketConfig clears both so the next access rebuilds
 * them from configuration. Other helpers map filter ids to service query ids, resource strings,
 * entity names and suggests keywords.
 */
using System.Collections.Generic;
using System.Linq;
using Map.Common;
using Map.Utils;
using Platform.Configuration;

namespace Map.Nearby
{
    internal class NearbyUtils
    {
        #region Member Variables
        //List of the ID of the filters to exclude
        static Dictionary<string, bool> marketExcludeFiltersList;
        /// <summary>
        /// Top category key to its localized display name, built once by MarketCategories and kept
        /// until ResetMarketConfig.
        /// </summary>
        static Dictionary<string, string> marketCategories;

        public static Dictionary<string, string> MarketCategories
        {
            get
            {
                if (NearbyUtils.marketCategories == null)
                {
                    ListConfigurationItem nearbyTopCategories = ConfigurationManager.Custom.GetList("NearbyTopCategories");
                    DictionaryConfigurationItem topCategoryDefaults = ConfigurationManager.Custom.GetDictionary("TopCategoryDefaults");
                    string marketDefaultTaxonomy = ConfigurationManager.Custom.GetString("TaxonomyBase");
                    NearbyUtils.marketCategories = new Dictionary<string, string>();
                    string topCategoryKey;
                    // Categories are listed in the order of NearbyTopCategories, and
                    // TOP_CATEGORY_FORYOU is kept even when it has no filters; the display name
                    // comes from the ResourceKey in that category's TopCategoryDefaults entry.
                    foreach (StringConfigurationItem stringItem in nearbyTopCategories)
                    {
                        topCategoryKey = stringItem.Value;
                        //We will not return the category if it has no filters
                        if (GetFiltersListForCategory(topCategoryKey).Any() || (topCategoryKey.Equals("TOP_CATEGORY_FORYOU")))
                        {
                            // A key repeated in NearbyTopCategories overwrites its earlier entry
                            // through the indexer instead of throwing.
                            NearbyUtils.marketCategories[topCategoryKey] = ResourceManager.Instance.TryGetString(topCategoryDefaults.GetDictionary(topCategoryKey).GetString("ResourceKey"));
                        }
                    }

                }
                return NearbyUtils.marketCategories;
            }
        }

        /// <summary>
        /// Clears both caches, so the next read of MarketCategories or of the exclude list uses the
        /// current configuration.
        /// </summary>
        internal static void ResetMarketConfig()
        {
            NearbyUtils.marketExcludeFiltersList = null;
            NearbyUtils.marketCategories = null;
        }
        #endregion Member Variables

        #region Private Methods
        public static DictionaryConfigurationItem NearbyGlobalFiltersDictionary()
        {
            return ConfigurationManager.Custom.GetDictionary("NearbyFilters");
        }

        /// <summary>
        /// Parses the exclude setting: "A,,B,A" gives {A, B}, because empty parts are dropped and
        /// duplicates removed before ToDictionary. When the setting is empty the cache stays null
        /// and the setting is read again on the next call; callers treat null as nothing excluded.
        /// </summary>
        internal static Dictionary<string, bool> GetMarketFilterIDsExcludeList()
        {
            if (NearbyUtils.marketExcludeFiltersList == null)
            {
                string excludeFilters = ConfigurationManager.Custom.GetString("NearbyFiltersExcludeList");
                if (!string.IsNullOrEmpty(excludeFilters))
                {
                    NearbyUtils.marketExcludeFiltersList = excludeFilters.Split(",".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries).Distinct().ToDictionary(v => v, v=> true);
                }
            }
            return marketExcludeFiltersList;
        }

        /// <summary>
        /// The list of filters per every category is not equal,
        /// so we have to make sure we take the right list of filters for the right topCategory
        /// </summary>
        /// <param name="topCategory"></param>
        internal static IEnumerable<string> GetFiltersListForCategory(string topCategory)
        {
            Dictionary<string, bool> mainExcludes = GetMarketFilterIDsExcludeList();
            ListConfigurationItem list = ConfigurationManager.Custom.GetDictionary("NearbyTopCategoryFilterGroups").GetList(topCategory);

            DictionaryConfigurationItem globalFilters = NearbyUtils.NearbyGlobalFiltersDictionary();
            string marketDefaultTaxonomy = ConfigurationManager.Custom.GetString("TaxonomyBase");
            // The result is lazy, so the exclude and taxonomy checks run each time it is
            // enumerated, against the dictionaries captured here.
            var returnList = list.Cast<StringConfigurationItem>().Where(item =>
            {
                return (mainExcludes == null || !mainExcludes.ContainsKey(item.Value)) &&
                    globalFilters.GetDictionary(item.Value).ContainsKey(marketDefaultTaxonomy);
            })
            .Select(item => item.Value);
            return returnList;
        }


        /// <summary>
        /// Converts a list of string ids, coming from the Configuration NearbyFilters section,
        /// and converts them to the filter ids used for service URL query
        /// </summary>
        /// <param name="catIdsList"></param>
        internal static string JoinFiltersToQueryIdsString(IEnumerable<string> catIdsList)
        {
            DictionaryConfigurationItem globalFilters = NearbyUtils.NearbyGlobalFiltersDictionary();
            string defaultTaxonomyBase = ConfigurationManager.Custom.GetString("TaxonomyBase");

            // Each id is looked up in NearbyFilters and replaced by its integer under the
            // TaxonomyBase key, so two ids whose values are 10 and 20 give "10,20".
            var queryIdList = catIdsList.Select(item => globalFilters.GetDictionary(item).GetInt32(defaultTaxonomyBase).ToString());
            return string.Join(",", queryIdList);
        }

        internal static IEnumerable<string> GetDefaultMinimalFiltersListForCategory(string topCategory)
        {
            Dictionary<string, bool> mainExcludes = GetMarketFilterIDsExcludeList();
            
            // DefaultCategoryFilters is a comma-separated string in the category's
            // TopCategoryDefaults entry, and its ids pass the same exclude and taxonomy checks as
            // GetFiltersListForCategory.
            string[] filters = ConfigurationManager.Custom.GetDictionary("TopCategoryDefaults")
                .GetDictionary(topCategory).GetString("DefaultCategoryFilters").Split(",".ToCharArray());

            DictionaryConfigurationItem globalFilters = NearbyUtils.NearbyGlobalFiltersDictionary();
            string marketDefaultTaxonomy = ConfigurationManager.Custom.GetString("TaxonomyBase");

            var returnList = filters.Where(item =>
            {
                return (mainExcludes == null || !mainExcludes.ContainsKey(item)) &&
                globalFilters.GetDictionary(item).ContainsKey(marketDefaultTaxonomy);
            });
            return returnList;
        }

        internal static string FindEntityNameForCategoryID(string categoryID)
        {
            DictionaryConfigurationItem globalFilters = NearbyUtils.NearbyGlobalFiltersDictionary();
            ICollection<string> section = globalFilters.Value.Keys;
            DictionaryConfigurationItem global;
            object cid;
            object mid;
            // Entries are scanned in the dictionary's order, and the first whose CID or MID,
            // written as a decimal string, equals categoryID wins. CID is tested before MID, and
            // null means no entry matched.
            foreach (var key in section)
            {
                global = (DictionaryConfigurationItem)globalFilters[key];
                if (global.TryGetValue("CID", out cid))
                {
                    int value = ((Platform.Configuration.Int32ConfigurationItem)cid).Value;
                    if (value.ToString().Equals(categoryID))
                    {
                        return key;
                    }
                }

                if (global.TryGetValue("MID", out mid))
                {
                    if (((Platform.Configuration.Int32ConfigurationItem)mid).Value.ToString().Equals(categoryID))
                    {
                        return key;
                    }
                }
            }

            return null;
        }

        internal static IEnumerable<string> GetTranslatedFiltersList(IEnumerable<string> filtersList, int maxItems = -1)
        {
            List<string> translatedList = new List<string>();

            DictionaryConfigurationItem globalFilters = NearbyUtils.NearbyGlobalFiltersDictionary();

            // A maxItems of -1 means no limit. The limit counts positions, not translations: with
            // maxItems 3 and a second id whose lookup throws KeyNotFoundException, at most two
            // strings come back.
            for (int i = 0; (maxItems == -1 || i < maxItems) && i < filtersList.Count(); ++i)
            {
                try
                {
                    var child = (DictionaryConfigurationItem)globalFilters[filtersList.ElementAt(i)];
                    string resRef = child.GetString("RES");
                    string translation = ResourceManager.Instance.TryGetString(resRef);
                    translatedList.Add(translation);
                }
                catch (System.Collections.Generic.KeyNotFoundException)
                {
                    //no translation for this cat
                    continue;
                }
            }
            return translatedList;
        }

        internal static string GetSuggestsKeyForCategory(string topCategory)
        {
            string suggestsKey = null;
            // Returns null unless local scout is enabled and the category's TopCategoryDefaults
            // entry holds a SuggestsKeyword.
            if (Helper.IsLocalScoutEnabled.Value)
            {
                DictionaryConfigurationItem topCategoryDefaults = ConfigurationManager.Custom.GetDictionary("TopCategoryDefaults");
                object category;
                object suggestsKeyword;
                if (topCategoryDefaults.TryGetValue(topCategory, out category) && ((DictionaryConfigurationItem)category).TryGetValue("SuggestsKeyword", out suggestsKeyword))
                {
                    suggestsKey = ((StringConfigurationItem)suggestsKeyword).Value;
                }
            }
            return suggestsKey;
        }

        internal static Dictionary<string, bool> FilterPrefsByMarket(
            Dictionary<string, bool> prefFilters)
        {
            Dictionary<string, bool> mainExcludes = NearbyUtils.GetMarketFilterIDsExcludeList();
            string marketDefaultTaxonomy = ConfigurationManager.Custom.GetString("TaxonomyBase");

            DictionaryConfigurationItem globalFilters = NearbyUtils.NearbyGlobalFiltersDictionary();
            // Only the keys are used, and every kept key maps to true whatever its input value, so
            // {a: false} with a allowed becomes {a: true}.
            return prefFilters.Keys.Where(item =>
                {
                return (mainExcludes == null || !mainExcludes.ContainsKey(item))
                    && globalFilters.GetDictionary(item).ContainsKey(marketDefaultTaxonomy);
            }).ToDictionary(v => v, v=>true);
        }
        #endregion Private Methods
    }
}
