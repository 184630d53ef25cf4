// Part of the stand-in for the map control library (Bing.Maps); not that library. The Web
// Mercator math (256-pixel tiles) behind the map's bounds and its pixel/location conversions.
namespace Bing.Maps
{
    using System;

    /// <summary>
    /// Web Mercator projection of the whole world onto a square of 256 * 2^zoom pixels, with
    /// (0, 0) at the north-west corner (180° W, about 85.05° N).
    /// </summary>
    internal static class WebMercator
    {
        internal const double MaxLatitude = 85.05112878;

        internal const double EarthRadius = 6378137;

        private const double TileSize = 256;

        internal static double MapSize(double zoomLevel)
        {
            return TileSize * Math.Pow(2, zoomLevel);
        }

        /// <summary>
        /// World pixel of a location. Latitudes are clipped to the projection's range; longitudes
        /// are not wrapped, so 190° lies east of the world's 180° edge.
        /// </summary>
        internal static void LocationToPixel(double latitude, double longitude, double zoomLevel, out double x, out double y)
        {
            double size = MapSize(zoomLevel);
            double sinLatitude = Math.Sin(Math.Max(-MaxLatitude, Math.Min(MaxLatitude, latitude)) * Math.PI / 180);
            x = ((longitude + 180) / 360) * size;
            y = (0.5 - (Math.Log((1 + sinLatitude) / (1 - sinLatitude)) / (4 * Math.PI))) * size;
        }

        /// <summary>
        /// Location of a world pixel. The longitude is not wrapped.
        /// </summary>
        internal static void PixelToLocation(double x, double y, double zoomLevel, out double latitude, out double longitude)
        {
            double size = MapSize(zoomLevel);
            longitude = ((x / size) * 360) - 180;
            latitude = 90 - (360 * Math.Atan(Math.Exp(((y / size) - 0.5) * 2 * Math.PI)) / Math.PI);
        }

        /// <summary>
        /// Ground resolution in meters per pixel at a latitude and zoom level.
        /// </summary>
        internal static double MetersPerPixel(double latitude, double zoomLevel)
        {
            double clipped = Math.Max(-MaxLatitude, Math.Min(MaxLatitude, latitude));
            return (Math.Cos(clipped * Math.PI / 180) * 2 * Math.PI * EarthRadius) / MapSize(zoomLevel);
        }

        /// <summary>
        /// Shifts a world x by whole world widths so that it lies within half a world of the
        /// reference x.
        /// </summary>
        internal static double WrapNear(double x, double referenceX, double size)
        {
            double offset = (x - referenceX) % size;
            if (offset >= size / 2)
            {
                offset -= size;
            }
            else if (offset < -size / 2)
            {
                offset += size;
            }

            return referenceX + offset;
        }
    }
}
