namespace Map.Feedback
{
    // The choices of the feedback forms. The form templates and the converters in
    // VenueMapConverters.cs compare them by member name with their XAML parameters.

    /// <summary>
    /// Kind of base map report. No code names a member; the form's converters parse them from
    /// their XAML parameters.
    /// </summary>
    public enum BaseMapFeedbackType
    {
    }

    /// <summary>
    /// Problem picked in a base map report. No code names a member; the form's converters parse
    /// them from their XAML parameters.
    /// </summary>
    public enum BaseMapProblemType
    {
    }

    /// <summary>
    /// Other feedback on a business's details.
    /// </summary>
    public enum BusinessDetailsOtherFeedbackType
    {
        NONE
    }

    /// <summary>
    /// What is wrong with the user's own position: the address shown or the marker's place.
    /// </summary>
    public enum MyLocationFeedbackType
    {
        FIX_ADDRESS,
        FIX_LOCATION
    }

    /// <summary>
    /// What a search results report is about: business results, location results or the details
    /// of one location.
    /// </summary>
    public enum SearchResultsPlaceType
    {
        LOCAL,
        LOCATION,
        LOCATION_DETAILS
    }

    public enum SearchResultsProblemType
    {
        BLANK,
        INCORRECT_LOCATION,
        RESULT_NOT_RETURNED,
        RESULT_NOT_AT_TOP,
        OTHER
    }

    /// <summary>
    /// What the user searched for when the expected result was not returned.
    /// </summary>
    public enum SearchResultsSearchType
    {
        BLANK,
        BUSINESS,
        ADDRESS,
        OTHER
    }

    /// <summary>
    /// Whether a venue item report updates a known item or adds one to an empty space.
    /// </summary>
    public enum VenueDetailsType
    {
        UPDATE_VENUE_INFORMATION,
        ADD_NEW_VENUE_INFORMATION
    }

    public enum VenueItemDetailsFeedbackType
    {
        BLANK,
        NOT_IN_THIS_LOCATION,
        INCORRECT_INFORMATION
    }

    /// <summary>
    /// Whether a new venue item is a business. NOT_A_BUSINESS comes first so that the default
    /// agrees with IsThisBusiness, which starts false.
    /// </summary>
    public enum NewVenueType
    {
        NOT_A_BUSINESS,
        BUSINESS
    }
}
