using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DataTypes.Directions;
using Utils;

namespace DataTypes
{
    /// <summary>
    /// A page of map results as the page model and the panels see it: the places shown (as a
    /// collection of Place) with what was searched, what kind of result it is and what the map
    /// needs to show it. A page may hold several alternative sets (e.g. routes); one of them is
    /// selected at a time. Map.Model.ResultCollection implements it.
    /// </summary>
    public interface IResultCollection : ICollection<Place>, INotifyPropertyChanged
    {
        Place this[int index] { get; }

        /// <summary>
        /// The places of the selected set.
        /// </summary>
        ObservableCollection<Place> Data { get; }

        ResultCollectionType ResultKind { get; }

        string Name { get; set; }

        string Query { get; }

        /// <summary>
        /// The detail of the selected set, e.g. the directions result or the venue map.
        /// </summary>
        object Detail { get; }

        /// <summary>
        /// Extra data of the selected set, e.g. a route summary.
        /// </summary>
        object AuxData { get; }

        BoundBox BoundBox { get; }

        List<IMapPolyline> RouteLine { get; }

        List<string> ResultSummary { get; }

        string SelectedSummary { get; }

        ObservableCollection<Filter> Filters { get; set; }

        /// <summary>
        /// Index of the selected set.
        /// </summary>
        int CurrentIndex { get; }

        IMapDependantParameters DependantParameters { get; }

        /// <summary>
        /// The place a nearby search was made around; null for other results.
        /// </summary>
        Place NearbyPivotPlace { get; set; }

        /// <summary>
        /// The caption of the nearby category searched.
        /// </summary>
        string NearbyCategory { get; set; }

        string NearbySearchTerm { get; set; }

        bool IsSuggestsResults { get; set; }

        Place LastItemSelected { get; set; }

        /// <summary>
        /// Whether the place commands of the results are set up; cleared to have them rebuilt.
        /// </summary>
        bool AreCommandsInitialized { get; set; }

        string UserIdUsed { get; }

        string SessionIdUsed { get; }

        string ImpressionGuidUsed { get; }

        ObservableCollection<Place> GetCollection(string userId, string impressionGuid, string sessionId);

        /// <summary>
        /// The position of the place in the selected set, -1 when it is not in it.
        /// </summary>
        int IndexOf(Place location);

        /// <summary>
        /// Puts the place in the selected set at index, in place of the one there.
        /// </summary>
        void Replace(Place location, int index);

        /// <summary>
        /// Selects the alternative set at index.
        /// </summary>
        void SetSelectedCollectionIndex(int index);

        /// <summary>
        /// The center and zoom level that show the results in the window.
        /// </summary>
        BestView GetBestMapView();
    }
}
