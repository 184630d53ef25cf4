using Windows.Data.Json;

namespace DataTypes
{
    /// <summary>
    /// Market dependent settings that a result page keeps with it (attribution, whether
    /// directions are offered, the statistics marker address), saved and restored with the page.
    /// Map.Utils.MapDependantParameters implements it.
    /// </summary>
    public interface IMapDependantParameters
    {
        string AttributionImageUrl { get; }

        string AttributionUrl { get; }

        bool IsAttributionEnabled { get; }

        bool IsDirectionEnabled { get; }

        string BaseStatMarkerBdUri { get; }

        /// <summary>
        /// Whether the values have been set, from the current market or from a saved page.
        /// </summary>
        bool IsInitialized { get; set; }

        /// <summary>
        /// Takes the values of the current market.
        /// </summary>
        void SetMapSearchResultParameters();

        JsonObject Serialize();

        /// <summary>
        /// Reads the values saved by Serialize from root's object under name.
        /// </summary>
        IMapDependantParameters Deserialize(string name, JsonObject root);
    }
}
