namespace Map.Search
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Bing.Maps.VenueMaps;
    using DataTypes.MapSearch;
    using Platform.Configuration;
    using Windows.Data.Json;

    /// <summary>
    /// Helper class for reading and writing Map.Search.Address data items from/to a JsonObject
    /// </summary>
    public class Address
    {
        /// <summary>
        /// Key for AddressLine Address field from JsonObject
        /// </summary>
        private const string AddressLineKeyName = "AddressLine";

        /// <summary>
        /// Key for City Address field from JsonObject
        /// </summary>
        private const string CityKeyName = "City";

        /// <summary>
        /// Key for Subdivision Address field from JsonObject
        /// </summary>
        private const string SubdivisionKeyName = "Subdivision";

        /// <summary>
        /// Key for PostalCode Address field from JsonObject
        /// </summary>
        private const string PostalKeyName = "Postal";

        /// <summary>
        /// Key for Country Address field from JsonObject
        /// </summary>
        private const string CountryKeyName = "Country";

        /// <summary>
        /// place holder for the address in the formatting strings
        /// </summary>
        private const string AddressSwapKey = "{Address}";

        /// <summary>
        /// value for the address in the formatted strings
        /// </summary>
        private const string AddressSwapValue = "{0}";

        /// <summary>
        /// place holder for the city in the formatting strings
        /// </summary>
        private const string CitySwapKey = "{City}";

        /// <summary>
        /// value for the city in the formatted strings
        /// </summary>
        private const string CitySwapValue = "{1}";

        /// <summary>
        /// place holder for the subdivision in the formatting strings
        /// </summary>
        private const string SubdivisionSwapKey = "{Subdivision}";

        /// <summary>
        /// value for the subdivision in the formatted strings
        /// </summary>
        private const string SubdivisionSwapValue = "{2}";

        /// <summary>
        /// place holder for the postal in the formatting strings
        /// </summary>
        private const string PostalSwapKey = "{Postal}";

        /// <summary>
        /// value for the postal in the formatted strings
        /// </summary>
        private const string PostalSwapValue = "{3}";

        /// <summary>
        /// place holder for the country in the formatting strings
        /// </summary>
        private const string CountrySwapKey = "{Country}";

        /// <summary>
        /// value for the country in the formatted strings
        /// </summary>
        private const string CountrySwapValue = "{4}";

        /// <summary>
        /// Gets or sets data item AddressLine
        /// </summary>
        public string AddressLine
        {
            get
            {
                // Every getter turns null into an empty string, so formatting and serialization
                // never see null.
                if (this.address == null)
                {
                    return string.Empty;
                }

                return this.address;
            }

            set
            {
                this.address = value;
            }
        }

        /// <summary>
        /// Gets or sets data item City
        /// </summary>
        public string City
        {
            get
            {
                if (this.city == null)
                {
                    return string.Empty;
                }

                return this.city;
            }

            set
            {
                this.city = value;
            }
        }

        /// <summary>
        /// Gets or sets data item Subdivision
        /// </summary>
        public string Subdivision
        {
            get
            {
                if (this.subdivision == null)
                {
                    return string.Empty;
                }

                return this.subdivision;
            }

            set
            {
                this.subdivision = value;
            }
        }

        /// <summary>
        /// Gets or sets data item PostalCode
        /// </summary>
        public string PostalCode
        {
            get
            {
                if (this.postalCode == null)
                {
                    return string.Empty;
                }

                return this.postalCode;
            }

            set
            {
                this.postalCode = value;
            }
        }

        /// <summary>
        /// Gets or sets data item Country
        /// </summary>
        public string Country
        {
            get
            {
                if (this.country == null)
                {
                    return string.Empty;
                }

                return this.country;
            }

            set
            {
                this.country = value;
            }
        }

        /// <summary>
        /// Gets or sets a List of the data item addressLines
        /// </summary>
        public List<string> AddressLines { get; set; }

        /// <summary>
        /// AddressLine field
        /// </summary>
        private string address = string.Empty;

        /// <summary>
        /// City field
        /// </summary>
        private string city = string.Empty;

        /// <summary>
        /// Subdivision field
        /// </summary>
        private string subdivision = string.Empty;

        /// <summary>
        /// PostalCode field
        /// </summary>
        private string postalCode = string.Empty;

        /// <summary>
        /// Country field
        /// </summary>
        private string country = string.Empty;

        /// <summary>
        /// Initializes a new instance of the Address class.
        /// </summary>
        /// <param name="data">The BusinessData object to create the Address object</param>
        public Address(BusinessData data)
        {
            this.SetData(data);
        }

        /// <summary>
        /// Initializes a new instance of the Address class.
        /// </summary>
        /// <param name="data">The VenueEntity object to create the Address object</param>
        public Address(VenueEntity data)
        {
            this.SetData(data);
        }

        /// <summary>
        /// Initializes a new instance of the Address class.
        /// </summary>
        /// <param name="data">The VenueAddress object to create the Address object</param>
        public Address(VenueAddress data)
        {
            this.SetData(data);
        }

        /// <summary>
        /// Initializes a new instance of the Address class.
        /// </summary>
        /// <param name="data">The EventDetailsData object to create the Address object</param>
        public Address(EventDetailsData data)
        {
            this.SetData(data);
        }

        /// <summary>
        /// Initializes a new instance of the Address class.
        /// </summary>
        /// <param name="data">The LocationData object to create the Address object</param>
        public Address(LocationData data)
        {
            if (data != null)
            {
                // The one-line address is taken from the named entities directly; the fields below
                // are read separately.
                this.OneLineAddress = LocationAddressFormatHelper.Instance.GetFormattedAddress(data.Notes.NamedEntities, AddressFormatBase.AddressType.Smart);

                this.address = this.GetLocationDataElement(data, "StreetAddress");
                this.city = this.GetLocationDataElement(data, "PopulatedPlace");
                // The Admin1 abbreviation is preferred and the full name is used when there is no
                // Admin1 entity.
                this.subdivision = this.GetLocationDataElement(data, "Admin1", "Abbreviation");
                // Here null means the entity is absent; the getter later turns a remaining null
                // into an empty string.
                if (null == this.subdivision)
                {
                    this.subdivision = this.GetLocationDataElement(data, "Admin1");
                }

                this.postalCode = this.GetLocationDataElement(data, "PostCode");
                // The ISO code is preferred so that it can act as the lookup key in
                // BusinessRegionCodes.
                this.country = this.GetLocationDataElement(data, CountryKeyName, "ISOCode");
                if (null == this.country)
                {
                    this.country = this.GetLocationDataElement(data, CountryKeyName);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the Address class.
        /// </summary>
        public Address()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Address class.
        /// </summary>
        /// <param name="json">the json object</param>
        public Address(JsonObject json)
        {
            if (json != null)
            {
                this.Deserialize(json);
                // Both formatted forms are built after deserializing so that a restored Address
                // matches one built from source data.
                this.GetMultiLineAddress();
                this.GetOneLineAddress();
            }
        }

        /// <summary>
        /// Gets the data value in the Annotation
        /// </summary>
        /// <param name="data">the annotation</param>
        /// <param name="key">the field to search</param>
        /// <param name="subKey">the specific field in the object</param>
        /// <returns>the value for the field</returns>
        private string GetLocationDataElement(LocationData data, string key, string subKey = null)
        {
            // The first entity of the given type is used, and a missing type returns null.
            EntityItem item = data.Notes.NamedEntities.Where(listItem => listItem.EntityType == key).FirstOrDefault();
            if (item != null)
            {
                if (subKey != null)
                {
                    var match = item.NameList.Where(listItem => listItem.Key == subKey).FirstOrDefault();
                    // FirstOrDefault on a list of key/value pairs gives a default pair when no key
                    // matches, so a missing sub key reads as null and is not an error.
                    return match.Value;
                }

                var defaultMatch = item.NameList.Where(listItem => listItem.Key == "DefaultName").FirstOrDefault();
                return defaultMatch.Value;
            }
                
            return null;
        }

        /// <summary>
        /// Sets the data object elements from the BusinessData
        /// </summary>
        /// <param name="data">The BusinessData object</param>
        protected void SetData(BusinessData data)
        {
            if (data != null)
            {
                this.AddressLine = data.AddressLine;
                this.city = data.City;
                this.subdivision = data.Subdivision;
                this.postalCode = data.Postal;
                this.country = data.Country;

                this.GetMultiLineAddress();
                this.GetOneLineAddress();
            }
        }

        /// <summary>
        /// Sets the data object elements from the VenueEntity, used for place entities and favorites
        /// </summary>
        /// <param name="data">The VenueEntity object</param>
        protected void SetData(VenueEntity data)
        {
            if (data != null)
            {
                this.AddressLine = data.Address.AddressLine;
                this.city = data.Address.Locality;
                this.subdivision = data.Address.AdminDistrict;
                this.postalCode = data.Address.PostalCode;
                this.country = data.Address.CountryRegionCode;

                this.GetMultiLineAddress();
                this.GetOneLineAddress();
            }
        }

        /// <summary>
        /// Sets the data object elements from the EventDetailsData
        /// </summary>
        /// <param name="data">The EventDetailsData object</param>
        protected void SetData(EventDetailsData data)
        {
            if (data != null)
            {
                this.AddressLine = data.AddressLine;
                this.city = data.City;
                this.subdivision = data.Subdivision;
                this.postalCode = data.Postal;
                this.country = data.Country;

                this.GetMultiLineAddress();
                this.GetOneLineAddress();
            }
        }

        /// <summary>
        /// Sets the data object elements from the VenueAddress
        /// </summary>
        /// <param name="data">The VenueAddress object</param>
        protected void SetData(VenueAddress data)
        {
            if (data != null)
            {
                var trimmer = new[] { ',', ' ' };
                // Trailing commas and spaces are removed so that the format's own separators are
                // not doubled.
                this.AddressLine = data.AddressLine.TrimEnd(trimmer);
                this.city = data.Locality;
                this.subdivision = data.AdminDistrict;
                this.postalCode = data.PostalCode;
                this.country = data.CountryRegionCode;

                this.GetMultiLineAddress();
                this.GetOneLineAddress();
            }
        }

        /// <summary>
        /// Helper function for parsing out the correct country formatting
        /// </summary>
        /// <returns>country key</returns>
        private string GetCountryKey()
        {
            // The Unicode directional embedding marks U+202A and U+202C are removed so that a
            // country value carrying them still matches its key.
            return this.Country
                    .Replace("\u202C", "").Replace("\u202A", "");
        }

        /// <summary>
        /// Constructs the multi-line address from the address elements
        /// </summary>
        internal void GetMultiLineAddress()
        {
            this.AddressLines = new List<string>();
            
            var countryCodes = ConfigurationManager.Custom.GetDictionary("BusinessRegionCodes");
            var addressFormats = ConfigurationManager.Custom.GetDictionary("FullAddressFormats");

            string defaultFormatKey = countryCodes.GetString("Default");
            // A country with no entry, or an empty one, falls back to the Default format key.
            string countryFormatKey = countryCodes.GetString(this.GetCountryKey());
            if (countryFormatKey == null || countryFormatKey.Length == 0)
            {
                countryFormatKey = defaultFormatKey;
            }

            var addressFormat = addressFormats.GetDictionary(countryFormatKey);

            var multiLine = addressFormat.GetList("MultiLine");
            // Only the first layout in the MultiLine array is used.
            multiLine = multiLine.GetList(0); // get first in array

            var jsonMultiLine = new JsonArray();

            for (var i = 0; i < multiLine.Count; i++)
            {
                var line = multiLine.GetString(i);
                // Null or empty format lines are skipped and produce no address line.
                if (line != null && line.Length > 0)
                {
                    this.AddressLines.Add(this.FormatLine(line));
                    jsonMultiLine.Add(JsonValue.CreateStringValue(this.FormatLine(line)));
                }
            }
        }

        /// <summary>
        /// Constructs the one-line address from the address elements
        /// </summary>
        internal void GetOneLineAddress()
        {
            var countryCodes = ConfigurationManager.Custom.GetDictionary("BusinessRegionCodes");
            var addressFormats = ConfigurationManager.Custom.GetDictionary("FullAddressFormats");

            string defaultFormatKey = countryCodes.GetString("Default");
            string countryFormatKey = countryCodes.GetString(this.GetCountryKey());
            if (countryFormatKey == null || countryFormatKey.Length == 0)
            {
                countryFormatKey = defaultFormatKey;
            }

            var addressFormat = addressFormats.GetDictionary(countryFormatKey);

            var oneLine = addressFormat.GetList("OneLine");

            // When the street address is empty and a second one-line format exists, the second
            // format is used.
            int index = string.IsNullOrEmpty(this.address) && oneLine.Count > 1 ? 1 : 0;
            var lineFormat = oneLine.GetString(index);
            if (lineFormat != null)
            {
                this.OneLineAddress = this.FormatLine(lineFormat);

                // A result made only of commas, pipes or whitespace means every field was empty,
                // so it becomes null instead of stray punctuation.
                if (Regex.IsMatch(this.OneLineAddress, @"^[,|\s]+$"))
                {
                    this.OneLineAddress = null;
                }
            }
            else
            {
                this.OneLineAddress = null;
            }
        }

        /// <summary>
        /// Perform the formatting string replaements
        /// </summary>
        /// <param name="addressline">raw string</param>
        /// <returns>formatted string</returns>
        private string FormatLine(string addressline)
        {
            // Named placeholders are turned into indexes 0 to 4, in the order of the string.Format
            // arguments below; both must change together.
            addressline = addressline.Replace(AddressSwapKey, AddressSwapValue);
            addressline = addressline.Replace(CitySwapKey, CitySwapValue);
            addressline = addressline.Replace(SubdivisionSwapKey, SubdivisionSwapValue);
            addressline = addressline.Replace(PostalSwapKey, PostalSwapValue);
            addressline = addressline.Replace(CountrySwapKey, CountrySwapValue);

            // Literal braces in a format string other than the placeholders would make
            // string.Format throw FormatException.
            return string.Format(
                System.Globalization.CultureInfo.CurrentCulture,
                addressline,
                this.AddressLine,
                this.City,
                this.Subdivision,
                this.PostalCode,
                this.Country);
        }

        /// <summary>
        /// Gets or sets a string version of the one-line address
        /// </summary>
        public string OneLineAddress { get; set; }

        /// <summary>
        /// Serializes the object to a stringified JsonObject
        /// </summary>
        /// <returns>stringified JsonObject</returns>
        public string Serialize()
        {
            JsonObject jsonObject = this.SerializeToJson();
            return jsonObject.Stringify();
        }

        /// <summary>
        /// Serializes an Address object to the specified
        /// JsonObject structure
        /// </summary>
        /// <returns>JsonObject with the Address object elements filled in</returns>
        private JsonObject SerializeToJson()
        {
            JsonObject jsonAddress = new JsonObject();
            jsonAddress.Add(AddressLineKeyName, JsonValue.CreateStringValue(this.AddressLine));
            jsonAddress.Add(CityKeyName, JsonValue.CreateStringValue(this.City));
            jsonAddress.Add(SubdivisionKeyName, JsonValue.CreateStringValue(this.Subdivision));
            jsonAddress.Add(PostalKeyName, JsonValue.CreateStringValue(this.PostalCode));
            jsonAddress.Add(CountryKeyName, JsonValue.CreateStringValue(this.Country));
            return jsonAddress;
        }

        /// <summary>
        /// Deserializes the specified JsonAddress object into an Address object
        /// </summary> 
        /// <param name="jsonAddress">The JsonObject to deserialize into an Address object</param>
        private void Deserialize(JsonObject jsonAddress)
        {
            // GetNamedString throws when a key is missing or not a string, so JSON from Serialize
            // must contain all five keys.
            this.AddressLine = jsonAddress.GetNamedString(AddressLineKeyName);
            this.City = jsonAddress.GetNamedString(CityKeyName);
            this.Subdivision = jsonAddress.GetNamedString(SubdivisionKeyName);
            this.PostalCode = jsonAddress.GetNamedString(PostalKeyName);
            this.Country = jsonAddress.GetNamedString(CountryKeyName);
        }
    }
}
