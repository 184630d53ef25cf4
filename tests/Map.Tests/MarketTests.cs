/*
 * Tests the market-dependent rules of NearbyUtils and Helper against the settings file. Each test
 * switches market through UseMarket, which the constructor calls with -US. xUnit builds a new
 * instance per test, so each test starts in -US even after another test switched to -CA. One test
 * writes a private static exclude list by reflection, then resets the market configuration in
 * finally so the injected list does not carry over.
 */
using System.Collections.Generic;
using System.Reflection;
using Map.Nearby;
using Map.Utils;
using Platform.Configuration;
using Platform.Globalization;
using Xunit;

namespace Map.Tests
{
    /// <summary>
    /// Market rules read from the settings file. Each test sets its market as a region chosen in
    /// Settings › Options does (MainPage.ResetMarket), so the machine's region plays no part;
    /// -US has the TaxonomyBase "YP" and LocalScout, -CA has no LocalScout.
    /// </summary>
    public class MarketTests
    {
        public MarketTests()
        {
            UseMarket("-US");
        }

        /// <summary>
        /// Order matters here. The market is set, the configuration is reloaded and awaited with
        /// Wait, and only then are the market features of Helper and NearbyUtils reset, so the
        /// resets see the loaded market.
        /// </summary>
        private static void UseMarket(string market)
        {
            Marketization.SetCurrentMarket(market);
            ConfigurationManager.Instance.ForceUpdateMarket();
            ConfigurationManager.Instance.LoadUpdatedConfigAndNotify(true).Wait();
            Helper.ResetMarketFeatures();
            NearbyUtils.ResetMarketConfig();
        }

        [Fact]
        public void NearbyFiltersKeepThoseOfTheMarketsTaxonomyThatAreNotExcluded()
        {
            Assert.Equal(new[] { "FILTER_RESTAURANTS", "FILTER_CAFES", "FILTER_BARS", "FILTER_FASTFOOD" }, NearbyUtils.GetFiltersListForCategory("TOP_CATEGORY_EATDRINK"));
            Assert.Empty(NearbyUtils.GetFiltersListForCategory("TOP_CATEGORY_FORYOU"));
            // The SHOP filters map to ids 3001 to 3004, joined by commas with no spaces.
            Assert.Equal("3001,3002,3003,3004", NearbyUtils.JoinFiltersToQueryIdsString(NearbyUtils.GetFiltersListForCategory("TOP_CATEGORY_SHOP")));
            var prefs = new Dictionary<string, bool> { { "FILTER_BARS", false }, { "FILTER_EVENTS_MUSIC", true } };
            // Here FilterPrefsByMarket keeps every key, and the asserts expect each kept value to
            // be true, even FILTER_BARS, which was given as false.
            Assert.Equal(prefs.Keys, NearbyUtils.FilterPrefsByMarket(prefs).Keys);
            Assert.All(NearbyUtils.FilterPrefsByMarket(prefs).Values, Assert.True);

            var excludes = typeof(NearbyUtils).GetField("marketExcludeFiltersList", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                // Once FILTER_BARS is excluded, it drops out of both the EATDRINK list and the
                // preferences.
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
            Assert.Equal("eatdrink", NearbyUtils.GetSuggestsKeyForCategory("TOP_CATEGORY_EATDRINK"));
            Assert.Null(NearbyUtils.GetSuggestsKeyForCategory("TOP_CATEGORY_SEEDO_EVENTS"));
            UseMarket("-CA");
            // -CA has no LocalScout, so even EATDRINK gets no suggestion key.
            Assert.Null(NearbyUtils.GetSuggestsKeyForCategory("TOP_CATEGORY_EATDRINK"));
        }

        [Fact]
        public void OnlyTheChineseMarketsNeedSimplifiedChinese()
        {
            // The check ignores case but needs the zh- prefix, so -CN alone and ZH-TW are
            // rejected.
            Assert.True(Helper.IsChinaApprovedRegion("ZH-CN"));
            Assert.True(Helper.IsChinaApprovedRegion("zh-hk"));
            Assert.True(Helper.IsChinaApprovedRegion("Zh-Mo"));
            Assert.False(Helper.IsChinaApprovedRegion("-CN"));
            Assert.False(Helper.IsChinaApprovedRegion("ZH-TW"));
            Assert.False(Helper.IsChinaApprovedRegion("ROW"));
        }
    }
}
