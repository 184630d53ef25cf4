using Utils;

namespace DataTypes.Traffic
{
    /// <summary>
    /// A traffic incident shown as a pin on the map, with its texts as the pin and its flyout
    /// show them.
    /// </summary>
    public class TrafficIncidentData : Place
    {
        private string type;
        private string severity;
        private string startTime;
        private string endTime;
        private string icon;

        public TrafficIncidentData()
            : base(PlaceType.TrafficIncident)
        {
        }

        /// <summary>
        /// The kind of incident, as text (e.g. "Accident").
        /// </summary>
        public string Type
        {
            get { return this.type; }
            set { this.SetProperty(ref this.type, value); }
        }

        /// <summary>
        /// The severity as text; whether the incident shows at a zoom level is decided by it.
        /// </summary>
        public string Severity
        {
            get { return this.severity; }
            set { this.SetProperty(ref this.severity, value); }
        }

        public string StartTime
        {
            get { return this.startTime; }
            set { this.SetProperty(ref this.startTime, value); }
        }

        public string EndTime
        {
            get { return this.endTime; }
            set { this.SetProperty(ref this.endTime, value); }
        }

        /// <summary>
        /// The glyph drawn on the pin.
        /// </summary>
        public string Icon
        {
            get { return this.icon; }
            set { this.SetProperty(ref this.icon, value); }
        }
    }
}
