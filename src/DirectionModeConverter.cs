/*
 * Tells a toggle whether the bound DirectionRouteMode matches the mode named by the parameter:
 * "driving" pairs with Auto, "transit" with Transit and "walking" with Walk; any other pairing
 * returns false.
 */
using System;

using DataTypes.Directions;

using Windows.UI.Xaml.Data;

namespace Map
{
    public class DirectionModeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var parameterString = parameter as string;
            // This is an unboxing cast, so value must be a DirectionRouteMode; null or another
            // type throws here.
            var mode = (DirectionRouteMode)value;
            
            if (parameterString == "driving" && mode == DirectionRouteMode.Auto)
            {
                return true;
            }

            if (parameterString == "transit" && mode == DirectionRouteMode.Transit)
            {
                return true;
            }

            if (parameterString == "walking" && mode == DirectionRouteMode.Walk)
            {
                return true;
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
