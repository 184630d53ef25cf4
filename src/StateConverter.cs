/*
 * XAML binding converters that turn model values into brushes, visibility, opacity, one-based
 * numbers and strings. Each class stands alone: a binding calls Convert when its source changes
 * and ConvertBack only when it writes back. Some converters cast the value directly and need the
 * stated source type. Others test the type and fall back to null or Collapsed, and most
 * ConvertBack methods return a fixed value or null.
 */
using System;
using DataTypes;
using DataTypes.MapSearch;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using Map.Utils;
using Utils;

namespace Map
{
    /// <summary>
    /// Maps an EntityState to the text brush of a result list entry. Unselected and Selected each
    /// look up their own named resource through Helper.RetrieveBrushColor; any other state gets a
    /// transparent brush.
    /// </summary>
    public class StateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // The value must be a boxed EntityState, or this cast throws.
            EntityState state = (EntityState)value;
            switch (state)
            {
                case EntityState.Unselected:
                    return Helper.RetrieveBrushColor("ListResultsNSTextNormalBrush");
                case EntityState.Selected:
                    return Helper.RetrieveBrushColor("ListResultsSelectedTextNormalBrush");
                default:
                    return new SolidColorBrush(Colors.Transparent);
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return EntityState.Unselected;
        }
    }

    /// <summary>
    /// Print version of StateConverter. Selected and Unselected both look up the same print brush,
    /// so selection does not change the printed colour.
    /// </summary>
    public class PrintStateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            EntityState state = (EntityState)value;
            switch (state)
            {
                case EntityState.Unselected:
                    return Helper.RetrieveBrushColor("PrintListResultsNSTextNormalBrush");
                case EntityState.Selected:
                    return Helper.RetrieveBrushColor("PrintListResultsNSTextNormalBrush");
                default:
                    return new SolidColorBrush(Colors.Transparent);
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return EntityState.Unselected;
        }
    }

    /// <summary>
    /// Turns a zero-based int index into the one-based number shown in print, so 0 becomes 1. The
    /// value must be a boxed int.
    /// </summary>
    public class PrintIndexConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return (int) value +1;
        }
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    /// <summary>
    /// Reduces a Bing Maps map type to a base style name: Hybrid is shown as Aerial, Terrain as
    /// Road, and other types pass through. The result is the name as a string.
    /// </summary>
    public class MapStyleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            object returnValue = value;

            // Values that are not enums skip the mapping and are returned as their ToString text.
            if (value is Enum)
            {
                if ((Bing.Maps.MapType)value == Bing.Maps.MapType.Hybrid)
                {
                    returnValue = Bing.Maps.MapType.Aerial;
                }
                else if ((Bing.Maps.MapType)value == Bing.Maps.MapType.Terrain)
                {
                    returnValue = Bing.Maps.MapType.Road;
                }
            }

            return returnValue.ToString();
        }

        /// <summary>
        /// Parses the name back into MapType. Because Hybrid and Terrain were shown as Aerial and
        /// Road, a round trip yields Aerial or Road rather than the starting value.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return Enum.Parse(typeof(Bing.Maps.MapType), value.ToString());
        }
    }

    /// <summary>
    /// Checks a radio button when the bound value's text equals the parameter, ignoring case. For
    /// example, an AppMode value whose name matches the parameter yields true.
    /// </summary>
    public class RadioButtonConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value.ToString().Equals((String)parameter, StringComparison.OrdinalIgnoreCase) ;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Unchecking returns UnsetValue, so the source keeps its value. Only the button being
            // checked writes back, and it writes its parameter parsed as an AppMode.
            if (value.Equals(false))
                return DependencyProperty.UnsetValue;  // we don't want to actually change the binding because we don't need
            return Enum.Parse(typeof(AppMode), (String)parameter);
        }
    }

    /// <summary>
    /// Maps true to opacity 1.0 and false to 0.0. On the way back only exactly 1.0 counts as true,
    /// so 0.5 becomes false.
    /// </summary>
    public class BoolToOpacityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return ((bool)value) ? 1.0 : 0.0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return ((double)value) == 1.0;  
        }
    }

    /// <summary>
    /// Shows the filter area only when a ResultCollection has at least two filters. Null, another
    /// type, or a single filter collapses it.
    /// </summary>
    public class ResultFilterVisibilityConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            Map.Model.ResultCollection results = value as Map.Model.ResultCollection;
            if (results != null && 
                results.Filters != null && 
                results.Filters.Count > 1)
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }

    public class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // The parameter "invert" flips the mapping, so true collapses and false shows; any
            // other parameter keeps true as Visible. The value must be a boxed bool.
            bool target = (string)parameter == "invert" ? !((bool)value) : (bool)value;
            return target ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Inverse of Convert under the same parameter rule. For example, with "invert",
            // Collapsed maps back to true.
            return (string)parameter == "invert" ? (Visibility)value == Visibility.Collapsed : (Visibility)value == Visibility.Visible;
        }
    }

    /// <summary>
    /// Shows the attribution section as soon as one attribution has both a non-empty Url and a
    /// non-empty Name. The loop returns at the first such entry; null data or a null or empty list
    /// ends up Collapsed.
    /// </summary>
    public class AttributionSectionVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            BusinessData data = value as BusinessData;
            if (data != null && data.Attributions != null && data.Attributions.Count > 0)
            {
                foreach (var attribution in data.Attributions)
                {
                    if (!attribution.Url.IsNullOrEmpty() && !attribution.Name.IsNullOrEmpty())
                    {
                        return Visibility.Visible;
                    }
                }
            }
            return Visibility.Collapsed;
        }

        /// <summary>
        /// Uses the same rule as BoolToVisibilityConverter.ConvertBack, so it yields a bool rather
        /// than BusinessData.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return (string)parameter == "invert" ? (Visibility)value == Visibility.Collapsed : (Visibility)value == Visibility.Visible;
        }        
    }

    /// <summary>
    /// Per-item form of the section check: an attribution is visible only when both its Name and
    /// its Url are present.
    /// </summary>
    public class AttributionItemVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            DataTypes.MapSearch.AttributionItem attribution = value as DataTypes.MapSearch.AttributionItem;
            if (attribution != null && !attribution.Name.IsNullOrEmpty() && !attribution.Url.IsNullOrEmpty())
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return (string)parameter == "invert" ? (Visibility)value == Visibility.Collapsed : (Visibility)value == Visibility.Visible;
        }

    }

    /// <summary>
    /// Picks one of two texts from a parameter of the form "first|second": true gives the first and
    /// false the second. For example, "On|Off" with false gives "Off". With fewer than two parts,
    /// the parameter itself is returned.
    /// </summary>
    public class StringChooserConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // The parameter must be a non-null string, because Split is called on the result of
            // the as cast.
            String[] choices = (parameter as String).Split('|');
            if (choices.Length < 2)
                return parameter;
            if ((bool)value)
                return choices[0];
            return choices[1];
        }
        /// <summary>
        /// Reverses the choice: text equal to the first option gives true and anything else false.
        /// A parameter without a separator always gives true.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            var choices = (parameter as String).Split('|');
            if (choices.Length < 2)
                return true;
            if (choices[0] == value as String)
                return true;
            return false;
        }
    }

    public class ObjectToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Collapses for null and for values whose text is empty; any other object is shown,
            // including the number 0, whose text is "0".
            return (value == null || String.IsNullOrEmpty(value.ToString())) ? Visibility.Collapsed : Visibility.Visible;
        }
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class TextToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            string text = value as string;
            return text.IsNullOrEmpty() ? Visibility.Collapsed : Visibility.Visible;
        }
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }    

    /// <summary>
    /// Reports whether an int count is positive, as Visibility or as bool depending on the
    /// binding's target type. For example, 3 gives Visible, while 0 or -1 gives Collapsed. Non-int
    /// values and other target types give null.
    /// </summary>
    public class VisibleWhenNonZero : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is int && targetType == typeof(Visibility))
            {
                return ((int)value) > 0 ? Visibility.Visible : Visibility.Collapsed;
            }
            else if (value is int && targetType == typeof(bool))
            {
                return ((int)value) > 0 ? true : false;
            }
            return null;
        }
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    /// <summary>
    /// Same pattern as VisibleWhenNonZero, but only exactly 1 counts: 1 gives Visible or true,
    /// while 0 and 2 give Collapsed or false.
    /// </summary>
    public class VisibleWhenEqualToOne : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is int && targetType == typeof(Visibility))
            {
                return ((int)value) == 1 ? Visibility.Visible : Visibility.Collapsed;
            }
            else if (value is int && targetType == typeof(bool))
            {
                return ((int)value) == 1 ? true : false;
            }
            return null;
        }
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    /// <summary>
    /// Joins a string sequence with single spaces, so "a" and "b" become "a b". Anything that is
    /// not an IEnumerable of string, null included, gives null.
    /// </summary>
    public class ListToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is System.Collections.Generic.IEnumerable<string>)
            {
                return string.Join(" ", (System.Collections.Generic.IEnumerable<string>)value);
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    /// <summary>
    /// Same as ListToStringConverter, but each string goes on its own line, joined with
    /// Environment.NewLine.
    /// </summary>
    public class ListToMultiLineStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is System.Collections.Generic.IEnumerable<string>)
            {
                return string.Join(Environment.NewLine, (System.Collections.Generic.IEnumerable<string>)value);
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
