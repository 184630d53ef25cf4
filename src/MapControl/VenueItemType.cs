namespace Map.MapControl
{
    /// <summary>
    /// Whether a unit of a venue map has an occupant (a business) or stands empty.
    /// </summary>
    public enum VenueItemType
    {
        EMPTY_VENUE_ITEM,
        OCCUPIED_VENUE_ITEM
    }
}
