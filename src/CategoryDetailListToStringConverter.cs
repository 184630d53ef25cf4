/*
 * Turns a bound List<CategoryDetail> into one comma-separated string of category names. An entry
 * with no name gets a translated name looked up from its category ID instead. Any other bound
 * value, including null, yields null.
 */
using System;
using System.Collections.Generic;

using DataTypes.MapSearch;

using Map.Nearby;

using Windows.UI.Xaml.Data;

namespace Map
{
    public class CategoryDetailListToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            List<CategoryDetail> details = value as List<CategoryDetail>;

            if (details != null)
            {
                List<string> returnValue = new List<string>();
                // The output follows the list order, and an empty list gives an empty string from
                // String.Join.
                foreach (CategoryDetail detail in details)
                {
                    if (string.IsNullOrEmpty(detail.CategoryName))
                    {
                        // On Timeout an empty placeholder CategoryDetail gets added to the list of categories. Therefore the name has to be grabbed based on the ID.
                        returnValue.AddRange(NearbyUtils.GetTranslatedFiltersList(new string[] { NearbyUtils.FindEntityNameForCategoryID(detail.CategoryId) }, -1));
                    }
                    else
                    {
                        returnValue.Add(detail.CategoryName);
                    }
                }

                return String.Join(", ", returnValue);
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
