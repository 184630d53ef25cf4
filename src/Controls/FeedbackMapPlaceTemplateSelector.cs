using DataTypes;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Utils;

namespace Map.Controls
{
    public class FeedbackMapPlaceTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Only Place items of kind Feedback get a template; anything else returns null and uses
        /// the default.
        /// </summary>
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            if (!(item is Place))
                return null;

            PlaceType placeType = (item as Place).Kind;

            switch (placeType)
            {
                case PlaceType.Feedback:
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
