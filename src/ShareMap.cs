using System.Xml.Serialization;

namespace Map
{    
    /// <summary>
    /// Shared map; the element names match the XML that other apps read.
    /// </summary>
    public class ShareMap : ShareObject
    {
        [XmlElement("contentLocation")]
        public GeoCoordinates ContentLocation { get; set; }

        [XmlElement("copyrightHolder")]
        public string CopyrightHolder { get; set; }

        /// <summary>
        /// The year is kept as a string and written exactly as it was given.
        /// </summary>
        [XmlElement("copyrightYear")]
        public string CopyrightYear { get; set; }

        [XmlElement("creator")]
        public string Creator { get; set; }

        [XmlElement("publisher")]
        public string Publisher { get; set; }
    }
}
