// Stand-in for the map control library's VenueMap, Floor and FloorCollection types
// (Bing.Maps.VenueMaps); not that library. They are made from the venues of MapData, with the
// members the app reads.
namespace Bing.Maps.VenueMaps
{
    using System.Collections.Generic;

    /// <summary>
    /// An indoor map of a venue (e.g. a mall or an airport) with its floors.
    /// </summary>
    public class VenueMap
    {
        public string Id { get; internal set; }

        public string Name { get; internal set; }

        public string Type { get; internal set; }

        public string BusinessId { get; internal set; }

        public string PhoneNumber { get; internal set; }

        public VenueAddress Address { get; internal set; }

        public Location Location { get; internal set; }

        public LocationRect Bounds { get; internal set; }

        public FloorCollection Floors { get; internal set; }

        public int DefaultFloor { get; internal set; }

        /// <summary>
        /// Index into Floors of the floor the map shows.
        /// </summary>
        public int ActiveFloor { get; set; }
    }

    public class Floor
    {
        public int Index { get; internal set; }

        public string DisplayName { get; internal set; }

        public IReadOnlyList<VenueEntity> VenueEntities { get; internal set; }
    }

    public class FloorCollection : List<Floor>
    {
    }
}
