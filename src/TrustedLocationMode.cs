namespace Map
{
    /// <summary>
    /// How far the user has confirmed the my-location pin. MePoi keeps it in the local settings
    /// as an int, and a missing value means UNINITIALIZED, so the order must not change.
    /// </summary>
    public enum TrustedLocationMode
    {
        UNINITIALIZED,
        EDITING_ADDRESS,
        EDITING_GOOD_ADDRESS,
        EDITING_LOCATION,
        TRUSTEDLOCATION,
        UNKNOWN_LOCATION
    }
}
