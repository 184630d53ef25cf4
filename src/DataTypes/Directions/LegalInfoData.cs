using System.Windows.Input;
using Utils;

namespace DataTypes.Directions
{
    /// <summary>
    /// The last entry of a route's results: the legal text of the route and the command that
    /// reports a problem with it. It keeps the route and the place selected when it was made, and
    /// the search result standing for the origin or the destination, if one does.
    /// </summary>
    public class LegalInfoData : Place
    {
        private string legalText;
        private ICommand feedbackCommand;

        public LegalInfoData()
            : base(PlaceType.LegalInfoPin)
        {
        }

        public string LegalText
        {
            get { return this.legalText; }
            set { this.SetProperty(ref this.legalText, value); }
        }

        public Route RouteData { get; set; }

        public Place SelectedPlace { get; set; }

        public Place OriginData { get; set; }

        public Place DestinationData { get; set; }

        public ICommand FeedbackCommand
        {
            get { return this.feedbackCommand; }
            set { this.SetProperty(ref this.feedbackCommand, value); }
        }
    }
}
