/*
 * Picks the item template for each filter in a list by the filter's runtime type. It also defines
 * two small option classes, each pairing a directions enum value with its display text.
 * SelectTemplateCore tests VenueFilter, then TransitFilter, then DirectionsFilter, so an item
 * matching more than one test gets the first one's template.
 */
using System;
using System.ComponentModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Map.Model;
using Map.Common;

namespace Map.Controls
{
    public class FilterItemTemplateSelector : DataTemplateSelector
    {
        // Custom templates for filter types
        public DataTemplate DirectionsFilterItemTemplate { get; set; }
        public DataTemplate TransitDirectionsFilterItemTemplate { get; set; }
        public DataTemplate VenueFilterItemTemplate { get; set; }
        /// <summary>
        /// Any other item, including null, returns null, so the control falls back to its default
        /// template. A template property that was never set also yields null.
        /// </summary>
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            if (item is VenueFilter)
            {
                return VenueFilterItemTemplate;
            }
            else if (item is TransitFilter)
            {
                return TransitDirectionsFilterItemTemplate;
            }
            else if (item is DirectionsFilter)
            {
                return DirectionsFilterItemTemplate;
            }

            // Return null to use the default template for filters we don't support.
            return null;
        }
    }

    /// <summary>
    /// Pairs an avoid-train option with the text shown for it. AutomationName mirrors DisplayName,
    /// so the automation name always matches the visible text.
    /// </summary>
    public class AvoidTrains
    {
        public DataTypes.Directions.AvoidTrainOption avoidTrainOption { get; set; }
        public string DisplayName { get; set; }

        public AvoidTrains(DataTypes.Directions.AvoidTrainOption avoidTrainOption, string displayName)
        {
            this.avoidTrainOption = avoidTrainOption;
            DisplayName = displayName;
        }

        public String AutomationName
        {
            get
            {
                return DisplayName;
            }
        }
    }

    /// <summary>
    /// Same shape as AvoidTrains, for a transit preference option.
    /// </summary>
    public class Preference
    {
        public DataTypes.Directions.TransitPreferenceOption transitPreferenceOption { get; set; }
        public string DisplayName { get; set; }

        public Preference(DataTypes.Directions.TransitPreferenceOption transitPreferenceOption, string displayName)
        {
            this.transitPreferenceOption = transitPreferenceOption;
            DisplayName = displayName;
        }

        public String AutomationName
        {
            get
            {
                return DisplayName;
            }
        }
    }
}
