// Stand-in for the map web services (the MapServices console server): the location offset
// service, which tells where a point lies on map data drawn with a shifted datum. The shift
// here is a smooth made-up function of the point inside a box around China and none outside;
// it is not the real datum shift and this is not that service.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;

namespace MapServices
{
    public static class LocationOffset
    {
        private const double MetresPerDegree = 111320;

        /// <summary>
        /// The error the single-point answer admits, in metres.
        /// </summary>
        private const double SingleAccuracyMetres = 1;

        private const int MaxCellsPerSide = 32;

        /// <summary>
        /// locationoffset/single?lat=..&amp;lon=..: the shifted point, the radius within which the
        /// shift changes by less than the accuracy, and the accuracy (the reply
        /// Requests.LocationOffset.SingleLocationOffsetResult reads).
        /// </summary>
        public static Reply Single(NameValueCollection query)
        {
            double latitude = MapServer.ParseDouble(query["lat"], double.NaN);
            double longitude = MapServer.ParseDouble(query["lon"], double.NaN);
            if (double.IsNaN(latitude) || double.IsNaN(longitude) || Math.Abs(latitude) > 90 || Math.Abs(longitude) > 180)
            {
                return MapServer.Error(400, "lat and lon are missing or out of range.");
            }

            double[] offset = Offset(latitude, longitude);

            // How fast the shift changes around the point, in metres per metre.
            const double Step = 0.001;
            double change = Math.Max(
                Metres(latitude, Difference(Offset(latitude + Step, longitude), offset)),
                Metres(latitude, Difference(Offset(latitude, longitude + Step), offset))) / (Step * MetresPerDegree);
            double tolerance = change > 0 ? Math.Min(100000, SingleAccuracyMetres / change) : 100000;

            return MapServer.Json(200, new
            {
                latitude = latitude + offset[0],
                longitude = longitude + offset[1],
                maxTolerance = Math.Round(tolerance, 1),
                accuracy = SingleAccuracyMetres
            });
        }

        /// <summary>
        /// locationoffset/multi?trlat=..&amp;trlon=..&amp;bllat=..&amp;bllon=..&amp;offset=metres: the
        /// rectangle split into equal cells, halved until the shift varies within each cell by no
        /// more than the asked metres (or 32 cells a side); each cell carries the shift at its
        /// center and how far the shift within it may differ from that (the reply
        /// Requests.LocationOffset.MultiLocationOffsetResult reads).
        /// </summary>
        public static Reply Multi(NameValueCollection query)
        {
            double north = MapServer.ParseDouble(query["trlat"], double.NaN);
            double east = MapServer.ParseDouble(query["trlon"], double.NaN);
            double south = MapServer.ParseDouble(query["bllat"], double.NaN);
            double west = MapServer.ParseDouble(query["bllon"], double.NaN);
            double wanted = MapServer.ParseDouble(query["offset"], 10);
            if (double.IsNaN(north) || double.IsNaN(east) || double.IsNaN(south) || double.IsNaN(west) || north < south || east < west)
            {
                return MapServer.Error(400, "trlat, trlon, bllat and bllon must give a rectangle.");
            }

            int cells = 1;
            List<object> grid = Grid(south, west, north, east, cells, out double worst);
            while (worst > wanted && cells < MaxCellsPerSide)
            {
                cells *= 2;
                grid = Grid(south, west, north, east, cells, out worst);
            }

            return MapServer.Json(200, new { gridCells = grid });
        }

        private static List<object> Grid(double south, double west, double north, double east, int cells, out double worst)
        {
            var grid = new List<object>();
            double height = (north - south) / cells;
            double width = (east - west) / cells;
            worst = 0;
            for (int row = 0; row < cells; row++)
            {
                for (int column = 0; column < cells; column++)
                {
                    double bottom = south + (row * height);
                    double left = west + (column * width);
                    double centerLatitude = bottom + (height / 2);
                    double centerLongitude = left + (width / 2);
                    double[] center = Offset(centerLatitude, centerLongitude);

                    double spread = 0;
                    foreach (double[] corner in new[] { new[] { bottom, left }, new[] { bottom, left + width }, new[] { bottom + height, left }, new[] { bottom + height, left + width } })
                    {
                        spread = Math.Max(spread, Metres(centerLatitude, Difference(Offset(corner[0], corner[1]), center)));
                    }

                    worst = Math.Max(worst, spread);
                    grid.Add(new
                    {
                        topRightLatitude = bottom + height,
                        topRightLongitude = left + width,
                        bottomLeftLatitude = bottom,
                        bottomLeftLongitude = left,
                        offsetLatitude = center[0],
                        offsetLongitude = center[1],
                        achievedLocationOffsetInMeters = Math.Round(spread, 2)
                    });
                }
            }

            return grid;
        }

        /// <summary>
        /// The shift in degrees (latitude, longitude) of a point: a few hundred metres north-east,
        /// varying smoothly with the position, inside 18..54 N, 73..135 E; none elsewhere.
        /// </summary>
        private static double[] Offset(double latitude, double longitude)
        {
            if (latitude < 18 || latitude > 54 || longitude < 73 || longitude > 135)
            {
                return new[] { 0.0, 0.0 };
            }

            double a = longitude * Math.PI / 9;
            double b = latitude * Math.PI / 9;
            return new[]
            {
                0.0025 + (0.001 * Math.Sin(a) * Math.Cos(b)),
                0.0050 + (0.001 * Math.Cos(a) * Math.Sin(b * 1.5))
            };
        }

        private static double[] Difference(double[] first, double[] second)
        {
            return new[] { first[0] - second[0], first[1] - second[1] };
        }

        /// <summary>
        /// The length in metres of a shift in degrees at the latitude.
        /// </summary>
        private static double Metres(double latitude, double[] shift)
        {
            double north = shift[0] * MetresPerDegree;
            double east = shift[1] * MetresPerDegree * Math.Cos(latitude * Math.PI / 180);
            return Math.Sqrt((north * north) + (east * east));
        }
    }
}
