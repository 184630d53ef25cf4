namespace Requests.MapSearch
{
    /// <summary>
    /// Orders of search results; requests send the member's name as the sort argument, which
    /// the service reads without regard to case.
    /// </summary>
    public enum SortType
    {
        relevance,
        distance,
        Relevance,
        Distance,
        Popularity,
        BestMatch,
        SearchNearBy,
        Quality,
        QualityPersonal,
        DistancePersonal
    }
}
