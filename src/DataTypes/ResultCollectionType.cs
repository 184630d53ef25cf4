namespace DataTypes
{
    /// <summary>
    /// The kind of a result collection; it decides how the collection is shown, shared, printed
    /// and saved (the name is stored when the results are saved and parsed back on restore).
    /// </summary>
    public enum ResultCollectionType
    {
        Unknown,
        Search,
        SearchResults,
        SearchResultList,
        SearchList,
        SearchDirections,
        MapSearchType,
        MixedSearch,
        Business,
        Businesses,
        BusinessListingsNearby,
        OnlineBusiness,
        Local,
        LocalSearchMyLocations,
        Location,
        Street,
        MyLocations,
        Nearby,
        NearbySearch,
        NearbyPlace,
        Contact,
        CustomLocation,
        CustomResults,
        CustomDataList,
        CustomIDList,
        Favorite,
        Favorites,
        LiveTile,
        Setting,
        Route,
        TransitRoute,
        Direction,
        Directions,
        DirectionsResultSummary,
        DirectionsResultCollection,
        DirectionsWithItinerary,
        DirectionsWithMap,
        TransitDirection,
        Venue,
        VenueResult,
        VenueCollection,
        VENUE_ITEMS,
        TrafficIncident,
        TrafficIncidents
    }
}
