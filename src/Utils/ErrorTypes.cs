namespace Utils
{
    /// <summary>
    /// The sort of an error event; it decides where and how the error is shown. The list joins
    /// the names used across the app.
    /// </summary>
    public enum ErrorTypes
    {
        Generic,
        Critical,
        Unexpected,
        RECOVERABLE,
        Warning,
        Info,
        InformationError,
        Passive,
        Custom,
        Region,
        Direction,
        Directions,
        NoRoute,
        MarkerHighlight
    }
}
