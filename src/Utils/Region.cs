namespace Utils
{
    /// <summary>
    /// A region the app can be set to: its display name and its code (e.g. "US", or "ROW" for
    /// the rest of the world).
    /// </summary>
    public class Region
    {
        public Region(string name, string twoLetterCode)
        {
            this.Name = name;
            this.TwoLetterCode = twoLetterCode;
        }

        public string Name { get; private set; }

        public string TwoLetterCode { get; private set; }

        /// <summary>
        /// The display name, which is what the region picker shows.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
    }
}
