/*
 * Returns one text property of a bound SuggestsBusinessData, chosen by the parameter:
 * "Annotations" gives the first annotation, and "Description" gives the description unchanged.
 */
using System;
using System.Linq;

using DataTypes.Suggests;

using Windows.UI.Xaml.Data;

namespace Map
{
    public class SuggestBusinessDataPropertyTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var data = value as SuggestsBusinessData;
            if (data != null)
            {
                if ((parameter as string) == "Annotations")
                {
                    // Each of the following falls through to null: null or empty Annotations, any
                    // other parameter, and any value that is not SuggestsBusinessData.
                    if ((data.Annotations != null) && (data.Annotations.Count != 0))
                    {
                        return data.Annotations.First();
                    }
                }
                else if ((parameter as string) == "Description")
                {
                    return data.Description;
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
