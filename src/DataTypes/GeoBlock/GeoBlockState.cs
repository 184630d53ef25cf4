namespace DataTypes.GeoBlock
{
    /// <summary>
    /// The outcome of the check whether the service is offered where the user is.
    /// </summary>
    public enum GeoBlockState
    {
        /// <summary>
        /// The check has been sent and no answer has come yet.
        /// </summary>
        Init,

        /// <summary>
        /// The service is offered.
        /// </summary>
        Enabled,

        /// <summary>
        /// The service is not offered.
        /// </summary>
        Disabled,

        /// <summary>
        /// No answer could be had (no network, a failed or timed out request).
        /// </summary>
        Indeterminate
    }
}
