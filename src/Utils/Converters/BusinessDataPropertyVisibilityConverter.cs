/*
 * Decides the visibility of one enhanced business field. The parameter names a member of
 * EnhancedBusinessParamStrings, and the bound value is that field's own data; only Business and
 * WebsiteURL receive the BusinessData itself. String fields show when non-empty, list fields show
 * when they hold at least one item, and every other case collapses.
 */
using System;
using System.Collections.Generic;

using DataTypes.MapSearch;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Map.Utils.Converters
{
    public class BusinessDataPropertyVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            EnhancedBusinessParamStrings param;
            // Enum.TryParse is case-sensitive here and returns false for a null parameter, so an
            // unrecognised or missing name collapses the element before the value is examined.
            if (!Enum.TryParse(parameter as string, out param))
            {
                return Visibility.Collapsed;
            }

            switch (param)
            {
                case EnhancedBusinessParamStrings.ReservationUrl:
                    // In the string cases, a value of another type becomes null through the as
                    // cast and collapses the element.
                    var business = value as string;
                    if (!string.IsNullOrEmpty(business))
                    {
                        return Visibility.Visible;
                    }

                    break;
                case EnhancedBusinessParamStrings.Facebook:
                    if (!string.IsNullOrEmpty(value as string))
                    {
                        return Visibility.Visible;
                    }

                    break;
                case EnhancedBusinessParamStrings.Twitter:
                    if (!string.IsNullOrEmpty(value as string))
                    {
                        return Visibility.Visible;
                    }

                    break;
                case EnhancedBusinessParamStrings.SelectedFlipViewImage:
                    if (!string.IsNullOrEmpty(value as string))
                    {
                        return Visibility.Visible;
                    }

                    break;
                case EnhancedBusinessParamStrings.DefaultBusinessImageUrl:
                    var imageUrl = value as string;
                    if (!string.IsNullOrEmpty(imageUrl))
                    {
                        return Visibility.Visible;
                    }

                    break;
                case EnhancedBusinessParamStrings.Business:
                    // Business reverses the usual test: it shows only for a BusinessData whose
                    // EnhancedPart is null.
                    var data = value as BusinessData;
                    if ((data != null) && (data.EnhancedPart == null))
                    {
                        return Visibility.Visible;
                    }

                    break;
                case EnhancedBusinessParamStrings.WebsiteURL:
                    // data is declared in the Business case, and a variable declared in one switch
                    // section is in scope for the whole switch block. This case therefore reuses
                    // it without var, so moving or renaming that declaration breaks this line.
                    data = value as BusinessData;
                    if ((data != null) && !string.IsNullOrEmpty(data.URL))
                    {
                        return Visibility.Visible;
                    }

                    break;
                case EnhancedBusinessParamStrings.MoreInfo:
                    // The list cases test only for List<string>, so a string array or another
                    // non-List<string> collection collapses the element even when it has items.
                    var moreInfo = value as List<string>;
                    if ((moreInfo != null) && (moreInfo.Count > 0))
                    {
                        return Visibility.Visible;
                    }

                    break;
                case EnhancedBusinessParamStrings.Hours:
                    if (!string.IsNullOrEmpty(value as string))
                    {
                        return Visibility.Visible;
                    }

                    break;
                case EnhancedBusinessParamStrings.StructuredHours:
                    var text = value as List<string>;
                    if ((text != null) && (text.Count > 0))
                    {
                        return Visibility.Visible;
                    }

                    break;
                case EnhancedBusinessParamStrings.HotelClass:
                    if (!string.IsNullOrEmpty(value as string))
                    {
                        return Visibility.Visible;
                    }

                    break;
                case EnhancedBusinessParamStrings.Amenities:
                    var yelpAttributes = value as List<string>;
                    if ((yelpAttributes != null) && (yelpAttributes.Count > 0))
                    {
                        return Visibility.Visible;
                    }

                    break;
                case EnhancedBusinessParamStrings.RestaurantPrice:
                    if (!string.IsNullOrEmpty(value as string))
                    {
                        return Visibility.Visible;
                    }

                    break;
                // Members of EnhancedBusinessParamStrings without a case of their own collapse
                // here, and each case's break reaches the same Collapsed return below.
                default:
                    return Visibility.Collapsed;
            }

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
