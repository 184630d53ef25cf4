using System;
using System.Collections.Generic;

using DataTypes.MapSearch;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Map.Utils.Converters
{
    /// <summary>
    /// Converter used for binding the visiblity of LocateCalloutAndPanelControl.
    /// Callers can bind to a LocationData object and for a given parameter (specing the property of LocationData object being considered) the converter 
    /// provides the appropriate visibility based on the content of the property.
    /// </summary>
    public class LocationDataPropertyVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Only "NearbyAttractionsList" is recognised; it is visible when the bound list holds at
        /// least one item.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if ((parameter as string) == "NearbyAttractionsList")
            {
                var data = value as List<NearbyAttractionsData>;
                if ((data != null) && (data.Count > 0))
                {
                    return Visibility.Visible;
                }
            }

            // Any other parameter, a null value or an empty list collapses the element.
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
