// Stand-in for the map control library's VenueEntity, VenueAddress and VenueEntityType
// (Bing.Maps.VenueMaps); not that library. The entities are made from the venues of MapData.
namespace Bing.Maps.VenueMaps
{
    using Windows.UI;

    /// <summary>
    /// A place inside a venue (a shop, a room...), with its outline settings.
    /// </summary>
    public class VenueEntity
    {
        /// <summary>
        /// The entity's geometry id; -1 for a unit with no occupant.
        /// </summary>
        public int Id { get; internal set; }

        public string Name { get; internal set; }

        public VenueEntityType Type { get; internal set; }

        public string Description { get; private set; }

        public string BusinessId { get; internal set; }

        public string CategoryId { get; internal set; }

        public string CategoryName { get; private set; }

        public string PhoneNumber { get; internal set; }

        public VenueAddress Address { get; private set; }

        public Location Location { get; internal set; }

        public LocationCollection Outline { get; private set; }

        public Floor Floor { get; internal set; }

        public string FloorName { get; private set; }

        public bool Highlighted { get; private set; }

        public Color FillColor { get; set; }

        public Color LineColor { get; set; }

        public Color HighlightColor { get; set; }

        public double LineWidth { get; set; }

        /// <summary>
        /// Marks the entity's outline as highlighted; HideOutline clears the mark.
        /// </summary>
        public void ShowOutline()
        {
            this.Highlighted = true;
        }

        public void HideOutline()
        {
            this.Highlighted = false;
        }
    }

    public class VenueAddress : MapAddress
    {
        internal VenueAddress(string addressLine, string locality, string adminDistrict, string postalCode, string countryRegionCode)
        {
            this.AddressLine = addressLine;
            this.Locality = locality;
            this.AdminDistrict = adminDistrict;
            this.PostalCode = postalCode;
            this.CountryRegionCode = countryRegionCode;
        }
    }

    public enum VenueEntityType
    {
        Unknown,
        AccessibleEntrance,
        AirportGroundTransportation,
        ATM,
        BabyChangingFacilities,
        Ballroom,
        BallroomDivision,
        Concourse,
        Display,
        ElevatedTrain,
        Floor,
        Footprint,
        Grass,
        Object,
        LondonUndergroundEntrance,
        ParkingArea,
        PublicArea,
        Railroad,
        Room,
        SecureArea,
        SecurityLine,
        Shop,
        ShopFood,
        SpecialArea,
        SpecialRoom,
        Subway,
        Terminal,
        Text,
        TicketVendingMachine,
        Transportation,
        VenuePatio,
        BusinessArea,
        OpeningSpace
    }
}
