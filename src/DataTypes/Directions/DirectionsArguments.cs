namespace DataTypes.Directions
{
    /// <summary>
    /// The parameters of a directions request: language, key, region, unit, the time of a transit
    /// trip, what to avoid and how many routes to ask for.
    /// </summary>
    public class DirectionsArguments
    {
        public string Culture { get; set; }

        public string Key { get; set; }

        public string UserRegion { get; set; }

        public DistanceUnit Unit { get; set; }

        /// <summary>
        /// "Departure" or "Arrival": what DateTime is.
        /// </summary>
        public string TimeType { get; set; }

        public string DateTime { get; set; }

        /// <summary>
        /// Comma-separated things to avoid, such as "highways,tolls".
        /// </summary>
        public string Avoid { get; set; }

        public int MaxSolutions { get; set; }
    }
}
