/*
 * Maps a TemperatureUnit to and from a boolean selection of the unit named by the parameter.
 * Convert returns true when the parameter equals the unit's name.
 */
using System;

using DataTypes;

using Windows.UI.Xaml.Data;

namespace Map
{
    public class TemperatureUnitConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var parameterString = parameter as string;
            var unit = (TemperatureUnit)value;

            return parameterString == unit.ToString();
        }

        public object ConvertBack(object isSelected, Type targetType, object parameter, string language)
        {
            var parameterString = parameter as string;
            TemperatureUnit currentSelection;

            if ((parameterString == null) || !Enum.TryParse(parameterString, out currentSelection))
            {
                currentSelection = TemperatureUnit.Fahrenheit;
            }

            // isSelected must be a bool. When it is false, the opposite unit is returned:
            // parameter "Celsius" gives Fahrenheit. A missing or unparsable parameter defaults to
            // Fahrenheit, so false then gives Celsius.
            return (bool)isSelected ? currentSelection : currentSelection == TemperatureUnit.Celsius ? TemperatureUnit.Fahrenheit : TemperatureUnit.Celsius;
        }
    }
}
