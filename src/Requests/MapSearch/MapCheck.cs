namespace Requests.MapSearch
{
    /// <summary>
    /// Asks whether the map services are offered in the user's country (the geo-block check).
    /// The reply is text: the country code when they are, empty when they are not; Data stays
    /// null when the check failed.
    /// </summary>
    public class MapCheck : MapSearch<string>
    {
        private readonly string root;
        private readonly string path;

        /// <param name="root">Root address of the services (RootAppexURL).</param>
        /// <param name="path">Path of the check under the root (GeoBlockParam).</param>
        /// <param name="country">The ISO country to check; null for SearchArguments' UserRegion.</param>
        public MapCheck(string root, string path, string country)
            : base(country, null, ReadText)
        {
            this.root = root;
            this.path = path;
        }

        protected override string Endpoint
        {
            get { return (this.root ?? string.Empty).TrimEnd('/') + "/" + (this.path ?? string.Empty).TrimStart('/'); }
        }

        protected override void AddArguments(MapSearchArguments arguments)
        {
            arguments.Add("region", this.Name ?? SearchArguments.Instance.UserRegion);
        }
    }
}
