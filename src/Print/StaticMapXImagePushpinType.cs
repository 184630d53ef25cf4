namespace Map.Print
{
    /// <summary>
    /// Pushpin styles of the printed static map images; the number of a member is written as the
    /// pushpin's style.
    /// </summary>
    public enum StaticMapXImagePushpinType
    {
        MalletMe,
        MalletBlueNumber
    }
}
