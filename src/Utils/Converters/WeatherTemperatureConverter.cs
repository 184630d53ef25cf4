/*
 * Rounds a bound Fahrenheit temperature to a whole number, first converting it to Celsius when
 * App.Current.Model selects Celsius.
 */
using System;

using Windows.UI.Xaml.Data;

namespace Map.Utils.Converters
{
    public class WeatherTemperatureConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Only a boxed double passes; an int, a float or null gives null.
            if ((value == null) || (value.GetType() != typeof(double)))
            {
                return null;
            }

            double temperatureValue = (double)value;
            if (App.Current.Model.TemperatureUnitType == DataTypes.TemperatureUnit.Celsius)
            {
                // Convert value from fareheit to celsius.
                temperatureValue = (temperatureValue - 32) / 1.8;
            }

            // 212 converts to 100 Celsius. In Fahrenheit, 72.5 shows as 72, because Math.Round
            // sends midpoints to the even integer.
            return (int)Math.Round(temperatureValue);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
