// Stand-in for the map web services (the MapServices console server): the place data it
// answers from and the matching and distance rules of its answers. It is not those services.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace MapServices
{
    /// <summary>
    /// The places of places.json: locations (cities, regions, countries, post codes, street
    /// addresses), businesses and events, with the category names, category id aliases,
    /// suggestion keywords, served countries and the caller's country.
    /// </summary>
    public class PlaceStore
    {
        public Dictionary<string, string> Categories { get; set; }

        public Dictionary<string, string> CategoryAliases { get; set; }

        public Dictionary<string, List<string>> SuggestKeywords { get; set; }

        public List<string> ServedCountries { get; set; }

        /// <summary>
        /// The country of this machine, for a geo-block check that names no region.
        /// </summary>
        public string CallerCountry { get; set; }

        public List<Place> Places { get; set; }

        public static PlaceStore Load(string path)
        {
            var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
            PlaceStore store = JsonSerializer.Deserialize<PlaceStore>(File.ReadAllText(path), options);
            foreach (Place place in store.Places)
            {
                place.Address = place.Address ?? new Address();
                place.Categories = place.Categories ?? new List<string>();
                place.Words = Words(string.Join(" ", new[] { place.Name, place.Address.AddressLine, place.Address.Locality, place.Address.AdminDistrict, place.Address.AdminDistrictCode, place.Address.PostalCode, place.Address.CountryRegion, place.Address.CountryRegionIso }
                    .Concat(place.Categories.Select(id => store.CategoryName(id)))));
                place.NameWords = Words(place.Name);
            }

            return store;
        }

        public string CategoryName(string id)
        {
            string name;
            return this.Categories.TryGetValue(id, out name) ? name : id;
        }

        /// <summary>
        /// A category id of any taxonomy the app sends, as the data names it.
        /// </summary>
        public string CanonicalCategory(string id)
        {
            string canonical;
            return this.CategoryAliases.TryGetValue(id, out canonical) ? canonical : id;
        }

        public Place Find(string id)
        {
            return this.Places.FirstOrDefault(place => string.Equals(place.Id, id, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Lower-case words of a text, split at everything but letters and digits.
        /// </summary>
        public static List<string> Words(string text)
        {
            var words = new List<string>();
            var word = new StringBuilder();
            foreach (char c in (text ?? string.Empty).ToLowerInvariant() + " ")
            {
                if (char.IsLetterOrDigit(c))
                {
                    word.Append(c);
                }
                else if (word.Length > 0)
                {
                    words.Add(word.ToString());
                    word.Clear();
                }
            }

            return words;
        }

        /// <summary>
        /// Great-circle distance in kilometres.
        /// </summary>
        public static double DistanceKm(double lat1, double lon1, double lat2, double lon2)
        {
            const double EarthRadiusKm = 6371.0088;
            double dLat = (lat2 - lat1) * Math.PI / 180;
            double dLon = (lon2 - lon1) * Math.PI / 180;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                       Math.Cos(lat1 * Math.PI / 180) * Math.Cos(lat2 * Math.PI / 180) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 2 * EarthRadiusKm * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }
    }

    public class Place
    {
        public string Id { get; set; }

        /// <summary>
        /// "location", "business" or "event".
        /// </summary>
        public string Kind { get; set; }

        /// <summary>
        /// For locations: StreetAddress, PostCode, PopulatedPlace, Admin1 or Country.
        /// </summary>
        public string Type { get; set; }

        public string Name { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        /// <summary>
        /// Half the width of a location's area, in kilometres.
        /// </summary>
        public double ExtentKm { get; set; }

        public Address Address { get; set; }

        public List<string> Categories { get; set; }

        public string Phone { get; set; }

        public string Website { get; set; }

        public double Rating { get; set; }

        public uint ReviewCount { get; set; }

        /// <summary>
        /// Opening hours "HH:mm-HH:mm" in local time; the end may pass midnight.
        /// </summary>
        public string Hours { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Events: the weekday and local time they take place every week.
        /// </summary>
        public string Weekday { get; set; }

        public string Time { get; set; }

        public string PriceRange { get; set; }

        public List<string> Performers { get; set; }

        [JsonIgnore]
        public List<string> Words { get; set; }

        [JsonIgnore]
        public List<string> NameWords { get; set; }

        [JsonIgnore]
        public bool IsLocation
        {
            get { return this.Kind == "location"; }
        }

        [JsonIgnore]
        public bool IsEvent
        {
            get { return this.Kind == "event"; }
        }

        /// <summary>
        /// The local time at the place, from its longitude (one hour per 15 degrees).
        /// </summary>
        public DateTime LocalTime(DateTime utcNow)
        {
            return utcNow.AddHours(Math.Round(this.Longitude / 15.0));
        }

        /// <summary>
        /// Whether the place is open at the given local time.
        /// </summary>
        public bool IsOpenAt(DateTime localTime)
        {
            if (string.IsNullOrEmpty(this.Hours))
            {
                return false;
            }

            string[] parts = this.Hours.Split('-');
            double open = Hour(parts[0]);
            double close = Hour(parts[1]);
            double now = localTime.TimeOfDay.TotalHours;
            return close > open ? now >= open && now < close : now >= open || now < close;
        }

        /// <summary>
        /// The next time an event takes place after the given local time.
        /// </summary>
        public DateTime NextOccurrence(DateTime localTime)
        {
            DayOfWeek day = (DayOfWeek)Enum.Parse(typeof(DayOfWeek), this.Weekday, true);
            double hour = Hour(this.Time);
            DateTime date = localTime.Date.AddHours(hour);
            while (date.DayOfWeek != day || date <= localTime)
            {
                date = date.AddDays(1);
            }

            return date;
        }

        private static double Hour(string text)
        {
            string[] parts = text.Trim().Split(':');
            return int.Parse(parts[0], CultureInfo.InvariantCulture) + (int.Parse(parts[1], CultureInfo.InvariantCulture) / 60.0);
        }
    }

    public class Address
    {
        public string AddressLine { get; set; }

        public string Locality { get; set; }

        public string AdminDistrict { get; set; }

        public string AdminDistrictCode { get; set; }

        public string PostalCode { get; set; }

        public string CountryRegion { get; set; }

        public string CountryRegionIso { get; set; }

        /// <summary>
        /// The address on one line in the order of its country: "line, city, ST postal" in North
        /// America and Australia, "line, postal city" elsewhere; empty parts are left out.
        /// </summary>
        public string Format()
        {
            bool regionFirst = this.CountryRegionIso == "US" || this.CountryRegionIso == "CA" || this.CountryRegionIso == "AU";
            var parts = new List<string>();
            Add(parts, this.AddressLine);
            if (regionFirst)
            {
                Add(parts, this.Locality);
                Add(parts, Join(this.AdminDistrictCode ?? this.AdminDistrict, this.PostalCode));
            }
            else
            {
                Add(parts, Join(this.PostalCode, this.Locality));
                if (string.IsNullOrEmpty(this.Locality))
                {
                    Add(parts, this.AdminDistrict);
                }
            }

            if (parts.Count == 0)
            {
                Add(parts, this.CountryRegion);
            }

            return string.Join(", ", parts);
        }

        /// <summary>
        /// The address without its street and post code: the area a point lies in.
        /// </summary>
        public Address Area()
        {
            return new Address
            {
                Locality = this.Locality,
                AdminDistrict = this.AdminDistrict,
                AdminDistrictCode = this.AdminDistrictCode,
                CountryRegion = this.CountryRegion,
                CountryRegionIso = this.CountryRegionIso
            };
        }

        private static void Add(List<string> parts, string part)
        {
            if (!string.IsNullOrWhiteSpace(part))
            {
                parts.Add(part);
            }
        }

        private static string Join(string first, string second)
        {
            return string.Join(" ", new[] { first, second }.Where(part => !string.IsNullOrWhiteSpace(part)));
        }
    }
}
