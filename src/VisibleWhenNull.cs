/*
 * Shows an element only while the bound value is null and collapses it for any other value,
 * including an empty string.
 */
using System;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Map
{
    public class VisibleWhenNull : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value == null ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
