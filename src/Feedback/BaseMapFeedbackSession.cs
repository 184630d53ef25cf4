using System;
using System.Globalization;
using System.Net;
using System.Threading.Tasks;
using Bing.Maps;
using Map.Diagnostics;
using Map.Requests;
using Map.Utils;
using Windows.Data.Json;

namespace Map.Feedback
{
    /// <summary>
    /// Report of a problem with the map itself, opened from Settings › Feedback when no other
    /// report is open. It is about the map view shown when it opened: its center, bounds and map
    /// style, which it sends to the feedback service.
    /// </summary>
    internal class BaseMapFeedbackSession : FeedbackSession
    {
        private const string FeedbackTypeQueryParam = "Maps.BaseMap";
        private const string SourceUnknownID = "Unknown";
        private const string SubScenarioValueName = "Base Map";
        private const string MapCenterKeyName = "MapCenter";
        private const string MapBoundsKeyName = "MapBounds";
        private const string MapStyleKeyName = "MapStyle";

        /// <summary>
        /// Starts a report about the given map view.
        /// </summary>
        public BaseMapFeedbackSession(Location mapCenter, LocationRect mapBounds, MapType mapStyle)
        {
            this.MapCenter = mapCenter;
            this.MapBounds = mapBounds;
            this.MapStyle = mapStyle;
            this.UpdateToCurrentMainMapControlZoomLevel();
            this.SetupCommands();
        }

        /// <summary>
        /// Restores a report saved by Serialize.
        /// </summary>
        public BaseMapFeedbackSession(JsonObject jsonObject)
        {
            this.Deserialize(jsonObject);
            this.SetupCommands();
        }

        /// <summary>
        /// Center of the map view the report is about; null when the map had no view yet.
        /// </summary>
        public Location MapCenter { get; private set; }

        /// <summary>
        /// Bounds of the map view the report is about; null when the map had no view yet.
        /// </summary>
        public LocationRect MapBounds { get; private set; }

        public MapType MapStyle { get; private set; }

        /// <summary>
        /// One open report per map view: the center in the invariant culture and the style.
        /// </summary>
        public override string UniqueID
        {
            get
            {
                if (this.MapCenter == null)
                {
                    return this.MapStyle.ToString();
                }

                return string.Format(CultureInfo.InvariantCulture, "{0};{1};{2}", this.MapCenter.Latitude, this.MapCenter.Longitude, this.MapStyle);
            }
        }

        public override string SourceID
        {
            get
            {
                return SourceUnknownID;
            }
        }

        /// <summary>
        /// The reported view: center, zoom level and style, e.g.
        /// "bingmaps:?cp=47.6~-122.3&amp;lvl=12&amp;sty=r"; null without a center.
        /// </summary>
        protected override string ReproURL
        {
            get
            {
                if (this.MapCenter == null)
                {
                    return null;
                }

                return string.Format(CultureInfo.InvariantCulture, "bingmaps:?cp={0:0.#####}~{1:0.#####}&lvl={2:0.#}&sty={3}",
                    this.MapCenter.Latitude, this.MapCenter.Longitude, this.ZoomLevel, Helper.GetMapStyleProtocolString(this.MapStyle));
            }
        }

        /// <summary>
        /// Nothing has to be filled in: the report is the map view.
        /// </summary>
        public override bool Validate()
        {
            return true;
        }

        /// <summary>
        /// Posts the reported view; true on HTTP 200 or 204. Failures are traced and give false.
        /// </summary>
        public override async Task<bool> Submit()
        {
            bool success = false;
            try
            {
                JsonObject jsonData = new JsonObject();
                jsonData.Add(SubScenarioKeyName, JsonValue.CreateStringValue(SubScenarioValueName));
                if (this.MapCenter != null)
                {
                    jsonData.Add(MapViewCenterKeyName, this.Serialize(this.MapCenter.Latitude, this.MapCenter.Longitude));
                }

                if (this.MapBounds != null)
                {
                    jsonData.Add(MapViewBoundingBoxKeyName, Serialize(this.MapBounds));
                }

                jsonData.Add(MapStyleKeyName, JsonValue.CreateStringValue(Helper.GetMapTypeString(this.MapStyle)));
                jsonData.Add(ZoomLevelKeyName, JsonValue.CreateNumberValue(this.ZoomLevel));
                this.AddReproURL(jsonData);

                Instrumentation.LogClientClickEvent("FeedbackForBaseMap", "Feedback");

                HttpStatusCode statusCode = await SurfFeedbackSubmissionRequest.SubmitFeedback(SourceUnknownID, this.SourceID, jsonData, FeedbackTypeQueryParam);
                if (statusCode == HttpStatusCode.OK || statusCode == HttpStatusCode.NoContent)
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                MapsEventSource.Log.TraceException(ex.Message);
            }

            return success;
        }

        public override string Serialize()
        {
            JsonObject jsonData = new JsonObject();
            jsonData.Add(ClassTypeKeyName, JsonValue.CreateStringValue(this.GetType().FullName));
            if (this.MapCenter != null)
            {
                jsonData.Add(MapCenterKeyName, this.Serialize(this.MapCenter.Latitude, this.MapCenter.Longitude));
            }

            if (this.MapBounds != null)
            {
                jsonData.Add(MapBoundsKeyName, Serialize(this.MapBounds));
            }

            jsonData.Add(MapStyleKeyName, JsonValue.CreateNumberValue((double)this.MapStyle));
            jsonData.Add(ZoomLevelKeyName, JsonValue.CreateNumberValue(this.ZoomLevel));
            return jsonData.Stringify();
        }

        public override string ToString()
        {
            return this.Serialize();
        }

        private void Deserialize(JsonObject jsonFeedback)
        {
            this.CheckSerializedType(jsonFeedback);
            if (jsonFeedback.ContainsKey(MapCenterKeyName))
            {
                JsonObject center = jsonFeedback.GetNamedObject(MapCenterKeyName);
                this.MapCenter = new Location(center.GetNamedNumber(LatitudeKeyName), center.GetNamedNumber(LongitudeKeyName));
            }

            if (jsonFeedback.ContainsKey(MapBoundsKeyName))
            {
                this.MapBounds = DeserializeBounds(jsonFeedback.GetNamedObject(MapBoundsKeyName));
            }

            this.MapStyle = (MapType)(int)jsonFeedback.GetNamedNumber(MapStyleKeyName);
            this.ZoomLevel = jsonFeedback.GetNamedNumber(ZoomLevelKeyName);
        }
    }
}
