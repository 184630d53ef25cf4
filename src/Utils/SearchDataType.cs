/*
 * Lists the search settings looked up per market; members take the implicit values 0 to 17 in
 * declaration order, so inserting or reordering one renumbers those that follow.
 */
namespace Map.Utils
{
    /// <summary>
    /// A search setting that Helper.GetCurrentMarketString reads from the configuration.
    /// </summary>
    public enum SearchDataType
    {
        ExtraParams,
        AppExExtraParams,
        MapSearchExtraParams,
        LocationExcludeList,
        LocationIncludeList,
        LocationIdentifiers,
        BusinessIdentifiers,
        PbaAttributionPath,
        BdAttributionPath,
        Full,
        What,
        Where,
        Mixed,
        Question,
        MapCheck,
        UserAgentRoot,
        UserAgentAppName,
        UserAgentVersionName
    }
}
