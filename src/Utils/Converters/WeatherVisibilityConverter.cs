/*
 * Decides the visibility of one part of a weather item, where the bound value is a WeatherItemData
 * and the parameter names a member of WeatherParamStrings. Icon needs a non-null icon,
 * CurrentWeatherCondition and TempUnits need non-empty text, and Temperature is shown for any
 * item.
 */
using System;

using DataTypes.MapSearch;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Map.Utils.Converters
{
    public class WeatherVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            WeatherItemData data = value as WeatherItemData;
            if (data == null)
            {
                return Visibility.Collapsed;
            }

            // Enum.Parse requires the parameter to be a member name: a null parameter throws
            // ArgumentNullException, and an unknown name throws ArgumentException.
            WeatherParamStrings param = (WeatherParamStrings)Enum.Parse(typeof(WeatherParamStrings), parameter as string);

            switch (param)
            {
                case WeatherParamStrings.Icon:
                    if (data.Icon != null)
                    {
                        return Visibility.Visible;
                    }

                    break;
                case WeatherParamStrings.CurrentWeatherCondition:
                    if (!string.IsNullOrEmpty(data.Caption))
                    {
                        return Visibility.Visible;
                    }

                    break;

                case WeatherParamStrings.TempUnits:
                    if (!string.IsNullOrEmpty(data.TempUnits))
                    {
                        return Visibility.Visible;
                    }

                    break;
                // Members with no case end at Collapsed, as does a failed test.
                case WeatherParamStrings.Temperature:
                    return Visibility.Visible;
            }

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
