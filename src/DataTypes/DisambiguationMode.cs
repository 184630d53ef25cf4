namespace DataTypes
{
    /// <summary>
    /// Which directions end point the user is asked to pick a match for.
    /// </summary>
    public enum DisambiguationMode
    {
        None,
        Off,
        Origin,
        Destination,
        OriginOnly,
        DestinationOnly
    }
}
