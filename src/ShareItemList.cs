/*
 * Root XML wrapper for sharing several items: its itemtype attribute starts out with a fixed
 * value, and each ShareObject becomes a listitem element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Map
{
    public class ShareItemList
    {
        [XmlAttribute("itemtype")]
        public string ItemType { get; set; }

        [XmlElement("listitem")]
        public List<ShareObject> Items { get; set; }

        public ShareItemList()
        {
            ItemType = "http://schema.orgItemList";
            Items = new List<ShareObject>();
        }
    }
}
