namespace Map.Nearby
{
    using System.Collections.Generic;

    /// <summary>
    /// The nearby filter choices of one top category: the selected category and event ids, the
    /// open-now switch and the sort order of personalized searches.
    /// </summary>
    public interface INearbyPrefs
    {
        bool GetOpenNowSettings();

        void SetOpenNowSettings(bool value);

        bool IsPersonalizedSearchAroundPointByDistance();

        void SetPersonalizedSearchAroundPointByDistance(bool value);

        /// <summary>
        /// The selected event ids, each mapped to true.
        /// </summary>
        Dictionary<string, bool> GetEventIds();

        /// <summary>
        /// Stores the enabled event filters of the list.
        /// </summary>
        void SetEventIds(IEnumerable<NearbyFiltersPanel.NearbyCategoryFilter> observableCollection);

        /// <summary>
        /// The selected category ids, each mapped to true.
        /// </summary>
        Dictionary<string, bool> GetCategoryIds();

        /// <summary>
        /// Stores the enabled category (non-event) filters of the list.
        /// </summary>
        void SetCategoryIds(IEnumerable<NearbyFiltersPanel.NearbyCategoryFilter> observableCollection);
    }
}
