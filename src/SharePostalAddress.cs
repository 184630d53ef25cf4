/*
 * A postal address shared as XML. It is split into street, postal code, region, locality and
 * country strings plus a telephone, each under a camel-case element name beside ShareObject's own
 * fields.
 */
using System.Xml.Serialization;

namespace Map
{
    public class SharePostalAddress : ShareObject
    {
        [XmlElement("streetAddress")]
        public string StreetAddress { get; set; }

        [XmlElement("postalCode")]
        public string PostalCode { get; set; }

        [XmlElement("addressRegion")]
        public string AddressRegion { get; set; }

        [XmlElement("addressLocality")]
        public string AddressLocality { get; set; }

        [XmlElement("addressCountry")]
        public string AddressCountry { get; set; }

        [XmlElement("telephone")]
        public string Telephone { get; set; }
    }
}
