using System.Collections.Generic;

namespace DataTypes.MapSearch
{
    /// <summary>
    /// What the geocoder tells about a location result: the named entities it is made of, from
    /// the most precise (e.g. the street address) to the country.
    /// </summary>
    public class Annotations
    {
        public Annotations()
        {
            this.NamedEntities = new List<EntityItem>();
        }

        public List<EntityItem> NamedEntities { get; set; }
    }
}
