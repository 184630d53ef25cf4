/*
 * Passes the bound text through only for the "EventDescription" parameter and only when it is a
 * non-empty string. An empty string, a non-string value or any other parameter gives null, so a
 * bound empty description becomes null.
 */
using System;

using Windows.UI.Xaml.Data;

namespace Map.Utils.Converters
{
    public class DescriptionForOverflowDataPropertyTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if ((parameter as string) == "EventDescription")
            {
                string desc = value as string;

                if (!string.IsNullOrEmpty(desc))
                {
                    return desc;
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
