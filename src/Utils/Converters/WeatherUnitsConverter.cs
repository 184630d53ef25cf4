/*
 * Returns the name of the temperature unit selected in App.Current.Model, such as "Celsius",
 * ignoring the bound value.
 */
using System;

using Windows.UI.Xaml.Data;

namespace Map.Utils.Converters
{
    public class WeatherUnitsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return App.Current.Model.TemperatureUnitType.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
