using System.Windows.Input;

namespace DataTypes.MapSearch
{
    /// <summary>
    /// A source credited on a business's details: its name, text and link.
    /// </summary>
    public class AttributionItem
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public string Url { get; set; }

        /// <summary>
        /// Whether the source must be credited wherever the data is shown.
        /// </summary>
        public bool IsRequired { get; set; }

        /// <summary>
        /// Opens Url; it gets the item as its parameter.
        /// </summary>
        public ICommand AttributionCommand { get; set; }
    }
}
