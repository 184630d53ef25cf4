namespace Map
{
    /// <summary>
    /// What a share (or a pin to Start) is about; MapPackageFactory builds the package for it.
    /// </summary>
    public enum ShareScenarioId
    {
        BasicMap,
        Direction,
        LocationSearch,
        BusinessSearch,
        BusinessSearchDetails,
        CustomResults,
        ContactSearch,
        BusinessCategorySearch
    }
}
