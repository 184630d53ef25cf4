// Stand-in for the map control library's VenueMap, Floor and FloorCollection types
// (Bing.Maps.VenueMaps); not that library. No venue data exists here, so none is ever made; these
// are the shapes the app reads.
namespace Bing.Maps.VenueMaps
{
    using System.Collections.Generic;

    /// <summary>
    /// An indoor map of a venue (e.g. a mall or an airport) with its floors.
    /// </summary>
    public class VenueMap
    {
        public string Id { get; private set; }

        public string Name { get; private set; }

        public string Type { get; private set; }

        public string BusinessId { get; private set; }

        public string PhoneNumber { get; private set; }

        public VenueAddress Address { get; private set; }

        public Location Location { get; private set; }

        public LocationRect Bounds { get; private set; }

        public FloorCollection Floors { get; private set; }

        public int DefaultFloor { get; private set; }

        /// <summary>
        /// Index into Floors of the floor the map shows.
        /// </summary>
        public int ActiveFloor { get; set; }
    }

    public class Floor
    {
        public int Index { get; private set; }

        public string DisplayName { get; private set; }

        public IReadOnlyList<VenueEntity> VenueEntities { get; private set; }
    }

    public class FloorCollection : List<Floor>
    {
    }
}
