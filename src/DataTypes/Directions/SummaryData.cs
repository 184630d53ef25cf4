using System.Collections.Generic;
using System.Windows.Input;
using DataTypes.Favorites;
using Utils;

namespace DataTypes.Directions
{
    /// <summary>
    /// The summary entry of a route, first in the route's results: its mode, avoid options,
    /// ends (WayPoints, origin first) and overview. A route is kept as a favourite through its
    /// summary.
    /// </summary>
    public class SummaryData : FavoriteablePlace
    {
        private DirectionRouteMode mode;
        private DirectionAvoidOptions directionsOptions;
        private List<StepSummary> routeOverview;
        private bool routeExists;
        private List<RouteLocation> wayPoints;
        private ICommand summaryCommand;

        public SummaryData()
        {
            this.Kind = PlaceType.DirectionsSummary;
        }

        public DirectionRouteMode Mode
        {
            get { return this.mode; }
            set { this.SetProperty(ref this.mode, value); }
        }

        public DirectionAvoidOptions DirectionsOptions
        {
            get { return this.directionsOptions; }
            set { this.SetProperty(ref this.directionsOptions, value); }
        }

        public List<StepSummary> RouteOverview
        {
            get { return this.routeOverview; }
            set { this.SetProperty(ref this.routeOverview, value); }
        }

        public bool RouteExists
        {
            get { return this.routeExists; }
            set { this.SetProperty(ref this.routeExists, value); }
        }

        public List<RouteLocation> WayPoints
        {
            get { return this.wayPoints; }
            set { this.SetProperty(ref this.wayPoints, value); }
        }

        /// <summary>
        /// Run when the summary is selected: shows the whole route.
        /// </summary>
        public ICommand SummaryCommand
        {
            get { return this.summaryCommand; }
            set { this.SetProperty(ref this.summaryCommand, value); }
        }

        /// <summary>
        /// Raises a change of Name without changing it, so the summary text shown for it is made
        /// again (after the distance unit changed).
        /// </summary>
        public void ForceNameValueRebind()
        {
            this.OnPropertyChanged("Name");
        }
    }

    /// <summary>
    /// The summary of a driving or walking route.
    /// </summary>
    public class DrivingSummaryData : SummaryData
    {
    }

    /// <summary>
    /// The summary of a transit route. Its Name becomes the departure, arrival and duration text
    /// (TransitSummaryConverter).
    /// </summary>
    public class TransitSummaryData : SummaryData
    {
        public TransitSummaryData()
        {
            this.Kind = PlaceType.DirectionsTransitDirections;
        }
    }
}
