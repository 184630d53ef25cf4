using Bing.Maps;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Map
{
    /// <summary>
    /// XmlInclude ShareItem so that ShareSerializer can get a correct Xml serialzier.
    /// </summary>
    [XmlInclude(typeof(BusinessSearchListItem))]
    [XmlInclude(typeof(DirectionListItem))]
    public class ShareObject
    {
        /// <summary>
        /// Gets or sets a string of Name
        /// </summary>
        [XmlElement("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a string of Description
        /// </summary>
        [XmlElement("description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets a string of URL
        /// </summary>
        [XmlElement("URL")]
        public string URL { get; set; }

        /// <summary>
        /// Returns the Xml string of this object
        /// </summary>
        /// <returns>Xml string of this object</returns>
        public override string ToString()
        {
            // Serializes as ShareObject, so a derived item relies on the included types to keep
            // its own fields.
            return ShareFileHandler<ShareObject>.ToXmlString(this);
        }
    }

    /// <summary>
    /// BusinessSearchListItem contains a search list item returned from server as needed to serialize and deserialize 
    /// </summary>
    public class BusinessSearchListItem : ShareObject
    {
        /// <summary>
        /// Gets or sets whole address data which is written in one line instead of a list
        /// </summary>
        [XmlElement("OneLineAddress")]
        public string OneLineAddress { get; set; }
     
        /// <summary>
        /// Gets or sets a list of strings of address lines.
        /// </summary>
        [XmlElement("MultiLineAddress")]
        public List<string> MultiLineAddress { get; set; }
    
        /// <summary>
        /// Gets or sets a string of Address
        /// </summary>
        [XmlElement("address")]
         public string Address { get; set; }

        /// <summary>
        /// Gets or sets a string of Phone
        /// </summary>
        [XmlElement("phoneNumber")]
        public string Phone { get; set; }
        
        /// <summary>
        /// Gets or sets a string of City
        /// </summary>
        [XmlElement("city")]
        public string City { get; set; }

        /// <summary>
        /// Gets or sets Location
        /// </summary>
        [XmlElement("location")]
        public GeoCoordinates Loc { get; set; }

        /// <summary>
        /// Gets or sets a double value of distance in meters
        /// </summary>
        [XmlElement("distance")]
        public double Distance { get; set; }

        /// <summary>
        /// Gets or sets a string of EventDescription
        /// </summary>
        [XmlElement("eventDescription")]
        public string EventDescription { get; set; }

        /// <summary>
        /// Gets or sets a boolean value representing whether the location is approximate or not
        /// </summary>
        [XmlElement("isLocationApproximate")]
        public bool IsLocationApproximate { get; set; }

        /// <summary>
        /// Initialize a new instance of the BusinessSearchListItem class
        /// </summary>
        public BusinessSearchListItem()
        {
        }

        /// <summary>
        /// Initialize a new instance of the BusinessSearchListItem class
        /// </summary>
        /// <param name="data">Data used to initialize an instance of BusinessSearchListItem</param>
        public BusinessSearchListItem(Dictionary<string, object> data)
        {
            // Only keys that are present are copied; absent ones stay null, false or zero. Name,
            // the address lists and Distance are not read here.
            if (data.ContainsKey("address"))
            {
                Address = (string)data["address"];
            }

            if (data.ContainsKey("phonenumber"))
            {
                Phone = (string)data["phonenumber"];
            }

            if (data.ContainsKey("city"))
            {
                City = (string)data["city"];
            }

            if (data.ContainsKey("eventDescription"))
            {
                EventDescription = (string)data["eventDescription"];
            }

            if (data.ContainsKey("location"))
            {
                // The value must be a Bing Maps Location, or the cast throws; only its latitude
                // and longitude are kept.
                Location location = (Location)data["location"];
                this.Loc = new GeoCoordinates(location.Latitude, location.Longitude);
            }

            if (data.ContainsKey("isLocationApproximate"))
            {
                // The cast throws if the value is present but not a bool.
                IsLocationApproximate =(bool)data["isLocationApproximate"];
            }
        }
    }
}
