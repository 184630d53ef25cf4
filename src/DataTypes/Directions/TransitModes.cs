namespace DataTypes.Directions
{
    /// <summary>
    /// A transit mode offered for choice, with the text shown for it.
    /// </summary>
    public class TransitModes
    {
        public TransitModes(TransitMode transitMode, string displayName)
        {
            this.TransitMode = transitMode;
            this.DisplayName = displayName;
        }

        public TransitMode TransitMode { get; private set; }

        public string DisplayName { get; private set; }
    }
}
