/*
 * Picks the glyph for one star slot from a numeric rating, with the binding parameter naming the
 * slot. Slots below the rating's whole part show a whole star, the slot equal to it depends on the
 * tenths, and higher slots stay empty.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.UI.Xaml.Data;

namespace Map
{
  public class RatingToStarConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, string language)
    {
      double rating = (double)value;
      double ratingRange = double.Parse(parameter.ToString(), CultureInfo.InvariantCulture);

      if (Math.Truncate(rating) > ratingRange)
      {
        return "\uE020"; // whole star
      }
      else if (Math.Truncate(rating) == ratingRange)
      {
        // For 3.46 in slot 3, the fraction rounds to 0.5, so f is 5 and a half star shows.
        double remainder = Math.Round(rating - Math.Truncate(rating), 1);
        int f = (int)(remainder*10);
        switch (f)
        {
          case 1:
          case 2:
            return String.Empty; // empty
          case 3:
          case 4:
          case 5:
          case 6:
          case 7:
            return "<"; // half star
          case 8:
          case 9:
            return "\uE020"; // whole star
          default:
            return String.Empty;
        }
      }

      return String.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
      throw new NotImplementedException();
    }
  }
}
