namespace DataTypes.MapSearch
{
    /// <summary>
    /// The parts of an event's details page; the converter parameter names one of them.
    /// </summary>
    public enum EnhancedParamStrings
    {
        Performers,
        TicketProviders,
        EventDescription,
        Price,
        Categories,
        DefaultEventUrl,
        EnhancedEventUrl,
        EventWebsiteUrl
    }

    /// <summary>
    /// The parts of a business's details page; the converter parameter names one of them.
    /// </summary>
    public enum EnhancedBusinessParamStrings
    {
        ReservationUrl,
        Facebook,
        Twitter,
        SelectedFlipViewImage,
        DefaultBusinessImageUrl,
        Business,
        WebsiteURL,
        MoreInfo,
        Hours,
        StructuredHours,
        HotelClass,
        Amenities,
        RestaurantPrice
    }

    /// <summary>
    /// The parts of a city's weather; the converter parameter names one of them.
    /// </summary>
    public enum WeatherParamStrings
    {
        Icon,
        CurrentWeatherCondition,
        TempUnits,
        Temperature
    }
}
