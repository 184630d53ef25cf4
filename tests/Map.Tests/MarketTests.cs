using System;
using System.Collections.Generic;
using System.Reflection;
using Map.Nearby;
using Map.Utils;
using Xunit;

namespace Map.Tests
{
    /// <summary>
    /// Market rules read from the settings file. The expectations are those of the markets whose
    /// TaxonomyBase is "YP" (all but -JP and ZH-CN; a machine without a listed region gets ROW).
    /// </summary>
    public class MarketTests
    {
        [Fact]
        public void NearbyFiltersKeepThoseOfTheMarketsTaxonomyThatAreNotExcluded()
        {
            Assert.Equal(new[] { "FILTER_RESTAURANTS", "FILTER_CAFES", "FILTER_BARS", "FILTER_FASTFOOD" }, NearbyUtils.GetFiltersListForCategory("TOP_CATEGORY_EATDRINK"));
            Assert.Empty(NearbyUtils.GetFiltersListForCategory("TOP_CATEGORY_FORYOU"));
            Assert.Equal("3001,3002,3003,3004", NearbyUtils.JoinFiltersToQueryIdsString(NearbyUtils.GetFiltersListForCategory("TOP_CATEGORY_SHOP")));
            var prefs = new Dictionary<string, bool> { { "FILTER_BARS", false }, { "FILTER_EVENTS_MUSIC", true } };
            Assert.Equal(prefs.Keys, NearbyUtils.FilterPrefsByMarket(prefs).Keys);
            Assert.All(NearbyUtils.FilterPrefsByMarket(prefs).Values, Assert.True);

            var excludes = typeof(NearbyUtils).GetField("marketExcludeFiltersList", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                excludes.SetValue(null, new Dictionary<string, bool> { { "FILTER_BARS", true } });
                Assert.Equal(new[] { "FILTER_RESTAURANTS", "FILTER_CAFES", "FILTER_FASTFOOD" }, NearbyUtils.GetFiltersListForCategory("TOP_CATEGORY_EATDRINK"));
                Assert.Equal(new[] { "FILTER_EVENTS_MUSIC" }, NearbyUtils.FilterPrefsByMarket(prefs).Keys);
            }
            finally
            {
                NearbyUtils.ResetMarketConfig();
            }
        }

        [Fact]
        public void SuggestionKeywordsNeedLocalScout()
        {
            var saved = Helper.IsLocalScoutEnabled;
            try
            {
                Helper.IsLocalScoutEnabled = new Lazy<bool>(() => false);
                Assert.Null(NearbyUtils.GetSuggestsKeyForCategory("TOP_CATEGORY_EATDRINK"));
                Helper.IsLocalScoutEnabled = new Lazy<bool>(() => true);
                Assert.Equal("eatdrink", NearbyUtils.GetSuggestsKeyForCategory("TOP_CATEGORY_EATDRINK"));
                Assert.Null(NearbyUtils.GetSuggestsKeyForCategory("TOP_CATEGORY_SEEDO_EVENTS"));
            }
            finally
            {
                Helper.IsLocalScoutEnabled = saved;
            }
        }

        [Fact]
        public void OnlyTheChineseMarketsNeedSimplifiedChinese()
        {
            Assert.True(Helper.IsChinaApprovedRegion("ZH-CN"));
            Assert.True(Helper.IsChinaApprovedRegion("zh-hk"));
            Assert.True(Helper.IsChinaApprovedRegion("Zh-Mo"));
            Assert.False(Helper.IsChinaApprovedRegion("-CN"));
            Assert.False(Helper.IsChinaApprovedRegion("ZH-TW"));
            Assert.False(Helper.IsChinaApprovedRegion("ROW"));
        }
    }
}
