/*
 * Checks how search results become display addresses: typed entity lists go through
 * LocationAddressFormatHelper, and addresses are also built by Address and by the LocationData and
 * BusinessData getters, each formatted by the country's rules. The constructor fills the static
 * tables on AddressFormatBase by invoking the non-public loaders on Map.Utils.Extensions through
 * reflection. Those tables are static, so every test instance rewrites state shared by the whole
 * process. Entity and Redmond build the sample entity lists the tests feed in.
 */
using System.Collections.Generic;
using System.Reflection;
using DataTypes.MapSearch;
using Map.Search;
using Xunit;

namespace Map.Tests
{
    public class SearchModelTests
    {
        private const AddressFormatBase.AddressType Smart = AddressFormatBase.AddressType.Smart;

        /// <summary>
        /// Loads the address tables from the settings file as Map.Utils.Extensions
        /// .ResetWithPlatformValues does (that method itself needs the running app).
        /// </summary>
        public SearchModelTests()
        {
            // Each cast must match the loader's return type, or the constructor throws
            // InvalidCastException before any test runs.
            AddressFormatBase.FormatDictionary = (Dictionary<string, Dictionary<string, List<string>>>)Load("GetAddressFormatting");
            AddressFormatBase.KeysDictionary = (IReadOnlyDictionary<string, string>)Load("GetKeysDictionary");
            AddressFormatBase.MaskValues = (IReadOnlyDictionary<string, int>)Load("GetMaskDictionary");
            AddressFormatBase.RegionDictionary = (IReadOnlyDictionary<string, string>)Load("GetRegionDictionary");
        }

        /// <summary>
        /// Finds a static non-public method by name and invokes it with no arguments; a misspelled
        /// name makes GetMethod return null, so Invoke throws NullReferenceException.
        /// </summary>
        private static object Load(string loader)
        {
            return typeof(Map.Utils.Extensions).GetMethod(loader, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        /// <summary>
        /// The names array is read as key/value pairs: ("DefaultName", "Washington",
        /// "Abbreviation", "WA") adds two entries. An odd count throws IndexOutOfRangeException at
        /// names[i + 1].
        /// </summary>
        private static EntityItem Entity(string type, params string[] names)
        {
            var entity = new EntityItem { EntityType = type };
            for (int i = 0; i < names.Length; i += 2)
            {
                entity.NameList.Add(new KeyValuePair<string, string>(names[i], names[i + 1]));
            }

            return entity;
        }

        /// <summary>
        /// Adds entities in street, place, Admin1, postcode, country order; the flags drop the
        /// street or the postcode so the tests can see how missing parts are joined.
        /// </summary>
        private static List<EntityItem> Redmond(bool withStreet = true, bool withPostal = true)
        {
            var entities = new List<EntityItem>();
            if (withStreet)
            {
                entities.Add(Entity("StreetAddress", "DefaultName", "1 Microsoft Way"));
            }

            entities.Add(Entity("PopulatedPlace", "DefaultName", "Redmond"));
            entities.Add(Entity("Admin1", "DefaultName", "Washington", "Abbreviation", "WA"));
            if (withPostal)
            {
                entities.Add(Entity("PostCode", "DefaultName", "98052"));
            }

            entities.Add(Entity("Country", "DefaultName", "United States", "ISOCode", "US"));
            return entities;
        }

        [Fact]
        public void LocationAddressTakesItsCountrysFormatAndLeavesNoSeparatorsForMissingParts()
        {
            var helper = LocationAddressFormatHelper.Instance;
            // The US format puts the Admin1 abbreviation and postcode after the city; dropping the
            // postcode removes its space too, and dropping the street leaves no leading ", ".
            Assert.Equal("1 Microsoft Way, Redmond, WA 98052", helper.GetFormattedAddress(Redmond(), Smart));
            Assert.Equal("1 Microsoft Way, Redmond, WA", helper.GetFormattedAddress(Redmond(withPostal: false), Smart));
            Assert.Equal("Redmond, WA 98052", helper.GetFormattedAddress(Redmond(withStreet: false), Smart));

            var berlin = new List<EntityItem>
            {
                Entity("StreetAddress", "DefaultName", "Unter den Linden 1"),
                Entity("PopulatedPlace", "DefaultName", "Berlin"),
                Entity("PostCode", "DefaultName", "10117"),
                Entity("Country", "DefaultName", "Germany", "ISOCode", "DE"),
            };
            // The German format places the postcode before the city ("10117 Berlin"), not after it
            // as in the US case.
            Assert.Equal("Unter den Linden 1, 10117 Berlin", helper.GetFormattedAddress(berlin, Smart));

            // A country with no ISOCode still gives "place, country"; a list holding only an
            // unrecognised type (Ocean) gives null rather than an empty string.
            var elsewhere = new List<EntityItem> { Entity("PopulatedPlace", "DefaultName", "Cair Paravel"), Entity("Country", "DefaultName", "Narnia") };
            Assert.Equal("Cair Paravel, Narnia", helper.GetFormattedAddress(elsewhere, Smart));
            Assert.Null(helper.GetFormattedAddress(new List<EntityItem> { Entity("Ocean", "DefaultName", "Pacific") }, Smart));
        }

        [Fact]
        public void BusinessOneLineAddressUsesTheCountryFormatAndTheShortFormWithoutAStreet()
        {
            var us = new Address { AddressLine = "1 Microsoft Way", City = "Redmond", Subdivision = "WA", PostalCode = "98052", Country = "US" };
            // OneLineAddress is read only after GetOneLineAddress has filled it.
            us.GetOneLineAddress();
            Assert.Equal("1 Microsoft Way, Redmond, WA 98052", us.OneLineAddress);

            var gb = new Address { AddressLine = "10 Downing St", City = "London", PostalCode = "SW1A 2AA", Country = "GB" };
            gb.GetOneLineAddress();
            Assert.Equal("10 Downing St, London SW1A 2AA", gb.OneLineAddress);

            // The country code is wrapped in Unicode directional marks, and the expected text
            // shows the US format is still chosen.
            var noStreet = new Address { City = "Redmond", Subdivision = "WA", PostalCode = "98052", Country = "\u202AUS\u202C" };
            noStreet.GetOneLineAddress();
            Assert.Equal("Redmond, WA 98052", noStreet.OneLineAddress);

            var nothing = new Address();
            nothing.GetOneLineAddress();
            // An Address with no parts leaves OneLineAddress null.
            Assert.Null(nothing.OneLineAddress);
        }

        [Fact]
        public void LocationAddressPartsPreferAbbreviationAndIsoCode()
        {
            var location = new LocationData { Notes = new Annotations { NamedEntities = Redmond() } };
            // Building from LocationData fills the parts and OneLineAddress at once, taking
            // Abbreviation "WA" over "Washington" and ISOCode "US" over "United States".
            var address = new Address(location);
            Assert.Equal("1 Microsoft Way, Redmond, WA 98052", address.OneLineAddress);
            Assert.Equal(new[] { "1 Microsoft Way", "Redmond", "WA", "98052", "US" }, new[] { address.AddressLine, address.City, address.Subdivision, address.PostalCode, address.Country });
        }

        [Fact]
        public void LocationAddressGettersFallBackToTheNamedEntities()
        {
            // PinLabel is one-based: Index 2 gives "3". With no Notes, both address getters return
            // null.
            var location = new LocationData { Index = 2 };
            Assert.Null(location.SingleLineAddress);
            Assert.Null(location.MultiLineAddress);
            Assert.Equal("3", location.PinLabel);

            var changed = new List<string>();
            // Records the property names raised, to show that assigning Notes announces a
            // SingleLineAddress change.
            location.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            location.Notes = new Annotations { NamedEntities = Redmond(withStreet: false) };
            Assert.Contains("SingleLineAddress", changed);
            Assert.Equal("Redmond, WA 98052", location.SingleLineAddress);
            Assert.Equal(new[] { "Redmond, WA 98052" }, location.MultiLineAddress);

            // A set SingleLineAddress becomes the one line of MultiLineAddress until
            // MultiLineAddress itself is set.
            location.SingleLineAddress = "Microsoft Campus";
            Assert.Equal(new[] { "Microsoft Campus" }, location.MultiLineAddress);
            location.MultiLineAddress = new List<string> { "Building 92", "Redmond" };
            Assert.Equal(new[] { "Building 92", "Redmond" }, location.MultiLineAddress);
        }

        [Fact]
        public void BusinessAddressGettersFormatTheAddressPartsUnlessATextWasSet()
        {
            // Index 0 gives PinLabel "1". With the third argument null, the formatted text ends at
            // "WA" with no trailing separator. Address mirrors SingleLineAddress until it is set.
            var business = new BusinessData("US", "Redmond", null, "WA", "1 Microsoft Way") { Index = 0 };
            Assert.Equal("1 Microsoft Way, Redmond, WA", business.SingleLineAddress);
            Assert.Equal(business.SingleLineAddress, business.Address);
            Assert.Equal("1", business.PinLabel);

            business.SingleLineAddress = "1 Microsoft Way, Redmond";
            Assert.Equal("1 Microsoft Way, Redmond", business.Address);
            // Setting Address afterwards does not change SingleLineAddress.
            business.Address = "Building 92";
            Assert.Equal("Building 92", business.Address);
            Assert.Equal("1 Microsoft Way, Redmond", business.SingleLineAddress);
        }
    }
}
