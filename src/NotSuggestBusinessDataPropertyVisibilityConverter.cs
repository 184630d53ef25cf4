/*
 * Computes the visibility of business detail fields for plain BusinessData, hiding them for
 * SuggestsBusinessData and for anything that is not BusinessData.
 */
using System;

using DataTypes.MapSearch;
using DataTypes.Suggests;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Map
{
    public class NotSuggestBusinessDataPropertyVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // This check comes before the BusinessData cast, so a SuggestsBusinessData value
            // collapses even if it would also cast to BusinessData.
            if (value is SuggestsBusinessData)
            {
                return Visibility.Collapsed;
            }

            var data = value as BusinessData;
            if (data == null)
            {
                return Visibility.Collapsed;
            }

            switch (parameter as string)
            {
                case "Phonenumber":
                    {
                        return string.IsNullOrEmpty(data.Phonenumber) ? Visibility.Collapsed : Visibility.Visible;
                    }

                // For a BusinessData value, any parameter other than "Phonenumber", including
                // null, shows the field.
                default:
                    {
                        return Visibility.Visible;
                    }
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
