using Utils;

namespace DataTypes.Directions
{
    /// <summary>
    /// One choice of a disambiguation list: a place found for a route end, with the address line
    /// shown under its name. Its point is the place's routable point when it has one, so picking
    /// it routes to where the search said to.
    /// </summary>
    public class DisambiguationData : Place
    {
        private string addressLine;

        public DisambiguationData()
            : base(PlaceType.Disambiguation)
        {
        }

        public DisambiguationData(Place place, string addressLine)
            : base(PlaceType.Disambiguation)
        {
            this.Name = place.Name;
            this.LatLong = place.RoutableLatLong ?? place.LatLong;
            this.RoutableLatLong = place.RoutableLatLong;
            this.AddressLine = addressLine;
        }

        public string AddressLine
        {
            get { return this.addressLine; }
            set { this.SetProperty(ref this.addressLine, value); }
        }
    }
}
