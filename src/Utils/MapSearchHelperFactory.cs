using System;
using DataTypes;
using Requests.MapSearch;

namespace Map.Utils
{
    /// <summary>
    /// Sends map search requests from the model into MapSearchHelper. A one-time "ReadyToSearch"
    /// event and each "MapSearchRequest" event both call the same handler. The handler returns
    /// while the model is not ready or has no request. Full and where searches that lack a boundary
    /// get one copied from the current map bounds. The request is then passed to a new helper that
    /// is not stored.
    /// </summary>
    public class MapSearchHelperFactory : RequestFactory
    {
        public MapSearchHelperFactory(AppPageModel model) : base(model)
        {
            // The handler ignores requests while the model is not ready. This one-time listener
            // runs the waiting request once it is.
            model.ListenForOneShot("ReadyToSearch", new Action(MapSearchRequestEvent));
            model.ListenFor("MapSearchRequest", new Action(MapSearchRequestEvent));
        }

        private void MapSearchRequestEvent()
        {
            // Create (and run asynchronous) instance of MapSearch
            if (!Model.ReadyToSearch)
            {
                return;
            }

            var search = Model.MapSearchRequest;
            if (search == null)
            {
                return;
            }

            // A boundary set by the caller is kept. A missing one gets its own new box with the
            // visible bounds at this moment.
            if (search is MapSearchFull)
            {
                var search2 = search as MapSearchFull;
                if (search2.Boundary == null)
                {
                    var bounds = Model.HighFrequencyModel.MapBounds;
                    search2.Boundary = new BoundBox
                                       {
                                           North = bounds.North,
                                           South = bounds.South,
                                           East = bounds.East,
                                           West = bounds.West
                                       };
                }
            }
            else if (search is MapSearchWhere)
            {
                var search2 = search as MapSearchWhere;
                if (search2.Boundary == null)
                {
                    var bounds = Model.HighFrequencyModel.MapBounds;
                    search2.Boundary = new BoundBox
                                       {
                                           North = bounds.North,
                                           South = bounds.South,
                                           East = bounds.East,
                                           West = bounds.West
                                       };
                }
            }
            // Other search types pass through unchanged.
            new MapSearchHelper(Model, search);
        }
    }
}
