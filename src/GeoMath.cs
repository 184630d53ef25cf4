using System;
using Bing.Maps;
using DataTypes;
using Windows.Foundation;

namespace Map
{
    /// <summary>
    /// This class has the methods which manage conversions between latitude/longitude and  
    /// pixels coordinates.
    ///
    /// Ref: http://www.ditutor.com/geographic_information_systems/great_circle_distance.html
    /// </summary>    
    internal class GeoMath
    {
        /// <summary>
        /// Earth radius [m]
        /// </summary>
        private const double EarthRadiusInMeters = 6378100;

        /// <summary>
        /// Earth circumference at a given latitude, according to the WGS-84 ellipsoid [m]
        /// </summary>
        private const double EarthCircumferenceInMeters = 40074784.20772212;

        /// <summary>
        /// Length of 1m of distance at the equator [affine coordinates]
        /// </summary>
        private const double OneMeterAsVectorDistanceAtEquator = 2.495334709269145E-08;

        /// <summary>
        /// Multiplication factor from degrees to radians 
        /// </summary>
        private const double PiOverOneEighty = 0.01745329251994329577;   

        /// <summary>
        /// minimum latitude value for the Mercator projection
        /// </summary>
        public const double MinLatitude = -85.05112878;

        /// <summary>
        /// maximum latitude value for the Mercator projection
        /// </summary>
        public const double MaxLatitude = 85.05112878;

        /// <summary>
        /// minimum longitude value for the Mercator projection
        /// </summary>
        public const double MinLongitude = -180;

        /// <summary>
        /// maximum longitude value for the Mercator projection
        /// </summary>
        public const double MaxLongitude = 180;

        /// <summary>
        /// Size of the Bing Maps tiles [pixels]
        /// </summary>
        private const int MapTileSize = 256;


        #region API

        /// <summary>
        /// Converts distance in [m] to length as affine coordinates
        /// </summary>
        public static double MetersToVectorDistanceAtLatitude(double latitude, double meters)
        {
            // A zero distance returns early and skips the cosine division.
            if (Math.Abs(meters) <= double.Epsilon)
            {
                return 0;
            }
            // The equator scale is divided by cos(latitude), so one metre covers more affine
            // distance toward the poles; at 60° it is twice the equator value. At ±90° the
            // division blows up.
            return (meters * OneMeterAsVectorDistanceAtEquator) / (Math.Cos(latitude * PiOverOneEighty));
        }

        /// <summary>
        /// Clamps a number between a minimum and maximum value
        /// </summary>
        public static double Clip(double n, double minValue, double maxValue)
        {
            return Math.Min(Math.Max(n, minValue), maxValue);
        }

        /// <summary>
        /// Determines map height and width (in pixels) at a specified level
        /// of detail.
        /// </summary>
        public static uint MapSize(double levelOfDetail)
        {
            // Example: level 1 gives 512 px and level 3 gives 2048 px. Fractional levels scale
            // smoothly, and the result is truncated to an integer.
            return (uint)(MapTileSize * Math.Pow(2, levelOfDetail));
        }

        /// <summary>
        /// Converts a point from latitude/longitude WGS-84 coordinates (in degrees)
        /// into pixel XY coordinates at a specified level of detail.
        /// </summary>
        public static void LatLonSpaceToMercatorSpace(double latitude, double longitude, double levelOfDetail, out double pixelX, out double pixelY)
        {
            // Clamping to about ±85.05° keeps sinLatitude away from ±1, so the logarithm below
            // stays finite.
            latitude = Clip(latitude, MinLatitude, MaxLatitude);
            longitude = Clip(longitude, MinLongitude, MaxLongitude);


            double x = (longitude + 180.0) / 360.0;
            double sinLatitude = Math.Sin(latitude * Math.PI / 180);
            // This is the Mercator y in the 0..1 range: 0 at the north edge, 0.5 at the equator, 1
            // at the south edge.
            double y = 0.5 - Math.Log((1 + sinLatitude) / (1 - sinLatitude)) / (4 * Math.PI);

            uint mapSize = MapSize(levelOfDetail);
            // Clamped to mapSize-1 so 180° longitude still maps onto the last pixel rather than
            // falling one past it.
            pixelX = Clip(x * mapSize, 0, mapSize - 1);
            pixelY = Clip(y * mapSize, 0, mapSize - 1);
        }

        /// <summary>
        /// Converts a pixel from pixel XY coordinates at a specified level of detail
        /// into latitude/longitude WGS-84 coordinates (in degrees).
        /// </summary>
        public static void MercatorSpaceToLatLonSpace(double pixelX, double pixelY, double levelOfDetail, out double latitude, out double longitude)
        {
            double x, y;

            uint mapSize = MapSize(levelOfDetail);
            // No clamping is done here, so pixels outside the map give longitudes beyond ±180.
            x = pixelX / mapSize;
            y = pixelY / mapSize;

            longitude = 360.0 * x - 180;

            // Inverse of the Mercator y formula: y = 0.5 maps back to latitude 0.
            x = Math.Exp((0.5 - y) * 4 * Math.PI);
            y = (x - 1) / (x + 1);

            latitude = Math.Asin(y) * 180 / Math.PI;
        }

        /// <summary>
        /// Converts a center point with given target map view pixel width and
        /// height and a zoom level into the bounding box.
        /// 
        /// levelOfDetail min 1, max 20, typically ~12 to provide a metropolitan level of view.
        /// </summary>
        public static BoundingBox CenterPointZoomLevelToBoundingBox(double latitude, double longitude, double levelOfDetail, double mapWidth, double mapHeight)
        {
            double centerX;
            double centerY;
            LatLonSpaceToMercatorSpace(latitude, longitude, levelOfDetail, out centerX, out centerY);

            double north;
            double west;
            double south;
            double east;

            // Screen y grows southward, so subtracting half the height gives the north edge.
            MercatorSpaceToLatLonSpace(centerX + (mapWidth / 2), centerY - (mapHeight / 2), levelOfDetail, out north, out east);
            MercatorSpaceToLatLonSpace(centerX - (mapWidth / 2), centerY + (mapHeight / 2), levelOfDetail, out south, out west);

            return new BoundingBox { EastLongitude = east, NorthLatitude = north, WestLongitude = west, SouthLatitude = south};
        }

        /// <summary>
        /// Converts a center point with given target map view pixel width and
        /// height and a zoom level into the bound box.
        /// </summary>
        public static DataTypes.BoundBox CenterPointZoomLevelToBoundBox(double latitude, double longitude, double levelOfDetail, double mapWidth, double mapHeight)
        {
            double centerX;
            double centerY;
            LatLonSpaceToMercatorSpace(latitude, longitude, levelOfDetail, out centerX, out centerY);

            double north;
            double west;
            double south;
            double east;

            MercatorSpaceToLatLonSpace(centerX + (mapWidth / 2), centerY - (mapHeight / 2), levelOfDetail, out north, out east);
            MercatorSpaceToLatLonSpace(centerX - (mapWidth / 2), centerY + (mapHeight / 2), levelOfDetail, out south, out west);

            return new BoundBox { East = east, North = north, West = west, South = south };
        }

        public static double OffsetLatitude(double lat, double distance, bool north)
        {
            // Spherical conversion from metres to degrees, scaled up by an extra 20%.
            var deltaLatitude = distance / EarthRadiusInMeters * (180 / Math.PI) * 1.2;
            return north ? lat + deltaLatitude : lat - deltaLatitude;
        }

        /// <summary>
        /// Computes the required zoom level, in order to display the given bounding box, within the dimensions of
        /// the current view port.
        /// </summary>
        /// <param name="bb">The Bounding box.</param>
        /// <param name="viewPortWidth">Width of the view port.</param>
        /// <param name="viewPortHeight">Height of the view port canvas.</param>
        /// <returns>Zoom Level</returns>
        public static double BoundingBoxToZoomLevel(BoundingBox bb, double viewPortWidth, double viewPortHeight)
        {
            // Width is measured along the south edge, where on the northern hemisphere a degree of
            // longitude is widest.
            double distWidth = Distance(bb.SouthLatitude, bb.WestLongitude, bb.SouthLatitude, bb.EastLongitude);
            double distHeight = Distance(bb.SouthLatitude, bb.WestLongitude, bb.NorthLatitude, bb.WestLongitude);
            double metersPerPixelWidth = distWidth / viewPortWidth;
            double metersPerPixelHeight = distHeight / viewPortHeight;
            double middleLatitude = 0.5 * (bb.SouthLatitude + bb.NorthLatitude);
            double clippedLatitude = Clip(middleLatitude, MinLatitude, MaxLatitude);
            // Metres per pixel at level 0 for this latitude; each zoom step halves it, so log2 of
            // the ratio gives the zoom level.
            double groundResolution = Math.Cos(clippedLatitude * Math.PI / 180.0) * 2.0 * Math.PI * EarthRadiusInMeters / MapTileSize;
            double zoomLevelWidth = Math.Log(groundResolution / metersPerPixelWidth) / Math.Log(2.0);
            double zoomLevelHeight = Math.Log(groundResolution / metersPerPixelHeight) / Math.Log(2.0);

            // The smaller of the two levels lets the box fit in both directions, and the 0.1
            // subtracted afterwards leaves a little margin.
            double level = (zoomLevelWidth < zoomLevelHeight) ? zoomLevelWidth : zoomLevelHeight;
            level -= 0.1;

            // don't let the zoom level become less than 1
            if (level < 1)
            {
                level = 1;
            }
            return level;
        }

        /// <summary>
        /// Computes the required zoom level, in order to display the given bounding box, within the dimensions of
        /// the current view port.
        /// </summary>
        /// <param name="bb">The bounding box.</param>
        /// <param name="viewPortWidth">Width of the view port.</param>
        /// <param name="viewPortHeight">Height of the view port (should be the same as the canvas).</param>
        /// <returns>Zoom Level</returns>
        public static double BoundBoxToZoomLevel(DataTypes.BoundBox bb, double viewPortWidth, double viewPortHeight)
        {
            double distWidth = Distance(bb.South, bb.West, bb.South, bb.East);
            double distHeight = Distance(bb.South, bb.West, bb.North, bb.West);
            double metersPerPixelWidth = distWidth / viewPortWidth;
            double metersPerPixelHeight = distHeight / viewPortHeight;
            double middleLatitude = 0.5 * (bb.South + bb.North);
            double clippedLatitude = Clip(middleLatitude, MinLatitude, MaxLatitude);
            double groundResolution = Math.Cos(clippedLatitude * Math.PI / 180.0) * 2.0 * Math.PI * EarthRadiusInMeters / MapTileSize;
            double zoomLevelWidth = Math.Log(groundResolution / metersPerPixelWidth) / Math.Log(2.0);
            double zoomLevelHeight = Math.Log(groundResolution / metersPerPixelHeight) / Math.Log(2.0);

            double level = (zoomLevelWidth < zoomLevelHeight) ? zoomLevelWidth : zoomLevelHeight;
            level -= 0.1;

            // don't let the zoom level become less than 1
            if (level < 1)
            {
                level = 1;
            }
            return level;
        }

        /// <summary>
        /// Given the user centered location, compute the new zoom level when the screen dimensions are changed.
        /// </summary>
        public static int AdjustZoomLevel(double centerLat, double centerLon, double zoom, double oldWidth, double oldHeight, double newWidth, double newHeight, bool round = true)
        {
            // what was being viewed prior to screen resize
            BoundingBox bb = CenterPointZoomLevelToBoundingBox(centerLat, centerLon, zoom, oldWidth, oldHeight);

            // compute the new zoom level consistent with the view boundary
            double newZoom = BoundingBoxToZoomLevel(bb, newWidth, newHeight);

            // round to the nearest whole zoom level
            if (round)
            {
                // Adding 0.5 before the int cast rounds to the nearest level; without it, the cast
                // truncates.
                newZoom += 0.5;
            }

            return (int)(newZoom);
        }

        /// <summary>
        /// Converts a bounding box into a center point zoom level.
        /// </summary>
        public static void BoundBoxToCenterPointZoomLevel(DataTypes.BoundBox boundBox, double mapWidth, double mapHeight, out double centerLat, out double centerLon, out double zoom)
        {
            GeoMath.BoundingBoxToCenterPointZoomLevel(
                new BoundingBox { EastLongitude = boundBox.East, WestLongitude = boundBox.West, NorthLatitude = boundBox.North, SouthLatitude = boundBox.South },
                mapWidth,
                mapHeight,
                out centerLat,
                out centerLon,
                out zoom);
        }

        /// <summary>
        /// Converts a bounding box into a center point zoom level.
        /// </summary>
        public static void BoundingBoxToCenterPointZoomLevel(BoundingBox bb, double mapWidth, double mapHeight, out double lat, out double lon, out double levelOfDetail)
        {
            double southWestX, southWestY, northEastX, northEastY;

            double middleLatitude = 0.5 * (bb.SouthLatitude + bb.NorthLatitude);
            // This first longitude is used only to measure the height; lon is recomputed from the
            // Mercator midpoint at the end.
            lon = 0.5 * (bb.WestLongitude + bb.EastLongitude);

            double distWidth = Distance(middleLatitude, bb.WestLongitude, middleLatitude, bb.EastLongitude);
            double distHeight = Distance(bb.SouthLatitude, lon, bb.NorthLatitude, lon);
            double metersPerPixelWidth = distWidth / mapWidth;
            double metersPerPixelHeight = distHeight / mapHeight;

            double clippedLatitude = Clip(middleLatitude, MinLatitude, MaxLatitude);
            double groundResolution = Math.Cos(clippedLatitude * Math.PI / 180.0) * 2.0 * Math.PI * EarthRadiusInMeters / MapTileSize;
            double zoomLevelWidth = Math.Log(groundResolution / metersPerPixelWidth) / Math.Log(2.0);
            double zoomLevelHeight = Math.Log(groundResolution / metersPerPixelHeight) / Math.Log(2.0);

            // Averages the two fits rather than taking the smaller one, so one axis of the box may
            // not fit in the view.
            levelOfDetail = 0.5 * (zoomLevelWidth + zoomLevelHeight);

            // Round to nearest 0.5
            var scaled = Math.Floor(levelOfDetail);
            var remainder = levelOfDetail - Math.Floor(levelOfDetail);
            // Example: 12.8 becomes 13, 12.4 becomes 12.5, and 12.2 becomes 12.
            if (remainder > 0.75)
            {
                levelOfDetail = scaled + 1;
            }
            else if (remainder > 0.25)
            {
                levelOfDetail = scaled + 0.5;
            }
            else
            {
                levelOfDetail = scaled;
            }

            LatLonSpaceToMercatorSpace(
                bb.SouthLatitude, bb.WestLongitude, levelOfDetail, out southWestX, out southWestY);
            LatLonSpaceToMercatorSpace(
                bb.NorthLatitude, bb.EastLongitude, levelOfDetail, out northEastX, out northEastY);

            // The center is the midpoint in projected space rather than in degrees, so it matches
            // what the map shows on screen.
            MercatorSpaceToLatLonSpace(
                0.5 * (southWestX + northEastX), 0.5 * (southWestY + northEastY), levelOfDetail, out lat, out lon);
        }

        /// <summary>
        /// Computes the distance between the two lat/lon coordinates.
        /// </summary>
        /// <param name="lat1">source latitude.</param>
        /// <param name="lon1">source longitude.</param>
        /// <param name="lat2">dest latitude.</param>
        /// <param name="lon2">dest longitude.</param>
        /// <returns>distance in meters.</returns>
        public static double Distance(double lat1, double lon1, double lat2, double lon2)
        {
            const double DegreesToRadiansRatio = 0.01745329251994329577;
            const double ellipsoidMajorAxis = 6378137.0;
            const double ellipsoidMinorAxis = 6356752.3142;
            const double ellipsoidF = 1 / 298.257223563;

            // This is Vincenty's inverse formula on the WGS-84 ellipsoid, iterating on the
            // longitude on the auxiliary sphere.
            double f = DegreesToRadiansRatio * (lon2 - lon1);
            double tu1 = Math.Atan((1 - ellipsoidF) * Math.Tan(DegreesToRadiansRatio * lat1));
            double tu2 = Math.Atan((1 - ellipsoidF) * Math.Tan(DegreesToRadiansRatio * lat2));
            double sinTu1 = Math.Sin(tu1);
            double cosTu1 = Math.Cos(tu1);
            double sinTu2 = Math.Sin(tu2);
            double cosTu2 = Math.Cos(tu2);

            int iterLimit = 20;
            double l = f;
            double cosSqAlpha = 0.0;
            double sinSigma = 0.0;
            double cosSigma = 0.0;
            double sigma = 0.0;
            double cos2SigmaM = 0.0;

            do
            {
                double sinL = Math.Sin(l);
                double cosL = Math.Cos(l);
                double sinX = cosTu2 * sinL;
                double x = cosTu1 * sinTu2 - sinTu1 * cosTu2 * cosL;
                sinSigma = Math.Sqrt((sinX * sinX) + (x * x));
                // Coincident points give zero distance straight away and avoid a division by zero
                // on the next lines.
                if (sinSigma == 0)
                {
                    return 0;
                }
                cosSigma = (sinTu1 * sinTu2) + (cosTu1 * cosTu2 * cosL);
                sigma = Math.Atan2(sinSigma, cosSigma);
                double alpha = (cosTu1 * cosTu2 * sinL) / sinSigma;
                cosSqAlpha = 1 - (alpha * alpha);
                cos2SigmaM = cosSigma - (2 * sinTu1 * sinTu2 / cosSqAlpha);
                // When both points lie on the equator cosSqAlpha is 0 and the division gives NaN
                // (0/0) or blows up, so the term is set to 0.
                if (double.IsNaN(cos2SigmaM) || cos2SigmaM < -1e+34 || cos2SigmaM > 1e+34)
                {
                    cos2SigmaM = 0;
                }
                double c = (ellipsoidF / 16) * cosSqAlpha * (4 + (ellipsoidF * (4 - (3 * cosSqAlpha))));
                var lp = l;
                l = f + (1 - c) * ellipsoidF * alpha * (sigma + (c * sinSigma * (cos2SigmaM + (c * cosSigma * ((2 * cos2SigmaM * cos2SigmaM) - 1)))));
                if (Math.Abs(l - lp) <= 1e-10)
                {
                    break;
                }
            }
            while (--iterLimit > 0);

            // When the iteration fails to converge, such as for nearly antipodal points, the
            // result is -1, which callers must not treat as a distance.
            if (iterLimit == 0)
            {
                return -1.0;
            }

            double uSq = cosSqAlpha * ((ellipsoidMajorAxis * ellipsoidMajorAxis) - (ellipsoidMinorAxis * ellipsoidMinorAxis)) / (ellipsoidMinorAxis * ellipsoidMinorAxis);
            double cA = 1 + (uSq / 16384) * (4096 + (uSq * (-768 + (uSq * (320 - (175 * uSq))))));
            double cB = (uSq / 1024) * (256 + (uSq * (-128 + (uSq * (74 - (47 * uSq))))));
            double deltaSigma = cB * sinSigma * (cos2SigmaM + (cB / 4 * ((cosSigma * (-1 + (2 * cos2SigmaM * cos2SigmaM))) - (cB / 6 * cos2SigmaM * (-3 + (4 * sinSigma * sinSigma)) * (-3 + (4 * cos2SigmaM * cos2SigmaM))))));
            return ellipsoidMinorAxis * cA * (sigma - deltaSigma);
        }

        /// <summary>
        /// Returns the map view change in longitudes at given zoom and view width.  
        /// </summary>
        public static double GetLongitudeRange(double mapWdith, double zoom)
        {
            // Example: a 1024 px wide view at zoom 2 spans 360 * 1024 / 1024, which is 360
            // degrees.
            return 360 * mapWdith / (MapTileSize * Math.Pow(2, zoom));      
        }

        /// <summary>
        /// Returns the map view change in latitudes at given zoom and view height, mapping at a given latitude.  
        /// </summary>
        public static double GetLatitudeRange(double mapHeight, double centerLat, double zoom)
        {
            var lat = centerLat * (Math.PI / 180);
            // This constant is the metres per pixel at the equator at zoom 0.
            double metersPerPixel = 156542.12581141453 * Math.Cos(lat) / Math.Pow(2, zoom);
            var ang = (mapHeight * metersPerPixel / 2) / EarthRadiusInMeters;
            double latitudeRange = 180 / (Math.PI / 2) * (Math.Asin(Math.Sin(lat) * Math.Cos(ang) + Math.Cos(lat) * Math.Sin(ang)) - lat);
            return latitudeRange;  
        }

        /// <summary>
        /// Return the mapview pixel for given view port latitude/longitude 
        /// </summary>
        public static Point GetCurrentMapViewPixelForLocation(Location location)
        {
            AppPageModel model = App.Current.Model;

            //convert given location to pixel at current "map location"
            double pixelX, pixelY;
            LatLonSpaceToMercatorSpace(location.Latitude, location.Longitude, model.HighFrequencyModel.MapZoomLevel, out pixelX, out pixelY);

            //convert north-west corner of current "map view" to pixel 
            double nw_pixelX, nw_pixelY;
            LatLonSpaceToMercatorSpace(model.HighFrequencyModel.MapBounds.North, model.HighFrequencyModel.MapBounds.West, 
                model.HighFrequencyModel.MapZoomLevel, out nw_pixelX, out nw_pixelY); 
            
            pixelX -= nw_pixelX;
            pixelY -= nw_pixelY;

            return new Point(pixelX, pixelY);
        }

        /// <summary>
        /// Returns latitude/longitude for the given PositionedCanvas pixel location 
        /// </summary>
        public static Location GetCurrentLocationForMapViewPixel(double x, double y)
        {
            AppPageModel model = App.Current.Model;

            double width, height, latRange, lonRange;
            width = model.WindowRect.Width;
            height = model.WindowRect.Height;
            lonRange = model.HighFrequencyModel.MapBounds.East - model.HighFrequencyModel.MapBounds.West;
            latRange = model.HighFrequencyModel.MapBounds.North - model.HighFrequencyModel.MapBounds.South;            
            
            return new Location(model.HighFrequencyModel.MapBounds.North - (y/height * latRange), model.HighFrequencyModel.MapBounds.West + (x/width * lonRange));
        }

        /// <summary>
        /// Helper to compute map center after panning map up/down.
        /// While east/west wraparound is handled by mapcontrol, clamping is done
        /// in that api so use this to determine the vieweport when panning.
        /// </summary>
        public static Location PanMapUpDown(Location location, double levelOfDetails, int panPixels)
        {
            double pixelX, pixelY;
            LatLonSpaceToMercatorSpace(location.Latitude, location.Longitude, levelOfDetails, out pixelX, out pixelY);

            double pan_pixelX, pan_pixelY;
            MercatorSpaceToLatLonSpace(pixelX, pixelY - panPixels, levelOfDetails, out pan_pixelX, out pan_pixelY);

            return (panPixels > 0) ? new Location(Math.Min(pan_pixelX, 85), location.Longitude) : new Location(Math.Max(pan_pixelX, -85), location.Longitude);
        }

        /// <summary>
        /// The clamps change the BoundBox passed in; the caller's object is altered if BoundBox is
        /// a reference type.
        /// </summary>
        public static double AdjustMapCenterLatitudeForPrint(BoundBox bb, int levelOfDetail)
        {
            if (bb.North > MaxLatitude)
            {
                bb.North = MaxLatitude;
            }
            if (bb.South < MinLatitude)
            {
                bb.South = MinLatitude;
            }
            
            // keep longitudes constant while correcting for mercator stretching of latitudes
            double middle_lon = 0.5*(bb.East + bb.West);

            double south_px, south_py,north_px, north_py;
            LatLonSpaceToMercatorSpace(bb.South, middle_lon, levelOfDetail, out south_px, out south_py);
            LatLonSpaceToMercatorSpace(bb.North, middle_lon, levelOfDetail, out north_px, out north_py);

            double centerLat, centerLon;
            MercatorSpaceToLatLonSpace(0.5 * (south_px + north_px), 0.5 * (south_py + north_py), levelOfDetail, out centerLat, out centerLon);
            return centerLat;
        }
        #endregion
    }
}
