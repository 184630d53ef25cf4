// Stand-in for the map web services (the MapServices console server): the JSON replies it
// writes, in the format the app's Requests.MapSearch.SearchReply reads. It is not those services.
using System.Collections.Generic;

namespace MapServices
{
    /// <summary>
    /// A search reply, or an error reply (Error, BadId).
    /// </summary>
    public class SearchReply
    {
        public string Query { get; set; }

        public string ImpressionGuid { get; set; }

        public string AppNS { get; set; }

        public string Error { get; set; }

        public bool? BadId { get; set; }

        public List<PlaceReply> Locations { get; set; }

        public List<PlaceReply> Businesses { get; set; }

        public WeatherReply Weather { get; set; }

        public EventReply Event { get; set; }
    }

    public class PlaceReply
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public string Type { get; set; }

        public bool? Approximate { get; set; }

        public BoundaryReply Boundary { get; set; }

        public AddressReply Address { get; set; }

        public string Phone { get; set; }

        public string Website { get; set; }

        public List<CategoryReply> Categories { get; set; }

        public double? Rating { get; set; }

        public uint? ReviewCount { get; set; }

        /// <summary>
        /// Kilometres from the searched point.
        /// </summary>
        public double? Distance { get; set; }

        public string Hours { get; set; }

        public string EntityType { get; set; }

        public string Description { get; set; }
    }

    public class BoundaryReply
    {
        public double SouthLatitude { get; set; }

        public double WestLongitude { get; set; }

        public double NorthLatitude { get; set; }

        public double EastLongitude { get; set; }
    }

    public class AddressReply
    {
        public AddressReply(Address address)
        {
            this.AddressLine = address.AddressLine;
            this.Locality = address.Locality;
            this.AdminDistrict = address.AdminDistrict;
            this.AdminDistrictCode = address.AdminDistrictCode;
            this.PostalCode = address.PostalCode;
            this.CountryRegion = address.CountryRegion;
            this.CountryRegionIso = address.CountryRegionIso;
            this.FormattedAddress = address.Format();
        }

        public string AddressLine { get; set; }

        public string Locality { get; set; }

        public string AdminDistrict { get; set; }

        public string AdminDistrictCode { get; set; }

        public string PostalCode { get; set; }

        public string CountryRegion { get; set; }

        public string CountryRegionIso { get; set; }

        public string FormattedAddress { get; set; }
    }

    public class CategoryReply
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }

    public class WeatherReply
    {
        /// <summary>
        /// Degrees Fahrenheit.
        /// </summary>
        public double Temperature { get; set; }

        public string TempUnits { get; set; }

        public string Caption { get; set; }

        public string Icon { get; set; }
    }

    public class EventReply
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string DisplayDate { get; set; }

        public string Description { get; set; }

        public string PriceRange { get; set; }

        public string Website { get; set; }

        public AddressReply Address { get; set; }

        public List<string> Performers { get; set; }

        public List<string> Categories { get; set; }
    }
}
