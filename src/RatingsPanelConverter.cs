using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Map
{
    /// <summary>
    /// Shows the ratings panel only for a positive rating; zero or a negative value hides it.
    /// </summary>
    class RatingsPanelConverter : IValueConverter
    {
        /// <summary>
        /// Returns visibility value based on Rating
        /// </summary>
        /// <param name="value">instance of the business object that this binding is attached to</param>
        /// <param name="targetType">property of the business object</param>
        /// <param name="parameter">parameter for the converter</param>
        /// <param name="language">language preferences</param>
        /// <returns>the converted value</returns>
        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            // The value must be a boxed double; null or any other type throws here.
            var rating = (double)value;
            return rating <= 0? Visibility.Collapsed: Visibility.Visible;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            // Used only one way; binding back throws.
            throw new System.NotImplementedException();
        }
    }
}
