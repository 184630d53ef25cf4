/*
 * Shows either event or business content for a bound SuggestsBusinessData by pairing the parameter
 * with its EntityType: "Events" needs "EventId", and "Business" needs "YPID".
 */
using System;

using DataTypes.Suggests;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Map.Utils.Converters
{
    public class EventsDataPropertyVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var data = value as SuggestsBusinessData;
            if (data != null)
            {
                // The null check guards the Equals call, and the match is ordinal and
                // case-sensitive. Every other combination of value, parameter or EntityType,
                // including null data, gives Collapsed.
                if (((parameter as string) == "Events") && (data.EntityType != null) && data.EntityType.Equals("EventId"))
                {
                    return Visibility.Visible;
                }

                if (((parameter as string) == "Business") && (data.EntityType != null) && data.EntityType.Equals("YPID"))
                {
                    return Visibility.Visible;
                }
            }

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
