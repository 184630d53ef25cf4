/*
 * Shows an element only when the bound value is a ResultSurface whose CurrentResult passes
 * TuneSuggestsHelper.IsTuneSuggestAllowedCollection; null, other types or a failing check give
 * Collapsed.
 */
using Map.Controls;
using Map.Nearby;

using System;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Map
{
    public class IsPicsForYouResultsToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var resultSurface = value as ResultSurface;
            if ((resultSurface != null) && TuneSuggestsHelper.IsTuneSuggestAllowedCollection(resultSurface.CurrentResult))
            {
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
