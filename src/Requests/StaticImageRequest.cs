/*
 * Builds and sends a POST request for a static map image and shows the result in a XAML panel.
 * Property setters and the Set methods fill the shared Parameters dictionary and the pushpin body.
 * BaseUri assembles the imagery path from style, center, zoom and route mode, and augmentRequest
 * attaches the pushpins as the body. GetStaticMapImage configures one request, corrects zoom and
 * center for the panel size, awaits Send, and adds either the decoded image or a bordered
 * placeholder to the panel. All instances share one static cache.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Map.Common;
using Map.Model;
using Map.Utils;
using Utils;
using Windows.Foundation;
using Windows.Graphics.Display;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Map.Requests
{
    public class StaticImageRequest : RootVERequest
    {
        /// <summary>
        /// Pushpin lines built by SetPushpins. This stays null until then, and a request body is
        /// attached only when it is non-null.
        /// </summary>
        private string pushpins;
        /// <summary>
        /// Set by SetWaypoints once two or more waypoints are given; it adds the Routes/ path
        /// segment.
        /// </summary>
        bool routeRequest = false;
        /// <summary>
        /// Static, so every instance hands the same LruCache, constructed with 6, to the base
        /// Cache.
        /// </summary>
        private static LruCache staticImageCache = new LruCache(6);

        public DataTypes.Directions.DirectionRouteMode directionRouteMode { get; set; }

        /// <summary>
        /// Defaults are no map size, road style and drive mode; od=1 is added on every request.
        /// </summary>
        public StaticImageRequest()
        {
            MapSize = Size.Empty;
            MapStyle = Bing.Maps.MapType.Road;
            Cache = StaticImageRequest.staticImageCache;
            this.directionRouteMode = DataTypes.Directions.DirectionRouteMode.drive;
            Parameters.Add("od", "1");
        }

        public override TimeSpan Timeout
        {
            get
            {
                return Constants.PRINTMAP_REQUEST_TIMEOUT;
            }
        }

        public override int MaxResponseSize
        {
            get
            {
                return 500000; // 500K
            }
        }

        /// <summary>
        /// Reading BaseUri also writes mapSize into Parameters, so the parameter follows the
        /// current MapSize. It is skipped while MapSize is still Size.Empty.
        /// </summary>
        public override Uri BaseUri
        {
            get
            {
                // Set required params
                if (this.MapSize != Size.Empty)
                    Parameters["mapSize"] = string.Format(CultureInfo.InvariantCulture, "{0},{1}", this.MapSize.Width, this.MapSize.Height);
             
                string mapRequestUrl;
                string mapStyle = Utils.Helper.GetMapTypeString(MapStyle);
                // Coordinates print with up to seven decimals. For example, center 47.6062,
                // -122.3321 at zoom 12 with style string S gives base/S/47.6062,-122.3321/12/.
                mapRequestUrl = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}/{1}/{2:0.#######},{3:0.#######}/{4}/", App.BaseStaticImageryUri, mapStyle, this.CenterPoint.Latitude, this.CenterPoint.Longitude, this.ZoomLevel);

                // Routes/ is added only after SetWaypoints has seen two or more points.
                if (this.routeRequest)
                    mapRequestUrl += "Routes/";

                // Transit adds Transit/ and walk adds Walking/, while drive adds nothing. These
                // segments apply even when Routes/ was not added.
                if (this.directionRouteMode == DataTypes.Directions.DirectionRouteMode.transit)
                    mapRequestUrl += "Transit" + "/";
                else if (this.directionRouteMode == DataTypes.Directions.DirectionRouteMode.walk)
                    mapRequestUrl += "Walking" + "/";
                        
                return new Uri(mapRequestUrl);
            }
        }

        public override HttpMethod RequestMethod
        {
            get
            {
                // Always POST; augmentRequest puts the pushpin list in the body.
                return HttpMethod.Post;
            }
        }

        public GeoCoordinates CenterPoint { get; set; }
        public int ZoomLevel { get; set; }
        public Size MapSize { get; set; }
        public Bing.Maps.MapType MapStyle { get; set; }
        public bool ShowTraffic
        {
            get
            {
                string showTraffic;
                // Traffic counts as on only when mapLayer equals the traffic-flow constant;
                // setting false removes the key entirely.
                return Parameters.TryGetValue("mapLayer", out showTraffic) && showTraffic == Constants.TRAFFIC_FLOW;
            }
            set
            {
                if (value)
                {
                    Parameters["mapLayer"] = Constants.TRAFFIC_FLOW;
                }
                else
                {
                    Parameters.Remove("mapLayer");
                }
            }
        }

        protected override void augmentRequest(HttpRequestMessage message)
        {
            base.augmentRequest(message);
            // Without pushpins the body is left as the base augmentation set it. With them, the
            // CRLF-separated lines are sent as UTF-8 plain text.
            if (pushpins != null)
            {
                message.Content = new StringContent(pushpins);
                MediaTypeHeaderValue contentType = new MediaTypeHeaderValue("text/plain");
                contentType.CharSet = "utf-8";
                message.Content.Headers.ContentType = contentType;
            }
        }

        /// <summary>
        /// These setters use Dictionary.Add, so calling one twice with non-empty values throws
        /// ArgumentException. Values that IsNullOrEmpty reports as empty are skipped.
        /// </summary>
        public void SetVenueMap(string venue)
        {
            if (!venue.IsNullOrEmpty())
                Parameters.Add("venueMap", venue);
        }

        public void SetTransitMode(string transitMode)
        {
            if (!transitMode.IsNullOrEmpty())
                Parameters.Add("timeType", transitMode);
        }

        public void SetTransitTime(string transitTime)
        {
            if (!transitTime.IsNullOrEmpty())
                Parameters.Add("dateTime", transitTime);
        }

        public void SetAvoidHighwayAndToll(string avoidParam)
        {
            if (!avoidParam.IsNullOrEmpty())
                Parameters.Add("avoid", avoidParam);
        }

        public void SetTransitPreferenceParamter(string transitPreferenceParam)
        {
            if (!transitPreferenceParam.IsNullOrEmpty())
                Parameters.Add("optimize", transitPreferenceParam);
        }

        public void SetPushpins(IEnumerable<StaticImageRequestPushpin> entityItems)
        {
            if (entityItems != null)
            {
                // Each pin becomes pp=lat,lon;style;label; for example 47.6, -122.3, style 7,
                // label A gives pp=47.6,-122.3;7;A. A null list keeps the previous pins, while an
                // empty list sets an empty body.
                IEnumerable<string> pushpinTokens = entityItems.Select((entityItem) => string.Format(CultureInfo.InvariantCulture, "pp={0},{1};{2};{3}", entityItem.Latitude, entityItem.Longitude, entityItem.Style, entityItem.Label));
                this.pushpins = string.Join("\r\n", pushpinTokens);
            }
        }

        public void SetWaypoints(IEnumerable<GeoCoordinates> waypoints)
        {
            if (waypoints == null)
                return;

            int i = 0;
            foreach (GeoCoordinates waypoint in waypoints)
            {
                string pushpinTag = "wp.";
                // With three or more points, the one at index 1 is keyed vwp.: three points give
                // wp.0, vwp.1, wp.2, and two give wp.0, wp.1. Keys are set through the indexer, so
                // a repeat call overwrites the same indexes.
                if (waypoints.Count() > 2 && i == 1)
                {
                    pushpinTag = "vwp.";
                }
                this.Parameters[pushpinTag + i] = waypoint.Latitude.ToInvarientString() + "," + waypoint.Longitude.ToInvarientString();
                i++;
            }
            
            if (i >= 2)
                routeRequest = true;

        }
        /// <summary>
        /// Any exception inside the try, a missing body, or a non-OK status leaves a placeholder
        /// border in mapPanel instead of an image.
        /// </summary>
        public static async Task GetStaticMapImage(GeoCoordinates geoCoordinates, Panel mapPanel, Bing.Maps.MapType mapstyle, bool showTraffic, int zoomLevel,
            IEnumerable<StaticImageRequestPushpin> pushpins, IEnumerable<GeoCoordinates> waypoints, string venuemap, DataTypes.Directions.DirectionRouteMode directionRouteMode = DataTypes.Directions.DirectionRouteMode.drive
            , string transitMode = null, string transitTime = null, string avoidParam = null, string transitPreferenceParam = null)
        {
            Stream stream = null;
            try
            {
                var staticMapImageRequest = new StaticImageRequest();

                var boundbox = GeoMath.CenterPointZoomLevelToBoundBox(geoCoordinates.Latitude, geoCoordinates.Longitude, zoomLevel, mapPanel.Width, mapPanel.Height);
                // If the box for this center, zoom and panel size runs past the latitude limits,
                // zoom rises by one. The center latitude is then recomputed for the new zoom
                // before the request is built.
                if (boundbox.North > GeoMath.MaxLatitude || boundbox.South < GeoMath.MinLatitude)
                {
                    zoomLevel = zoomLevel + 1;
                    geoCoordinates.Latitude = GeoMath.AdjustMapCenterLatitudeForPrint(boundbox, zoomLevel);
                }

                // The request gets its own GeoCoordinates built from the corrected center.
                GeoCoordinates ppCenterPoint = new GeoCoordinates(geoCoordinates.Latitude, geoCoordinates.Longitude);
                Size ppMapSize;
                ppMapSize = new Size(mapPanel.Width, mapPanel.Height);
                staticMapImageRequest.CenterPoint = ppCenterPoint;

                staticMapImageRequest.MapSize = ppMapSize;
                staticMapImageRequest.MapStyle = mapstyle;

                // None and Region fall back to Road for the image style.
                if (mapstyle == Bing.Maps.MapType.None || mapstyle == Bing.Maps.MapType.Region)
                {
                    staticMapImageRequest.MapStyle = Bing.Maps.MapType.Road;
                }
                staticMapImageRequest.ShowTraffic = showTraffic;
                staticMapImageRequest.ZoomLevel = zoomLevel;
                staticMapImageRequest.directionRouteMode = directionRouteMode;
                staticMapImageRequest.SetPushpins(pushpins);
                staticMapImageRequest.SetWaypoints(waypoints);
                staticMapImageRequest.SetVenueMap(venuemap);

                staticMapImageRequest.SetAvoidHighwayAndToll(avoidParam);
                // Transit mode, time and preference are sent only for transit routes; avoid is
                // passed in every mode.
                if (directionRouteMode == DataTypes.Directions.DirectionRouteMode.transit)
                {
                    staticMapImageRequest.SetTransitMode(transitMode);
                    staticMapImageRequest.SetTransitTime(transitTime);

                    staticMapImageRequest.SetTransitPreferenceParamter(transitPreferenceParam);
                }

                var response = await staticMapImageRequest.Send();
                if (response.Content != null && response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    using (stream = await response.Content.ReadAsStreamAsync())
                    {
                        // BitmapImage.SetSource takes a random access stream, so the response is
                        // copied into memory first. The stream is rewound to 0 so decoding starts
                        // at the first byte.
                        Windows.Storage.Streams.InMemoryRandomAccessStream randomAccessStream = new Windows.Storage.Streams.InMemoryRandomAccessStream();
                        await Windows.Storage.Streams.RandomAccessStream.CopyAsync(stream.AsInputStream(), randomAccessStream);
                        randomAccessStream.Seek(0);
                        var imageSource = new Windows.UI.Xaml.Media.Imaging.BitmapImage();
                        imageSource.SetSource(randomAccessStream);
                        var image = new Windows.UI.Xaml.Controls.Image();
                        image.Source = imageSource;
                        mapPanel.Children.Add(image);
                    }
                }
                else
                {
                    DrawEmptyImage(mapPanel);
                }
            }
            catch (Exception)
            {
                DrawEmptyImage(mapPanel);
            }
        }

        private static void DrawEmptyImage(Panel mapPanel)
        {
            // A 10-pixel border, using the brush RetrieveBrushColor returns for
            // SecondaryUIBtnFillNormalBrush, stands in for the missing image.
            var border = new Windows.UI.Xaml.Controls.Border();
            border.BorderThickness = new Thickness(10);
            border.BorderBrush = Utils.Helper.RetrieveBrushColor("SecondaryUIBtnFillNormalBrush");
            mapPanel.Children.Add(border);
        }
    }
}
