/*
 * Shows a multiline address only when the bound List<string> has at least one line longer than one
 * character.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Map.Utils.Converters
{
    public class BusinessMultilineAddressPropertyVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var multilineAddress = value as List<string>;
            if (multilineAddress != null)
            {
                if (multilineAddress.Any(
                    (p) =>
                    {
                        // Single-character lines do not count: lines "" and "," give Collapsed,
                        // while "" and "Main St" give Visible. Null, non-list values and empty
                        // lists also collapse.
                        return !string.IsNullOrEmpty(p) && (p.Length > 1);
                    }))
                {
                    return Visibility.Visible;
                }
            }
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
