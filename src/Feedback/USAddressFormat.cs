/*
 * Holds one US-style address for the feedback flow: five string fields and four per-field invalid
 * flags, each set through the base class SetProperty. An instance is built from a JSON object,
 * from a search Address, or empty, which Clone uses. Setting CountryCode checks the
 * "CountryCodesWithNoProvince" configuration list, which can clear State and ProvinceAvailable.
 * Validate fills the invalid flags. SerializeToJson writes the same five keys the JSON constructor
 * reads, and ToOneLineAddress joins the non-blank fields into one line.
 */
using Platform;
using Platform.Configuration;
using System;
using System.Linq;
using System.Text;
using Utils;

namespace Map.Feedback
{
    internal class USAddressFormat:AddressFormat
    {
        string addressLine;
        /// <summary>
        /// Starts empty rather than null, so CountryCode reads as an empty string until a value is
        /// assigned.
        /// </summary>
        string countryCode = string.Empty;
        string city;
        string state;
        string postalCode;
        bool addressLineInvalid;
        bool cityInvalid;
        bool stateInvalid;
        bool postalCodeInvalid;
        /// <summary>
        /// Starts true, so State takes part in Validate until a country on the no-province list is
        /// assigned.
        /// </summary>
        bool provinceAvailable = true;

        public override string CountryCode
        {
            get
            {
                return countryCode;
            }
            set
            {
                countryCode = value;
                // Every assignment, including those in the constructors and Clone, reads the
                // configuration list again and may overwrite State with an empty string, so State
                // has to be assigned after CountryCode for its value to be kept.
                CheckIfProvinceAvailable();
            }
        }

        public bool ProvinceAvailable
        {
            get
            {
                return provinceAvailable;
            }
            set
            {
                SetProperty(ref provinceAvailable, value);
            }
        }

        public string AddressLine
        {
            get
            {
                return addressLine;
            }
            set
            {
                SetProperty(ref addressLine, value, AddressLineKeyName);
            }
        }

        public string City
        {
            get
            {
                return city;
            }
            set
            {
                SetProperty(ref city, value, CityKeyName);
            }
        }

        public string State
        {
            get
            {
                return state;
            }
            set
            {
                SetProperty(ref state, value);
            }
        }

        public string PostalCode
        {
            get
            {
                return postalCode;
            }
            set
            {
                SetProperty(ref postalCode, value, PostalCodeKeyName);
            }
        }

        public bool AddressLineInvalid
        {
            get
            {
                return addressLineInvalid;
            }
            set
            {
                SetProperty(ref addressLineInvalid, value);
            }
        }

        public bool CityInvalid
        {
            get
            {
                return cityInvalid;
            }
            set
            {
                SetProperty(ref cityInvalid, value);
            }
        }

        public bool StateInvalid
        {
            get
            {
                return stateInvalid;
            }
            set
            {
                SetProperty(ref stateInvalid, value);
            }
        }

        public bool PostalCodeInvalid
        {
            get
            {
                return postalCodeInvalid;
            }
            set
            {
                SetProperty(ref postalCodeInvalid, value);
            }
        }

        public USAddressFormat()
        {

        }

        /// <summary>
        /// GetNamedString throws when a key is missing or its value is not a string. Any such
        /// failure is rethrown as InvalidOperationException carrying the full JSON text, with the
        /// first error as the inner exception.
        /// </summary>
        public USAddressFormat(Windows.Data.Json.JsonObject addressJson)
        {
            try
            {
                AddressLine = addressJson.GetNamedString(AddressLineKeyName);
                CountryCode = addressJson.GetNamedString(CountryCodeKeyName);
                City = addressJson.GetNamedString(CityKeyName);
                // The State property is stored under the "Subdivision" key.
                State = addressJson.GetNamedString(SubdivisionKeyName);
                PostalCode = addressJson.GetNamedString(PostalCodeKeyName);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(string.Format("Exception parsing JSON as a US address: {0}", addressJson.Stringify()), ex);
            }
        }

        /// <summary>
        /// Copies the five fields in the same order as the JSON constructor, so the country check
        /// runs before State is assigned.
        /// </summary>
        public USAddressFormat(Map.Search.Address mapAddress)
        {
            AddressLine = mapAddress.AddressLine;
            CountryCode = mapAddress.Country;
            City = mapAddress.City;
            State = mapAddress.Subdivision;
            PostalCode = mapAddress.PostalCode;
        }

        public override bool Validate()
        {
            // When fields are not required, the method returns true without touching the invalid
            // flags.
            if (!FieldsRequired)
            {
                return true;
            }
            // Validate all fields. Keeping it non-short-circuiting as we want to find out all invalid fields in one go.
            bool validated = true;
            // The result of ValidateString becomes each field's flag, and the shared validated
            // variable is passed by reference so any field can clear it.
            AddressLineInvalid = FeedbackSession.ValidateString(AddressLine, ref validated);
            CityInvalid = FeedbackSession.ValidateString(City, ref validated);
            // When ProvinceAvailable is false, && skips ValidateString, so StateInvalid is false
            // and State has no effect on the result.
            StateInvalid = ProvinceAvailable && FeedbackSession.ValidateString(State, ref validated);
            PostalCodeInvalid = FeedbackSession.ValidateString(PostalCode, ref validated);
            return validated;
        }

        /// <summary>
        /// Only the flags are reset. The address values stay as they are.
        /// </summary>
        public override void ClearInvalidFlags()
        {
            AddressLineInvalid = false;
            CityInvalid = false;
            StateInvalid = false;
            PostalCodeInvalid = false;
        }

        private void CheckIfProvinceAvailable()
        {
            ListConfigurationItem countriesWithNoProvince = ConfigurationManager.Custom.GetList("CountryCodesWithNoProvince");
            // Despite its name, this is true when the country is found on the no-province list,
            // which means no province is shown.
            bool provinceRequired = false;
            foreach (StringConfigurationItem country in countriesWithNoProvince)
            {
                // Matching ignores case under the current culture, so a list entry "us" matches
                // CountryCode "US".
                if (String.Equals(country.Value, CountryCode, StringComparison.CurrentCultureIgnoreCase))
                {
                    provinceRequired = true;
                    // On a match, State is cleared and the loop stops at the first match. With no
                    // match, ProvinceAvailable becomes true again.
                    State = string.Empty;
                    break;
                }
            }
            ProvinceAvailable = !provinceRequired;
        }

        public override Windows.Data.Json.JsonObject SerializeToJson()
        {
            Windows.Data.Json.JsonObject addressJson = new Windows.Data.Json.JsonObject();
            // Each value goes through BiDiHelper.TrimFlowChars before it is written. The keys are
            // the ones the JSON constructor reads, so the output can be parsed back into this
            // type.
            addressJson.Add(AddressLineKeyName, Windows.Data.Json.JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(AddressLine)));
            addressJson.Add(CountryCodeKeyName, Windows.Data.Json.JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(CountryCode)));
            addressJson.Add(CityKeyName, Windows.Data.Json.JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(City)));
            addressJson.Add(SubdivisionKeyName, Windows.Data.Json.JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(State)));
            addressJson.Add(PostalCodeKeyName, Windows.Data.Json.JsonValue.CreateStringValue(BiDiHelper.TrimFlowChars(PostalCode)));
            return addressJson;
        }

        public override AddressFormat Clone()
        {
            // The invalid flags are not copied and start false. ProvinceAvailable is worked out
            // again by the CountryCode setter, and State is copied after it, so the original State
            // is kept.
            return new USAddressFormat()
            {
                AddressLine = AddressLine,
                CountryCode = CountryCode,
                City = City,
                State = State,
                PostalCode = PostalCode
            };
        }

        public override string ToOneLineAddress()
        {
            StringBuilder clipboardText = new StringBuilder();
            // Blank means null, empty or whitespace only. When AddressLine is present, every later
            // field gets its separator: "1 Main St", "Springfield", "IL" and "62701" give "1 Main
            // St, Springfield, IL 62701".
            if (!string.IsNullOrWhiteSpace(AddressLine))
            {
                clipboardText.Append(AddressLine);
                if (!string.IsNullOrWhiteSpace(City))
                {
                    clipboardText.Append(", ");
                    clipboardText.Append(City);
                }

                if (!string.IsNullOrWhiteSpace(State))
                {
                    clipboardText.Append(", ");
                    clipboardText.Append(State);
                }

                if (!string.IsNullOrWhiteSpace(PostalCode))
                {
                    clipboardText.Append(" ");
                    clipboardText.Append(PostalCode);
                }
            }
            else
            {
                // Without an address line, a separator is added only when text already precedes
                // it. A blank City with State "IL" and PostalCode "62701" gives "IL 62701", and a
                // lone PostalCode gives just "62701".
                if (!string.IsNullOrWhiteSpace(City))
                {
                    clipboardText.Append(City);
                }

                if (!string.IsNullOrWhiteSpace(State))
                {
                    if (clipboardText.Length > 0)
                    {
                        clipboardText.Append(", ");
                    }

                    clipboardText.Append(State);
                }

                if (!string.IsNullOrWhiteSpace(PostalCode))
                {
                    if (clipboardText.Length > 0)
                    {
                        clipboardText.Append(" ");
                    }

                    clipboardText.Append(PostalCode);
                }
            }

            return clipboardText.ToString();
        }

        public override bool Equals(object obj)
        {
            bool returnValue = true;
            USAddressFormat value = obj as USAddressFormat;
            if (null != value)
            {
                // String == compares by ordinal and is case-sensitive, and two null values count
                // as equal. The invalid flags and ProvinceAvailable are ignored.
                returnValue &= (AddressLine == value.AddressLine);
                returnValue &= (CountryCode == value.CountryCode);
                returnValue &= (City == value.City);
                returnValue &= (State == value.State);
                returnValue &= (PostalCode == value.PostalCode);
            }
            else
            {
                // Null, or an object of any other type, is never equal.
                returnValue = false;
            }

            return returnValue;
        }

        public override int GetHashCode()
        {
            // Null fields are hashed as empty strings so the call cannot throw. Because it uses
            // the same five fields as Equals, equal objects give equal hashes.
            return (AddressLine ?? string.Empty).GetHashCode() ^ (CountryCode ?? string.Empty).GetHashCode() ^ (City ?? string.Empty).GetHashCode() ^ (State ?? string.Empty).GetHashCode() ^ (PostalCode ?? string.Empty).GetHashCode();
        }

        /// <summary>
        /// These key names are shared by the JSON constructor and SerializeToJson. Three of them
        /// are also passed to SetProperty by the matching property setters.
        /// </summary>
        private const string AddressLineKeyName = "AddressLine";
        private const string CountryCodeKeyName = "CountryCode";
        private const string CityKeyName = "City";
        private const string SubdivisionKeyName = "Subdivision";
        private const string PostalCodeKeyName = "PostalCode";
    }
}
