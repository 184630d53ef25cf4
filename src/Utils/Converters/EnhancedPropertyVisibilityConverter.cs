/*
 * Decides the visibility of one field of event details, where the bound value is an
 * EventDetailsData and the parameter names a member of EnhancedParamStrings. Collection fields
 * need at least one element, text fields need non-empty text, and the two image fields only need a
 * non-null reference.
 */
using System;
using System.Linq;

using DataTypes.MapSearch;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Map.Utils.Converters
{
    public class EnhancedPropertyVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            EventDetailsData data = value as EventDetailsData;
            // The value is checked before the parameter, so a value that is not EventDetailsData
            // collapses the element even when the parameter name is valid.
            if (data == null)
            {
                return Visibility.Collapsed;
            }

            EnhancedParamStrings param;
            // Parsing is case-sensitive and fails for a null parameter, and either failure
            // collapses the element.
            if (!Enum.TryParse(parameter as string, out param))
            {
                return Visibility.Collapsed;
            }

            switch (param)
            {
                case EnhancedParamStrings.Performers:
                    // Any() runs only after the null check, so a null collection collapses instead
                    // of throwing, and an empty one collapses too.
                    if ((data.Performers != null) && data.Performers.Any())
                    {
                        return Visibility.Visible;
                    }

                    break;
                case EnhancedParamStrings.TicketProviders:
                    if ((data.TicketProviders != null) && data.TicketProviders.Any())
                    {
                        return Visibility.Visible;
                    }

                    break;
                // The parameter names do not always match the properties: EventDescription reads
                // Description and Price reads PriceRange.
                case EnhancedParamStrings.EventDescription:
                    if (!string.IsNullOrEmpty(data.Description))
                    {
                        return Visibility.Visible;
                    }

                    break;
                case EnhancedParamStrings.Price:
                    if (!string.IsNullOrEmpty(data.PriceRange))
                    {
                        return Visibility.Visible;
                    }

                    break;
                case EnhancedParamStrings.Categories:
                    if ((data.Categories != null) && data.Categories.Any())
                    {
                        return Visibility.Visible;
                    }

                    break;

                case EnhancedParamStrings.DefaultEventUrl:
                    if (data.FallbackEventImage != null)
                    {
                        return Visibility.Visible;
                    }

                    break;

                case EnhancedParamStrings.EnhancedEventUrl:
                    if (data.EnhancedImageUrl != null)
                    {
                        return Visibility.Visible;
                    }

                    break;

                case EnhancedParamStrings.EventWebsiteUrl:
                    if (!string.IsNullOrEmpty(data.OfficialUrl))
                    {
                        return Visibility.Visible;
                    }

                    break;
                // Members without their own case end at Collapsed, and so does every case whose
                // test fails.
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
