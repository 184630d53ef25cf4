/*
 * Chooses the route header text from App.Current.Model: a numbered title when the current results
 * carry more than one filter, the plain route title otherwise, and an empty string when there are
 * no current results.
 */
using DataTypes;

using Map.Common;

using System;

using Windows.UI.Xaml.Data;

namespace Map
{
    public class RouteSummaryHeaderConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            AppPageModel model = App.Current.Model;

            if (model.CurrentResults != null)
            {
                if ((model.CurrentResults.Filters != null) && (model.CurrentResults.Filters.Count > 1))
                {
                    // CurrentIndex is zero-based, so index 0 formats as route 1.
                    return string.Format(ResourceManager.Instance.RouteTitleFormat, (model.CurrentResults.CurrentIndex + 1));
                }
                else
                {
                    return ResourceManager.Instance.RouteTitleText;
                }
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
