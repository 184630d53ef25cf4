namespace DataTypes.Directions
{
    /// <summary>
    /// What a transit step says about its line and the stops it departs from and arrives at,
    /// gathered while the step is converted.
    /// </summary>
    public class TransitBusInfo
    {
        public string AbbreviatedName { get; set; }

        public string FlyoutString { get; set; }

        public string DepartTime { get; set; }

        public string ArriveTime { get; set; }

        public string DepartText { get; set; }

        public string DepartManuever { get; set; }

        public string DepartTravelMode { get; set; }

        public string ArriveText { get; set; }

        public string ArriveManuever { get; set; }

        public string ArriveTravelMode { get; set; }
    }
}
