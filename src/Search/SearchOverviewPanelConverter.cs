/*
 * Two one-way XAML binding converters: the first turns a panel's Visibility into a left margin,
 * the second turns a boolean into Visibility, so bindings can drive layout without code-behind.
 */
namespace Map.Search
{
    using System;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Data;

    /// <summary>
    /// Converts overview visibility into a margin
    /// </summary>
    class SearchOverviewPanelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // The unboxing cast throws if the binding passes null or any value other than a
            // Visibility.
            Visibility visible = (Visibility)value;
            
            // Visible yields a 30-unit left inset; Collapsed yields zero margin on all sides.
            return visible == Visibility.Visible
                 ? new Thickness(30, 0, 0, 0)
                 : new Thickness(0, 0, 0, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Only source-to-target conversion is supported, so a TwoWay binding on this converter
            // would throw here.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Converts isDetailPinned into visibility
    /// </summary>
    class SearchDetailPanelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Null or a non-bool value makes this unboxing throw.
            bool isDetailVisible = (bool)value;

            return isDetailVisible
                 ? Visibility.Visible
                 : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Visibility is never turned back into the boolean.
            throw new NotSupportedException();
        }
    }
}
