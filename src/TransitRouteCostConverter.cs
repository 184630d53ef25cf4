/*
 * Formats the cost from DirectionsManager.GetTransitRouteCost as a suffix with " - " in front,
 * ignoring the bound value: a cost of "2.50" gives " - 2.50". A null, empty or whitespace cost
 * gives an empty string.
 */
using Map.Directions;

using System;

using Windows.UI.Xaml.Data;

namespace Map
{
    public class TransitRouteCostConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            string cost = DirectionsManager.GetTransitRouteCost();
            if (!string.IsNullOrWhiteSpace(cost))
            {
                return string.Format("{0}{1}", " - ", cost);
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
