/*
 * Plain data holder that groups offline search settings, switches for one-box and two-box search,
 * and market-specific identifier and filter strings as public fields with no behavior of its own.
 */
namespace Map.Utils
{
using Bing.Maps;
using DataTypes;
using Platform;

    public class OfflineSearchResultsHelper
    {
        public string FormattedLocationNames;
        
        public bool IsOneBoxSearchEnabled;
        
        public bool IsTwoBoxSearchEnabled;
        
        public string BusinessIdentifiersMarketString;

        public string LocationIdentifiersMarketString;
        
        public string LocationIncludeMarketString = null;
        
        public string LocationExcludeMarketString = null;
        
        public string MapSearchExtraParams;
    }
}
