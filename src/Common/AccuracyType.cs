namespace Map.Common
{
    /// <summary>
    /// How a MapPosition was obtained: a raw reading, or a position that replaces one (set by the
    /// user, found from an address, or corrected for the China map offset).
    /// </summary>
    public enum AccuracyType
    {
        EXACT,
        USER_REPORTED,
        LOCATION_APPROXIMATE,
        ADDRESS_APPROXIMATE,
        CHINA_SKEW_CORRECTED
    }
}
