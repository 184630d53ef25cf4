namespace Map.Utils
{
    /// <summary>
    /// A service address that Helper.GetCurrentMarketUrl reads from the configuration.
    /// </summary>
    public enum MapServiceUrlType
    {
        AppServer,
        Geocoding,
        GeocodingSecure,
        Routing,
        RoutingSecure,
        StaticImagery,
        Privacy,
        Help,
        TOU,
        BingMaps,
        MarkerUrlPba,
        MarkerUrlBd,
        AttributionUrl,
        BusinessOwnerUrl,
        FeedbackSuggestUrl,
        FeedbackEndPoint
    }
}
