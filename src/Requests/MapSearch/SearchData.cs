using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using DataTypes;
using DataTypes.MapSearch;
using DataTypes.Suggests;
using Utils;

namespace Requests.MapSearch
{
    /// <summary>
    /// A map search reply (see SearchReply for the JSON) read into the app's model: the
    /// locations as LocationData, the businesses as BusinessData (SuggestsBusinessData for
    /// suggestions), the weather and the event details.
    /// After a successful reply ActiveData holds the result list (empty when nothing was found);
    /// after a failed one, or without a reply, ActiveData is null and the lists are empty.
    /// </summary>
    public class SearchData : Bindable
    {
        /// <summary>
        /// Reads the response; null, or a reply without a body, gives an empty failed result.
        /// A body that is not a search reply throws SerializationException.
        /// </summary>
        public SearchData(HttpResponseMessage response)
        {
            this.Locations = new List<LocationData>();
            this.Businesses = new List<BusinessData>();

            if (response == null || response.Content == null)
            {
                return;
            }

            SearchReply reply;
            using (var stream = response.Content.ReadAsStream())
            {
                reply = (SearchReply)new DataContractJsonSerializer(typeof(SearchReply)).ReadObject(stream);
            }

            this.ImpressionGuid = reply.ImpressionGuid;
            this.AppNS = reply.AppNS;
            this.BadId = reply.BadId;

            if (reply.Locations != null)
            {
                this.Locations.AddRange(reply.Locations.Select((item, index) => ReadLocation(item, index)));
            }

            if (reply.Businesses != null)
            {
                this.Businesses.AddRange(reply.Businesses.Select((item, index) => ReadBusiness(item, index)));
            }

            if (reply.Weather != null)
            {
                this.WeatherDataItem = new WeatherItemData
                {
                    Temperature = reply.Weather.Temperature,
                    TempUnits = reply.Weather.TempUnits,
                    Caption = reply.Weather.Caption,
                    Icon = reply.Weather.Icon
                };
            }

            if (reply.Event != null)
            {
                this.EnhancedEventsData = ReadEvent(reply.Event);
            }

            if (response.IsSuccessStatusCode)
            {
                // Businesses take precedence over locations, as in the result lists.
                List<Place> places = this.Businesses.Count > 0 ? this.Businesses.Cast<Place>().ToList() : this.Locations.Cast<Place>().ToList();
                this.ActiveData = new SearchResultSet(reply.Query, places);
            }
        }

        public List<LocationData> Locations { get; private set; }

        public List<BusinessData> Businesses { get; private set; }

        /// <summary>
        /// The result list of a successful reply; null after a failure.
        /// </summary>
        public SearchResultSet ActiveData { get; private set; }

        /// <summary>
        /// The impression id the service answered for.
        /// </summary>
        public string ImpressionGuid { get; private set; }

        /// <summary>
        /// The instrumentation namespace of the reply.
        /// </summary>
        public string AppNS { get; private set; }

        /// <summary>
        /// True when the service refused the key or application id.
        /// </summary>
        public bool BadId { get; private set; }

        public WeatherItemData WeatherDataItem { get; private set; }

        public EventDetailsData EnhancedEventsData { get; private set; }

        private static LocationData ReadLocation(PlaceReply item, int index)
        {
            var location = new LocationData
            {
                EntityId = item.Id,
                Name = item.Name,
                Index = index,
                LatLong = new GeoPoint { Latitude = item.Latitude, Longitude = item.Longitude },
                RoutableLatLong = new GeoPoint { Latitude = item.Latitude, Longitude = item.Longitude },
                IsLocationApproximate = item.Approximate,
                Notes = ReadEntities(item)
            };

            if (item.Boundary != null)
            {
                location.Boundary = new BoundBox
                {
                    South = item.Boundary.SouthLatitude,
                    West = item.Boundary.WestLongitude,
                    North = item.Boundary.NorthLatitude,
                    East = item.Boundary.EastLongitude
                };
            }

            if (item.Address != null)
            {
                location.SingleLineAddress = item.Address.FormattedAddress;
            }

            return location;
        }

        /// <summary>
        /// The named entities of a location, its own kind first (EnhancedDetailsMapSearchHelper
        /// reads the first one), then its address parts from the street to the country.
        /// </summary>
        private static Annotations ReadEntities(PlaceReply item)
        {
            var notes = new Annotations();
            AddressReply address = item.Address ?? new AddressReply();
            var entities = new List<EntityItem>
            {
                NewEntity("StreetAddress", address.AddressLine, null, null),
                NewEntity("PopulatedPlace", address.Locality, null, null),
                NewEntity("Admin1", address.AdminDistrict, "Abbreviation", address.AdminDistrictCode),
                NewEntity("PostCode", address.PostalCode, null, null),
                NewEntity("Country", address.CountryRegion, "ISOCode", address.CountryRegionIso)
            };

            EntityItem own = entities.FirstOrDefault(entity => entity != null && entity.EntityType == item.Type);
            if (own != null)
            {
                notes.NamedEntities.Add(own);
            }

            notes.NamedEntities.AddRange(entities.Where(entity => entity != null && entity != own));
            return notes;
        }

        private static EntityItem NewEntity(string type, string name, string otherKey, string otherName)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            var entity = new EntityItem { EntityType = type };
            entity.NameList.Add(new KeyValuePair<string, string>("DefaultName", name));
            if (!string.IsNullOrEmpty(otherName))
            {
                entity.NameList.Add(new KeyValuePair<string, string>(otherKey, otherName));
            }

            return entity;
        }

        private static BusinessData ReadBusiness(PlaceReply item, int index)
        {
            BusinessData business;
            if (!string.IsNullOrEmpty(item.EntityType))
            {
                business = new SuggestsBusinessData
                {
                    EntityType = item.EntityType,
                    Description = item.Description
                };
            }
            else
            {
                business = new BusinessData();
            }

            business.EntityId = item.Id;
            business.Name = item.Name;
            business.Index = index;
            business.LatLong = new GeoPoint { Latitude = item.Latitude, Longitude = item.Longitude };
            business.RoutableLatLong = new GeoPoint { Latitude = item.Latitude, Longitude = item.Longitude };
            business.Phonenumber = item.Phone;
            business.URL = item.Website;
            business.DisplayURL = item.Website;
            business.AggregrateRating = item.Rating;
            business.ReviewCount = item.ReviewCount;
            business.Distance = item.Distance;
            business.HoursOfOperation = item.Hours;
            if (item.Categories != null)
            {
                business.CategoryDetails = item.Categories.Select(category => new CategoryDetail { CategoryId = category.Id, CategoryName = category.Name }).ToList();
            }

            if (item.Address != null)
            {
                business.AddressLine = item.Address.AddressLine;
                business.City = item.Address.Locality;
                business.Subdivision = item.Address.AdminDistrictCode ?? item.Address.AdminDistrict;
                business.Postal = item.Address.PostalCode;
                // The ISO code is the key of the address formats (BusinessRegionCodes).
                business.Country = item.Address.CountryRegionIso ?? item.Address.CountryRegion;
                business.SingleLineAddress = item.Address.FormattedAddress;
            }

            return business;
        }

        private static EventDetailsData ReadEvent(EventReply item)
        {
            var details = new EventDetailsData
            {
                EventName = item.Name,
                DisplayDate = item.DisplayDate,
                Description = item.Description,
                PriceRange = item.PriceRange,
                OfficialUrl = item.Website,
                Performers = item.Performers,
                Categories = item.Categories
            };

            if (item.Address != null)
            {
                details.AddressLine = item.Address.AddressLine;
                details.City = item.Address.Locality;
                details.Subdivision = item.Address.AdminDistrictCode ?? item.Address.AdminDistrict;
                details.Postal = item.Address.PostalCode;
                details.Country = item.Address.CountryRegionIso ?? item.Address.CountryRegion;
                details.SingleLineAddress = item.Address.FormattedAddress;
            }

            return details;
        }
    }
}
