namespace Map.Utils
{
    /// <summary>
    /// The confidence the geocoder gives a result. Low comes first, so it is also the value of
    /// a result that was never set.
    /// </summary>
    public enum ConfidenceLevel
    {
        Low,
        Medium,
        High
    }
}
