/*
 * Returns the origin or destination field marker text when the bound DisambiguationMode matches
 * the parameter ("start" for Origin, "finish" for Destination), and an empty string for every
 * other combination.
 */
using System;

using DataTypes;

using Map.Common;

using Windows.UI.Xaml.Data;

namespace Map
{
    public class DisambigModeToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            DisambiguationMode mode = (DisambiguationMode)value;
            // Both casts are direct: value must be a DisambiguationMode, and parameter must be a
            // string or null.
            if (mode == DisambiguationMode.Origin && (string)parameter == "start")
            {
                return ResourceManager.Instance.OriginFieldMarker;
            }

            if (mode == DisambiguationMode.Destination && (string)parameter == "finish")
            {
                return ResourceManager.Instance.DestinationFieldMarker;
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
