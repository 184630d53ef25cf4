namespace Map.LocationOffset
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using Bing.Maps;
    using DataTypes.Directions;
    using global::Requests.LocationOffset;
    using Map.Common;
    using Map.Utils;
    using Platform.Configuration;
    using Windows.Foundation;
    using Windows.UI.Popups;

    class LocationOffsetHelper
    {
        private static string appKey = String.Empty;
        private const string PROVIDER_ID_AUTONAVI = "AutoNavi";

        /// <summary>
        /// Determines if a location offset request needs to be sent for any of the specified locations
        /// </summary>
        /// <param name="locations">Array of locations</param>
        /// <param name="mapZoomLevel">The current zoom level of the map</param>
        /// <returns>True if a location offset is needed, and the offset server should be queried</returns>
        internal static bool IsLocationOffsetNeeded(List<Location> locations, double? mapZoomLevel)
        {
            // the "right location" is only important at street level
            // when the map is zoomed out pretty much all points in China will be on
            // the same pixel...
            if (mapZoomLevel == null || ((double)mapZoomLevel >= 14 && mapZoomLevel != null))
            {
                // Offset data is only used for the Chinese market, so the polygon test is skipped
                // elsewhere.
                if (LocationOffsetHelper.IsUsingAutoNaviData())
                {
                    foreach (var loc in locations)
                    {
                        if (LocationOffsetHelper.IsLocationInsideChina(loc))
                        {
                            // One point inside the polygon is enough for the whole list to need an
                            // offset.
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Sends an http request to the web service uri specified in the configuration file
        /// for application cases needed to find the right location of where a specified point is located
        /// </summary>
        /// <param name="location">Location to find the right location for</param>
        /// <param name="mapZoomLevel">The current zoom level of the map</param>
        /// <param name="desiredLocationOffsetInMeters">Distance in Meters</param>
        /// <returns>The coordinates of the right location and the maximum Meters actually offset due to
        /// the resolution of the service (the offset data is in a 10x10 pixel grid).
        /// 
        /// If no location offset data is available the same coordinates/location will be returned</returns>
        internal static async Task<Tuple<Location, double>> GetModifiedLocationAsync(Location location, double? mapZoomLevel, double desiredLocationOffsetInMeters)
        {
            double metersOffset = double.NaN;
            Location offsetLocation = location;
            var locs = new List<Location>();
            locs.Add(location);
            if (IsLocationOffsetNeeded(locs, mapZoomLevel))
            {
                // The offset could be queried if requested more than once,
                // so every point will be looked up once and the results stored locally
                bool locationInCache;
                // A cache hit returns the stored location and the deviation for the requested
                // offset, and no request is sent.
                offsetLocation = LocationCache.GetCachedLocation(location, desiredLocationOffsetInMeters, out locationInCache, out metersOffset);

                if (!locationInCache)
                {
                    // The key is copied from the search parameters on first use. While that value
                    // is empty, the copy is tried again on every request.
                    LocationOffsetHelper.EnsureAppKeyIsSetup();

                    string locationOffsetServiceUrl = ConfigurationManager.Custom.GetString("LocationOffsetServiceSinglePointUrl");

                    // Without a configured URL, the original location is returned with a NaN
                    // deviation.
                    if (!String.IsNullOrEmpty(locationOffsetServiceUrl))
                    {
                        // Send a request to the server with the specified points
                        SingleLocationOffsetArguments args = new SingleLocationOffsetArguments()
                        {
                            UrlString = locationOffsetServiceUrl,
                            Latitude = location.Latitude,
                            Longitude = location.Longitude,
                            Provider = PROVIDER_ID_AUTONAVI,
                            Key = LocationOffsetHelper.appKey
                        };

                        // Send the request
                        var req = new SingleLocationOffsetRequest(args);
                        var response = await req.Send();

                        // Process the response from the server. If call failed use original location
                        var result = new SingleLocationOffsetResult();
                        bool locationsOffSet = await result.ProcessHttpResponse(response);
                        if (locationsOffSet)
                        {
                            offsetLocation = new Location(result.Latitude, result.Longitude);
                            // A fresh answer for this exact point is exact, so the deviation is 0,
                            // unlike cached or grid answers.
                            metersOffset = 0; // All points will be updated, no need to calculate the deviation

                            LocationCache.InsertLocationInCache(location, offsetLocation, result.MaxTolerance, result.Accuracy);
                        }
                    }
                }
            }

            // The deviation is NaN when no offset was needed or the request failed.
            return new Tuple<Location, double>(offsetLocation, metersOffset);
        }

        /// <summary>
        /// Sends an http request to the web service uri specified in the configuration file
        /// for application cases needed to find the right location of where a specified point is located
        /// </summary>
        /// <param name="location">Location to find the right location for</param>
        /// <param name="mapZoomLevel">The current zoom level of the map</param>
        /// <param name="metersPerPixel">Meters per pixel, used for conversions between meters and pixels</param>
        /// <param name="desiredLocationOffsetInPixels">Screen offset, to be converted to Meters via metersPerPixel</param>
        /// <returns>The coordinates of the right location and the maximum pixels actually offset due to
        /// the resolution of the service (the offset data is in a 10x10 pixel grid).</returns>
        internal static async Task<Tuple<Location, double>> GetModifiedLocationAsync(Location location, double? mapZoomLevel, double metersPerPixel, double desiredLocationOffsetInPixels)
        {
            // The pixel offset is converted to meters with the current map scale, and the
            // resulting deviation is converted back. For example, 20 px at 2 m/px is 40 m.
            Tuple<Location, double> output = await GetModifiedLocationAsync(location, mapZoomLevel, LocationConverters.PixelsToMeters(desiredLocationOffsetInPixels, metersPerPixel));
            return new Tuple<Location, double>(output.Item1, LocationConverters.MetersToPixels(output.Item2, metersPerPixel));
        }

        /// <summary>
        /// Sends an http request to the web service uri specified in the configuration file
        /// for application cases needed to find the right location of where the specified points are located
        /// </summary>
        /// <param name="locations">Locations to find the right location for</param>
        /// <param name="mapZoomLevel">The current zoom level of the map</param>
        /// <param name="metersPerPixel">Meters per pixel, used for conversions between meters and pixels</param>
        /// <param name="desiredLocationOffsetInPixels">Screen offset, to be converted to Meters via metersPerPixel</param>
        /// <returns>A tuple containing a list of right locations for every point that had a location offset response and
        /// the maximum pixels actually offset due to the resolution of the service (the offset data is in a 10x10 pixel grid)</returns>
        internal static async Task<Tuple<List<Location>, double>> GetModifiedLocationsAsync(List<Location> locations, double mapZoomLevel, double metersPerPixel, double desiredLocationOffsetInPixels)
        {
            double deviation = double.NaN;
            var offsetLocations = locations;

            if (IsLocationOffsetNeeded(locations, mapZoomLevel))
            {
                // Points could have been offset already
                // This way they won't be queried again
                var offsets = new Location[locations.Count];

                // The deviation starts at 0 here so that cache hits can take the maximum. It stays
                // NaN only when no offset was needed at all.
                deviation = 0;
                for (var i = 0; i < locations.Count; i++)
                {
                    var loc = locations[i];
                    if (LocationOffsetHelper.IsLocationInsideChina(loc))
                    {
                        var meters = LocationConverters.PixelsToMeters(desiredLocationOffsetInPixels, metersPerPixel);
                        var cachedLoc = LocationMultiPointCache.GetCachedLocation(loc, meters, out bool found, out double offset);

                        if (found)
                        {
                            offsets[i] = cachedLoc;
                            deviation = Math.Max(offset, deviation);
                        }
                    }
                    else
                    {
                        // Points outside the polygon are passed through unchanged and never
                        // queried.
                        offsets[i] = loc;
                    }
                }

                // A null slot marks a point inside the polygon that had no cache entry. Only those
                // points go to the service, in their original order.
                if (offsets.Any(loc => loc == null))
                {
                    // The filter uses the index, not the point, so duplicate locations are each
                    // kept in their own slot.
                    Func<Location, int, bool> filter = (point, index) => offsets[index] == null;
                    var points = locations.Where(filter).ToArray();

                    var output = await GetOffsetInformationAsync(points, LocationConverters.PixelsToMeters(desiredLocationOffsetInPixels, metersPerPixel));

                    if (output.Item1.Count() == points.Count())
                    {
                        // j walks the service results in the same order the null slots were
                        // collected, which puts each answer back at its original position.
                        int j = 0;
                        for (var i = 0; i < locations.Count; i++)
                        {
                            if (offsets[i] == null)
                            {
                                offsets[i] = output.Item1[j++];
                            }
                        }

                        // Math.Max returns NaN if either side is NaN. A service call that yields
                        // no grid cells reports NaN, so the whole batch reports NaN.
                        deviation = Math.Max(output.Item2, deviation);
                        // The raw grid cells are cached rather than the points, so later points in
                        // the same cells can be answered without a request.
                        LocationMultiPointCache.InsertLocationsInCache(output.Item3);
                    }
                    else
                    {
                        // When the counts do not line up, cached and uncached answers are both
                        // dropped, and the caller gets the original points with a NaN deviation.
                        offsets = locations.ToArray();
                        deviation = double.NaN;
                    }
                }

                offsetLocations = offsets.ToList();
            }

            return new Tuple<List<Location>, double>(offsetLocations, LocationConverters.MetersToPixels(deviation, metersPerPixel));
        }

        /// <summary>
        /// Sends an http request to the multi point web service uri specified in the configuration file
        /// to obtain the offset grid cells covering the specified locations
        /// </summary>
        /// <param name="locations">Locations to find the right location for</param>
        /// <param name="desiredLocationOffsetInMeters">Distance in Meters</param>
        /// <returns>A tuple containing the offset locations, the maximum Meters actually offset
        /// and the grid cells returned by the service</returns>
        private static async Task<Tuple<Location[], double, List<MultiLocationOffsetResult.GridCellInfo>>> GetOffsetInformationAsync(Location[] locations, double desiredLocationOffsetInMeters)
        {
            Location[] offsetLocations = locations;
            double deviation = double.NaN;
            List<MultiLocationOffsetResult.GridCellInfo> gridCells = null;

            if (locations != null && locations.Length > 0)
            {
                LocationOffsetHelper.EnsureAppKeyIsSetup();

                // A single request covers the rectangle spanning all the points, not each point
                // separately.
                var rectangle = LocationOffsetHelper.CalculateBoundingRectangle(locations);

                string locationOffsetServiceUrl = ConfigurationManager.Custom.GetString("LocationOffsetServiceMultiPointUrl");

                if (!String.IsNullOrEmpty(locationOffsetServiceUrl))
                {
                    // Send a request to the server with the rectangle holding all the points
                    MultiLocationOffsetArguments args = new MultiLocationOffsetArguments()
                    {
                        UrlString = locationOffsetServiceUrl,
                        TopRightLatitude = rectangle.Item1.Latitude,
                        TopRightLongitude = rectangle.Item1.Longitude,
                        BottomLeftLatitude = rectangle.Item2.Latitude,
                        BottomLeftLongitude = rectangle.Item2.Longitude,
                        DesiredLocationOffsetInMeters = desiredLocationOffsetInMeters,
                        Provider = PROVIDER_ID_AUTONAVI,
                        Key = LocationOffsetHelper.appKey
                    };

                    // Send the request
                    var req = new MultiLocationOffsetRequest(args);
                    var response = await req.Send();

                    // Process the response from the server. If call failed use original locations
                    var result = new MultiLocationOffsetResult();
                    bool locationsOffSet = await result.ProcessHttpResponse(response);
                    // A failed call, or a reply with no cells, returns the input array itself, a
                    // NaN deviation and null cells.
                    if (locationsOffSet && result.GridCells != null && result.GridCells.Count > 0)
                    {
                        offsetLocations = new Location[locations.Length];
                        deviation = 0;
                        gridCells = result.GridCells;

                        for (int i = 0; i < locations.Length; i++)
                        {
                            offsetLocations[i] = locations[i];
                            // Every matching cell is applied in turn, so when cells overlap, the
                            // last matching cell in the list decides the offset. The deviation is
                            // the largest achieved offset among all matching cells. A point in no
                            // cell keeps its original position.
                            foreach (var cell in result.GridCells)
                            {
                                if (LocationOffsetHelper.IsLocationInsideRectangle(locations[i], new Location(cell.TopRightLatitude, cell.TopRightLongitude), new Location(cell.BottomLeftLatitude, cell.BottomLeftLongitude)))
                                {
                                    offsetLocations[i] = LocationConverters.AddLocationOffset(locations[i], new Tuple<double, double>(cell.OffsetLatitude, cell.OffsetLongitude));
                                    deviation = Math.Max(cell.AchievedLocationOffsetInMeters, deviation);
                                }
                            }
                        }
                    }
                }
            }

            return new Tuple<Location[], double, List<MultiLocationOffsetResult.GridCellInfo>>(offsetLocations, deviation, gridCells);
        }

        /// <summary>
        /// Location Helper internal UI method
        /// </summary>
        /// <param name="point"></param>
        /// <param name="map"></param>
        [Conditional("DEBUG")]
        internal static async void IsPointInsideChina(Point point, Bing.Maps.Map map)
        {
            Bing.Maps.Location loc;
            map.TryPixelToLocation(point, out loc);

            bool isInside = LocationOffsetHelper.IsLocationInsideChina(new Location(loc.Latitude, loc.Longitude));

            await new MessageDialog(String.Format("[Lat:{0} | Long:{1}] | InChina:{2}", loc.Latitude, loc.Longitude, isInside)).ShowAsync();
        }

        /// <summary>
        /// Location Helper internal UI method
        /// </summary>
        /// <param name="mapContainer"></param>
        [Conditional("DEBUG")]
        internal static void DrawChinaPolygon(MapContainer mapContainer)
        {
            var locs = new List<Bing.Maps.Location>();

            foreach (var location in GetChinaPolygon().PolygonData)
            {
                locs.Add(new Bing.Maps.Location(location.Latitude, location.Longitude));
            }

            mapContainer.RouteSource = new List<IMapPolyline>() { new MapPolyline(Constants.ROUTE_LINE_COLOR, locs, true) };
        }

        private static void EnsureAppKeyIsSetup()
        {
            if (string.IsNullOrEmpty(LocationOffsetHelper.appKey))
            {
                LocationOffsetHelper.appKey = App.Current.Model.SearchParameters.Key;
            }
        }

        /// <summary>
        /// Gets a polygon providing an approximation of the China land territory
        /// It is defined in configuration file with a number of pair values
        /// </summary>
        /// <returns>CountryPolygon object with the polygon data initialized</returns>
        private static CountryPolygon GetChinaPolygon()
        {
            CountryPolygon chinaPolygon = null;

            string stringPolygon = ConfigurationManager.Custom.GetString("ChinaPolygon");
            if (!string.IsNullOrEmpty(stringPolygon))
            {
                Location[] locPolygon = null;
                try
                {
                    // Split the parameters and parse the string using the invariant culture info
                    var paramValues = stringPolygon.Split(',');
                    // The setting is a flat list "lat,long,lat,long,..." in invariant culture, so
                    // that a comma decimal separator in the user's locale cannot break it. Integer
                    // division makes 6 values give 3 vertices.
                    locPolygon = new Location[(paramValues.Count() / 2)];
                    for (int i = 0, inx = 0; i < paramValues.Count(); i = i + 2, inx++)
                    {
                        locPolygon[inx] = new Location(
                            double.Parse(paramValues[i], CultureInfo.InvariantCulture),
                            double.Parse(paramValues[i + 1], CultureInfo.InvariantCulture));
                    }
                }
                catch (Exception)
                {
                    locPolygon = null;
                }

                chinaPolygon = new CountryPolygon { PolygonData = locPolygon };
            }

            return chinaPolygon;
        }

        /// <summary>
        /// Validate if the data used by the current map is AutoNavi
        /// </summary>
        /// <remarks>
        /// This code checks the current market, at the moment AutoNavi data is used in Chinese market
        /// </remarks>
        /// <returns></returns>
        private static bool IsUsingAutoNaviData()
        {
            // The market decides this, not the map data itself.
            return Helper.IsChineseMarket;
        }

        /// <summary>
        /// Location Helper internal function
        /// Checks if a location is inside the China polygon
        /// </summary>
        /// <param name="location">The location to be checked</param>
        /// <returns>Boolean flag indicating if the location is inside the China polygon</returns>
        private static bool IsLocationInsideChina(Location location)
        {
            // Check first if location is inside China bounding rectangle
            // If yes then check if it is inside China polygon.
            var polygon = LocationOffsetHelper.GetChinaPolygon();

            // The cheap bounding-rectangle test runs first and short-circuits the polygon test.
            // When the "ChinaPolygon" setting is missing or empty, GetChinaPolygon returns null,
            // the rectangle test returns false, and the polygon test never runs.
            bool isInside = LocationOffsetHelper.IsLocationInsideRectangle(location, polygon)
                && LocationOffsetHelper.IsLocationInsidePolygon(location, polygon);

            return isInside;
        }

        /// <summary>
        /// Update the bounding rectangle according the polygon definition
        /// </summary>
        /// <param name="polygon">CountryPolygon containing the polygon definition and the geographic rectangle to update</param>
        private static void CalculateBoundingRectangle(CountryPolygon polygon)
        {
            var rectangle = LocationOffsetHelper.CalculateBoundingRectangle(polygon.PolygonData);
            polygon.BoundingRectTopRightLocation = rectangle.Item1;
            polygon.BoundingRectBottomLeftLocation = rectangle.Item2;
        }

        /// <summary>
        /// Calculates the bounding rectangle for a group of locations
        /// </summary>
        /// <param name="locations">The geographic locations</param>
        /// <returns>A tuple with the top-right and bottom-left coordinates
        /// of the rectangle that holds all the locations</returns>
        private static Tuple<Location, Location> CalculateBoundingRectangle(IEnumerable<Location> locations)
        {
            // The extremes start inverted so that the first location replaces all four. With no
            // locations, the result is top-right (-90,-180) and bottom-left (90,180), a rectangle
            // that nothing falls inside.
            double topRightLatitude = -90;
            double topRightLongitude = -180;
            double bottomLeftLatitude = 90;
            double bottomLeftLongitude = 180;

            foreach (var loc in locations)
            {
                if (loc.Latitude > topRightLatitude)
                {
                    topRightLatitude = loc.Latitude;
                }

                if (loc.Latitude < bottomLeftLatitude)
                {
                    bottomLeftLatitude = loc.Latitude;
                }

                if (loc.Longitude > topRightLongitude)
                {
                    topRightLongitude = loc.Longitude;
                }

                if (loc.Longitude < bottomLeftLongitude)
                {
                    bottomLeftLongitude = loc.Longitude;
                }
            }

            return new Tuple<Location, Location>(new Location(topRightLatitude, topRightLongitude),
                new Location(bottomLeftLatitude, bottomLeftLongitude));
        }

        /// <summary>
        /// Location Helper internal function
        /// Check if a point is a geographic rectangle
        /// The first coordinate it is the upper right coordinates, and the second the lower left corner
        /// This method will calculate the upper right and lower left coordinates of the rectangle based on
        /// the polygon definition
        /// </summary>
        private static bool IsLocationInsideRectangle(Location loc, CountryPolygon polygon)
        {
            if (polygon == null)
            {
                return false;
            }

            // A polygon freshly parsed from configuration always needs its rectangle computed
            // here.
            if (!polygon.IsBoundingRectInitialized)
            {
                CalculateBoundingRectangle(polygon);
            }

            return LocationOffsetHelper.IsLocationInsideRectangle(loc, polygon.BoundingRectTopRightLocation, polygon.BoundingRectBottomLeftLocation);
        }

        /// <summary>
        /// Location Helper internal function
        /// Check if a point is inside geographic rectangle
        /// </summary>
        /// <returns></returns>
        private static bool IsLocationInsideRectangle(Location loc, Location rectTopRight, Location rectBottomLeft)
        {
            // Edges are inclusive, so a point exactly on the border counts as inside. Longitudes
            // are compared directly, so the rectangle cannot span the 180th meridian.
            return loc.Latitude <= rectTopRight.Latitude
                && loc.Latitude >= rectBottomLeft.Latitude
                && loc.Longitude <= rectTopRight.Longitude
                && loc.Longitude >= rectBottomLeft.Longitude;
        }

        /// <summary>
        /// Location Helper internal function
        /// Check if a point is inside the polygon using Ray Casting algorithm
        /// </summary>
        /// <returns></returns>
        private static bool IsLocationInsidePolygon(Location loc, CountryPolygon polygon)
        {
            //Ray Casting algorithm implementation
            bool found = false;

            for (int idx = 0; idx < polygon.PolygonData.Length; idx++)
            {
                var p1 = polygon.PolygonData[idx];
                // The last vertex pairs with the first, so the ring is closed without repeating
                // the first point in configuration.
                var p2 = (idx == (polygon.PolygonData.Length - 1)) ? polygon.PolygonData[0] : polygon.PolygonData[idx + 1];

                //Check for each line drawn from this point in the left side
                if ((p1.Longitude <= loc.Longitude) || (p2.Longitude <= loc.Longitude))
                {
                    //Check if the line is between p1 and p2 on latitude, using opposite triangulation
                    if (((p1.Latitude >= loc.Latitude) && (p2.Latitude < loc.Latitude)) ||
                        (p1.Latitude < loc.Latitude) && (p2.Latitude >= loc.Latitude))
                    {
                        //Obtain the point of intersection and compare with the point longitude
                        var x = p1.Longitude + ((loc.Latitude - p1.Latitude) / (p2.Latitude - p1.Latitude) * (p2.Longitude - p1.Longitude));
                        if (x < loc.Longitude)
                        {
                            // Ray casting: every polygon edge that the leftward ray from the point
                            // crosses flips the result. An odd number of crossings means the point
                            // is inside. For example, a point with one crossing to its left is
                            // inside, and a point with two crossings is outside.
                            found = !found;
                        }
                    }
                }
            }

            return found;
        }
    }
}
