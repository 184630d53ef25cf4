using DataTypes;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Utils;

namespace Map.Controls
{
    public class FeedbackMapPlaceTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Only the feedback pins get a template; anything else returns null and uses the
        /// default.
        /// </summary>
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            if (!(item is Place))
                return null;

            PlaceType placeType = (item as Place).Kind;

            switch (placeType)
            {
                // The kinds the feedback sessions give their pins, and Location for a dropped pin.
                case PlaceType.Business:
                case PlaceType.CurrentLocation:
                case PlaceType.MapView:
                case PlaceType.SearchResult:
                case PlaceType.Undefined:
                case PlaceType.Location:
                    // Null if the template was never set in XAML.
                    return TeardropPinTemplate;

                default:
                    return null;
            }
        }
        //The template used when the FeedbackMapPlace is Feedback.
        public DataTemplate TeardropPinTemplate { get; set; }
    }
}
