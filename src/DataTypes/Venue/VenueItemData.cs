using DataTypes.MapSearch;
using Utils;

namespace DataTypes.Venue
{
    /// <summary>
    /// A place inside a venue (e.g. a shop in a mall), on one of the venue's floors.
    /// Map.MapControl.VenueItemData fills it from the venue map.
    /// </summary>
    public class VenueItemData : BusinessData
    {
        private int floorIndex;
        private int floorCount;
        private int geometryId;
        private string floorName;
        private string businessId;
        private string categoryName;
        private string categoryId;
        private string venueId;

        public override PlaceType Kind
        {
            get { return PlaceType.VenueItem; }
        }

        /// <summary>
        /// The business's phone number (Phonenumber under the venue's name for it).
        /// </summary>
        public string PhoneNumber
        {
            get
            {
                return this.Phonenumber;
            }

            set
            {
                if (this.Phonenumber != value)
                {
                    this.Phonenumber = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public int FloorIndex
        {
            get { return this.floorIndex; }
            set { this.SetProperty(ref this.floorIndex, value); }
        }

        /// <summary>
        /// The number of floors of the venue.
        /// </summary>
        public int FloorCount
        {
            get { return this.floorCount; }
            set { this.SetProperty(ref this.floorCount, value); }
        }

        /// <summary>
        /// Id of the place's outline on the venue map; -1 for a unit with no occupant.
        /// </summary>
        public int GeometryId
        {
            get { return this.geometryId; }
            set { this.SetProperty(ref this.geometryId, value); }
        }

        public string FloorName
        {
            get { return this.floorName; }
            set { this.SetProperty(ref this.floorName, value); }
        }

        /// <summary>
        /// The search service's id of the business the place is; empty for an empty unit.
        /// </summary>
        public string BusinessId
        {
            get { return this.businessId; }
            set { this.SetProperty(ref this.businessId, value); }
        }

        public string CategoryName
        {
            get { return this.categoryName; }
            set { this.SetProperty(ref this.categoryName, value); }
        }

        public string CategoryId
        {
            get { return this.categoryId; }
            set { this.SetProperty(ref this.categoryId, value); }
        }

        /// <summary>
        /// Id of the venue the place is in.
        /// </summary>
        public string VenueId
        {
            get { return this.venueId; }
            set { this.SetProperty(ref this.venueId, value); }
        }
    }
}
