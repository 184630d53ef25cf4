// Stand-in for the market resources of the maker's shared platform library (Platform). It is not
// that library: the names come from the Windows globalization types.
namespace Platform
{
    using Windows.Globalization;

    /// <summary>
    /// Names of regions and languages in the user's display language.
    /// </summary>
    public static class MarketResources
    {
        public static string GetLocalizedRegionDisplayName(GeographicRegion region)
        {
            return region.DisplayName;
        }

        public static string GetLocalizedLanguageDisplayName(Language language)
        {
            return language.DisplayName;
        }
    }
}
