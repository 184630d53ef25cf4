// Stand-in for the map control library's LocationRect and LocationRectCollection types
// (Bing.Maps). It is not that library: a geographic bounding box with its bounds math.
namespace Bing.Maps
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// A bounding box given by its north and south latitudes and its west and east longitudes.
    /// A box that crosses the date line has an East smaller than its West; its Width still counts
    /// eastward from West, so West + Width is then more than 180.
    /// </summary>
    public class LocationRect
    {
        public LocationRect()
        {
        }

        public LocationRect(double north, double west, double south, double east)
        {
            this.North = north;
            this.West = west;
            this.South = south;
            this.East = east;
        }

        public double North { get; private set; }

        public double South { get; private set; }

        public double West { get; private set; }

        public double East { get; private set; }

        public Location Northwest
        {
            get { return new Location(this.North, this.West); }
        }

        public Location Southeast
        {
            get { return new Location(this.South, this.East); }
        }

        /// <summary>
        /// Longitude span in degrees, counted eastward from West (0 to 360). Setting it keeps the
        /// center.
        /// </summary>
        public double Width
        {
            get
            {
                double width = this.East - this.West;
                return width < 0 ? width + 360 : width;
            }

            set
            {
                double centerLongitude = this.Center.Longitude;
                this.SetLongitudes(centerLongitude, value);
            }
        }

        /// <summary>
        /// Latitude span in degrees. Setting it keeps the center.
        /// </summary>
        public double Height
        {
            get
            {
                return this.North - this.South;
            }

            set
            {
                double centerLatitude = (this.North + this.South) / 2;
                this.North = centerLatitude + (value / 2);
                this.South = centerLatitude - (value / 2);
            }
        }

        /// <summary>
        /// The middle of the box. Setting it moves the box and keeps its width and height.
        /// </summary>
        public Location Center
        {
            get
            {
                return new Location((this.North + this.South) / 2, Location.NormalizeLongitude(this.West + (this.Width / 2)));
            }

            set
            {
                double width = this.Width;
                double height = this.Height;
                this.North = value.Latitude + (height / 2);
                this.South = value.Latitude - (height / 2);
                this.SetLongitudes(value.Longitude, width);
            }
        }

        /// <summary>
        /// True when the location lies inside the box or on its edge, across the date line too.
        /// </summary>
        public bool Contains(Location location)
        {
            if (location == null || location.Latitude > this.North || location.Latitude < this.South)
            {
                return false;
            }

            double width = this.Width;
            if (width >= 360)
            {
                return true;
            }

            double offset = (((Location.NormalizeLongitude(location.Longitude) - this.West) % 360) + 360) % 360;
            return offset <= width;
        }

        /// <summary>
        /// The smallest box around the locations. Its longitude span is the circle less the
        /// widest gap between the locations, so points on both sides of the date line give a box
        /// that crosses it.
        /// </summary>
        internal static LocationRect FromLocations(IEnumerable<Location> locations)
        {
            List<Location> points = locations.Where(location => location != null).ToList();
            if (points.Count == 0)
            {
                return new LocationRect();
            }

            double north = points.Max(location => location.Latitude);
            double south = points.Min(location => location.Latitude);
            List<double> longitudes = points.Select(location => Location.NormalizeLongitude(location.Longitude)).OrderBy(longitude => longitude).ToList();

            // The widest gap runs from the last longitude around the date line to the first one,
            // unless a wider gap lies between two neighbours.
            double widestGap = longitudes[0] + 360 - longitudes[longitudes.Count - 1];
            double west = longitudes[0];
            double east = longitudes[longitudes.Count - 1];
            for (int i = 1; i < longitudes.Count; i++)
            {
                double gap = longitudes[i] - longitudes[i - 1];
                if (gap > widestGap)
                {
                    widestGap = gap;
                    west = longitudes[i];
                    east = longitudes[i - 1];
                }
            }

            return new LocationRect(north, west, south, east);
        }

        private void SetLongitudes(double centerLongitude, double width)
        {
            if (width >= 360)
            {
                this.West = -180;
                this.East = 180;
                return;
            }

            this.West = Location.NormalizeLongitude(centerLongitude - (width / 2));
            this.East = Location.NormalizeLongitude(centerLongitude + (width / 2));
        }
    }

    /// <summary>
    /// A list of bounding boxes, e.g. the areas a tile layer covers.
    /// </summary>
    public class LocationRectCollection : List<LocationRect>
    {
    }
}
