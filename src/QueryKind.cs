namespace Map
{
    /// <summary>
    /// The sort of a request whose progress QueryManager tracks. No request kind is named in the
    /// app yet, so the list is empty.
    /// </summary>
    public enum QueryKind
    {
    }
}
