// Stand-in for the map control library's VenueManager and its event argument types
// (Bing.Maps.VenueMaps); not that library. Its venue maps are those of MapData; the map hands it
// its taps.
namespace Bing.Maps.VenueMaps
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Indoor maps of the map: the active venue and its events.
    /// </summary>
    public class VenueManager
    {
        private VenueMap activeVenue;

        public event EventHandler<ActiveVenueChangedEventArgs> ActiveVenueChanged;

        /// <summary>
        /// Raised when a venue outline is tapped.
        /// </summary>
        public event EventHandler<VenueEventArgs> VenueTapped;

        /// <summary>
        /// Raised when an entity of the active venue is tapped.
        /// </summary>
        public event EventHandler<VenueEntityEventArgs> VenueEntityTapped;

        /// <summary>
        /// The venue the map shows. Setting another venue (or null) raises ActiveVenueChanged.
        /// </summary>
        public VenueMap ActiveVenue
        {
            get
            {
                return this.activeVenue;
            }

            set
            {
                if (this.activeVenue == value)
                {
                    return;
                }

                this.activeVenue = value;
                this.ActiveVenueChanged?.Invoke(this, new ActiveVenueChangedEventArgs());
            }
        }

        public bool ShowFloorControl { get; set; }

        public bool UseDefaultVenueOutline { get; set; }

        public bool UseDefaultVenueTooltip { get; set; }

        /// <summary>
        /// A new venue map of the venue with the id, on its default floor; null when there is no
        /// such venue.
        /// </summary>
        public Task<VenueMap> CreateVenueMapAsync(string venueId)
        {
            return Task.FromResult(MapData.Venues().FirstOrDefault(venue => venue.Id == venueId));
        }

        /// <summary>
        /// A tap of the map at the location. In the active venue's bounds, an entity of its
        /// active floor that isNear holds for raises VenueEntityTapped. Otherwise, in the bounds
        /// of another venue, VenueTapped is raised and that venue becomes the active one. Returns
        /// the raised event's Handled, or null when none was raised.
        /// </summary>
        internal bool? Tap(Location location, Func<Location, bool> isNear)
        {
            VenueMap active = this.ActiveVenue;
            VenueEntity entity = active == null || !active.Bounds.Contains(location)
                ? null
                : active.Floors[active.ActiveFloor].VenueEntities.FirstOrDefault(item => isNear(item.Location));
            if (entity != null)
            {
                var entityArgs = new VenueEntityEventArgs { VenueEntity = entity };
                this.VenueEntityTapped?.Invoke(this, entityArgs);
                return entityArgs.Handled;
            }

            VenueMap venue = MapData.Venues().FirstOrDefault(item => item.Bounds.Contains(location) && (active == null || item.Id != active.Id));
            if (venue == null)
            {
                return null;
            }

            var args = new VenueEventArgs();
            this.VenueTapped?.Invoke(this, args);
            this.ActiveVenue = venue;
            return args.Handled;
        }
    }

    public class ActiveVenueChangedEventArgs
    {
    }

    public class VenueEventArgs
    {
        public bool Handled { get; set; }
    }

    public class VenueEntityEventArgs
    {
        public VenueEntity VenueEntity { get; internal set; }

        public bool Handled { get; set; }
    }
}
