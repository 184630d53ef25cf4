/*
 * Shows or hides an out-of-date notice for the selected transit route in App.Current.Model by
 * comparing its DepartureDateTime with the current local time; the bound value is ignored.
 */
using System;

using DataTypes;
using DataTypes.Directions;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Map
{
    public class TransitRouteOutOfDateVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            Visibility visibility = Visibility.Collapsed;

            string convertOptions = parameter as string;

            AppPageModel model = App.Current.Model;
            if (model.CurrentResults != null)
            {
                var results = model.CurrentResults.Detail as DirectionsDataResult;
                if ((results != null) && (results.Routes != null) && (results.Routes.Count > 0))
                {
                    Route route = results.Routes[results.SelectedRoute];
                    if (route != null)
                    {
                        // The route counts as out of date once its departure is more than 5
                        // minutes past: a departure 6 minutes ago gives Visible, while 4 minutes
                        // ago stays Collapsed.
                        if (route.DepartureDateTime.AddMinutes(5) < DateTime.Now)
                        {
                            visibility = Visibility.Visible;
                        }
                    }
                }
            }

            // The "reverse" parameter inverts the final result, so missing results or routes also
            // become Visible.
            if ("reverse".Equals(convertOptions))
            {
                visibility = (visibility == Visibility.Visible) ? Visibility.Collapsed : Visibility.Visible;
            }

            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
