/*
 * Returns text or image data of a bound EventDetailsData for printing, chosen by the parameter; a
 * value that is not EventDetailsData, or an unknown parameter, gives null.
 */
using System;

using DataTypes.MapSearch;

using Windows.UI.Xaml.Data;

namespace Map.Utils.Converters
{
    public class PrintEnhancedDataPropertyTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var data = value as EventDetailsData;
            if (data != null)
            {
                if ((parameter as string) == "Description")
                {
                    return data.Description;
                }

                if ((parameter as string) == "EventImage")
                {
                    return data.EnhancedImageUrl;
                }

                // OtherImages returns the same EnhancedImageUrl as EventImage, so both bindings
                // show the same value.
                if ((parameter as string) == "OtherImages")
                {
                    return data.EnhancedImageUrl;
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
