// Stand-in for the map control library's VenueManager and its event argument types
// (Bing.Maps.VenueMaps); not that library. There is no venue data here: no venue map can be
// created and no venue is ever tapped.
namespace Bing.Maps.VenueMaps
{
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Indoor maps of the map: the active venue and its events.
    /// </summary>
    public class VenueManager
    {
        private VenueMap activeVenue;

        public event EventHandler<ActiveVenueChangedEventArgs> ActiveVenueChanged;

        /// <summary>
        /// Raised when a venue outline is tapped. Never raised: there are no venues here.
        /// </summary>
        public event EventHandler<VenueEventArgs> VenueTapped;

        /// <summary>
        /// Raised when an entity of the active venue is tapped. Never raised: there are no venues
        /// here.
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
        /// The venue map with the id. No venue data exists here, so the result is null.
        /// </summary>
        public Task<VenueMap> CreateVenueMapAsync(string venueId)
        {
            return Task.FromResult<VenueMap>(null);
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
        public VenueEntity VenueEntity { get; private set; }

        public bool Handled { get; set; }
    }
}
