namespace Requests.MapSearch
{
    /// <summary>
    /// The kind of listing identifier an id search is given.
    /// </summary>
    public enum IdSearchType
    {
        UNKNOWN,
        YPID,
        SATORIID
    }
}
