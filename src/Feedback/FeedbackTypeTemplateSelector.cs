/*
 * Maps a feedback session to the data template for its concrete kind, using an if-else chain in
 * which the first matching type check wins. Each template is a settable property, normally
 * assigned where the selector is declared in markup.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Map.Feedback
{
    public class FeedbackTypeTemplateSelector : DataTemplateSelector
    {
        public DataTemplate BusinessDetailsFeedbackTemplate { get; set; }
        public DataTemplate VenueItemDetailsFeedbackTemplate { get; set; }
        public DataTemplate BaseMapFeedbackTemplate { get; set; }
        public DataTemplate SearchResultsFeedbackTemplate { get; set; }
        public DataTemplate DirectionsFeedbackTemplate { get; set; }
        public DataTemplate MyLocationFeedbackTemplate { get; set; }

        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            // Null comes back for items that are not FeedbackSession and for session subclasses
            // not listed. It also comes back when the matching template property was never
            // assigned.
            DataTemplate template = null;

            // If one listed session type derives from another, the earlier check captures it, so
            // the order of these branches decides which template is used.
            if (item is FeedbackSession)
            {
                if (item is BusinessDetailsFeedbackSession)
                {
                    template = BusinessDetailsFeedbackTemplate;
                }
                else if (item is VenueItemDetailsFeedbackSession)
                {
                    template = VenueItemDetailsFeedbackTemplate;
                }
                else if (item is BaseMapFeedbackSession)
                {
                    template = BaseMapFeedbackTemplate;
                }
                else if (item is SearchResultsFeedbackSession)
                {
                    template = SearchResultsFeedbackTemplate;
                }
                else if (item is DirectionsFeedbackSession)
                {
                    template = DirectionsFeedbackTemplate;
                }
                else if (item is MyLocationFeedbackSession)
                {
                    template = MyLocationFeedbackTemplate;
                }
            }

            return template;
        }
    }
}
