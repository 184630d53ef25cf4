namespace Requests.MapSearch
{
    /// <summary>
    /// Asks the current weather at a point (the "weather" service under BaseUrl); the reply's
    /// weather is Data.WeatherDataItem.
    /// </summary>
    public class MapSearchWeather : MapSearch<SearchData>
    {
        private const string WeatherEndpoint = "weather";

        private readonly string latitude;
        private readonly string longitude;
        private readonly string units;

        /// <param name="latitude">Latitude in the invariant culture.</param>
        /// <param name="longitude">Longitude in the invariant culture.</param>
        /// <param name="units">The temperature unit the user chose (TemperatureUnit name).</param>
        public MapSearchWeather(string latitude, string longitude, string units, string impressionId)
            : base(latitude + "," + longitude, impressionId, response => new SearchData(response))
        {
            this.latitude = latitude;
            this.longitude = longitude;
            this.units = units;
        }

        protected override string Endpoint
        {
            get { return WeatherEndpoint; }
        }

        protected override void AddArguments(MapSearchArguments arguments)
        {
            arguments.Add("cp", this.latitude + "," + this.longitude);
            arguments.Add("units", this.units);
        }
    }
}
