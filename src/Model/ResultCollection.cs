/*
 * Wraps a list of places as a bindable, observable collection and can also hold several
 * alternative result sets. AddResult appends each incoming result's places to DataCollection and
 * its route lines, summaries, bound box, detail, name, query and extra data to parallel lists.
 * SetSelectedCollectionIndex then copies one set's values into the single-value properties and
 * refills the visible list. Change events of the inner list are re-raised as this object's
 * CollectionChanged, so ForwardCollectionChanges must run again whenever that list is replaced.
 * GetBestMapView picks the map view from the bound box or the places, and Serialize and
 * Deserialize write and read JSON with different fields per result kind.
 */
using Bing.Maps;
using DataTypes;
using DataTypes.Directions;
using DataTypes.MapSearch;
using DataTypes.Serialization;
using Map.Directions;
using Map.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using Utils;
using Windows.Data.Json;
using Windows.Foundation;
using System.Collections;

namespace Map.Model
{
    public class ResultCollection : Bindable, INotifyCollectionChanged, IResultCollection
    {
        /// <summary>
        /// One place list per alternative result set; AddResult also appends to each parallel list
        /// below, so one index picks matching values, while SetExpandableCollection appends here
        /// only.
        /// </summary>
        public ObservableCollection<ObservableCollection<Place>> DataCollection;
        ObservableCollection<List<IMapPolyline>> routeLines;
        ObservableCollection<List<string>> resultSummaries;
        ObservableCollection<string> selectedSummaries;
        ObservableCollection<BoundBox> boundBoxes;
        ObservableCollection<Object> details;
        ObservableCollection<string> names, queries;
        List<Object> auxInformation;
        object auxData;
        string filterTitle;
        string filterSubTitle;
        ObservableCollection<Filter> filters;
        int currentIndex;
        /// <summary>
        /// Ignores all three arguments and returns the live visible list, not a copy.
        /// </summary>
        public ObservableCollection<Place> GetCollection(string userId, string impressionGuid, string sessionId)
        {
           return collection;
        }

        /// <summary>
        /// Starts as an empty delegate rather than null, so the forwarding handler can invoke it
        /// with no null check and the add/remove loops always have a value to compare.
        /// </summary>
        NotifyCollectionChangedEventHandler events = new NotifyCollectionChangedEventHandler((o, a) => { });
        public string UserIdUsed { get; set; }
        public string SessionIdUsed { get; set; }
        public string ImpressionGuidUsed { get; set; }
        public bool AreCommandsInitialized { get; set; }
        public object AuxData
        {
            get { return auxData; }
            set { SetProperty(ref auxData, value); }
        }
        public string FilterTitle
        {
            get { return filterTitle; }
            set { SetProperty(ref filterTitle, value); }
        }
        public string FilterSubTitle
        {
            get { return filterSubTitle; }
            set { SetProperty(ref filterSubTitle, value); }
        }

        public ObservableCollection<Filter> Filters
        {
            get { return filters; }
            set { SetProperty(ref filters, value); }
        }
        public int CurrentIndex
        {
            get { return currentIndex; }
            set { SetProperty(ref currentIndex, value); }
        }
        /// <summary>
        /// Application-wide page model; this class reads the window size and the directions result
        /// from it and asks it to refresh the current results.
        /// </summary>
        AppPageModel Model {
            get {
                return App.Current.Model;
            }
        }
        /// <summary>
        /// User, session and impression ids default to empty strings.
        /// </summary>
        public ResultCollection(ResultCollectionType resultKind) : this(resultKind, "", "", "")
        { }
        public ResultCollection(ResultCollectionType resultKind, string userId, string sessionId, string impressionGuid)
        {
            DependantParameters = new MapDependantParameters();
            DataCollection = new ObservableCollection<ObservableCollection<Place>>();
            collection = new ObservableCollection<Place>();
            ResultKind = resultKind;
            routeLines = new ObservableCollection<List<IMapPolyline>>();
            UserIdUsed = userId;
            SessionIdUsed = sessionId;
            ImpressionGuidUsed = impressionGuid;
            auxInformation = new List<object>();
            resultSummaries = new ObservableCollection<List<string>>();
            selectedSummaries = new ObservableCollection<string>();
            boundBoxes = new ObservableCollection<BoundBox>();
            details = new ObservableCollection<object>();
            names = new ObservableCollection<string>();
            queries = new ObservableCollection<string>();
            // Must run after collection is assigned, because it subscribes to that exact list
            // instance.
            ForwardCollectionChanges();
        }
        /// <summary>
        /// Registers a copy of the current place list as an alternative set, so it can be selected
        /// later by index.
        /// </summary>
        public void SetExpandableCollection()
        {
            DataCollection.Add(new ObservableCollection<Place>(collection));
        }

        /// <summary>
        /// Each call adds one more handler to whatever list collection holds at that moment. The
        /// handler re-raises the change to this object's listeners and raises a property change for
        /// Count, both skipped while disableUpdate is true.
        /// </summary>
        private void ForwardCollectionChanges()
        {
            this.collection.CollectionChanged += (o, a) =>
                {
                    if (!disableUpdate)
                    {
                        events(this, a);
                        OnPropertyChanged("Count");
                    }
                };
        }


        public Place this[int index]
        {
            get
            {
                return collection[index];
            }
        }
        /// <summary>
        /// A negative or too-large index, or a null place, is ignored without error.
        /// </summary>
        public void Replace(Place location, int index)
        {
            if (index > -1 && index < collection.Count && location != null)
            {
                collection[index] = location;
            }
        }
        public void Add(Place item)
        {
            collection.Add(item);
        }
        /// <summary>
        /// ResultKind is overwritten by each added item, so after several calls it holds the kind
        /// of the last one; the other values are appended as one new selectable set.
        /// </summary>
        public void AddResult(IResultCollection item)
        {
            ResultKind = item.ResultKind;
            details.Add(item.Detail);
            DataCollection.Add(item.GetCollection(item.UserIdUsed, item.ImpressionGuidUsed, item.SessionIdUsed));
            auxInformation.Add(item.AuxData);
            routeLines.Add(item.RouteLine);
            resultSummaries.Add(item.ResultSummary);
            selectedSummaries.Add(item.SelectedSummary);
            boundBoxes.Add(item.BoundBox);
            queries.Add(item.Query);
            names.Add(item.Name);
        }

        /// <summary>
        /// Forwarded notifications are switched off for every place but the last, so listeners get
        /// one change event and one Count change per batch. For three places only the third Add is
        /// forwarded, and its event args describe that place alone. An empty sequence does nothing.
        /// If an earlier place is equal to the last one, forwarding resumes from that earlier
        /// place. The sequence is enumerated three times, by Any, Last and foreach.
        /// </summary>
        public void AddRange(IEnumerable<Place> items)
        {
            if (items.Any())
            {
                var lastItem = items.Last();
                disableUpdate = true;
                foreach (var item in items)
                {
                    if (item == lastItem)
                    {
                        disableUpdate = false;
                    }
                    collection.Add(item);
                }
            }
        }
        public ObservableCollection<Place> Data
        {
            get { return collection; }
            set { SetProperty(ref collection, value); }
        }
        public void Clear()
        {
            collection.Clear();
        }

        public bool Contains(Place item)
        {
            return collection.Contains(item);
        }

        /// <summary>
        /// The pivot place is compared only when the place is not in the list and the caller asks
        /// for it; a null pivot counts as no match.
        /// </summary>
        public bool Contains(Place item, bool includeNearbyPivot)
        {
            var ret = collection.Contains(item);
            if (!ret)
            {
                if (includeNearbyPivot && NearbyPivotPlace != null)
                {
                    ret = NearbyPivotPlace.Equals(item);
                }
            }
            return ret;
        }

        public void CopyTo(Place[] array, int arrayIndex)
        {
            collection.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return collection.Count; }
        }

        public bool Remove(Place item)
        {
            return collection.Remove(item);
        }

        public IEnumerator<Place> GetEnumerator()
        {
            return collection.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((System.Collections.IEnumerable)this.collection).GetEnumerator();
        }

        protected ObservableCollection<Place> collection;
        bool disableUpdate = false;
        ResultCollectionType resultKind;
        public ResultCollectionType ResultKind
        {
            get { return resultKind; }
            set { SetProperty(ref resultKind, value); }
        }
        /// <summary>
        /// A bound box is used only when North is greater than South; otherwise the view centres on
        /// the first place at zoom 12 if it is a location or contact, or else fits all places. Only
        /// that second path applies business minimums: venue items at least 16, a single located
        /// place that is not the current location at least 18, otherwise at least 8. For example,
        /// two located businesses fitted at zoom 6 are raised to 8. On an empty list place is null,
        /// no type check matches, and the whole empty collection is fitted.
        /// </summary>
        public BestView GetBestMapView()
        {
            double widthInPixels, heightInPixels;
            var rect = Model.WindowRect;
            widthInPixels = rect.Width;
            heightInPixels = Model.WindowRect.Height;

            var place = this.FirstOrDefault();
            BestView ret;
            if (boundBox != null && boundBox.North > boundBox.South)
            {
                ret = MapContainer.BestMapView(boundBox, widthInPixels, heightInPixels);
            }
            else
            {
                if (place is LocationData || place is Contacts.ContactPlace)
                {
                    ret = MapContainer.BestMapView(place, 12, widthInPixels, heightInPixels);
                }
                else
                {
                    ret = MapContainer.BestMapView(this, widthInPixels, heightInPixels);
                }
                if ((place is BusinessData))
                {
                    if(place is DataTypes.Venue.VenueItemData)
                    {
                        if(ret.Zoom < 16)
                        {
                            ret.Zoom = 16;
                        }
                    }
                    else if(collection.Where(p=> (p.LatLong != null && p.Kind != PlaceType.CurrentLocation)).Count() == 1)
                    {
                        if (ret.Zoom < 18)
                        {
                            ret.Zoom = 18;
                        }
                    }
                    else if (ret.Zoom < 8)
                    {
                        ret.Zoom = 8;
                    }
                }
            }
            return ret;
        }
        

        public string AppNS { get; set; }
        /// <summary>
        /// Ids, name, namespace, kind, bound box and attribution parameters are always written when
        /// present. The remaining content depends on the kind: directions write only the detail,
        /// venues only the venue id, and every other kind writes the place list plus nearby-search
        /// fields.
        /// </summary>
        public JsonObject Serialize()
        {
            var ret = new JsonObject();
            if (BoundBox != null)
            {
                BoundBox.Serialize("BoundBox", ret);
            }
            global::Utils.Extensions.Serialize(UserIdUsed, "UserId", ret);
            global::Utils.Extensions.Serialize(SessionIdUsed, "SessionId", ret);
            global::Utils.Extensions.Serialize(ImpressionGuidUsed, "ImpressionGuid", ret);
            global::Utils.Extensions.Serialize(Name, "Name", ret);
            global::Utils.Extensions.Serialize(AppNS, "AppNS", ret);
            global::Utils.Extensions.Serialize(ResultKind, "ResultKind", ret);
            if (DependantParameters != null)
            {
                var json = DependantParameters.Serialize();
                ret.Add("AttributionsParameters", json);
            }

            // Directions places are not written; Deserialize rebuilds them from the itinerary of
            // the selected route.
            if (ResultKind == ResultCollectionType.DirectionsResultSummary || ResultKind == ResultCollectionType.DirectionsResultCollection)
            {
                var det = this.Detail as DirectionsDataResult;
                if (det != null)
                {
                    var jsonDetail = det.Serialize();
                    ret.Add("Detail", jsonDetail);
                }
            }
            else if (ResultKind == ResultCollectionType.VenueResult)
            {
                var venue = Detail as Bing.Maps.VenueMaps.VenueMap;
                if (venue != null)
                {
                    global::Utils.Extensions.Serialize(venue.Id, "VenueId", ret);
                }
            }
            else
            {
                collection.SerializeList("Collection", ret);
                if (ResultKind == ResultCollectionType.NearbySearch)
                {
                    global::Utils.Extensions.Serialize(NearbySearchTerm, "NearbySearchTerm", ret);
                    global::Utils.Extensions.Serialize(SuggestsFiltersNames, "SuggestsFiltersNames", ret);
                    global::Utils.Extensions.Serialize(SuggestsFiltersSuffix, "SuggestsFiltersSuffix", ret);
                    global::Utils.Extensions.Serialize(IsSuggestsResults, "IsSuggestsResults", ret);
                    if (NearbyPivotPlace != null)
                    {
                        var pivot = NearbyPivotPlace.Serialize();
                        ret.Add("NearbyPivot", pivot);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds and returns a new collection, but also writes into this instance: kind, bound
        /// box, name, detail, route line, venue id and a new place list. Any exception in the steps
        /// yields null instead of a partial result.
        /// </summary>
        public IResultCollection Deserialize(JsonObject root)
        {
            try
            {
                var ret = DeserializeAndGetResultKindCenterNameAndZoom(root);
                // Marked initialized before its values are read, and the same parameters object is
                // then shared with the returned instance.
                DependantParameters.IsInitialized = true;

                DependantParameters.Deserialize("AttributionsParameters", root);

                // A new empty list replaces the old one, and the handler is attached again so
                // changes to it are still forwarded.
                collection = new ObservableCollection<Place>();
                ForwardCollectionChanges();

                if (ret != null)
                {
                    ret.DependantParameters = DependantParameters;
                    ret.UserIdUsed = root.GetString("UserId");
                    ret.SessionIdUsed = root.GetString("SessionId");
                    ret.AppNS = root.GetString("AppNS");
                    ret.ImpressionGuidUsed = root.GetString("ImpressionGuid");
                }
                
                if (ret != null && (ret.ResultKind == ResultCollectionType.DirectionsResultSummary || ret.ResultKind == ResultCollectionType.DirectionsResultCollection))
                {
                    // If the detail cannot be read, the helper returns null, the later use of ret
                    // throws, and the outer catch returns null.
                    ret = DeserializeAndGetDirectionsResultCollection(root, ret);
                    var directionDetail = (DirectionsDataResult)Detail;
                    // Only the route at the detail's SelectedRoute index is restored as places and
                    // line.
                    var route = directionDetail.Routes[directionDetail.SelectedRoute];

                    foreach (var loc in route.Itinerary)
                    {
                        collection.Add(loc);
                    }
                    // Non-transit routes become one polyline of the route's points in the
                    // directions line colour, with the flag false only for walking routes; transit
                    // routes are built by Helper.
                    if (route.RouteMode != DirectionRouteMode.Transit)
                    {
                        var bingRoute = new List<Location>(route.RouteLine.Count);
                        foreach (var point in route.RouteLine.Select(point => new Location(point.Latitude, point.Longitude)))
                        {
                            bingRoute.Add(point);
                        }
                        var ol = new List<IMapPolyline>() { new MapPolyline(DirectionsManager.GetRouteLineColor(), bingRoute, route.RouteMode != DirectionRouteMode.Walking) };
                        ret.RouteLine = ol;
                    }
                    else
                    {
                        ret.RouteLine = Helper.CreateTransitPolyLine(route);
                    }
                    // Both this instance and the returned one hold the same route line list.
                    this.RouteLine = ret.RouteLine;
                }
                else if (ret != null && ret.ResultKind == ResultCollectionType.VenueResult)
                {
                  
                        var venueId = root.GetString("VenueId");
                        this.VenueId = venueId;
                        ret.VenueId = venueId;
                    
                }
                else
                {
                    // All other kinds restore the place list, and nearby searches first restore
                    // their term, suggestion fields and, if present, the pivot read as
                    // BusinessData.
                    if (ret.ResultKind == ResultCollectionType.NearbySearch)
                    {
                        ret.NearbySearchTerm = root.GetString("NearbySearchTerm");
                        ret.SuggestsFiltersNames = root.GetString("SuggestsFiltersNames");
                        ret.SuggestsFiltersSuffix = root.GetString("SuggestsFiltersSuffix");
                        ret.IsSuggestsResults = root.GetBool("IsSuggestsResults",false);
                        if (root.ContainsKey("NearbyPivot"))
                        {
                            var pivot = new BusinessData();
                            pivot.Deserialize("NearbyPivot", root);
                            ret.NearbyPivotPlace = pivot;
                        }
                    }

                    // The suggestion flag is false here for every kind except a nearby search that
                    // stored it as true.
                    collection.DeserializeObservableCollection("Collection", root,ret.IsSuggestsResults);
                }
                // The returned instance takes over this instance's list and subscribes to it too,
                // so changes to that one list are forwarded by both objects.
                ret.collection = collection;
                ret.ForwardCollectionChanges();
                return ret;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #region IResultCollection
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Lock-free add and remove: the new delegate is built from a snapshot and swapped in only
        /// if events still equals that snapshot; otherwise the loop retries with the value another
        /// thread wrote.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add
            {
                NotifyCollectionChangedEventHandler current = events;
                NotifyCollectionChangedEventHandler previous;
                do
                {
                    previous = current;
                    var combined = (NotifyCollectionChangedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref events, combined, previous);
                } while (current != previous);
            }
            remove
            {
                NotifyCollectionChangedEventHandler current = events;
                NotifyCollectionChangedEventHandler previous;
                do
                {
                    previous = current;
                    var removed = (NotifyCollectionChangedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref events, removed, previous);
                } while (current != previous);
            }
        }

        public ObservableCollection<IResultCollection> CompleteDataSet
        {
            get;
            set;
        }
        IResultCollection displayData;
        public IResultCollection DisplayData
        {
            get { return displayData; }
            set { SetProperty(ref displayData, value); }
        }
        public IMapDependantParameters DependantParameters
        {
            get;
            set;
        }
        
        string name;
        string query;
        string venueId;
        object detail;
        List<IMapPolyline> routeLine;
        List<string> resultSummary;
        string selectedSummary;
        BoundBox boundBox;
        public string Name
        {
            get { return name; }
            set { SetProperty(ref name, value); }
        }

        public string Query
        {
            get { return query; }
            set { SetProperty(ref query, value); }
        }
        public string VenueId
        {
            get { return venueId; }
            set { SetProperty(ref venueId, value); }
        }

        
        public object Detail
        {
            get { return detail; }
            set { SetProperty(ref detail, value); }
        }
        public List<IMapPolyline> RouteLine
        {
            get { return routeLine; }
            set { SetProperty(ref routeLine, value); }
        }

        public List<string> ResultSummary
        {
            get { return resultSummary; }
            set { SetProperty(ref resultSummary, value); }
        }

        public string SelectedSummary
        {
            get { return selectedSummary; }
            set { SetProperty(ref selectedSummary, value); }
        }
        public BoundBox BoundBox
        {
            get { return boundBox; }
            set { SetProperty(ref boundBox, value); }
        }
        public Place NearbyPivotPlace
        {
            get;
            set;
        }
        public string NearbyCategory
        {
            get;
            set;
        }
        public string NearbySearchTerm
        {
            get;
            set;
        }
        public bool IsSuggestsResults
        {
            get;
            set;
        }
        string suggestsFiltersNames;
        string suggestsFiltersSuffix;
        public string SuggestsFiltersNames
        {
            get { return suggestsFiltersNames; }
            set { SetProperty(ref suggestsFiltersNames, value); }
        }
        public string SuggestsFiltersSuffix
        {
            get { return suggestsFiltersSuffix; }
            set { SetProperty(ref suggestsFiltersSuffix, value); }
        }
        #endregion

        /// <summary>
        /// The detail object is turned back into text and parsed by DirectionsDataResult, then set
        /// on both this instance and ret. A missing detail leaves both unchanged and still returns
        /// ret; any exception returns null.
        /// </summary>
        ResultCollection DeserializeAndGetDirectionsResultCollection(JsonObject root, ResultCollection ret)
        {
            try
            {
                var json = root.GetObject("Detail");
                if (json != null)
                {
                    var detail = DirectionsDataResult.Deserialize(json.Stringify());
                    this.Detail = detail;
                    ret.Detail = Detail;
                }
                return ret;
            }
            catch (Exception)
			{
			}
            return null;
        }

        /// <summary>
        /// The kind is parsed from its enum member name; an unknown or missing name makes
        /// Enum.Parse throw, which Deserialize turns into null. Kind, bound box and name are set on
        /// this instance and copied to the new one. When the JSON has no bound box, the new
        /// instance receives whatever bound box this instance already held.
        /// </summary>
        ResultCollection DeserializeAndGetResultKindCenterNameAndZoom(JsonObject root)
        {
            var sResultKind = root.GetString("ResultKind");
            ResultKind = (ResultCollectionType)Enum.Parse(typeof(ResultCollectionType), sResultKind);
            var sessionId = root.GetString("SessionId");
            var userId = root.GetString("UserId");
            var impressionGuid = root.GetString("ImpressionGuid");
            var ret = new ResultCollection(ResultKind, userId, sessionId, impressionGuid);
            if (root.ContainsKey("BoundBox"))
            {
                this.BoundBox = BoundBox.Deserialize(root.GetNamedObject("BoundBox"));
            }
            this.Name = root.GetString("Name");
            ret.BoundBox = this.BoundBox;
            ret.Name = this.Name;
            return ret;
        }


        /// <summary>
        /// An index outside DataCollection is ignored. For each parallel list, the extension
        /// SetItemValue decides whether that list's entry is copied into the matching property. The
        /// extra data is assigned to the field directly, so AuxData raises no property change. The
        /// directions result's selected route is set to the same index.
        /// </summary>
        public virtual void SetSelectedCollectionIndex(int index)
        {
            if (index >= 0 && index < DataCollection.Count)
            {
                CurrentIndex = index;
                if (auxInformation.SetItemValue(index))
                {
                    auxData = auxInformation[index];
                }
                if (routeLines.SetItemValue(index))
                {
                    this.RouteLine = this.routeLines[index];
                }
                if (resultSummaries.SetItemValue(index))
                {
                    this.ResultSummary = resultSummaries[index];
                }
                if (selectedSummaries.SetItemValue(index))
                {
                    this.SelectedSummary = selectedSummaries[index];
                }
                if (boundBoxes.SetItemValue(index))
                {
                    this.BoundBox = boundBoxes[index];
                }
                if (details.SetItemValue(index))
                {
                    this.Detail = details[index];
                }
                if (names.SetItemValue(index))
                {
                    this.Name = names[index];
                }
                if (queries.SetItemValue(index))
                {
                    this.Query = queries[index];
                }
                if(Model.DirectionsResult != null)
                {
                    Model.DirectionsResult.SelectedRoute = index;
                }
                // Clear forwards one change event, and AddRange forwards one more for the last
                // place of the chosen set, before the model refreshes its current results.
                this.Clear();
                this.AddRange(this.DataCollection[index]);
                if (Model.CurrentResults != null)
                {
                    Model.CurrentResults.AreCommandsInitialized = false;
                }
                Model.RefreshCurrentResults();
            }
        }
        Filter lastFilterSelected;
        Place lastItemSelected;
        public Filter LastFilterSelected
        {
            get
            {
                return lastFilterSelected;
            }
            set
            {
                SetProperty(ref lastFilterSelected, value);
            }
        }
        
        public Place LastItemSelected
        {
            get
            {
                return lastItemSelected;
            }
            set
            {
                SetProperty(ref lastItemSelected, value);
            }
        }
        /// <summary>
        /// Returns -1 for a null place or one not in the list, otherwise its position.
        /// </summary>
        public int IndexOf(Place location)
        {
            if(location == null)
            {
                return -1;
            }
            if(collection.Contains(location))
            {
                return collection.IndexOf(location);
            }
            return -1;
        }
    }

}
