namespace Map.Print
{
    /// <summary>
    /// Pushpin styles of the printed static map images; the number of a member is written as the
    /// pushpin's style (48 and 55, as PrintMap writes for the same two pins).
    /// </summary>
    public enum StaticMapXImagePushpinType
    {
        MalletMe = 48,
        MalletBlueNumber = 55
    }
}
