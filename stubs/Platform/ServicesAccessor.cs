// Stand-in for the services accessor of the maker's shared platform library (Platform). It is not
// that library: it only tells whether the stand-in configuration has been loaded.
namespace Platform
{
    /// <summary>
    /// State of the platform services.
    /// </summary>
    public static class ServicesAccessor
    {
        /// <summary>
        /// True once Process has loaded the configuration.
        /// </summary>
        public static bool IsConfigurationInitialized { get; internal set; }
    }
}
