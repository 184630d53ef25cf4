using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Requests.MapSearch
{
    /// <summary>
    /// The JSON reply of the map search services (search, geocode, details, nearby,
    /// suggestions, event details, weather), read with DataContractJsonSerializer:
    /// <code>
    /// { "query": "pike place", "impressionGuid": "…", "appNS": "…",
    ///   "locations": [ place… ], "businesses": [ place… ],
    ///   "weather": { … }, "event": { … } }
    /// </code>
    /// An error reply (any status but 2xx) is { "error": "what went wrong", "badId": true }, with
    /// badId true only when the key or application id was refused. Every member may be missing.
    /// </summary>
    [DataContract]
    public class SearchReply
    {
        /// <summary>
        /// The searched text as the service understood it; it names the result set.
        /// </summary>
        [DataMember(Name = "query")]
        public string Query { get; set; }

        [DataMember(Name = "impressionGuid")]
        public string ImpressionGuid { get; set; }

        [DataMember(Name = "appNS")]
        public string AppNS { get; set; }

        [DataMember(Name = "badId")]
        public bool BadId { get; set; }

        [DataMember(Name = "locations")]
        public List<PlaceReply> Locations { get; set; }

        [DataMember(Name = "businesses")]
        public List<PlaceReply> Businesses { get; set; }

        [DataMember(Name = "weather")]
        public WeatherReply Weather { get; set; }

        [DataMember(Name = "event")]
        public EventReply Event { get; set; }
    }

    /// <summary>
    /// A location or business of a search reply:
    /// <code>
    /// { "id": "YP1007", "name": "Harbor Steps Cafe", "latitude": 47.6076, "longitude": -122.3381,
    ///   "type": "PopulatedPlace", "approximate": false,
    ///   "boundary": { "southLatitude": …, "westLongitude": …, "northLatitude": …, "eastLongitude": … },
    ///   "address": { … }, "phone": "…", "website": "http://…",
    ///   "categories": [ { "id": "1002", "name": "Cafes" } ], "rating": 4.5, "reviewCount": 120,
    ///   "distance": 1.2, "hours": "07:00-19:00", "entityType": "YPID", "description": "…" }
    /// </code>
    /// Locations use type (the kind of place: StreetAddress, PopulatedPlace, Admin1, PostCode,
    /// Country), approximate (the place matches only part of the query) and boundary.
    /// Businesses use phone, website, categories, rating, reviewCount and hours; distance is in
    /// kilometres from the searched point, when there was one. entityType is set on suggestions
    /// only ("YPID" for a business, "EventId" for an event), with description (an event's date).
    /// </summary>
    [DataContract]
    public class PlaceReply
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "latitude")]
        public double Latitude { get; set; }

        [DataMember(Name = "longitude")]
        public double Longitude { get; set; }

        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "approximate")]
        public bool Approximate { get; set; }

        [DataMember(Name = "boundary")]
        public global::Map.BoundingBox Boundary { get; set; }

        [DataMember(Name = "address")]
        public AddressReply Address { get; set; }

        [DataMember(Name = "phone")]
        public string Phone { get; set; }

        [DataMember(Name = "website")]
        public string Website { get; set; }

        [DataMember(Name = "categories")]
        public List<CategoryReply> Categories { get; set; }

        [DataMember(Name = "rating")]
        public double Rating { get; set; }

        [DataMember(Name = "reviewCount")]
        public uint ReviewCount { get; set; }

        [DataMember(Name = "distance")]
        public double Distance { get; set; }

        [DataMember(Name = "hours")]
        public string Hours { get; set; }

        [DataMember(Name = "entityType")]
        public string EntityType { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }
    }

    /// <summary>
    /// The address of a place or event:
    /// <code>
    /// { "addressLine": "1912 Pike Pl", "locality": "Seattle", "adminDistrict": "Washington",
    ///   "adminDistrictCode": "WA", "postalCode": "98101", "countryRegion": "United States",
    ///   "countryRegionIso": "US", "formattedAddress": "1912 Pike Pl, Seattle, WA 98101" }
    /// </code>
    /// </summary>
    [DataContract]
    public class AddressReply
    {
        [DataMember(Name = "addressLine")]
        public string AddressLine { get; set; }

        [DataMember(Name = "locality")]
        public string Locality { get; set; }

        [DataMember(Name = "adminDistrict")]
        public string AdminDistrict { get; set; }

        [DataMember(Name = "adminDistrictCode")]
        public string AdminDistrictCode { get; set; }

        [DataMember(Name = "postalCode")]
        public string PostalCode { get; set; }

        [DataMember(Name = "countryRegion")]
        public string CountryRegion { get; set; }

        [DataMember(Name = "countryRegionIso")]
        public string CountryRegionIso { get; set; }

        [DataMember(Name = "formattedAddress")]
        public string FormattedAddress { get; set; }
    }

    /// <summary>
    /// A category of a business: { "id": "1002", "name": "Cafes" }; the ids are those of the
    /// configuration's NearbyFilters (CID, MID).
    /// </summary>
    [DataContract]
    public class CategoryReply
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// The current weather at a point:
    /// { "temperature": 54.5, "tempUnits": "F", "caption": "Mild", "icon": "http://…" },
    /// the temperature in degrees Fahrenheit.
    /// </summary>
    [DataContract]
    public class WeatherReply
    {
        [DataMember(Name = "temperature")]
        public double Temperature { get; set; }

        [DataMember(Name = "tempUnits")]
        public string TempUnits { get; set; }

        [DataMember(Name = "caption")]
        public string Caption { get; set; }

        [DataMember(Name = "icon")]
        public string Icon { get; set; }
    }

    /// <summary>
    /// The details of an event:
    /// <code>
    /// { "id": "EV4001", "name": "…", "displayDate": "Sat 14 June, 20:00", "description": "…",
    ///   "priceRange": "$20-$45", "website": "http://…", "address": { … },
    ///   "performers": [ "…" ], "categories": [ "Music" ] }
    /// </code>
    /// </summary>
    [DataContract]
    public class EventReply
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "displayDate")]
        public string DisplayDate { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "priceRange")]
        public string PriceRange { get; set; }

        [DataMember(Name = "website")]
        public string Website { get; set; }

        [DataMember(Name = "address")]
        public AddressReply Address { get; set; }

        [DataMember(Name = "performers")]
        public List<string> Performers { get; set; }

        [DataMember(Name = "categories")]
        public List<string> Categories { get; set; }
    }
}
