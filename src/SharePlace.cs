/*
 * A place shared as XML: address, container and telephone are strings, and the position is carried
 * as GeoCoordinates under the geo element.
 */
using System.Xml.Serialization;

namespace Map
{
    public class SharePlace : ShareObject
    {
        [XmlElement("address")]
        public string Address { get; set; }

        [XmlElement("geo")]
        public GeoCoordinates Geo { get; set; }

        [XmlElement("containedIn")]
        public string ContainedIn { get; set; }

        [XmlElement("telephone")]
        public string Telephone { get; set; }
    }
}
