namespace DataTypes.GeoBlock
{
    /// <summary>
    /// The result of the geo block check: its state and, when the service is enabled, the
    /// country the service answered with.
    /// </summary>
    public class GeoBlockDataResult
    {
        public GeoBlockDataResult()
        {
        }

        public GeoBlockDataResult(GeoBlockState state, string country)
        {
            this.State = state;
            this.Country = country;
        }

        public GeoBlockState State { get; set; }

        public string Country { get; set; }
    }
}
