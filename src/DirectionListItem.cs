/*
 * Declares XML-serializable direction steps. A base step carries distance, duration, instruction
 * and maneuver text, a bus step adds departure, arrival and arrival instruction, and a walk step
 * adds nothing. XmlSerializer writes each property under the lower-case element name given.
 */
using System.Xml.Serialization;

namespace Map
{
    public class DirectionListItem : ShareObject
    {
        [XmlElement("distance")]
        public string Distance { get; set; }
        [XmlElement("duration")]
        public string Duration { get; set; }
        [XmlElement("instruction")]
        public string Instruction { get; set; }
        [XmlElement("maneuver")]
        public string Maneuver { get; set; }
    }

    public class TransitBusListItem : DirectionListItem
    {
        [XmlElement("departure")]
        public string Departure { get; set; }
        [XmlElement("arrival")]
        public string Arrival { get; set; }
        [XmlElement("arrivalinstruction")]
        public string ArrivalInstruction { get; set; }

    }

    public class TransitWalkListItem : DirectionListItem
    {


    }
}
