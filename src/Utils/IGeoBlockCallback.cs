namespace Map.Utils
{
    using DataTypes.GeoBlock;

    /// <summary>
    /// Told by GeoBlockHelper, on the UI thread, how the geo-block check ended: passed when the
    /// service is enabled for the user's country, failed otherwise.
    /// </summary>
    public interface IGeoBlockCallback
    {
        void GeoBlockPassed(GeoBlockDataResult result);

        void GeoBlockFailed(GeoBlockDataResult result);
    }
}
