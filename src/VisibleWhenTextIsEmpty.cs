/*
 * Shows an element when the bound value is null or an empty string; whitespace-only text and
 * non-string values collapse it.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Map
{
    public class VisibleWhenTextIsEmpty : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return (value == null || (value as string) == string.Empty) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
