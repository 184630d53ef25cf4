/*
 * Maps a bound SuggestsBusinessData and a parameter naming one of its properties to a Visibility.
 * Annotations needs at least one entry, Description needs non-empty text, and IsEvent needs
 * EntityType equal to "EventId"; any other parameter shows the element.
 */
using System;

using DataTypes.Suggests;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Map
{
    public class SuggestBusinessDataPropertyVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var data = value as SuggestsBusinessData;
            // A value that is not SuggestsBusinessData, including null, hides the element whatever
            // the parameter is.
            if (data == null)
            {
                return Visibility.Collapsed;
            }

            switch (parameter as string)
            {
                case "Annotations":
                    {
                        return (data.Annotations != null) && (data.Annotations.Count != 0) ? Visibility.Visible : Visibility.Collapsed;
                    }

                case "Description":
                    {
                        return string.IsNullOrEmpty(data.Description) ? Visibility.Collapsed : Visibility.Visible;
                    }

                case "IsEvent":
                    {
                        // Calling Equals on the literal means a null EntityType gives false
                        // instead of throwing; the comparison is ordinal and case-sensitive.
                        return "EventId".Equals(data.EntityType) ? Visibility.Visible : Visibility.Collapsed;
                    }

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
