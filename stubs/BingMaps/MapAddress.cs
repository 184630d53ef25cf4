// Stand-in for the map control library's MapAddress type (Bing.Maps); not that library.
namespace Bing.Maps
{
    /// <summary>
    /// A postal address as the map's services give it (e.g. a venue's address).
    /// </summary>
    public class MapAddress
    {
        public string AddressLine { get; protected set; }

        public string Locality { get; protected set; }

        public string AdminDistrict { get; protected set; }

        public string PostalCode { get; protected set; }

        public string CountryRegionCode { get; protected set; }
    }
}
