/*
 * Formats a hotel star rating through the ResourceManager.Instance.HotelStarRating format string
 * when the parameter is "HotelStarRating" and the value is a non-empty string; the rating fills
 * the first placeholder. Everything else gives null.
 */
using System;

using Map.Common;

using Windows.UI.Xaml.Data;

namespace Map.Utils.Converters
{
    public class HotelBusinessDataPropertyTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if ((parameter as string) == "HotelStarRating")
            {
                string hotelStarRating = value as string;

                // An empty rating string returns null rather than a formatted empty rating.
                if (!string.IsNullOrEmpty(hotelStarRating))
                {
                    return string.Format(ResourceManager.Instance.HotelStarRating, hotelStarRating);
                }
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
