/*
 * Picks the data template for the address editor of a feedback session. Four session kinds
 * qualify: business details, venue item details, search results and my location. When the item is
 * one of them and its Address is a USAddressFormat, the method returns USAddressTemplate. Every
 * other case returns null.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Map.Feedback
{
    public class FeedbackAddressTypeTemplateSelector: DataTemplateSelector
    {
        public DataTemplate USAddressTemplate { get; set; }

        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            // Null stays the result for non-session items, for session kinds not listed below
            // (such as base map or directions), and for addresses of any other format.
            DataTemplate template = null;

            if (item is FeedbackSession)
            {
                // Each branch tests Address with `is`, which is false for null, so a session whose
                // Address is unset also gets no template.
                if (item is BusinessDetailsFeedbackSession)
                {
                    BusinessDetailsFeedbackSession businessPane = item as BusinessDetailsFeedbackSession;
                    if (businessPane.Address is USAddressFormat)
                    {
                        template = USAddressTemplate;
                    }
                }
                else if (item is VenueItemDetailsFeedbackSession)
                {
                    VenueItemDetailsFeedbackSession venueItemDetailsPane = item as VenueItemDetailsFeedbackSession;
                    if (venueItemDetailsPane.Address is USAddressFormat)
                    {
                        template = USAddressTemplate;
                    }
                }
                else if (item is SearchResultsFeedbackSession)
                {
                    // The local is named businessPane here, but it holds a search results session.
                    SearchResultsFeedbackSession businessPane = item as SearchResultsFeedbackSession;
                    if (businessPane.Address is USAddressFormat)
                    {
                        template = USAddressTemplate;
                    }
                }
                else if (item is MyLocationFeedbackSession)
                {
                    MyLocationFeedbackSession myLocationPane = item as MyLocationFeedbackSession;
                    if (myLocationPane.Address is USAddressFormat)
                    {
                        template = USAddressTemplate;
                    }
                }
            }

            return template;
        }
    }
}
