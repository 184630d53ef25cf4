using System.Collections.Generic;

namespace DataTypes.MapSearch
{
    /// <summary>
    /// A named entity of a location result, e.g. EntityType "PopulatedPlace" with the name
    /// pairs ("DefaultName", "Seattle"); an "Admin1" entity may add ("Abbreviation", "WA"), a
    /// "Country" entity ("ISOCode", "US").
    /// </summary>
    public class EntityItem
    {
        public EntityItem()
        {
            this.NameList = new List<KeyValuePair<string, string>>();
        }

        public string EntityType { get; set; }

        public List<KeyValuePair<string, string>> NameList { get; set; }

        /// <summary>
        /// The value of the first name pair with the key; null when there is none.
        /// </summary>
        public string GetName(string key)
        {
            if (this.NameList != null)
            {
                foreach (KeyValuePair<string, string> pair in this.NameList)
                {
                    if (pair.Key == key)
                    {
                        return pair.Value;
                    }
                }
            }

            return null;
        }
    }
}
