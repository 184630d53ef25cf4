using System;

namespace DataTypes
{
    /// <summary>
    /// One entry of a result page's filter list (a route, a venue floor, ...). Choosing it in the
    /// list calls OnFilterSelect with the filter itself.
    /// </summary>
    public class Filter
    {
        /// <summary>
        /// Called with the chosen filter and an argument (null from the filter list).
        /// </summary>
        public Action<Filter, object> OnFilterSelect { get; set; }

        public object Args { get; set; }

        public string Description { get; set; }

        public string AuxDescription { get; set; }

        /// <summary>
        /// The short index label of the entry, e.g. "1" for the first route.
        /// </summary>
        public string IndexDescription { get; set; }

        public string AutomationName { get; set; }

        /// <summary>
        /// Whether the filter list collapses once this entry is chosen.
        /// </summary>
        public bool HideOnSelection { get; set; }
    }
}
