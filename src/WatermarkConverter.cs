using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Map
{
    /// <summary>
    /// Converts a string to Visibility.
    /// </summary>
    public class WatermarkConverter : IValueConverter
    {
        /// <summary>
        /// Converts a string into visibility.
        /// </summary>
        /// <param name="value">The string we are attempting to convert</param>
        /// <param name="targetType">Visibility</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="language">Not used.</param>
        /// <returns>Visible when the string is null or empty, otherwise Collapsed.</returns>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Any value that is not a string, including null, counts as empty, so the watermark
            // shows.
            string watermark = value as string;
            if(string.IsNullOrEmpty(watermark))
            {
                return Visibility.Visible;
            }

            return Visibility.Collapsed;
        }

        /// <summary>
        /// Converting back is not supported.
        /// </summary>
        /// <param name="value">The value produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="language">Not used.</param>
        /// <returns>Never returns.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // This converter is one-way only. A TwoWay binding that uses it throws when the target
            // value changes.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Converts the presence of a string to an opacity of 0.3 (empty) or 1 (not empty).
    /// Used to conditionally alpha out dependent content.
    /// </summary>
    class OpacityConverter : IValueConverter
    {
        /// <summary>
        /// Converts a string into an opacity.
        /// </summary>
        /// <param name="value">The string we are attempting to convert</param>
        /// <param name="targetType">The opacity type.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="language">Not used.</param>
        /// <returns>0.3 when the string is null or empty, otherwise 1.0.</returns>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Any value that is not a string counts as empty and gives 0.3. The value is returned
            // as a boxed double.
            string watermark = value as string;
            if (string.IsNullOrEmpty(watermark))
            {
                return 0.3;
            }

            return 1.0;
        }

        /// <summary>
        /// Converting back is not supported.
        /// </summary>
        /// <param name="value">The value produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="language">Not used.</param>
        /// <returns>Never returns.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // This converter is one-way only. A TwoWay binding that uses it throws when the target
            // value changes.
            throw new NotSupportedException();
        }
    }
}
