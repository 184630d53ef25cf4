namespace Utils
{
    /// <summary>
    /// The sort of an error event; it decides where and how the error is shown. The list joins
    /// the names used across the app. The page (MainPage.OnErrorEventOccurance) shows Passive
    /// errors in the passive bar with a close button, Custom ones with the error's own buttons
    /// and Direction ones in the directions blade, so each sender's name is an alias of one of
    /// these (Generic, declared first, is the name Enum.GetName gives for the passive value).
    /// </summary>
    public enum ErrorTypes
    {
        Generic,
        Custom,
        Direction,
        Info,
        InformationError,
        Passive = Generic,
        Critical = Generic,
        Unexpected = Generic,
        RECOVERABLE = Generic,
        Warning = Generic,
        MarkerHighlight = Generic,
        Region = Custom,
        Directions = Direction,
        NoRoute = Direction
    }
}
