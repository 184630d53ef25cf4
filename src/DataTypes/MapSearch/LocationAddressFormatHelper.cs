using System.Collections.Generic;

namespace DataTypes.MapSearch
{
    /// <summary>
    /// Formats the address of a location result from its named entities (see AddressFormatBase).
    /// </summary>
    public class LocationAddressFormatHelper : AddressFormatBase
    {
        /// <summary>
        /// Entity type of the country entity; its names select the country's format.
        /// </summary>
        private const string CountryEntityType = "Country";

        private static readonly LocationAddressFormatHelper instance = new LocationAddressFormatHelper();

        private LocationAddressFormatHelper()
        {
        }

        public static LocationAddressFormatHelper Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The address of the named entities. Each entity whose type KeysDictionary knows fills
        /// its part (the first such entity wins) with its abbreviation when it has one, else with
        /// its default name, e.g. "WA" rather than "Washington". The country entity's name or
        /// ISO code selects the format. Null when no entity fills a part.
        /// </summary>
        public string GetFormattedAddress(IEnumerable<EntityItem> namedEntities, AddressType type)
        {
            Dictionary<string, string> parts = new Dictionary<string, string>();
            string countryName = null;
            string countryCode = null;
            if (namedEntities != null)
            {
                foreach (EntityItem entity in namedEntities)
                {
                    if (entity == null || entity.EntityType == null)
                    {
                        continue;
                    }

                    if (entity.EntityType == CountryEntityType && countryName == null && countryCode == null)
                    {
                        countryName = entity.GetName("DefaultName");
                        countryCode = entity.GetName("ISOCode");
                    }

                    string partName;
                    if (KeysDictionary != null && KeysDictionary.TryGetValue(entity.EntityType, out partName) && !parts.ContainsKey(partName))
                    {
                        string value = entity.GetName("Abbreviation");
                        if (string.IsNullOrWhiteSpace(value))
                        {
                            value = entity.GetName("DefaultName");
                        }

                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            parts.Add(partName, value);
                        }
                    }
                }
            }

            return this.FormatAddress(parts, type, countryName, countryCode);
        }
    }
}
