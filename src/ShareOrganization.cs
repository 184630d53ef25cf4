/*
 * An organization shared as XML, adding address, location and telephone strings to the fields from
 * ShareObject.
 */
using System.Xml.Serialization;

namespace Map
{
    public class ShareOrganization : ShareObject
    {
        [XmlElement("address")]
        public string Address { get; set; }

        [XmlElement("location")]
        public string Location { get; set; }

        [XmlElement("telephone")]
        public string Telephone { get; set; }
    }
}
