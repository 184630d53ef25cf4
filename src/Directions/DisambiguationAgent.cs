/*
 * Resolves the origin and destination of a directions request from search results and, when the
 * results are ambiguous, drives the user's choice through the shared DisambiguationParameters
 * model. SetupDisambiguationQueryOnOriginAndDestination must run first to store the requests and
 * route arguments. DoDisambiguation then handles each search response: it either resolves the
 * endpoint itself or fills an origin or destination list and sets the mode. Changes to
 * DirectionDisambiguationMode and DisambigSelectedPlace come back through the PropertyChanged
 * handler, which shows the current list, applies a selection through Disambiguate, or, once the
 * mode returns to None, restarts route calculation through DirectionsManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

using DataTypes;
using DataTypes.Directions;
using DataTypes.MapSearch;

using Windows.Devices.Geolocation;
using Bing.Maps;

using Utils;

using Map.Diagnostics;
using Map.Requests;
using Map.Search;
using Map.Utils;

namespace Map.Directions
{
    public class DisambiguationAgent
    {
        // This class is used to handle disambiguation of origin and destination for directions.

        private AppPageModel Model;

        /// <summary>
        /// Route arguments from the last setup call; the first Routable element is treated as the
        /// origin and the last as the destination, and resolved choices are written back into those
        /// elements.
        /// </summary>
        RouteArguments args;
        /// <summary>
        /// Search requests from the last setup call, matched to an endpoint by comparing each
        /// request's Item with the first or last Routable element.
        /// </summary>
        private IEnumerable<RouteableRequest> requests;
        private DirectionsManager directionsManager;

        /// <summary>
        /// Replaces all three lists with fresh empty collections, so they exist before the first
        /// setup call reaches them.
        /// </summary>
        public DisambiguationAgent(AppPageModel model, DirectionsManager inDirectionsManager)
        {
            Model = model;
            directionsManager = inDirectionsManager;

            Model.DisambiguationParameters.DirectionDisambiguationList =
                new ObservableCollection<Place>();
            Model.DisambiguationParameters.OriginDisambiguationList =
                new ObservableCollection<Place>();
            Model.DisambiguationParameters.DestinationDisambiguationList =
                new ObservableCollection<Place>();
        }

        public void Initialize()
        {
            // Detaching before the reset keeps the mode change from reaching the handler, which on
            // None may start a new directions calculation; detaching first also means repeated
            // Initialize calls leave only one subscription.
            Model.DisambiguationParameters.PropertyChanged -= DisambiguationParameters_PropertyChanged;
            ClearAllLists();
            Model.DisambiguationParameters.DirectionDisambiguationMode = DisambiguationMode.None;
            Model.DisambiguationParameters.PropertyChanged += DisambiguationParameters_PropertyChanged;
        }

        public void ClearList(DisambiguationListType type)
        {
            switch (type)
            {
                case DisambiguationListType.Origin:
                    Model.DisambiguationParameters.OriginDisambiguationList.Clear();
                    break;
                case DisambiguationListType.Destination:
                    Model.DisambiguationParameters.DestinationDisambiguationList.Clear();
                    break;
                case DisambiguationListType.Direction:
                    Model.DisambiguationParameters.DirectionDisambiguationList.Clear();
                    break;
                case DisambiguationListType.None:
                default:
                    break;
            }
        }

        public void ClearAllLists()
        {
            ClearList(DisambiguationListType.Origin);
            ClearList(DisambiguationListType.Destination);
            ClearList(DisambiguationListType.Direction);
        }

        /// <summary>
        /// Must run before DoDisambiguation or Disambiguate, which read the stored requests and
        /// arguments.
        /// </summary>
        public void SetupDisambiguationQueryOnOriginAndDestination(IEnumerable<RouteableRequest> inRequests, RouteArguments inArgs)
        {
            this.requests = inRequests;
            this.args = inArgs;

            foreach (RouteableRequest request in requests)
            {
                // When Routable has one element it is both first and last, so the else branch
                // cannot run and only the origin query is set.
                if (request.Item == args.Routable.First())
                {
                    Model.DisambiguationParameters.OriginDisambigQuery = request.Item.Name;
                }
                else if (request.Item == args.Routable.Last())
                {
                    Model.DisambiguationParameters.DestinationDisambigQuery = request.Item.Name;
                }
            }
        }
        
        public bool DoDisambiguation(RouteableRequest item, global::Requests.MapSearch.SearchData data)
        {
            // This function is called each time there's returned response on a requester
            // If there's a disambiguation... show it. Also return the status.
            // Otherwise... we choose one (e.g., first one, or maybe handle special cases).

            if (!Model.DisambiguationParameters.EnableDisambiguation)
            {
                // Without disambiguation the endpoint takes the first location, or failing that
                // the first business, and true is returned even when the response had neither.
                RouteableRequest origin = requests.Where(request => request.Item == args.Routable.First()).FirstOrDefault();
                RouteableRequest destination = requests.Where(request => request.Item == args.Routable.Last()).FirstOrDefault();

                if (item.Request.Data != null && item.Request.Data.Locations.Count > 0)
                {
                    item.Item.LatLong = item.Request.Data.Locations[0].LatLong;
                    item.Item.Type = LocationType.Coordinate;
                    Address _address = new Address(data.Locations[0]);
                    item.Item.Name = _address.OneLineAddress;
                }
                else if (item.Request.Data != null && item.Request.Data.Businesses.Count > 0)
                {
                    item.Item.LatLong = data.Businesses[0].LatLong;
                    item.Item.Type = LocationType.Coordinate;
                    item.Item.Name = data.Businesses[0].Name;
                }

                // Only the request for the origin or destination updates the model; for any other
                // item only its own Routable element changes.
                if (origin == item)
                {
                    Model.Origin = item.Item;
                }
                else if (destination == item)
                {
                    Model.Destination = item.Item;
                }

                return true;
            }

            // Index 0 is the origin; any other position is handled as the destination.
            int index = args.Routable.IndexOf(item.Item);
            DisambiguationMode DDMode =
                (index == 0) ? DisambiguationMode.Origin : DisambiguationMode.Destination;

            List<Place> disambigList = new List<Place>();

            // Missing data returns false before any list is touched, so the endpoint stays
            // unresolved and no list appears.
            if (item.Request.Data == null) { return false; }

			// Stays true unless a single result can be taken as the answer; it decides both the
			// return value and whether the model endpoint is set here.
			bool forceDisambig = true;

            // Locations
            if (item.Request.Data.Locations != null && item.Request.Data.Locations.Count > 0)
            {
                // Each location's Name is overwritten with its one-line address, so the search
                // data itself changes along with the list built from it.
                var locationsList = data.Locations.Select(
                    result =>
                    {
                        Address _address = new Address(result);
                        result.Name = _address.OneLineAddress;

                        return new DisambiguationData(result, "");
                    }
                ).ToList();

                // With no businesses the first location is accepted outright and the rest are kept
                // only as alternatives; if businesses exist, every location stays in the list and
                // a choice is required. Example: three locations and no businesses resolve to the
                // first and list the other two.
                if (item.Request.Data.Businesses == null ||
				    item.Request.Data.Businesses.Count == 0) 
                {
                    item.Item.LatLong = data.Locations[0].RoutableLatLong;
                    item.Item.Type = LocationType.Coordinate;
                    Address _address = new Address(data.Locations[0]);
                    item.Item.Name = _address.OneLineAddress;
                    forceDisambig = false;

                    // Remove the first element if it's a silver bullet
                    locationsList.RemoveAt(0);
                }

                // These are just locations
                disambigList.AddRange(locationsList);
            }

            // Businesses
            if (item.Request.Data.Businesses != null && item.Request.Data.Businesses.Count > 0)
            {
                // Businesses carry their one-line address as the second DisambiguationData
                // argument, while locations already had their name replaced by the address.
                var businessList = data.Businesses.Select(
                    result =>
                    {
                        Address _address = new Address(result);

                        return new DisambiguationData(
                            result, _address.OneLineAddress);
                    }).ToList();

                // Only exactly one business with no locations is accepted directly. Example: two
                // businesses and one location give a list of three and force a choice.
                if (item.Request.Data.Businesses.Count == 1 && item.Request.Data.Locations.Count == 0)
                {
                    item.Item.LatLong = data.Businesses[0].LatLong;
                    item.Item.Type = LocationType.Coordinate;
                    item.Item.Name = data.Businesses[0].Name;

                    // Remove the first element if it's a silver bullet
                    businessList.RemoveAt(0);

                    forceDisambig = false;
                }

                disambigList.AddRange(businessList);
            }

            // Leftover alternatives are published even when the endpoint was resolved above; only
            // the first 25 entries reach the list.
            if (disambigList.Count > 0)
            {
                // We are going to show the list, so let's log an event
                MapsEventSource.Log.TraceDirectionsDisambiguationCompleted();

                // Truncate to the first N elements.
                SetDisambiguationMode(DDMode, disambigList.Take(25), forceDisambig);
            }

            // A resolved endpoint returns true; otherwise the result is false when a list was
            // built and true when the response yielded nothing. Example: data with no locations
            // and no businesses leaves the list empty and forceDisambig true, so true is returned
            // without changing the model.
            if (!forceDisambig)
            {
                // Unique... set the real endpoint
                if (DDMode == DisambiguationMode.Origin)
                {
                    Model.Origin = item.Item;
                }
                else if (DDMode == DisambiguationMode.Destination)
                {
                    Model.Destination = item.Item;
                }

                return true;
            }

            // Returns false if the user has to choose from the list, or true otherwise
            return disambigList.Count <= 0;
        }

        /// <summary>
        /// Applies the picked place to whichever endpoint the current mode names, then moves the
        /// mode on to the other endpoint or to None, which the handler turns into a new route
        /// calculation.
        /// </summary>
        private void Disambiguate(Place selectedItem)
        {
            // This function takes the selected item and adjust the DDMode
            // It's responsible for setting up appropriate DisambiguationDataList as well
            if (selectedItem == null || args.Routable.Count == 0) { return; }

            if (Model.DisambiguationParameters.DirectionDisambiguationMode == DisambiguationMode.Origin)
            {
                // Try to put the previously chosen location back into the list
                RouteableRequest origin = requests.Where(request => request.Item == args.Routable.First()).FirstOrDefault();

                // Only bother if this came from Location Request (empty Businesses list)
                if (origin != null && origin.Request.Data != null && (origin.Request.Data.Businesses == null || origin.Request.Data.Businesses.Count == 0))
                {
                    // Was there another location?
                    if (Model.Origin != null && !Model.Origin.isInput && Model.Origin.LatLong != null)
                    {
                        // Finds the location matching the origin chosen earlier by exact latitude
                        // and longitude; Model.Origin is read here before it is overwritten below,
                        // so this step has to come first.
                        IEnumerable<LocationData> prev = origin.Request.Data.Locations.Where(item => item != null && item.RoutableLatLong != null && item.RoutableLatLong.Latitude == Model.Origin.LatLong.Latitude && item.RoutableLatLong.Longitude == Model.Origin.LatLong.Longitude);

                        if (prev != null && prev.Any())
                        {
                            // If it does have one, add it to the list.
                            Model.DisambiguationParameters.OriginDisambiguationList.Add(new DisambiguationData(prev.First(), ""));
                            // The earlier choice returns to the list as a new entry and the
                            // selected one leaves it, so the list keeps the alternatives not in
                            // use; numbering is then redone.
                            Model.DisambiguationParameters.OriginDisambiguationList.Remove(selectedItem);
                            UpdateIndexForDisambiguation(Model.DisambiguationParameters.OriginDisambiguationList);
                        }
                    }
                }

                // The pick goes both into the first Routable element, which the handler checks
                // when deciding how to recalculate, and into Model.Origin as a new named location.
                var originRoutable = args.Routable.First();
                originRoutable.LatLong = selectedItem.LatLong;
                originRoutable.Type = LocationType.Coordinate;
                originRoutable.Name = selectedItem.Name;

                Model.Origin = RouteLocation.newNamedLocation(
                    selectedItem.Name,
                    selectedItem.LatLong.Latitude,
                    selectedItem.LatLong.Longitude);

                if (Model.DisambiguationParameters.DestinationDisambiguationList != null &&
                    Model.DisambiguationParameters.DestinationDisambiguationList.Count > 0)
                {
                    // Moves on to the destination only when that endpoint still has choices and is
                    // not yet resolved; otherwise None ends the choice and the handler
                    // recalculates.
                    if (Model.Destination.isInput || Model.Destination.LatLong == null)
                    {
                        // Now do disambiguation for destination
                        Model.DisambiguationParameters.DirectionDisambiguationMode =
                            DisambiguationMode.Destination;
                        return;
                    }
                }

                // No more disambiguation either way
                Model.DisambiguationParameters.DirectionDisambiguationMode =
                    DisambiguationMode.None;

                // Now if there are no other disambiguation, go back to no disambiguation
                return;
            }
            else if (Model.DisambiguationParameters.DirectionDisambiguationMode == DisambiguationMode.Destination)
            {
                // Try to put the previously chosen location back into the list
                RouteableRequest destination = null;

                if (requests != null)
                {
                    destination = requests.Where(request => request.Item == args.Routable.Last()).FirstOrDefault();
                }

                // Only bother if this came from Location Request (empty Businesses list)
                if (destination != null && destination.Request.Data != null && (destination.Request.Data.Businesses == null || destination.Request.Data.Businesses.Count == 0))
                {
                    // Was there another location?
                    if (Model.Destination != null && !Model.Destination.isInput && Model.Destination.LatLong != null)
                    {
                        IEnumerable<LocationData> prev = destination.Request.Data.Locations.Where(item => item != null && item.RoutableLatLong != null && item.RoutableLatLong.Latitude == Model.Destination.LatLong.Latitude && item.RoutableLatLong.Longitude == Model.Destination.LatLong.Longitude);

                        if (prev != null && prev.Any())
                        {
                            // If it does have one, add it to the list.
                            Model.DisambiguationParameters.DestinationDisambiguationList.Add(new DisambiguationData(prev.First(), ""));
                            Model.DisambiguationParameters.DestinationDisambiguationList.Remove(selectedItem);
                            UpdateIndexForDisambiguation(Model.DisambiguationParameters.DestinationDisambiguationList);
                        }
                    }
                }

                // Mirrors the origin branch: the pick goes into the last Routable element and into
                // Model.Destination.
                var destinationRoutable = args.Routable.Last();
                destinationRoutable.LatLong = selectedItem.LatLong;
                destinationRoutable.Type = LocationType.Coordinate;
                destinationRoutable.Name = selectedItem.Name;

                Model.Destination = RouteLocation.newNamedLocation(
                    selectedItem.Name,
                    selectedItem.LatLong.Latitude,
                    selectedItem.LatLong.Longitude);

                if (Model.DisambiguationParameters.OriginDisambiguationList != null &&
                    Model.DisambiguationParameters.OriginDisambiguationList.Count > 0)
                {
                    // An origin that is still input or lacks coordinates sends the mode back to
                    // Origin before any route is calculated.
                    if (Model.Origin.isInput || Model.Origin.LatLong == null)
                    {
                        // Now do disambiguation for origin again
                        Model.DisambiguationParameters.DirectionDisambiguationMode =
                            DisambiguationMode.Origin;
                        return;
                    }
                }

                // No more disambiguation either way
                Model.DisambiguationParameters.DirectionDisambiguationMode =
                    DisambiguationMode.None;

                // All done...
                return;
            }
        }

        /// <summary>
        /// Replaces the endpoint's list with a new collection of the given entries, numbered from
        /// 1, and sets the mode only when none is active, so a list already being shown keeps its
        /// mode.
        /// </summary>
        private void SetDisambiguationMode(
            DisambiguationMode mode, IEnumerable<Place> disambiguationList, bool forceDisambig)
        {
            if (mode == DisambiguationMode.Origin)
            {
                Model.DisambiguationParameters.OriginDisambiguationList =
                    new ObservableCollection<Place>(disambiguationList);
                UpdateIndexForDisambiguation(Model.DisambiguationParameters.OriginDisambiguationList);

                // Current mode is None, so we need to change
                if (Model.DisambiguationParameters.DirectionDisambiguationMode == DisambiguationMode.None)
                {
                    Model.DisambiguationParameters.DirectionDisambiguationMode =
                        DisambiguationMode.Origin;
                }
            }
            else if (mode == DisambiguationMode.Destination)
            {
                Model.DisambiguationParameters.DestinationDisambiguationList =
                    new ObservableCollection<Place>(disambiguationList);
                UpdateIndexForDisambiguation(Model.DisambiguationParameters.DestinationDisambiguationList);

                // While the origin is still input the destination list is only stored;
                // Disambiguate later moves the mode to Destination after an origin pick.
                if (Model.DisambiguationParameters.DirectionDisambiguationMode == DisambiguationMode.None &&
                    !Model.Origin.isInput)
                {
                    Model.DisambiguationParameters.DirectionDisambiguationMode =
                        DisambiguationMode.Destination;
                }
            }

            // The progress bar is hidden whenever a list is stored, even when the mode stays
            // unchanged.
            Model.ShowProgressBar = false;
        }

        /// <summary>
        /// Numbers entries from 1 in list order; for example entries A, B and C receive indexes 1,
        /// 2 and 3.
        /// </summary>
        private void UpdateIndexForDisambiguation(ObservableCollection<Place> collection)
        {
            foreach (Place r in collection)
            {
                r.Index = collection.IndexOf(r) + 1;
            }
        }

        /// <summary>
        /// Points the displayed list at the very collection of the active endpoint, so additions
        /// and removals made by Disambiguate appear in it directly.
        /// </summary>
        private void InitializeOriginAndDestinationDisambiguationList()
        {
            RouteableRequest origin = null;
            RouteableRequest destination = null;

            if (requests != null && args.Routable.Count > 0)
            {
                origin = requests.Where(request => request.Item == args.Routable.First()).FirstOrDefault();
                destination = requests.Where(request => request.Item == args.Routable.Last()).FirstOrDefault();
            }

            if (Model.DisambiguationParameters.DirectionDisambiguationMode == DisambiguationMode.Origin)
            {
                Model.DisambiguationParameters.DirectionDisambiguationList =
                    Model.DisambiguationParameters.OriginDisambiguationList;

                // Collapse and locations-only display are used only when the list has entries and
                // the request returned no businesses; any business result turns both off.
                if (Model.DisambiguationParameters.OriginDisambiguationList.Count > 0 && origin != null && origin.Request.Data != null && (origin.Request.Data.Businesses == null || origin.Request.Data.Businesses.Count == 0))
                {
                    Model.DisambiguationParameters.DisambigListCollapseMode = true;
                    Model.DisambiguationParameters.DisambigLocationsOnly = true;
                }
                else
                {
                    Model.DisambiguationParameters.DisambigListCollapseMode = false;
                    Model.DisambiguationParameters.DisambigLocationsOnly = false;
                }
            }
            else if (Model.DisambiguationParameters.DirectionDisambiguationMode == DisambiguationMode.Destination)
            {
                Model.DisambiguationParameters.DirectionDisambiguationList =
                    Model.DisambiguationParameters.DestinationDisambiguationList;

                if (Model.DisambiguationParameters.DestinationDisambiguationList.Count > 0 && destination != null && destination.Request.Data != null && (destination.Request.Data.Businesses == null || destination.Request.Data.Businesses.Count == 0))
                {
                    Model.DisambiguationParameters.DisambigListCollapseMode = true;
                    Model.DisambiguationParameters.DisambigLocationsOnly = true;
                }
                else
                {
                    Model.DisambiguationParameters.DisambigListCollapseMode = false;
                    Model.DisambiguationParameters.DisambigLocationsOnly = false;
                }
            }
        }

        private void DisambiguationParameters_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only these two property names are acted on; other changes on
            // DisambiguationParameters are ignored.
            if (e.PropertyName == "DirectionDisambiguationMode")
            {
                // Refresh the list
                if (Model.DisambiguationParameters.DirectionDisambiguationMode == DisambiguationMode.None)
                {
                    // Only recalculate if there WAS disambig
                    if ((Model.DisambiguationParameters.OriginDisambiguationList != null &&
                        Model.DisambiguationParameters.OriginDisambiguationList.Any())
                        ||
                        (Model.DisambiguationParameters.DestinationDisambiguationList != null &&
                        Model.DisambiguationParameters.DestinationDisambiguationList.Any()))
                    {
                        // The displayed list gets a new empty collection instead of being cleared,
                        // because it may be the same instance as the origin or destination list,
                        // which would be emptied too.
                        Model.DisambiguationParameters.DirectionDisambiguationList =
                            new ObservableCollection<Place>();

                        // If either origin or destination were "place names", we need to recalculate
                        if (args.Routable.Any((item) => item.isInput || item.LatLong == null))
                        {
                            // Both endpoints must be non-empty before recalculating; if either is
                            // empty, nothing is started.
                            if (!Model.Origin.isEmpty && !Model.Destination.isEmpty)
                            {
                                // If origin or destination is somehow empty... we shouldn't
                                // disambiguate btw.
                                directionsManager.CalculateDirections(
                                    Model.Origin, Model.Destination, true);
                                // The route will get refreshed in the callback...
                                // (via routeHandler)
                            }
                        }
                        else
                        {
                            // Every Routable element already has coordinates here, so the route
                            // request is rebuilt and started without a new CalculateDirections
                            // call.
                            directionsManager.InitializeRouteRequest();
                            directionsManager.StartRouteRequest(0);
                        }
                    }
                }
                else
                {
                    // Any other mode first connects the displayed list to that endpoint's list,
                    // then logs what is shown.
                    InitializeOriginAndDestinationDisambiguationList();

                    // Log the event that the disambiguation was shown.
                    if (Model.DisambiguationParameters != null &&
                        Model.DisambiguationParameters.OriginDisambiguationList != null &&
                        Model.DisambiguationParameters.DestinationDisambiguationList != null &&
                        Model.DisambiguationParameters.DirectionDisambiguationList != null)
                    {
                        Dictionary<string, string> additionalEventValues = new Dictionary<string, string>();
                        // The logged count comes from the origin list whenever it has entries,
                        // otherwise from the destination list; with both empty no count is added.
                        int originCount = Model.DisambiguationParameters.OriginDisambiguationList.Count;
                        int destinationCount = Model.DisambiguationParameters.DestinationDisambiguationList.Count;
                        int disambigListCount = Model.DisambiguationParameters.DirectionDisambiguationList.Count;

                        // This event logs the number of disambiguated items.
                        if (originCount > 0)
                        {
                            additionalEventValues.Add("NumberOfDisambigItems", originCount.ToInvarientString());
                        }
                        else if (destinationCount > 0)
                        {
                            additionalEventValues.Add("NumberOfDisambigItems", destinationCount.ToInvarientString());
                        }

                        // Log the content of lists
                        for (int i = 0; i < disambigListCount; i++)
                        {
                            Place item = Model.DisambiguationParameters.DirectionDisambiguationList[i];
                            // Each entry is logged under its position, with its index and name
                            // separated by a control character.
                            additionalEventValues.Add("DisambigItem#" + i, item.Index.ToInvarientString() + '\x0003' + item.Name);
                        }

                        Instrumentation.LogListLayoutEvent("DirectionDisambigListShown", additionalEventValues);
                    }
                }
            }
            else if (e.PropertyName == "DisambigSelectedPlace")
            {
                // Applying the pick usually sets the mode, which brings this handler back through
                // the mode branch.
                Disambiguate(Model.DisambiguationParameters.DisambigSelectedPlace);
            }
        }
    }
}
