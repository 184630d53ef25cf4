namespace DataTypes.MapSearch
{
    /// <summary>
    /// A category of the nearby search: the text shown for it and the term searched.
    /// </summary>
    public class NearbyCategory
    {
        public string Caption { get; set; }

        public string SearchTerm { get; set; }

        /// <summary>
        /// Name read out by screen readers: the caption.
        /// </summary>
        public string AutomationName
        {
            get { return this.Caption; }
        }
    }
}
