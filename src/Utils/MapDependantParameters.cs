/*
 * Holds market-dependent map settings (attribution image and link, direction and attribution
 * switches, marker URI) and round-trips them through a JsonObject. SetMapSearchResultParameters
 * fills them from Helper's current-market values. Serialize writes five named fields, and
 * Deserialize reads back whichever of those fields are present in a named child object.
 * IsInitialized is neither written nor read by these methods.
 */
using System;
using System.Linq;
using DataTypes;
using Utils;
using Windows.Data.Json;
using Windows.Storage;

namespace Map.Utils
{
    public class MapDependantParameters : IMapDependantParameters
    {
        #region Properties
        public string AttributionImageUrl { get; set; }
        public string AttributionUrl { get; set; }
        public bool IsAttributionEnabled { get; set; }
        public bool IsDirectionEnabled { get; set; }
        public string BaseStatMarkerBdUri { get; set; }
        public bool IsInitialized { get; set; }
        #endregion

        /// <summary>
        /// Sets the Search Result Page related parameters from the current market
        /// </summary>
        public void SetMapSearchResultParameters()
        {
            // The strings are reset first, so a failure partway through the try block leaves empty
            // strings rather than old values for any field not yet reached; the two booleans keep
            // their previous values in that case.
            this.BaseStatMarkerBdUri = string.Empty;
            AttributionImageUrl = string.Empty;
            AttributionUrl = string.Empty;
           
            try
            {
                this.AttributionImageUrl = Helper.GetCurrentMarketString(SearchDataType.BdAttributionPath);
                this.AttributionUrl = Helper.GetCurrentMarketUrl(MapServiceUrlType.AttributionUrl);
                this.IsDirectionEnabled = Helper.IsDirectionEnabled.Value;
                this.IsAttributionEnabled = Helper.IsAttributionEnabled.Value;
                string tempMarkerString = Helper.GetCurrentMarketUrl(MapServiceUrlType.MarkerUrlBd);
                // The IDCLIENT_TEMPLATE placeholder in the market's marker URL is replaced with
                // the numeric installation ID.
                this.BaseStatMarkerBdUri = tempMarkerString.Replace("IDCLIENT_TEMPLATE", Helper.GetNumericInstallationID());
            }
            catch { }
        }

        public JsonObject Serialize()
        {
            JsonObject obj = new JsonObject();

            // The keys written here are the same ones Deserialize checks for.
            this.AttributionImageUrl.Serialize("AttributionImageUrl", obj);
            this.AttributionUrl.Serialize("AttributionUrl", obj);
            this.IsAttributionEnabled.Serialize("IsAttributionEnabled", obj);
            this.IsDirectionEnabled.Serialize("IsDirectionEnabled", obj);
            this.BaseStatMarkerBdUri.Serialize("BaseStatMarkerBdUri", obj);
            return obj;
        }

        /// <summary>
        /// A missing child object or a key holding the wrong JSON type throws; the exception is
        /// swallowed, the fields read before it keep their new values, and this instance is
        /// returned either way.
        /// </summary>
        public IMapDependantParameters Deserialize(string name, JsonObject root)
        {
            try
            {
                JsonObject obj = root.GetNamedObject(name);
                if (obj.ContainsKey("AttributionImageUrl"))
                    this.AttributionImageUrl = obj.GetNamedString("AttributionImageUrl");

                if (obj.ContainsKey("AttributionUrl"))
                    this.AttributionUrl = obj.GetNamedString("AttributionUrl");

                if (obj.ContainsKey("IsAttributionEnabled"))
                    this.IsAttributionEnabled = obj.GetNamedBoolean("IsAttributionEnabled");

                if (obj.ContainsKey("IsDirectionEnabled"))
                    this.IsDirectionEnabled = obj.GetNamedBoolean("IsDirectionEnabled");

                if (obj.ContainsKey("BaseStatMarkerBdUri"))
                    this.BaseStatMarkerBdUri = obj.GetNamedString("BaseStatMarkerBdUri");
            }
            catch (Exception)
            {

            }
            return this;
        }
    }
}
