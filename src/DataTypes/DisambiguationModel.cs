using System.Collections.ObjectModel;
using Utils;

namespace DataTypes
{
    /// <summary>
    /// The state of directions disambiguation: the candidate places found for the origin and the
    /// destination, the list shown now and which end point it is for, and the place the user
    /// picked. The directions input, the map and the disambiguation agent follow its changes.
    /// </summary>
    public class DisambiguationModel : Bindable
    {
        private ObservableCollection<Place> originDisambiguationList = new ObservableCollection<Place>();
        private ObservableCollection<Place> destinationDisambiguationList = new ObservableCollection<Place>();
        private ObservableCollection<Place> directionDisambiguationList = new ObservableCollection<Place>();
        private DisambiguationMode directionDisambiguationMode;
        private Place disambigSelectedPlace;
        private string originDisambigQuery;
        private string destinationDisambigQuery;
        private bool disambigLocationsOnly;
        private bool showDisambigLayer;
        private bool enableDisambiguation;
        private bool disambigListCollapseMode;

        /// <summary>
        /// Candidates for the origin.
        /// </summary>
        public ObservableCollection<Place> OriginDisambiguationList
        {
            get { return this.originDisambiguationList; }
            set { this.SetProperty(ref this.originDisambiguationList, value); }
        }

        /// <summary>
        /// Candidates for the destination.
        /// </summary>
        public ObservableCollection<Place> DestinationDisambiguationList
        {
            get { return this.destinationDisambiguationList; }
            set { this.SetProperty(ref this.destinationDisambiguationList, value); }
        }

        /// <summary>
        /// The list shown to the user: one of the two above, or a new empty one.
        /// </summary>
        public ObservableCollection<Place> DirectionDisambiguationList
        {
            get { return this.directionDisambiguationList; }
            set { this.SetProperty(ref this.directionDisambiguationList, value); }
        }

        /// <summary>
        /// Which end point is being disambiguated; None when no list is shown.
        /// </summary>
        public DisambiguationMode DirectionDisambiguationMode
        {
            get { return this.directionDisambiguationMode; }
            set { this.SetProperty(ref this.directionDisambiguationMode, value); }
        }

        /// <summary>
        /// The candidate the user picked.
        /// </summary>
        public Place DisambigSelectedPlace
        {
            get { return this.disambigSelectedPlace; }
            set { this.SetProperty(ref this.disambigSelectedPlace, value); }
        }

        /// <summary>
        /// The text typed for the origin, which the candidates were found for.
        /// </summary>
        public string OriginDisambigQuery
        {
            get { return this.originDisambigQuery; }
            set { this.SetProperty(ref this.originDisambigQuery, value); }
        }

        /// <summary>
        /// The text typed for the destination, which the candidates were found for.
        /// </summary>
        public string DestinationDisambigQuery
        {
            get { return this.destinationDisambigQuery; }
            set { this.SetProperty(ref this.destinationDisambigQuery, value); }
        }

        /// <summary>
        /// Whether the candidates are all locations (not businesses); they are then kept off the
        /// map layer.
        /// </summary>
        public bool DisambigLocationsOnly
        {
            get { return this.disambigLocationsOnly; }
            set { this.SetProperty(ref this.disambigLocationsOnly, value); }
        }

        /// <summary>
        /// Whether the map shows the candidates as pins.
        /// </summary>
        public bool ShowDisambigLayer
        {
            get { return this.showDisambigLayer; }
            set { this.SetProperty(ref this.showDisambigLayer, value); }
        }

        /// <summary>
        /// Whether the user is asked to pick among candidates; when false the first is taken.
        /// </summary>
        public bool EnableDisambiguation
        {
            get { return this.enableDisambiguation; }
            set { this.SetProperty(ref this.enableDisambiguation, value); }
        }

        public bool DisambigListCollapseMode
        {
            get { return this.disambigListCollapseMode; }
            set { this.SetProperty(ref this.disambigListCollapseMode, value); }
        }
    }
}
