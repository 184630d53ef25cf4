namespace Requests.MapSearch
{
    /// <summary>
    /// A nearby search: category search or suggestions around a point.
    /// </summary>
    public interface IMapSearchNearby
    {
        /// <summary>
        /// The nearby category the request was made for, e.g. "TOP_CATEGORY_EATDRINK".
        /// </summary>
        string SearchTerm { get; set; }
    }
}
