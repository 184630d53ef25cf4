/*
 * Holds one step of a transit route: where it departs and arrives, the times and instructions at
 * each end, the stop id and the line's names, as eleven bindable strings. TransitBusData and
 * TransitWalkData add no members and differ only in the PlaceType they pass through the protected
 * constructor. Serialize writes the eleven strings after the base fields, each under its
 * property's name. Deserialize reads them back under the same keys, so any key renamed in one
 * method must be renamed in the other, or stored steps lose that value.
 */
using Utils;
using Windows.Data.Json;

namespace DataTypes.Directions
{
    /// <summary>
    /// A step of a transit route, with the stops where it departs and arrives, their times and
    /// the line taken.
    /// </summary>
    public abstract class TransitData : DirectionsBaseData
    {
        private string departureTime;
        private string departInstruction;
        private string departManeuver;
        private string departTravelMode;
        private string arrivalTime;
        private string arrivalInstruction;
        private string arrivalManeuver;
        private string arriveTravelMode;
        private string transitStopId;
        private string abbreviatedName;
        private string flyoutString;

        /// <summary>
        /// Protected, so only a subclass can create a step, and the kind it passes to the base is
        /// the only thing that tells a ride from a walk.
        /// </summary>
        protected TransitData(PlaceType kind)
            : base(kind)
        {
        }

        public string DepartureTime
        {
            get { return this.departureTime; }
            set { this.SetProperty(ref this.departureTime, value); }
        }

        public string DepartInstruction
        {
            get { return this.departInstruction; }
            set { this.SetProperty(ref this.departInstruction, value); }
        }

        public string DepartManeuver
        {
            get { return this.departManeuver; }
            set { this.SetProperty(ref this.departManeuver, value); }
        }

        public string DepartTravelMode
        {
            get { return this.departTravelMode; }
            set { this.SetProperty(ref this.departTravelMode, value); }
        }

        public string ArrivalTime
        {
            get { return this.arrivalTime; }
            set { this.SetProperty(ref this.arrivalTime, value); }
        }

        public string ArrivalInstruction
        {
            get { return this.arrivalInstruction; }
            set { this.SetProperty(ref this.arrivalInstruction, value); }
        }

        public string ArrivalManeuver
        {
            get { return this.arrivalManeuver; }
            set { this.SetProperty(ref this.arrivalManeuver, value); }
        }

        /// <summary>
        /// Named Arrive, unlike the other arrival members; its stored key is ArriveTravelMode as
        /// well, so a rename must keep that key.
        /// </summary>
        public string ArriveTravelMode
        {
            get { return this.arriveTravelMode; }
            set { this.SetProperty(ref this.arriveTravelMode, value); }
        }

        public string TransitStopId
        {
            get { return this.transitStopId; }
            set { this.SetProperty(ref this.transitStopId, value); }
        }

        /// <summary>
        /// The short name of the line, such as a bus number.
        /// </summary>
        public string AbbreviatedName
        {
            get { return this.abbreviatedName; }
            set { this.SetProperty(ref this.abbreviatedName, value); }
        }

        /// <summary>
        /// The line's name shown in the pin flyout.
        /// </summary>
        public string FlyoutString
        {
            get { return this.flyoutString; }
            set { this.SetProperty(ref this.flyoutString, value); }
        }

        public override JsonObject Serialize(string name = null, JsonObject root = null, JsonObject ret = null)
        {
            // The base runs first and returns the object to write into. The step's fields then go
            // into that same object, so they sit beside the base fields rather than under a
            // separate name.
            ret = base.Serialize(name, root, ret);
            // Each key equals the property name and must match the key read in Deserialize.
            this.DepartureTime.Serialize("DepartureTime", ret);
            this.DepartInstruction.Serialize("DepartInstruction", ret);
            this.DepartManeuver.Serialize("DepartManeuver", ret);
            this.DepartTravelMode.Serialize("DepartTravelMode", ret);
            this.ArrivalTime.Serialize("ArrivalTime", ret);
            this.ArrivalInstruction.Serialize("ArrivalInstruction", ret);
            this.ArrivalManeuver.Serialize("ArrivalManeuver", ret);
            this.ArriveTravelMode.Serialize("ArriveTravelMode", ret);
            this.TransitStopId.Serialize("TransitStopId", ret);
            this.AbbreviatedName.Serialize("AbbreviatedName", ret);
            this.FlyoutString.Serialize("FlyoutString", ret);
            return ret;
        }

        public override Place Deserialize(string name, JsonObject root)
        {
            // The base reads its own fields from the same name and root before this method picks
            // the object for the step's fields.
            base.Deserialize(name, root);
            // With no name, the root itself holds the fields; otherwise they are in the object
            // nested under that name.
            JsonObject json = name == null ? root : root.GetObject(name);
            // When no object is found, every property keeps its current value instead of being
            // cleared, and the method still returns this.
            if (json != null)
            {
                this.DepartureTime = json.GetString("DepartureTime");
                this.DepartInstruction = json.GetString("DepartInstruction");
                this.DepartManeuver = json.GetString("DepartManeuver");
                this.DepartTravelMode = json.GetString("DepartTravelMode");
                this.ArrivalTime = json.GetString("ArrivalTime");
                this.ArrivalInstruction = json.GetString("ArrivalInstruction");
                this.ArrivalManeuver = json.GetString("ArrivalManeuver");
                this.ArriveTravelMode = json.GetString("ArriveTravelMode");
                this.TransitStopId = json.GetString("TransitStopId");
                this.AbbreviatedName = json.GetString("AbbreviatedName");
                this.FlyoutString = json.GetString("FlyoutString");
            }

            return this;
        }
    }

    /// <summary>
    /// A ride on a transit line.
    /// </summary>
    public class TransitBusData : TransitData
    {
        /// <summary>
        /// A ride on a line; its kind is TransitBusData.
        /// </summary>
        public TransitBusData()
            : base(PlaceType.TransitBusData)
        {
        }
    }

    /// <summary>
    /// A walk between transit rides, or to the start or from the end of the route.
    /// </summary>
    public class TransitWalkData : TransitData
    {
        /// <summary>
        /// A walking leg; its kind is TransitWalkData.
        /// </summary>
        public TransitWalkData()
            : base(PlaceType.TransitWalkData)
        {
        }
    }
}
