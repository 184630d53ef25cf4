/*
 * A shape shared as XML: box, circle, line and polygon are held as plain strings and elevation as
 * a number, each under a lowercase element name.
 */
using System.Xml.Serialization;

namespace Map
{
    public class ShareGeoShape : ShareObject
    {
        [XmlElement("box")]
        public string Box { get; set; }

        [XmlElement("circle")]
        public string Circle { get; set; }

        [XmlElement("elevation")]
        public double Elevation { get; set; }

        [XmlElement("line")]
        public string Line { get; set; }

        [XmlElement("polygon")]
        public string Polygon { get; set; }
    }
}
