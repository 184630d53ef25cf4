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
        LocalSearchMyLocations,
        Location,
        Street,
        CustomLocation,
        CustomDataList,
        Favorite,
        Favorites,
        LiveTile,
        Setting,
        Route,
        TransitRoute,
        VENUE_ITEMS,
        TrafficIncident,
        TrafficIncidents,

        // Other names the code reads a route result under: a driving or walking route, and a
        // transit route, as the directions manager builds them.
        Directions = Route,
        DirectionsResultSummary = Route,
        Transit = TransitRoute,
        DirectionsResultCollection = TransitRoute,
        DirectionsWithItinerary = Route,
        DirectionsWithMap = TransitRoute,
        Direction = Route,
        TransitDirection = TransitRoute,

        // The names the print, share, feedback and save code read the other results under: a
        // business search, a location search, a nearby search, a venue, contacts and a bingmaps:
        // collection, as their helpers build them.
        Business = MapSearchType,
        Businesses = MapSearchType,
        Local = MapSearchType,
        MyLocations = Location,
        Nearby = Search,
        NearbySearch = Search,
        MixedSearch = Search,
        NearbyPlace = Search,
        OnlineBusiness = Search,
        BusinessListingsNearby = Search,
        Venue = VENUE_ITEMS,
        VenueResult = VENUE_ITEMS,
        VenueCollection = VENUE_ITEMS,
        Contact = SearchResults,
        CustomResults = CustomDataList,
        CustomIDList = CustomDataList
    }
}
