/*
 * Checks GeoMath's map projection helpers against fixed points: a Mercator pixel round trip,
 * clipping at the poles and the date line, agreement between the two box types on centre and zoom,
 * zoom changes with view size, and geodesic distance. Each test calls only static GeoMath members
 * and compares the results with exact values or tolerances, so the tests share no state. The last
 * test switches the current culture and restores it in a finally block. It does this because
 * BoundingBox.ToString follows the current culture while ToURLString does not.
 */
using System.Globalization;
using DataTypes;
using Xunit;

namespace Map.Tests
{
    public class GeoMathTests
    {
        [Fact]
        public void MercatorRoundTripsAndClipsAtThePolesAndTheDateLine()
        {
            double x, y, latitude, longitude;
            GeoMath.LatLonSpaceToMercatorSpace(47.6, -122.3, 12, out x, out y);
            GeoMath.MercatorSpaceToLatLonSpace(x, y, 12, out latitude, out longitude);
            // Precision 9 compares after rounding to nine decimals, so the level-12 pixel round
            // trip must lose less than that.
            Assert.Equal(47.6, latitude, 9);
            Assert.Equal(-122.3, longitude, 9);

            // Latitude 90 and longitude 180 lie past the projection's edge. At level 1 the asserts
            // expect them clipped to x 511 and y 0, and the latitude read back to be MaxLatitude
            // rather than 90.
            GeoMath.LatLonSpaceToMercatorSpace(90, 180, 1, out x, out y);
            Assert.Equal(511, x);
            Assert.Equal(0, y);
            GeoMath.MercatorSpaceToLatLonSpace(x, y, 1, out latitude, out longitude);
            Assert.Equal(GeoMath.MaxLatitude, latitude, 6);

            // Longitude -200 is clipped to x 0, and latitude -90 to the bottom row, 511.
            GeoMath.LatLonSpaceToMercatorSpace(-90, -200, 1, out x, out y);
            Assert.Equal(0, x);
            Assert.Equal(511, y);
        }

        [Fact]
        public void ViewBoxGivesBackItsCenterAndZoomAndTheBoundBoxFormsAgree()
        {
            BoundingBox bb = GeoMath.CenterPointZoomLevelToBoundingBox(47.6, -122.3, 12, 1024, 768);
            Assert.True(bb.SouthLatitude < 47.6 && 47.6 < bb.NorthLatitude && bb.WestLongitude < -122.3 && -122.3 < bb.EastLongitude);
            double latitude, longitude, zoom;
            GeoMath.BoundingBoxToCenterPointZoomLevel(bb, 1024, 768, out latitude, out longitude, out zoom);
            Assert.Equal(47.6, latitude, 9);
            Assert.Equal(-122.3, longitude, 9);
            Assert.Equal(12, zoom);

            BoundBox box = GeoMath.CenterPointZoomLevelToBoundBox(47.6, -122.3, 12, 1024, 768);
            // For the same centre, zoom and view size, both box types must hold the same four
            // edges.
            Assert.Equal(new[] { bb.NorthLatitude, bb.SouthLatitude, bb.EastLongitude, bb.WestLongitude }, new[] { box.North, box.South, box.East, box.West });
            double boxLatitude, boxLongitude, boxZoom;
            GeoMath.BoundBoxToCenterPointZoomLevel(box, 1024, 768, out boxLatitude, out boxLongitude, out boxZoom);
            Assert.Equal(new[] { latitude, longitude, zoom }, new[] { boxLatitude, boxLongitude, boxZoom });
            Assert.Equal(GeoMath.BoundingBoxToZoomLevel(bb, 1024, 768), GeoMath.BoundBoxToZoomLevel(box, 1024, 768));

            // The asserts expect the zoom to rise by one when the view doubles from 800×600 to
            // 1600×1200, and to fall by one when it halves to 400×300.
            Assert.Equal(13, GeoMath.AdjustZoomLevel(47.6, -122.3, 12, 800, 600, 1600, 1200));
            Assert.Equal(11, GeoMath.AdjustZoomLevel(47.6, -122.3, 12, 800, 600, 400, 300));
            // A box spanning nearly the whole world fits a 200×200 view at zoom 1.
            Assert.Equal(1, GeoMath.BoundBoxToZoomLevel(new BoundBox { North = 85, South = -85, West = -179, East = 179 }, 200, 200));
        }

        [Fact]
        public void DistanceIsGeodesicAlsoAlongTheEquatorSoABoxAroundItHasACenter()
        {
            Assert.InRange(GeoMath.Distance(47.6062, -122.3321, 45.5152, -122.6784), 233500, 234500);
            Assert.Equal(0, GeoMath.Distance(10, 20, 10, 20));
            // One degree of longitude along the equator, compared to two decimals.
            Assert.Equal(111319.49, GeoMath.Distance(0, 0, 0, 1), 2);

            double latitude, longitude, zoom;
            // A box straddling the equator and the prime meridian must give the centre 0, 0.
            GeoMath.BoundingBoxToCenterPointZoomLevel(new BoundingBox { SouthLatitude = -10, NorthLatitude = 10, WestLongitude = -20, EastLongitude = 20 }, 1024, 768, out latitude, out longitude, out zoom);
            Assert.Equal(0, latitude, 9);
            Assert.Equal(0, longitude, 9);
            Assert.InRange(zoom, 5, 6);
        }

        [Fact]
        public void PrintCenterClampsTheCallersBoxAndOnlyTheUrlFormIsCultureFree()
        {
            var box = new BoundBox { North = 89, South = -89, West = -10, East = 10 };
            // AdjustMapCenterLatitudeForPrint changes the box it is given. North 89 and South -89
            // are clamped to MaxLatitude and MinLatitude, and for this symmetric box the returned
            // centre is near 0.
            Assert.InRange(GeoMath.AdjustMapCenterLatitudeForPrint(box, 3), -0.1, 0.1);
            Assert.Equal(GeoMath.MaxLatitude, box.North);
            Assert.Equal(GeoMath.MinLatitude, box.South);

            // The asserts imply edges 8 and 12 from centre 10 and height 4, and edges 19 and 21
            // from centre 20 and width 2. ToURLString lists south, west, north and east.
            var bb = new BoundingBox(10, 20, 4, 2);
            var saved = CultureInfo.CurrentCulture;
            try
            {
                var comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
                comma.NumberFormat.NumberDecimalSeparator = ",";
                CultureInfo.CurrentCulture = comma;
                bb.NorthLatitude = 12.5;
                // With ',' as the decimal separator, ToURLString still writes 12.5, while ToString
                // writes 12,5, which reads as two values.
                Assert.Equal("8,19,12.5,21", bb.ToURLString());
                Assert.Equal("8,19,12,5,21", bb.ToString());
            }
            finally
            {
                CultureInfo.CurrentCulture = saved;
            }
        }
    }
}
