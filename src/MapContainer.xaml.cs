/*
 * Hosts a Bing Maps control inside a user control and keeps its layers in step with collections
 * bound through dependency properties: search results, custom locations, favorites, disambiguation
 * candidates, traffic incidents and route polylines. Each collection handler turns places into pin
 * elements through a template selector, positions them with MapLayer and records a
 * place-to-element map. FindControl and UpdateSelectedPlace use these maps to switch pins, and a
 * per-type flyout, between Selected and Unselected when SelectedPlace changes. Traffic incidents
 * are fetched from the map's traffic manager for the current bounds and refreshed by a
 * DispatcherTimer while traffic is shown. The static BestMapView overloads work out a centre and
 * zoom that fit given points or a box, shifting the centre by pixels reserved for the results list
 * so targets land in the uncovered part of the window; SetMapView applies a view and copies the
 * target view back into the shared app model.
 */
using Bing.Maps;
using Bing.Maps.Traffic;
using Map.Common;
using Map.Controls;
using Map.Directions;
using Map.MapControl;
using Map.Model;
using Map.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.System;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Input;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace Map
{
    public sealed partial class MapContainer: UserControl
    {
        #region Private members

        /// <summary>
        /// Number of business pins pre-built in businessPinCache; only places at collection indexes
        /// 0 to 24 can take a cached pin.
        /// </summary>
        private const int CHUNK = 25;
        /// <summary>
        /// Created by the first StartTrafficIncidentsPeriodicUpdateTimer call and reused
        /// afterwards; each tick re-runs UpdateTrafficIncidents.
        /// </summary>
        private DispatcherTimer trafficIncidentsPeriodicUpdateTimer;
        /// <summary>
        /// Pre-built pin elements that ProcessNewPins reuses by collection index so a redraw
        /// doesn't reload templates; both caches stay null until PlaceTemplateSelector first
        /// changes and are replaced on every later change.
        /// </summary>
        private Lazy<FrameworkElement[]> businessPinCache;
        private Lazy<FrameworkElement[]> drivingPinCache;
        /// <summary>
        /// Each dictionary maps a place to the element drawn for it in the layer declared next to
        /// it. Keys are place objects, so a place has at most one element per layer, and a later
        /// draw of the same place overwrites the entry.
        /// </summary>
        private readonly Dictionary<global::Utils.Place, FrameworkElement> customItemMap = new Dictionary<global::Utils.Place, FrameworkElement>();
        private readonly MapLayer customLocations;
        /// <summary>
        /// PanMapToShowDisambigPushpins reads the keys of this map for the locations to fit;
        /// FindControl does not search it.
        /// </summary>
        private readonly Dictionary<global::Utils.Place, FrameworkElement> disambigItemMap = new Dictionary<global::Utils.Place, FrameworkElement>();
        private readonly MapLayer disambigPlaces;
        private readonly Dictionary<global::Utils.Place, FrameworkElement> favoritesItemMap = new Dictionary<global::Utils.Place, FrameworkElement>();
        private readonly MapLayer favorites;
        private readonly Dictionary<global::Utils.Place, FrameworkElement> trafficIncidentItemMap = new Dictionary<global::Utils.Place, FrameworkElement>();
        private readonly MapLayer trafficIncidentPlaces;
        private readonly Dictionary<global::Utils.Place, FrameworkElement> itemMap = new Dictionary<global::Utils.Place, FrameworkElement>();
        private readonly MapLayer places;
        /// <summary>
        /// One flyout control per place runtime type, created on the first selection of that type
        /// in UpdateSelectedPlace and reused for later places of the same type by swapping its
        /// DataContext and position.
        /// </summary>
        private readonly Dictionary<Type, Control> flyoutMap = new Dictionary<Type, Control>();
        /// <summary>
        /// Topmost layer; holds the flyout controls stored in flyoutMap.
        /// </summary>
        private readonly MapLayer flyout;
        private readonly MapLayer route;



        /// <summary>
        /// Shared app model read for view state, selection and window size, and written back by
        /// SetMapView.
        /// </summary>
        private readonly DataTypes.AppPageModel appPageModel;

        /// <summary>
        /// Created in the constructor, added to LayoutRoot and resized to this control's actual
        /// size on every SizeChanged.
        /// </summary>
        public Bing.Maps.Map Map;
        #endregion

        /// <summary>
        /// Puts the map into the layout root with its layers, from the route line at the bottom to
        /// the popups on top, and hooks the map, size and model events handled below.
        /// </summary>
        public MapContainer()
        {
            this.InitializeComponent();

            this.appPageModel = App.Current.Model;
            this.Map = new Bing.Maps.Map();
            this.route = new MapLayer();
            this.trafficIncidentPlaces = new MapLayer();
            this.favorites = new MapLayer();
            this.places = new MapLayer();
            // Collapsed to match the false default of ShowDisambigLayer; ShowDisambigLayerChanged
            // makes it visible later.
            this.disambigPlaces = new MapLayer { Visibility = Visibility.Collapsed };
            this.customLocations = new MapLayer();
            this.flyout = new MapLayer();
            foreach (var layer in new[] { this.route, this.trafficIncidentPlaces, this.favorites, this.places, this.disambigPlaces, this.customLocations, this.flyout })
            {
                this.Map.Children.Add(layer);
            }

            this.LayoutRoot.Children.Add(this.Map);

            // Pins mark their taps handled in pin_Tapped, so Map_TappedOverride only sees taps
            // that miss every pin.
            this.Map.KeyUp += this.Map_KeyUpOverride;
            this.Map.KeyDown += this.Map_KeyDownOverride;
            this.Map.Tapped += this.Map_TappedOverride;
            this.Map.PointerPressed += this.Map_PointerPressedOverride;
            this.SizeChanged += this.MapContainer_SizeChanged;
            // Keeps ShowDisambigLayer in step with the model's flag through
            // DisambiguationParameters_PropertyChanged.
            this.appPageModel.DisambiguationParameters.PropertyChanged += this.DisambiguationParameters_PropertyChanged;

            // Fills the static ManeuverIcons table on the first instance; later instances find it
            // set and leave it alone.
            this.SetUpManeuverIcons();
        }

        #region Properties
        /// <summary>
        /// Static lazies shared by every MapContainer; each helper is created on the first read of
        /// its property below and reused from then on.
        /// </summary>
        private static readonly Lazy<Map.Utils.VenueMapsHelper> VenueMapsHelperInstance = new Lazy<Map.Utils.VenueMapsHelper>();
        private static readonly Lazy<Map.Directions.DirectionsManager> DirectionsManagerInstance = new Lazy<Map.Directions.DirectionsManager>();

        /// <summary>
        /// Maps maneuver and travel-mode names to glyph strings; it stays null until some
        /// MapContainer has been constructed.
        /// </summary>
        public static Dictionary<string, string> ManeuverIcons { get; private set; }

        public void SetUpManeuverIcons()
        {
            // Built only once; a second call keeps the existing dictionary.
            if (ManeuverIcons == null)
            {
                // Many names share one glyph string, and Transfer is the Bus, Walk and Bus strings
                // joined by spaces. A duplicate key in this initializer would throw when it runs.
                ManeuverIcons = new Dictionary<string, string>
                {
                    //Used in directions steps
                    {"BearLeft", "\ue025"},
                    {"BearLeftThenBearLeft", "\ue025"},
                    {"BearLeftThenBearRight", "\ue025"},
                    {"BearLeftThenTurnLeft", "\ue025"},
                    {"BearLeftThenTurnRight", "\ue025"},
                    {"BearThenKeepLeft", "\ue025"},
                    {"BearThenMergeLeft", "\ue025"},

                    {"BearRight", "\ue026"},
                    {"BearRightThenBearLeft", "\ue026"},
                    {"BearRightThenBearRight", "\ue026"},
                    {"BearRightThenTurnLeft", "\ue026"},
                    {"BearRightThenTurnRight", "\ue026"},
                    {"BearThenKeepRight", "\ue026"},
                    {"BearThenMergeRight", "\ue026"},

                    {"EnterRoundaboutLeft", "\ue027"},
                    {"EnterThenExitRoundaboutLeft", "\ue027"},

                    {"EnterRoundabout", "\ue028"},
                    {"EnterThenExitRoundabout", "\ue028"},

                    {"ExitRoundaboutLeft", "\ue029"},

                    {"ExitRoundabout", "\ue030"},

                    {"ExitLeft", "\ue031"},
                    {"RampThenHighwayLeft", "\ue031"},
                    {"TakeRampLeft", "\ue031"},

                    {"ExitRight", "\ue032"},
                    {"RampThenHighwayRight", "\ue032"},
                    {"TakeRampRight", "\ue032"},

                    {"KeepLeft", "\ue033"},
                    {"KeepOnRampLeft", "\ue033"},
                    {"KeepToStayLeft", "\ue033"},

                    {"KeepRight", "\ue034"},
                    {"KeepOnRampRight", "\ue034"},
                    {"KeepToStayRight", "\ue034"},

                    {"Continue", "\ue035"},
                    {"KeepStraight", "\ue035"},
                    {"KeepOnRampStraight", "\ue035"},
                    {"KeepToStayStraight", "\ue035"},
                    {"RampThenStraight", "\ue035"},
                    {"TakeRampStraight", "\ue035"},

                    {"Merge", "\ue036"},

                    {"MergeLeft", "\ue037"},

                    {"MergeRight", "\ue038"},

                    {"RoadNameChange", "\ue039"},

                    {"StayLeft", "\ue040"},

                    {"StayRight", "\ue041"},

                    {"TurnLeft", "\ue042"},
                    {"TurnLeftThenBearLeft", "\ue042"},
                    {"TurnLeftThenBearRight", "\ue042"},
                    {"TurnLeftThenTurnLeft", "\ue042"},
                    {"TurnLeftThenTurnRight", "\ue042"},
                    {"TurnThenMergeLeft", "\ue042"},
                    {"TurnToStayLeft", "\ue042"},

                    {"TurnRight", "\ue043"},
                    {"TurnRightThenBearLeft", "\ue043"},
                    {"TurnRightThenBearRight", "\ue043"},
                    {"TurnRightThenTurnLeft", "\ue043"},
                    {"TurnRightThenTurnRight", "\ue043"},
                    {"TurnThenMergeRight", "\ue043"},
                    {"TurnToStayRight", "\ue043"},

                    {"UTurn", "\ue044"},

                    {"UTurnRight", "\ue045"},

                    {"Transfer", "\ue046 \ue006 \ue046"},

                    {"Bus", "\ue046"},

                    {"Auto", "\ue005"},

                    {"Walk", "\ue006"},

                    {"Train", "\ue007"},

                    { "Ferry", "\u26f4"},

                    {"Flight", "\ue198"},

                    {"Airline", "\ue198"}
                };
            }
        }

        /// <summary>
        /// Map style, defaulting to road; each change is forwarded to Map.MapType by
        /// MapViewStateChanged.
        /// </summary>
        public MapType MapViewState
        {
            get { return (MapType)GetValue(MapViewStateProperty); }
            set { SetValue(MapViewStateProperty, value); }
        }
        public static DependencyProperty MapViewStateProperty =
            DependencyProperty.Register("MapViewState", typeof(MapType), typeof(MapContainer),
            new PropertyMetadata(MapType.Road, new PropertyChangedCallback(MapViewStateChanged)));

        private static void MapViewStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MapContainer map = d as MapContainer;
            map.Map.MapType = (MapType)e.NewValue;
        }

        /// <summary>
        /// Turning it on enables the map's traffic overlay and starts incident fetching; turning it
        /// off stops the refresh timer and empties the incident layer.
        /// </summary>
        public bool ShowTraffic
        {
            get { return (bool)GetValue(ShowTrafficProperty); }
            set { SetValue(ShowTrafficProperty, value); }
        }
        public static DependencyProperty ShowTrafficProperty =
            DependencyProperty.Register("ShowTraffic", typeof(bool), typeof(MapContainer),
            new PropertyMetadata(false, new PropertyChangedCallback(ShowTrafficChanged)));

        /// <summary>
        /// async void because a dependency property callback can't return a task; an exception from
        /// UpdateTrafficIncidents is raised on the dispatcher rather than to whoever set the
        /// property.
        /// </summary>
        private async static void ShowTrafficChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MapContainer map = d as MapContainer;
            map.Map.ShowTraffic = (bool)e.NewValue;
            await map.UpdateTrafficIncidents();
        }

        /// <summary>
        /// Shared by the ShowTraffic callback and the timer tick. It refreshes or empties
        /// TrafficIncidentCollectionSource, then drops a selected incident that is no longer drawn
        /// so no flyout stays open for a pin that has gone.
        /// </summary>
        public async Task UpdateTrafficIncidents()
        {
            if (Map.ShowTraffic)
            {
                await ShowTrafficIncidents();
            }
            else
            {
                StopTrafficIncidentsPeriodicUpdateTimer();
                // Clear raises a Reset on the collection, whose handler rebuilds the incident
                // layer from it and so leaves the layer empty.
                if (TrafficIncidentCollectionSource.Count > 0)
                {
                    TrafficIncidentCollectionSource.Clear();
                }
            }

            // An incident stays selected only while traffic is on and its severity is still
            // visible at the current zoom; otherwise the selection is cleared, which unselects its
            // pin and flyout.
            var trafficIncident = SelectedPlace as DataTypes.Traffic.TrafficIncidentData;
            if (trafficIncident != null)
            {
                if (!Map.ShowTraffic || !Helper.IsTrafficIncidentVisible(Map.ZoomLevel, trafficIncident.Severity))
                {
                    SelectedPlace = null;
                }
            }
        }

        /// <summary>
        /// Fetches incidents for Map.Bounds only when Helper.ShowTrafficIncidents allows it at the
        /// current zoom, and otherwise just empties the collection. Incidents whose severity is
        /// hidden at this zoom are dropped, while Index keeps each incident's position in the
        /// response, so the numbers can skip, e.g. 0, 2, 5 when the others are filtered out.
        /// </summary>
        private async Task ShowTrafficIncidents()
        {
            if (Helper.ShowTrafficIncidents(Map.ZoomLevel))
            {
                TrafficIncidentRequestOptions loTrafficIncidentsRequestOptions = null;
                TrafficIncidentResponse loTrafficIncidentResponse = null;
                loTrafficIncidentsRequestOptions = new TrafficIncidentRequestOptions(Map.Bounds);
                // The filter below reads Map.ZoomLevel after this await returns, so it uses the
                // zoom at that moment, not the zoom that allowed the fetch.
                loTrafficIncidentResponse = await Map.TrafficManager.GetTrafficIncidentsAsync(loTrafficIncidentsRequestOptions);

                if (loTrafficIncidentResponse != null)
                {
                    var loTrafficIncidentsCollection = loTrafficIncidentResponse.TrafficIncidents;
                    if (loTrafficIncidentsCollection != null)
                    {
                        var trafficIncidentPlaces = new ResultCollection(DataTypes.ResultCollectionType.TrafficIncidents);

                        for (var index = 0; index < loTrafficIncidentsCollection.Count; index++)
                        {
                            var incident = loTrafficIncidentsCollection[index];
                            if (Helper.IsTrafficIncidentVisible(Map.ZoomLevel, incident.Severity.ToString()))
                            {
                                var currentIncident = new DataTypes.Traffic.TrafficIncidentData
                                {
                                    Name = incident.Description,
                                    Index = index,
                                    LatLong = new global::Utils.GeoPoint()
                                    {
                                        Latitude = incident.Location.Latitude,
                                        Longitude = incident.Location.Longitude
                                    },
                                    Type = Helper.GetTrafficIncidentTypeText(incident.Type),
                                    Severity = Helper.GetTrafficIncidentSeverityText(incident.Severity),
                                    StartTime = incident.StartTime.ToString("g", System.Globalization.CultureInfo.CurrentCulture),
                                    EndTime = incident.EndTime.ToString("g", System.Globalization.CultureInfo.CurrentCulture),
                                    Icon = Helper.GetTrafficIcon(incident)
                                };

                                currentIncident.AutomationName = String.Format(ResourceManager.Instance.AccTrafficIncidentAutomationNameFormatString,
                                    currentIncident.Type,
                                    currentIncident.Severity,
                                    currentIncident.StartTime,
                                    currentIncident.EndTime);

                                trafficIncidentPlaces.Add(currentIncident);
                            }
                        }
                        // Replacing the whole collection runs
                        // TrafficIncidentCollectionSourceChanged, which redraws the incident layer
                        // from it in one pass.
                        TrafficIncidentCollectionSource = trafficIncidentPlaces;
                    }
                }

                // Started after every fetch, including when the response or its incident list is
                // null, so the next tick tries again.
                StartTrafficIncidentsPeriodicUpdateTimer();
            }
            else if (TrafficIncidentCollectionSource.Count > 0)
            {
                TrafficIncidentCollectionSource.Clear();
            }
        }

        /// <summary>
        /// The timer is created and its Tick hooked only once, so repeated starts don't add
        /// duplicate handlers.
        /// </summary>
        private void StartTrafficIncidentsPeriodicUpdateTimer()
        {
            if (trafficIncidentsPeriodicUpdateTimer == null)
            {
                trafficIncidentsPeriodicUpdateTimer = new DispatcherTimer();
                trafficIncidentsPeriodicUpdateTimer.Interval = Constants.TRAFFIC_INCIDENTS_PERIODIC_UPDATE_TIMEOUT;
                trafficIncidentsPeriodicUpdateTimer.Tick += TrafficIncidentsPeriodicUpdateTimer_Tick;
            }
            trafficIncidentsPeriodicUpdateTimer.Start();
        }

        /// <summary>
        /// Stops refreshing but keeps the timer and its handler for the next start; calling it
        /// before any start does nothing.
        /// </summary>
        public void StopTrafficIncidentsPeriodicUpdateTimer()
        {
            if (trafficIncidentsPeriodicUpdateTimer != null)
            {
                trafficIncidentsPeriodicUpdateTimer.Stop();
            }
        }

        /// <summary>
        /// Each tick re-runs the full show-or-clear logic, so a tick arriving after ShowTraffic
        /// turned off also stops the timer.
        /// </summary>
        async private void TrafficIncidentsPeriodicUpdateTimer_Tick(object sender, object e)
        {
            await UpdateTrafficIncidents();
        }

        /// <summary>
        /// Shows or collapses the disambiguation layer and, when it becomes visible, pans the map
        /// to fit its pins.
        /// </summary>
        public bool ShowDisambigLayer
        {
            get { return (bool)GetValue(ShowDisambigLayerProperty); }
            set { SetValue(ShowDisambigLayerProperty, value); }
        }
        public static DependencyProperty ShowDisambigLayerProperty =
            DependencyProperty.Register("ShowDisambigLayer", typeof(bool), typeof(MapContainer),
            new PropertyMetadata(false, new PropertyChangedCallback(ShowDisambigLayerChanged)));

        private static void ShowDisambigLayerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var map = d as MapContainer;
            map.disambigPlaces.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;

            // Only the switch to visible moves the map; hiding the layer leaves the view where it
            // is.
            if ((bool)e.NewValue)
            {
                map.PanMapToShowDisambigPushpins();
            }
        }

        /// <summary>
        /// Route polylines drawn in the route layer. The callback runs only when a different list
        /// is assigned, so adding to or removing from the current list doesn't redraw; assign a new
        /// list instead. Each item must be a UIElement, since the callback casts it.
        /// </summary>
        public List<DataTypes.Directions.IMapPolyline> RouteSource
        {
            get
            {
                return (List<DataTypes.Directions.IMapPolyline>)GetValue(RouteSourceProperty);
            }
            set { SetValue(RouteSourceProperty, value); }
        }
        public static DependencyProperty RouteSourceProperty =
            DependencyProperty.Register("RouteSource", typeof(List<DataTypes.Directions.IMapPolyline>), typeof(MapContainer),
             new PropertyMetadata(new List<DataTypes.Directions.IMapPolyline>(),
                 new PropertyChangedCallback(RouteSourceChanged)));
        private static void RouteSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            var map = d as MapContainer;
            var newValue = args.NewValue as List<DataTypes.Directions.IMapPolyline>;
            var oldValue = args.OldValue as List<DataTypes.Directions.IMapPolyline>;

            // Old lines are removed before new ones are added, so an item present in both lists
            // ends up drawn once.
            if (oldValue != null)
            {
                foreach (var mapPolyline in oldValue)
                {
                    map.route.Children.Remove((UIElement)mapPolyline);
                }
            }

            if (newValue != null)
            {
                foreach (var mapPolyline in newValue)
                {
                    map.route.Children.Add((UIElement)mapPolyline);
                }
            }
        }

        /// <summary>
        /// Heading in whole degrees passed to Map.SetHeading on each change.
        /// </summary>
        public int RotationAngle
        {
            get { return (int)GetValue(RotationAngleProperty); }
            set { SetValue(RotationAngleProperty, value); }
        }
        public static DependencyProperty RotationAngleProperty =
            DependencyProperty.Register("RotationAngle", typeof(int), typeof(MapContainer),
             new PropertyMetadata(0, new PropertyChangedCallback(IsRotationAngleChanged)));
        private static void IsRotationAngleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MapContainer map = d as MapContainer;
            map.Map.SetHeading((int)e.NewValue);
        }

        /// <summary>
        /// Search or directions results drawn in the places layer; its callback moves the
        /// CollectionChanged subscription to the new collection and redraws.
        /// </summary>
        public ResultCollection PlaceCollectionSource
        {
            get { return (ResultCollection)GetValue(PlaceCollectionSourceProperty); }
            set { SetValue(PlaceCollectionSourceProperty, value); }
        }
        public static DependencyProperty PlaceCollectionSourceProperty =
            DependencyProperty.Register("PlaceCollectionSource", typeof(ResultCollection), typeof(MapContainer),
            new PropertyMetadata(new ResultCollection(DataTypes.ResultCollectionType.Unknown),
                new PropertyChangedCallback(PlaceCollectionSourceChanged)));
        /// <summary>
        /// Detaches from the old collection, clears the layer, then replays the new collection as
        /// one Add of all its items before subscribing, so later changes come through the same
        /// handler.
        /// </summary>
        private static void PlaceCollectionSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MapContainer map = d as MapContainer;
            ResultCollection collection = (ResultCollection)e.NewValue;
            ResultCollection oldCollection = (ResultCollection)e.OldValue;
            var oldResultType = DataTypes.ResultCollectionType.Unknown;
            if (oldCollection != null)
            {
                oldCollection.CollectionChanged -= map.PlaceCollectionSource_CollectionChanged;
                oldResultType = oldCollection.ResultKind;
            }

            // Forces the current set of pin layers to be cleared.  
            map.PlaceCollectionSource_CollectionChanged(new ResultCollection(oldResultType),
                new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

            if (collection != null)
            {
                map.PlaceCollectionSource_CollectionChanged(collection,
                    new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, collection));
                collection.CollectionChanged += map.PlaceCollectionSource_CollectionChanged;
            }
        }

        public ObservableCollection<global::Utils.Place> DisambigCollectionSource
        {
            get { return (ObservableCollection<global::Utils.Place>)GetValue(DisambigCollectionSourceProperty); }
            set { SetValue(DisambigCollectionSourceProperty, value); }
        }
        public static DependencyProperty DisambigCollectionSourceProperty =
            DependencyProperty.Register("DisambigCollectionSource", typeof(ObservableCollection<global::Utils.Place>), typeof(MapContainer),
            new PropertyMetadata(new ObservableCollection<global::Utils.Place>(),
                new PropertyChangedCallback(DisambigCollectionSourceChanged)));
        /// <summary>
        /// Same detach, clear, replay and subscribe sequence as for the results, applied to the
        /// disambiguation layer.
        /// </summary>
        private static void DisambigCollectionSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MapContainer map = d as MapContainer;
            ObservableCollection<global::Utils.Place> collection = (ObservableCollection<global::Utils.Place>)e.NewValue;
            ObservableCollection<global::Utils.Place> oldCollection = (ObservableCollection<global::Utils.Place>)e.OldValue;

            if (oldCollection != null)
            {
                oldCollection.CollectionChanged -= map.DisambigCollectionSource_CollectionChanged;
            }

            // Forces the current set of pin layers to be cleared.  
            map.DisambigCollectionSource_CollectionChanged(new ObservableCollection<global::Utils.Place>(),
                new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

            if (collection != null)
            {
                map.DisambigCollectionSource_CollectionChanged(collection,
                    new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, collection));
                collection.CollectionChanged += map.DisambigCollectionSource_CollectionChanged;
            }
        }

        public ObservableCollection<DataTypes.Favorites.FavoriteablePlace> FavoritesCollectionSource
        {
            get { return (ObservableCollection<DataTypes.Favorites.FavoriteablePlace>)GetValue(FavoritesCollectionSourceProperty); }
            set { SetValue(FavoritesCollectionSourceProperty, value); }
        }
        public static DependencyProperty FavoritesCollectionSourceProperty =
            DependencyProperty.Register("FavoritesCollectionSource", typeof(ObservableCollection<DataTypes.Favorites.FavoriteablePlace>), typeof(MapContainer),
            new PropertyMetadata(new ObservableCollection<DataTypes.Favorites.FavoriteablePlace>(),
                new PropertyChangedCallback(FavoritesCollectionSourceChanged)));
        /// <summary>
        /// The Reset call passes a new empty collection, and because the handler rebuilds from its
        /// sender rather than from the event arguments, that empties the favorites layer before the
        /// new favorites are drawn.
        /// </summary>
        private static void FavoritesCollectionSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MapContainer map = d as MapContainer;
            ObservableCollection<DataTypes.Favorites.FavoriteablePlace> collection = (ObservableCollection<DataTypes.Favorites.FavoriteablePlace>)e.NewValue;
            ObservableCollection<DataTypes.Favorites.FavoriteablePlace> oldCollection = (ObservableCollection<DataTypes.Favorites.FavoriteablePlace>)e.OldValue;

            if (oldCollection != null)
            {
                oldCollection.CollectionChanged -= map.FavoritesCollectionSource_CollectionChanged;
            }

            // Forces the current set of pin layers to be cleared.  
            map.FavoritesCollectionSource_CollectionChanged(new ObservableCollection<DataTypes.Favorites.FavoriteablePlace>(),
                new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

            if (collection != null)
            {
                map.FavoritesCollectionSource_CollectionChanged(collection,
                    new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, collection));
                collection.CollectionChanged += map.FavoritesCollectionSource_CollectionChanged;
            }
        }
        /// <summary>
        /// Ignores the event arguments and rebuilds the whole favorites layer from the sender on
        /// the UI thread, so any change, including the null argument from
        /// LandmarkTemplateSelectorChanged, ends with one pin per favorite that has a template, a
        /// FrameworkElement and a location.
        /// </summary>
        private void FavoritesCollectionSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var collection = sender as ObservableCollection<DataTypes.Favorites.FavoriteablePlace>;
            if (collection == null)
            {
                return;
            }

            // The selector is read before dispatching; a later selector change triggers its own
            // rebuild through LandmarkTemplateSelectorChanged.
            var selector = LandmarkTemplateSelector;

            global::Utils.Dispatcher.DispatchOnUIThread(() =>
            {
                // Cleared even when the selector is null, so removing the selector leaves no
                // favorite pins.
                lock (favoritesItemMap)
                {
                    favorites.Children.Clear();
                    favoritesItemMap.Clear();
                }

                if (selector == null)
                {
                    return;
                }

                foreach (var place in collection)
                {
                    var dataTemplate = selector.SelectTemplate(place, this);
                    if (dataTemplate == null)
                    {
                        continue;
                    }

                    // A favorite without a LatLong gets no pin, since MapLayer needs a position
                    // for it.
                    if (!(dataTemplate.LoadContent() is FrameworkElement flyout) || place.LatLong == null) continue;

                    flyout.DataContext = place;
                    favorites.Children.Add(flyout);

                    flyout.SetValue(MapLayer.PositionProperty, new Location(place.LatLong.Latitude, place.LatLong.Longitude));

                    // Each rebuild makes fresh elements, so handlers are added without being
                    // removed first.
                    flyout.Tapped += pin_Tapped;
                    var pin = flyout as PinWithFlyout;
                    if (pin != null)
                    {
                        pin.Clicked += pin_Tapped;
                    }

                    // Restores the Selected state when the currently selected place is redrawn by
                    // a rebuild.
                    if (SelectedPlace == place && pin != null)
                    {
                        // A favorite pin that is not a PinWithFlyout gets no selected state.
                        VisualStateManager.GoToState(pin, "Selected", App.Current.Model.IsAnimationsEnabled);
                    }

                    lock (favoritesItemMap)
                    {
                        favoritesItemMap[place] = flyout;
                    }
                }
            });
        }

        /// <summary>
        /// Chooses the templates for favorite pins; setting it redraws the favorites layer.
        /// </summary>
        public DataTemplateSelector LandmarkTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(LandmarkTemplateSelectorProperty); }
            set { SetValue(LandmarkTemplateSelectorProperty, value); }
        }
        public static DependencyProperty LandmarkTemplateSelectorProperty =
            DependencyProperty.Register("LandmarkTemplateSelector", typeof(DataTemplateSelector), typeof(MapContainer),
            new PropertyMetadata(null, new PropertyChangedCallback(LandmarkTemplateSelectorChanged)));
        private static void LandmarkTemplateSelectorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var map = d as MapContainer;
            map.FavoritesCollectionSource_CollectionChanged(map.FavoritesCollectionSource, null);
        }

        /// <summary>
        /// Incidents drawn in the traffic layer; ShowTrafficIncidents replaces the whole collection
        /// on each fetch.
        /// </summary>
        public ResultCollection TrafficIncidentCollectionSource
        {
            get { return (ResultCollection)GetValue(TrafficIncidentCollectionSourceProperty); }
            set { SetValue(TrafficIncidentCollectionSourceProperty, value); }
        }
        public static DependencyProperty TrafficIncidentCollectionSourceProperty =
            DependencyProperty.Register("TrafficIncidentCollectionSource", typeof(ResultCollection), typeof(MapContainer),
            new PropertyMetadata(new ResultCollection(DataTypes.ResultCollectionType.TrafficIncidents),
                new PropertyChangedCallback(TrafficIncidentCollectionSourceChanged)));
        /// <summary>
        /// No Reset replay is needed here because the handler clears the traffic layer on every
        /// call before drawing.
        /// </summary>
        private static void TrafficIncidentCollectionSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MapContainer map = d as MapContainer;
            ResultCollection collection = (ResultCollection)e.NewValue;
            ResultCollection oldCollection = (ResultCollection)e.OldValue;

            if (oldCollection != null)
            {
                oldCollection.CollectionChanged -= map.TrafficIncidentCollectionSource_CollectionChanged;
            }

            if (collection != null)
            {
                map.TrafficIncidentCollectionSource_CollectionChanged(collection,
                    new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, collection));
                collection.CollectionChanged += map.TrafficIncidentCollectionSource_CollectionChanged;
            }
        }

        /// <summary>
        /// Rebuilds the whole incident layer from the sender on the UI thread using
        /// PlaceTemplateSelector. An incident whose element fails to build or position is skipped
        /// by the empty catch, and the rest are still drawn.
        /// </summary>
        private void TrafficIncidentCollectionSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ResultCollection collection = sender as ResultCollection;
            if (collection == null)
            {
                return;
            }

            var selector = PlaceTemplateSelector;

            global::Utils.Dispatcher.DispatchOnUIThread(() =>
            {
                lock (trafficIncidentItemMap)
                {
                    trafficIncidentPlaces.Children.Clear();
                    trafficIncidentItemMap.Clear();
                }

                if (selector == null)
                {
                    return;
                }

                foreach (var place in collection)
                {
                    var dataTemplate = selector.SelectTemplate(place, this);
                    if (dataTemplate == null)
                    {
                        continue;
                    }

                    try
                    {
                        if (!(dataTemplate.LoadContent() is FrameworkElement flyout)) continue;

                        flyout.DataContext = place;
                        trafficIncidentPlaces.Children.Add(flyout);

                        // There is no LatLong null check here; a null location throws, is caught
                        // below, and leaves that incident out.
                        flyout.SetValue(MapLayer.PositionProperty, new Location(place.LatLong.Latitude, place.LatLong.Longitude));

                        flyout.Tapped += pin_Tapped;
                        if (flyout is PinWithFlyout pin)
                        {
                            pin.Clicked += pin_Tapped;
                        }

                        lock (trafficIncidentItemMap)
                        {
                            trafficIncidentItemMap[place] = flyout;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            });
        }

        /// <summary>
        /// Chooses templates for result, custom, disambiguation and traffic pins, and also for the
        /// pin caches; a change rebuilds the caches and re-runs the result, custom and traffic
        /// handlers.
        /// </summary>
        public DataTemplateSelector PlaceTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(PlaceTemplateSelectorProperty); }
            set { SetValue(PlaceTemplateSelectorProperty, value); }
        }
        public static DependencyProperty PlaceTemplateSelectorProperty =
            DependencyProperty.Register("PlaceTemplateSelector", typeof(DataTemplateSelector), typeof(MapContainer),
            new PropertyMetadata(null, new PropertyChangedCallback(PlaceTemplateSelectorChanged)));
        /// <summary>
        /// Caches are rebuilt first because ProcessNewPins takes pins from them. With a null
        /// argument the result handler clears the places layer and stops at its null check, the
        /// custom handler adds pins for the model's custom locations, and the traffic handler
        /// redraws every incident; the disambiguation layer is not redrawn.
        /// </summary>
        private static void PlaceTemplateSelectorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MapContainer map = d as MapContainer;
            map.SetUpPinCaches();
            map.PlaceCollectionSource_CollectionChanged(map.PlaceCollectionSource, null);
            map.CustomCollectionSource_CollectionChanged(map.CustomCollectionSource, null);
            map.TrafficIncidentCollectionSource_CollectionChanged(map.TrafficIncidentCollectionSource, null);
        }

        /// <summary>
        /// Chooses the flyout template per place; a change re-runs selection for the current place,
        /// but types already in flyoutMap keep the flyout they have.
        /// </summary>
        public DataTemplateSelector FlyoutTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(FlyoutTemplateSelectorProperty); }
            set { SetValue(FlyoutTemplateSelectorProperty, value); }
        }
        public static DependencyProperty FlyoutTemplateSelectorProperty =
            DependencyProperty.Register("FlyoutTemplateSelector", typeof(DataTemplateSelector), typeof(MapContainer),
            new PropertyMetadata(null, new PropertyChangedCallback(FlyoutTemplateSelectorChanged)));
        private static void FlyoutTemplateSelectorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MapContainer map = d as MapContainer;
            // Passing the same place as old and new unselects and reselects it; the map does not
            // pan, because panning needs the two places to differ.
            map.UpdateSelectedPlace(map.SelectedPlace, map.SelectedPlace);
        }

        /// <summary>
        /// Rebuilds the disambiguation layer from the sender on the UI thread. No tap or click
        /// handlers are attached to these pins. After drawing, the map pans to fit them when the
        /// layer is shown.
        /// </summary>
        private void DisambigCollectionSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var collection = sender as ObservableCollection<global::Utils.Place>;
            if (collection == null)
            {
                return;
            }

            var selector = PlaceTemplateSelector;

            global::Utils.Dispatcher.DispatchOnUIThread(() =>
            {
                lock (disambigItemMap)
                {
                    disambigPlaces.Children.Clear();
                    disambigItemMap.Clear();
                }

                if (selector == null)
                {
                    return;
                }

                foreach (var place in collection)
                {
                    var dataTemplate = selector.SelectTemplate(place, this);
                    if (dataTemplate == null)
                    {
                        continue;
                    }
                    var flyout = dataTemplate.LoadContent() as FrameworkElement;

                    if (flyout == null)
                    {
                        continue;
                    }

                    flyout.DataContext = place;
                    disambigPlaces.Children.Add(flyout);

                    flyout.SetValue(MapLayer.PositionProperty, new Location(place.LatLong.Latitude, place.LatLong.Longitude));
                    lock (disambigItemMap)
                    {
                        disambigItemMap[place] = flyout;
                    }
                }

                if (ShowDisambigLayer)
                {
                    PanMapToShowDisambigPushpins();
                }
            });
        }

        /// <summary>
        /// Shared tap and click handler for pins and flyouts. Tapping a pin whose place is already
        /// selected clears the selection, except when the tap landed on a TextBlock of a venue,
        /// business or location place, which keeps it; tapping any other pin selects its
        /// DataContext, or null if that is not a Place.
        /// </summary>
        private void pin_Tapped(object sender, TappedRoutedEventArgs e)
        {
            var flyout = sender as FrameworkElement;
            if (flyout == null)
            {
                return;
            }

            if (flyout.DataContext == SelectedPlace)
            {
                if (!(e.OriginalSource is TextBlock) ||
                    (!(flyout.DataContext is global::Map.MapControl.VenueItemData) &&
                    !(flyout.DataContext is DataTypes.MapSearch.BusinessData) &&
                    !(flyout.DataContext is DataTypes.MapSearch.LocationData)))
                {
                    SelectedPlace = null;
                }
            }
            else
            {
                SelectedPlace = flyout.DataContext as global::Utils.Place;
            }

            // A click event is logged only when something ends up selected; K is included only for
            // business data whose K is not -1.
            if (SelectedPlace != null)
            {
                var bag = new MapInstrumentationPropertyBag();
                bag.AddString("ImpressionID", Instrumentation.GetImpressionGuid(SelectedPlace));
                var data = SelectedPlace as DataTypes.MapSearch.BusinessData;
                if (data != null && data.K != -1)
                {
                    bag.AddInt("K", data.K);
                }
                bag.AddString("DetailType", SelectedPlace.Kind.ToString());
                bag.AddString("PlaceName", SelectedPlace.Name);
                bag.AddString("IsFavorite", Instrumentation.IsFavoritePlace(SelectedPlace).ToString());
                Instrumentation.LogClientClickEvent("ClickPOIDisplayPopup", "Map", bag);
            }

            // These end calls run on every pin tap, whether it selected, kept or cleared the
            // place.
            InstrumentationHelperFunctions.Instrument_PanAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_End();

            // Marking the tap handled stops it bubbling to the map's Tapped handler, which would
            // otherwise clear the model's selected place.
            e.Handled = true;
        }

        /// <summary>
        /// Currently selected place; each change goes through UpdateSelectedPlace with the old and
        /// new values.
        /// </summary>
        public global::Utils.Place SelectedPlace
        {
            get { return GetValue(SelectedPlaceProperty) as global::Utils.Place; }
            set { SetValue(SelectedPlaceProperty, value); }
        }
        public static readonly DependencyProperty SelectedPlaceProperty =
            DependencyProperty.Register("SelectedPlace", typeof(global::Utils.Place), typeof(MapContainer),
            new PropertyMetadata(null, new PropertyChangedCallback(SelectedPlaceChanged)));
        private static void SelectedPlaceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MapContainer map = d as MapContainer;
            global::Utils.Place newPlace = e.NewValue as global::Utils.Place;
            global::Utils.Place oldPlace = e.OldValue as global::Utils.Place;
            map.UpdateSelectedPlace(oldPlace, newPlace);
        }

        /// <summary>
        /// Custom location pins; unlike the other sources, its handler applies Add, Remove, Replace
        /// and Reset item by item instead of rebuilding the layer.
        /// </summary>
        public ResultCollection CustomCollectionSource
        {
            get { return (ResultCollection)GetValue(CustomCollectionSourceProperty); }
            set { SetValue(CustomCollectionSourceProperty, value); }
        }
        public static DependencyProperty CustomCollectionSourceProperty =
            DependencyProperty.Register("CustomCollectionSource", typeof(ResultCollection), typeof(MapContainer),
            new PropertyMetadata(new ResultCollection(DataTypes.ResultCollectionType.Street),
                new PropertyChangedCallback(CustomCollectionSourceChanged)));
        /// <summary>
        /// Moves the subscription and replays the new collection as an Add carrying a list copy of
        /// its items. There is no Reset replay, so pins already in the custom layer are not removed
        /// here.
        /// </summary>
        private static void CustomCollectionSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            MapContainer map = d as MapContainer;
            var newValue = args.NewValue as ResultCollection;
            var oldValue = args.OldValue as ResultCollection;

            if (oldValue != null)
            {
                oldValue.CollectionChanged -= map.CustomCollectionSource_CollectionChanged;
            }

            if (newValue != null)
            {
                map.CustomCollectionSource_CollectionChanged(newValue,
                    new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, newValue.ToList()));
                newValue.CollectionChanged += map.CustomCollectionSource_CollectionChanged;
            }
        }

        /// <summary>
        /// This returns before dispatching when PlaceTemplateSelector is null, so in that case
        /// nothing is cleared or drawn.
        /// </summary>
        private void CustomCollectionSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {

            var collection = sender as ResultCollection;
            if (collection == null)
            {
                return;
            }

            var selector = PlaceTemplateSelector;

            if (selector == null)
            {
                return;
            }

            global::Utils.Dispatcher.DispatchOnUIThread(() =>
            {
                // A null argument comes from PlaceTemplateSelectorChanged; pins are added for the
                // model's CustomLocationCollection rather than for the sender.
                if (e == null)
                {
                    for (var i = 0; i < appPageModel.CustomLocationCollection.Count; i++)
                    {
                        var place = appPageModel.CustomLocationCollection[i];
                        AddCustomPin(place, -1);

                    }
                    return;
                }

                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        for (var i = 0; i < e.NewItems.Count; i++)
                        {
                            var item = e.NewItems[i];
                            AddCustomPin((global::Utils.Place)item, -1);
                        }
                        break;
                    // Remove expects each removed item to have a pin, since RemoveCustomPin reads
                    // the map with its indexer.
                    case NotifyCollectionChangedAction.Remove:
                        for (var i = 0; i < e.OldItems.Count; i++)
                        {
                            RemoveCustomPin((global::Utils.Place)e.OldItems[i]);
                        }
                        break;
                    // Reset clears the layer and its map and redraws every item of the sender,
                    // appending each at the end.
                    case NotifyCollectionChangedAction.Reset:
                        customLocations.Children.Clear();
                        customItemMap.Clear();

                        for (var i = 0; i < collection.Count; i++)
                        {
                            AddCustomPin(collection.ElementAt(i), -1);
                        }
                        break;
                    // Only the first new item is used, and it is written into the layer slot at
                    // NewStartingIndex, e.g. replacing item 2 puts the new pin into child 2 and
                    // sets its Index to 2.
                    case NotifyCollectionChangedAction.Replace:
                        if (e.NewItems != null && e.NewItems.Count > 0 && e.NewItems[0] is global::Utils.Place)
                        {
                            AddCustomPin((global::Utils.Place)e.NewItems[0], e.NewStartingIndex);
                        }
                        break;
                }
            });
        }

        /// <summary>
        /// The place must have a pin in customItemMap; the indexer throws KeyNotFoundException
        /// otherwise.
        /// </summary>
        private void RemoveCustomPin(global::Utils.Place place)
        {
            FrameworkElement f = customItemMap[place];
            customLocations.Children.Remove(f);
            customItemMap.Remove(place);
        }

        /// <summary>
        /// Builds one custom pin from PlaceTemplateSelector, which must be non-null here. An index
        /// below zero or past the layer's end appends, and the place's Index becomes its child
        /// position, e.g. the fourth appended pin gets 3; an index within range overwrites that
        /// child. Any exception while building or placing is swallowed, so that place gets no pin.
        /// </summary>
        private void AddCustomPin(global::Utils.Place item, int index = -1)
        {
            var selector = PlaceTemplateSelector;
            var dataTemplate = selector.SelectTemplate(item, this);
            if (dataTemplate != null)
            {
                try
                {
                    var flyout = dataTemplate.LoadContent() as FrameworkElement;
                    if (flyout != null)
                    {
                        lock (customItemMap)
                        {
                            flyout.DataContext = item;
                            if (index < 0 || index > customLocations.Children.Count)
                            {
                                customLocations.Children.Add(flyout);
                                item.Index = customLocations.Children.Count - 1;
                            }
                            else
                            {
                                customLocations.Children[index] = flyout;
                                item.Index = index;
                            }

                            flyout.SetValue(MapLayer.PositionProperty, new Location(item.LatLong.Latitude, item.LatLong.Longitude));

                            flyout.Tapped += pin_Tapped;
                            var pin = flyout as PinWithFlyout;
                            if (pin != null)
                            {
                                pin.Clicked += pin_Tapped;
                            }

                            // Custom locations also get their own press handler, in addition to
                            // the tap handling shared with other pins.
                            if (item is global::Map.MapControl.CustomLocation)
                            {
                                flyout.PointerPressed += ((global::Map.MapControl.CustomLocation)item).OnPress;
                            }

                            customItemMap[item] = flyout;
                        }
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Records the current view, then fits the disambiguation pins, plus the driving-direction
        /// steps of the current results, into the window. With no disambiguation pins, the results
        /// are not added and no view change is made.
        /// </summary>
        private void PanMapToShowDisambigPushpins()
        {
            // These static fields are set on every call, even when no pan follows.
            Controls.DirectionsInput.PannedToShowDisambigOnLoaded = true;
            Controls.DirectionsInput.PreDisambigPanMapCenter = appPageModel.HighFrequencyModel.MapCenter;
            Controls.DirectionsInput.PreDisambigPanMapZoom = appPageModel.HighFrequencyModel.MapZoomLevel;

            var locations = new List<Location>(disambigItemMap.Select(item => new Location() { Latitude = item.Key.LatLong.Latitude, Longitude = item.Key.LatLong.Longitude }));

            if (PlaceCollectionSource != null && disambigItemMap.Count > 0)
            {
                locations.AddRange(PlaceCollectionSource
                    .Where(item => item.Kind == global::Utils.PlaceType.DrivingDirectionsData)
                    .Select(item => new Location() { Latitude = item.LatLong.Latitude, Longitude = item.LatLong.Longitude }));
            }

            if (locations.Count > 0)
            {
                // WindowRect supplies the size, and BestMapView shifts the centre by the pixels
                // reserved for the results UI so the pins stay clear of it.
                var bestView = BestMapView(locations, appPageModel.WindowRect.Width, appPageModel.WindowRect.Height);
                appPageModel.Activations.SetMapView(new Bing.Maps.Location(bestView.Center.Latitude, bestView.Center.Longitude), bestView.Zoom, -1);
            }
        }

        #endregion

        #region interaction handling

        /// <summary>
        /// Must be called before MePoi is first read; the value set at that moment is passed into
        /// the MePoi constructor, and later calls don't reach the existing instance.
        /// </summary>
        internal void SetLocationManager(LocationManager locationManager)
        {
            this.locationManager = locationManager;
        }

        private LocationManager locationManager;

        private MePoi mePoi;

        /// <summary>
        /// Built on first read and added to the map with its accuracy circle at z-indexes -2 and
        /// -1, under the layers at their default of 0, so the location marker sits beneath the
        /// pins. Map_KeyDownOverride reads it, so an arrow key can be what creates it.
        /// </summary>
        public MePoi MePoi
        {
            get
            {
                if (mePoi == null)
                {
                    mePoi = new MePoi(this, Map, locationManager, appPageModel);
                    Map.Children.Add(mePoi.accuracyCircle);
                    Map.Children.Add(mePoi);
                    Canvas.SetZIndex(mePoi.accuracyCircle, -2);
                    Canvas.SetZIndex(mePoi, -1);
                }

                return mePoi;
            }
        }

        #endregion

        #region Set Map Helpers

        /// <summary>
        /// Static accessors for the shared helpers; each is created once across all instances.
        /// </summary>
        public static VenueMapsHelper VenueMapsHelper => VenueMapsHelperInstance.Value;
        public static DirectionsManager DirectionsManager => DirectionsManagerInstance.Value;

        /// <summary>
        /// Applies a centre and zoom to the map. A NaN zoom falls back to the model's zoom, and the
        /// zoom is then clamped, e.g. 22 becomes 20 and a value below Map.MinZoomLevel becomes that
        /// minimum. An animationSeconds of -1 uses the map's default animation, 0 or more sets the
        /// duration, and with animations off the move is instant.
        /// </summary>
        internal void SetMapView(Location center, double zoomLevel, int animationSeconds = -1)
        {
            if (Map == null)
            {
                return;
            }

            if (double.IsNaN(zoomLevel))
            {
                zoomLevel = appPageModel.HighFrequencyModel.MapZoomLevel;
            }

            //The Map throttles the pan/zoom operation if the map is already panning/zooming. If we don't bring the zoom level back into range here 
            //we risk showing the PM pin outside of the viewable area.
            zoomLevel = Math.Max(Math.Min(zoomLevel, 20), Map.MinZoomLevel);

            //If the longitude is outside of the range -180 to 180 normalize it so the correct location is animated to
            if (center.Longitude > 180 || center.Longitude < -180)
            {
                center.Longitude = Location.NormalizeLongitude(center.Longitude);
            }

            if (appPageModel.IsAnimationsEnabled)
            {
                if (animationSeconds > -1)
                {
                    Map.SetView(center, zoomLevel, TimeSpan.FromSeconds(animationSeconds));
                }
                else
                {
                    Map.SetView(center, zoomLevel);
                }
            }
            else
            {
                Map.SetView(center, zoomLevel, TimeSpan.Zero);
            }

            // Target values are stored rather than current ones, so the model holds the view the
            // map is moving to while an animation still runs.
            appPageModel.HighFrequencyModel.MapCenter = Map.TargetCenter;
            appPageModel.HighFrequencyModel.MapZoomLevel = Map.TargetZoomLevel;
            appPageModel.HighFrequencyModel.MapBounds = Map.TargetBounds;

            // When a place is selected and its type already has a flyout, that flyout is
            // repositioned for the new view.
            if (appPageModel.SelectedPlace == null)
            {
                return;
            }

            Type type = appPageModel.SelectedPlace.GetType();
            if (!flyoutMap.ContainsKey(type))
            {
                return;
            }

            var f = flyoutMap[type] as Controls.Flyout;

            if (f == null)
            {
                return;
            }

            f.CalculateFlyoutPosition();
        }

        /// <summary>
        /// Fits a box given by its corners; a null box falls back to the latitude and longitude
        /// limits from GeoMath.
        /// </summary>
        public static DataTypes.BestView BestMapView(DataTypes.BoundBox bounds, double mapWidth, double mapHeight)
        {
            List<Location> locations = new List<Location>();

            if (bounds == null)
            {
                locations.Add(new Location(GeoMath.MinLatitude, GeoMath.MinLongitude));
                locations.Add(new Location(GeoMath.MaxLatitude, GeoMath.MaxLongitude)); // some values will prevent Bing from working. these are the hard limits within Bing will even render a map
            }
            else
            {
                locations.Add(new Location(bounds.North, bounds.East));
                locations.Add(new Location(bounds.South, bounds.West));
            }
            return GetBestView(locations, mapWidth, mapHeight);
        }

        /// <summary>
        /// Keeps the given zoom and only shifts the centre by the pixel offsets for the current
        /// layout.
        /// </summary>
        public static DataTypes.BestView BestMapView(Location location, double zoom, double mapWidth, double mapHeight)
        {
            return GetBestView(location, zoom, mapWidth, mapHeight);
        }

        public static DataTypes.BestView BestMapView(global::Utils.Place place, double zoom, double mapWidth, double mapHeight)
        {
            return GetBestView(new Location(place.LatLong.Latitude, place.LatLong.Longitude), zoom, mapWidth, mapHeight);
        }

        public static DataTypes.BestView BestMapView(IEnumerable<Location> locations, double mapWidth, double mapHeight)
        {
            return GetBestView(locations, mapWidth, mapHeight);
        }

        /// <summary>
        /// Drops places with no location or with a latitude or longitude of exactly zero, so a
        /// point on the equator or the prime meridian is left out. At least one place must pass the
        /// filter, since GetBestView takes the first location of a one-item list.
        /// </summary>
        public static DataTypes.BestView BestMapView(IEnumerable<global::Utils.Place> places, double mapWidth, double mapHeight)
        {
            var locations = places.Where(
                item => item.LatLong != null &&
                item.LatLong.Latitude != 0 && item.LatLong.Longitude != 0
                ).Select(item => new Location(item.LatLong.Latitude, item.LatLong.Longitude));

            return GetBestView(locations, mapWidth, mapHeight);
        }

        /// <summary>
        /// Fits a box into the part of the map not covered by the results UI. Width and height lose
        /// the absolute offsets, the zoom comes from GeoMath for that smaller area, and the centre
        /// is then moved by half of each offset converted to degrees. For example, a 1366 px wide
        /// map with a 455 px offset is fitted into 911 px, and since 455 / 2 is integer division
        /// the shift is 227 px worth of longitude.
        /// </summary>
        private static DataTypes.BestView AdjustMapLocation(
            BoundingBox boundingBox, double mapWidthPixels, double mapHeightPixels, int horizontalAdjustmentPixels, int verticalAdjustmentPixels)
        {
            // Account for the horizontal and vertical pixel offsets
            double mapWidthPixelsAdjusted = mapWidthPixels - Math.Abs(horizontalAdjustmentPixels);
            double mapHeightPixelsAdjusted = mapHeightPixels - Math.Abs(verticalAdjustmentPixels);

            // Calculate the appropriate map zoom for the location. Subtract 0.1 from the zoom to accommodate showing
            // the pushpin on the map (Bing Maps rounds the zoom before rendering).
            double zoom = GeoMath.BoundingBoxToZoomLevel(boundingBox, mapWidthPixelsAdjusted, mapHeightPixelsAdjusted);

            // An infinite or NaN zoom, which GeoMath can return for a degenerate box, is replaced
            // by the model's current zoom.
            if (double.IsInfinity(zoom) || double.IsNaN(zoom))
            {
                zoom = App.Current.Model.HighFrequencyModel.MapZoomLevel;
            }

            // With West below East, e.g. West 10 and East 30, this gives 30 - 20 / 2 = 20;
            // latitude works the same way, North 50 and South 40 giving 45.
            double longitude = boundingBox.EastLongitude - Math.Abs(boundingBox.WestLongitude - boundingBox.EastLongitude) / 2;
            double latitude = boundingBox.NorthLatitude - Math.Abs(boundingBox.NorthLatitude - boundingBox.SouthLatitude) / 2;

            Location center = new Location(latitude, longitude);

            DataTypes.BestView returnView = new DataTypes.BestView(center, zoom - .1);

            // Convert the pixel offsets back to degrees and apply the adjustments
            // Horizontal
            if (horizontalAdjustmentPixels != 0)
            {
                // The shift uses the unreduced zoom rather than the stored zoom minus 0.1.
                double longitudeDimension = GeoMath.GetLongitudeRange(mapWidthPixelsAdjusted, zoom);
                double longitudeAdjustment = horizontalAdjustmentPixels / 2 / mapWidthPixelsAdjusted * longitudeDimension;
                double longitudeAdjusted = Location.NormalizeLongitude(center.Longitude - longitudeAdjustment);
                // Subtracting moves the centre west for a positive offset, which puts the target
                // right of centre, clear of a list on the left; the negated offset of
                // right-to-left layouts moves it east instead.
                returnView.Center.Longitude = longitudeAdjusted;
            }

            // Vertical
            if (verticalAdjustmentPixels != 0)
            {
                double latitudeDimension = GeoMath.GetLatitudeRange(mapHeightPixelsAdjusted, center.Latitude, zoom);
                double latitudeAdjustment = verticalAdjustmentPixels / 2 / mapHeightPixelsAdjusted * latitudeDimension;
                // Subtracting a negated value adds the adjustment, moving the centre north so the
                // target sits lower on screen, below the results UI at the top.
                double latitudeAdjusted = center.Latitude - -1.0 * latitudeAdjustment;
                returnView.Center.Latitude = latitudeAdjusted;
            }

            return returnView;
        }

        /// <summary>
        /// Point version: keeps the given zoom and only shifts the centre. adjustForNarrow raises
        /// the vertical factor from 0.5 to 0.67; e.g. a 408 px offset on an 800 px map leaves 392
        /// px and shifts by 408 * 0.67 / 392, about 0.70 of the visible latitude range, instead of
        /// about 0.52.
        /// </summary>
        private static DataTypes.BestView AdjustMapLocation(
            Location location, double zoomLevel, double mapWidthPixels, double mapHeightPixels, int horizontalAdjustmentPixels, int verticalAdjustmentPixels, bool adjustForNarrow)
        {
            // Account for the horizontal and vertical pixel offsets
            double mapWidthPixelsAdjusted = mapWidthPixels - Math.Abs(horizontalAdjustmentPixels);
            double mapHeightPixelsAdjusted = mapHeightPixels - Math.Abs(verticalAdjustmentPixels);

            DataTypes.BestView returnView = new DataTypes.BestView(location, zoomLevel);

            // Convert the pixel offsets back to degrees and apply the adjustments
            // Horizontal
            if (horizontalAdjustmentPixels != 0)
            {
                double longitudeDimension = GeoMath.GetLongitudeRange(mapWidthPixelsAdjusted, zoomLevel);
                double longitudeAdjustment = horizontalAdjustmentPixels / 2 / mapWidthPixelsAdjusted * longitudeDimension;
                double longitudeAdjusted = Location.NormalizeLongitude(location.Longitude - longitudeAdjustment);
                returnView.Center.Longitude = longitudeAdjusted;
            }

            // Vertical
            if (verticalAdjustmentPixels != 0)
            {
                double ratio = adjustForNarrow ? .67 : .5;
                double latitudeDimension = GeoMath.GetLatitudeRange(mapHeightPixelsAdjusted, location.Latitude, zoomLevel);
                double latitudeAdjustment = verticalAdjustmentPixels * ratio / mapHeightPixelsAdjusted * latitudeDimension;
                double latitudeAdjusted = location.Latitude - -1.0 * latitudeAdjustment;
                returnView.Center.Latitude = latitudeAdjusted;
            }

            return returnView;
        }

        /// <summary>
        /// GetPixelOffsetsForCurrentViewState supplies the reserved pixels for the layout, the
        /// horizontal one is negated for right-to-left flow, and the vertical layout turns on the
        /// larger 0.67 vertical factor.
        /// </summary>
        private static DataTypes.BestView GetBestView(Location location, double zoom, double mapWidth, double mapHeight)
        {
            GetPixelOffsetsForCurrentViewState(out var horizontalOffset, out var verticalOffset);
            var horizontalFlag = false;

            if (App.Current.Model.AppLayoutState == DataTypes.LayoutState.VerticalAppLayout)
            {
                horizontalFlag = true;
            }

            if (App.Current.Model.UiFlowDirection == FlowDirection.RightToLeft)
            {
                horizontalOffset *= -1;
            }

            return AdjustMapLocation(location, zoom, mapWidth, mapHeight, horizontalOffset, verticalOffset, horizontalFlag);
        }

        /// <summary>
        /// Fits a set of points. With two or more, their extremes define a box whose centre is
        /// found in Mercator space at the box's zoom, so the centre latitude is the projected
        /// midpoint rather than the plain average; if that zoom is infinite, the largest latitude
        /// and longitude become the centre. A single location gets a 0.1-degree box around it. At
        /// least one location is required, as First throws on an empty list.
        /// </summary>
        private static DataTypes.BestView GetBestView(IEnumerable<Location> locations, double mapWidth, double mapHeight)
        {
            GetPixelOffsetsForCurrentViewState(out var horizontalOffset, out var verticalOffset);

            if (App.Current.Model.UiFlowDirection == FlowDirection.RightToLeft)
            {
                horizontalOffset *= -1;
            }

            Location tempLocation;
            BoundingBox tempBoundingBox;
            int tempZoom = -1;
            IList<Location> asList = locations as IList<Location> ?? locations.ToList();
            if (asList.Count() > 1)
            {
                // locationMinLatitude holds the largest latitude and locationMaxLatitude the
                // smallest, and the longitude pair works the same way; the box below uses them so,
                // North taking the largest latitude.
                double locationMinLatitude = asList.Max(location => location.Latitude);
                double locationMaxLatitude = asList.Min(location => location.Latitude);
                double locationMinLonitude = asList.Max(location => location.Longitude);
                double locationMaxLonitude = asList.Min(location => location.Longitude);

                // The zoom is computed for the map size less the offsets, the same reduced area
                // AdjustMapLocation later fits into.
                double _zoom = GeoMath.BoundBoxToZoomLevel(new DataTypes.BoundBox() { East = locationMaxLonitude, West = locationMinLonitude, North = locationMinLatitude, South = locationMaxLatitude }, mapWidth - horizontalOffset, mapHeight - verticalOffset);
                double minX, minY, maxX, maxY;
                GeoMath.LatLonSpaceToMercatorSpace(locationMaxLatitude, locationMaxLonitude, _zoom, out minX, out minY);
                GeoMath.LatLonSpaceToMercatorSpace(locationMinLatitude, locationMinLonitude, _zoom, out maxX, out maxY);

                double mercatorCentreX = minX + (maxX - minX) / 2.0;
                double mercatorCentreY = minY + (maxY - minY) / 2.0;

                double centreLat, centreLon;
                if (double.IsInfinity(_zoom))
                {
                    centreLat = locationMinLatitude;
                    centreLon = locationMinLonitude;
                }
                else
                {
                    GeoMath.MercatorSpaceToLatLonSpace(mercatorCentreX, mercatorCentreY, _zoom, out centreLat, out centreLon);
                }

                tempLocation = new Location
                {
                    Latitude = centreLat,
                    Longitude = centreLon
                };

                tempBoundingBox = new BoundingBox(tempLocation.Latitude, tempLocation.Longitude, locationMinLatitude - locationMaxLatitude, locationMinLonitude - locationMaxLonitude);

                // If either span is under 0.0000001 degrees the points are treated as one spot,
                // and the zoom is fixed at 16 after the adjustment.
                if (locationMinLatitude - locationMaxLatitude < 0.0000001 || locationMinLonitude - locationMaxLonitude < 0.0000001)
                {
                    tempZoom = 16;
                }
            }
            else
            {
                tempLocation = asList.First();
                tempBoundingBox = new BoundingBox(tempLocation.Latitude, tempLocation.Longitude, 0.1, 0.1);
            }

            // AdjustMapLocation works out the zoom and shifted centre from the box; only the fixed
            // zoom of 16 overrides its zoom.
            var bestView = AdjustMapLocation(tempBoundingBox, mapWidth, mapHeight, horizontalOffset, verticalOffset);

            if (tempZoom > -1)
            {
                bestView.Zoom = tempZoom;
            }
            return bestView;
        }

        /// <summary>
        /// Gives keyboard focus to the flyout of the selected place's type, if one has been created
        /// and is a Controls.Flyout.
        /// </summary>
        internal void SetFocusOnFlyout()
        {
            if (appPageModel.SelectedPlace != null)
            {
                Type type = appPageModel.SelectedPlace.GetType();
                if (flyoutMap.ContainsKey(type))
                {
                    var f = flyoutMap[type] as Controls.Flyout;
                    f?.Focus(FocusState.Programmatic);
                }
            }
        }

        /// <summary>
        /// Decides whether a place's pin is visible and not under the results UI, from the model's
        /// stored bounds and the pin's pixel position. No location or a point outside the bounds
        /// means off screen, and with no current results anything inside counts. In the vertical
        /// layout the pin must be below 75 px with the list hidden, or 408 px with it shown; in the
        /// horizontal layout with the list shown it must be right of 355 px, or for right-to-left
        /// left of the width minus 355, e.g. 1011 in a 1366 px window.
        /// </summary>
        public static bool IsPlaceOnScreen(global::Utils.Place place)
        {
            bool onScreen = false;
            DataTypes.AppPageModel model = App.Current.Model;

            if (place.LatLong != null)
            {
                Location locationMarker = new Location(place.LatLong.Latitude, place.LatLong.Longitude);

                // First check if the location even lies in the visible portion.
                if (model.HighFrequencyModel.MapBounds.Contains(locationMarker))
                {
                    // Check if bubbles are not created yet or are created but with no results
                    if (model.CurrentResults == null || !model.CurrentResults.Any())
                    {
                        onScreen = true;
                    }

                    else
                    {
                        Point mapViewPoint = GeoMath.GetCurrentMapViewPixelForLocation(locationMarker);

                        if (model.AppLayoutState == DataTypes.LayoutState.VerticalAppLayout)
                        {
                            if (model.VerticalListHidden)
                            {
                                // Check whether we obtained a pin below results header
                                if (mapViewPoint.Y > 75)
                                {
                                    onScreen = true;
                                }
                            }
                            else
                            {
                                // Check whether we obtained a pin below results list
                                if (mapViewPoint.Y > 408)
                                {
                                    onScreen = true;
                                }
                            }
                        }
                        else
                        {
                            if (model.VerticalListHidden)
                            {
                                onScreen = true;
                            }
                            else
                            {
                                if (model.UiFlowDirection == FlowDirection.LeftToRight)
                                {
                                    if (mapViewPoint.X > 355)
                                        onScreen = true;
                                }
                                else
                                {
                                    if (mapViewPoint.X < model.WindowRect.Width - 355)
                                        onScreen = true;
                                }
                            }
                        }
                    }
                }
            }

            return onScreen;
        }
        #endregion

        #region Pin Cache

        /// <summary>
        /// Lazy, so the pins are only built on first use in ProcessNewPins, reading
        /// PlaceTemplateSelector at that time: 25 business pins and 50 driving pins.
        /// </summary>
        private void SetUpPinCaches()
        {
            businessPinCache = new Lazy<FrameworkElement[]>(() => GeneratePinCache<DataTypes.MapSearch.BusinessData>(CHUNK));

            drivingPinCache = new Lazy<FrameworkElement[]>(() => GeneratePinCache<DataTypes.Directions.DrivingData>(50));
        }

        /// <summary>
        /// Loads the template chosen for a default-constructed T once per slot; a null template or
        /// non-FrameworkElement content fills the slot with an empty UserControl, and a null
        /// selector leaves every slot null.
        /// </summary>
        private FrameworkElement[] GeneratePinCache<T>(int size) where T : new()
        {
            var arr = new FrameworkElement[size];

            var selector = PlaceTemplateSelector;
            if (selector != null)
            {
                var place = new T();
                var template = selector.SelectTemplate(place, this);
                for (int i = 0; i < arr.Length; i++)
                {
                    arr[i] = template?.LoadContent() as FrameworkElement ?? new UserControl();
                }
            }

            return arr;
        }

        #endregion

        #region Keyboard Support

        /// <summary>
        /// Copies the model flag into ShowDisambigLayer, whose callback runs only if the value
        /// differs.
        /// </summary>
        private void DisambiguationParameters_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ShowDisambigLayer")
            {
                ShowDisambigLayer = appPageModel.DisambiguationParameters.ShowDisambigLayer;
            }
        }

        /// <summary>
        /// With Control held nothing is marked handled. Otherwise zoom keys and arrow keys are
        /// marked handled on release; arrows do their work in Map_KeyDownOverride.
        /// </summary>
        private void Map_KeyUpOverride(object sender, KeyRoutedEventArgs e)
        {
            if (Helper.IsVirtualKeyPressed(VirtualKey.Control))
            {
                return;
            }

            switch (e.Key)
            {
                case VirtualKey.Add:
                case VirtualKey.Subtract:
                    e.Handled = true;
                    return;
                case VirtualKey.Left:
                case VirtualKey.Up:
                case VirtualKey.Right:
                case VirtualKey.Down:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Arrow keys move the map through the model's activations unless the location dialog is
        /// showing, and are marked handled either way.
        /// </summary>
        private void Map_KeyDownOverride(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key == VirtualKey.Left || e.Key == VirtualKey.Right || e.Key == VirtualKey.Up || e.Key == VirtualKey.Down)
            {
                if (!this.MePoi.IsDialogVisible)
                {
                    appPageModel.Activations.DoMapMoveFromKey(e.Key);
                }
                e.Handled = true;
            }
        }
        #endregion

        #region Place Handling
        /// <summary>
        /// One-shot flag: when set, the next map tap keeps the selection, and every map tap clears
        /// the flag.
        /// </summary>
        public bool IgnoreNextTap;


        /// <summary>
        /// A tap on empty map clears the model's selected place; pin taps are marked handled and
        /// don't reach here.
        /// </summary>
        private void Map_TappedOverride(object sender, TappedRoutedEventArgs e)
        {
            if (appPageModel.SelectedPlace != null && !IgnoreNextTap)
            {
                appPageModel.SelectedPlace = null;
            }
            IgnoreNextTap = false;
        }

        /// <summary>
        /// Pressing anywhere on the map while a pin is being moved cancels the move.
        /// </summary>
        private void Map_PointerPressedOverride(object sender, PointerRoutedEventArgs e)
        {
            if (appPageModel.IsPinMoving)
            {
                appPageModel.CancelMovePinHandler();
            }
        }

        /// <summary>
        /// Keeps the map exactly the size of this control.
        /// </summary>
        private void MapContainer_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Map.Width = ActualWidth;
            Map.Height = ActualHeight;
        }

        /// <summary>
        /// Every call clears the places layer and its map, then redraws the whole collection
        /// regardless of which items changed. A null or Reset argument, or a favorites collection,
        /// stops after the clear; favorites are drawn in their own layer.
        /// </summary>
        private void PlaceCollectionSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var collection = sender as ResultCollection;
            if (collection == null)
            {
                return;
            }

            var selector = PlaceTemplateSelector;

            places.Children.Clear();
            itemMap.Clear();

            if (selector == null)
            {
                return;
            }

            if (e == null || e.Action == NotifyCollectionChangedAction.Reset)
            {
                return;
            }

            if (collection.ResultKind == DataTypes.ResultCollectionType.Favorites)
            {
                return;
            }

            // Not awaited: drawing goes on in steps after this handler returns.
            ProcessNewPins(collection, selector);
        }

        /// <summary>
        /// Draws result pins in order on the UI thread, yielding after every second pin so the UI
        /// stays responsive. The loop stops as soon as PlaceCollectionSource is no longer this
        /// collection, so a newer result set is not mixed with the remaining pins of an older one.
        /// </summary>
        private async void ProcessNewPins(ResultCollection collection, DataTemplateSelector selector)
        {
            var yieldNext = false;

            for (var index = 0; index < collection.Count && collection == PlaceCollectionSource; index++)
            {
                var place = collection[index];
                FrameworkElement pin;

                // The caches are indexed by position in the whole collection, not by count of
                // business places, e.g. a business at index 30 loads its own template because the
                // cache holds 25. The caches exist once PlaceTemplateSelector has been set.
                if (place.Kind == global::Utils.PlaceType.Business && index < businessPinCache.Value.Length)
                {
                    pin = businessPinCache.Value[index];
                }
                else if (place.Kind == global::Utils.PlaceType.DrivingDirectionsData && index < drivingPinCache.Value.Length)
                {
                    pin = drivingPinCache.Value[index];
                }
                else
                {
                    var template = selector.SelectTemplate(place, this);
                    if (template == null)
                    {
                        continue;
                    }

                    pin = template.LoadContent() as FrameworkElement;
                    if (pin == null)
                    {
                        continue;
                    }
                }

                pin.DataContext = place;

                // Earlier items draw above later ones: with 10 items the first gets 10 and the
                // last 1. Direction steps that are not maneuvers get Count + 1, here 11, above
                // every result.
                var zIndex = collection.Count - index;
                if (place.Kind == global::Utils.PlaceType.DrivingDirectionsData ||
                    place.Kind == global::Utils.PlaceType.WalkingDirectionsData ||
                    place.Kind == global::Utils.PlaceType.TransitWalkData ||
                    place.Kind == global::Utils.PlaceType.TransitBusData ||
                    place.Kind == global::Utils.PlaceType.Flight)
                {
                    var step = place as DataTypes.Directions.DirectionsBaseData;
                    if (step != null && step.StepType != DataTypes.Directions.StepType.Maneuver)
                    {
                        zIndex = collection.Count + 1;
                    }
                }

                Canvas.SetZIndex(pin, zIndex);
                MapLayer.SetPosition(pin, new Location(place.LatLong.Latitude, place.LatLong.Longitude));
                // Tab order follows the place's Index.
                pin.SetValue(Control.TabIndexProperty, place.Index);

                // Cached pins are reused across redraws, so each handler is removed before it is
                // added to keep exactly one subscription.
                pin.Tapped -= pin_Tapped;
                pin.Tapped += pin_Tapped;
                if (pin is PinWithFlyout)
                {
                    (pin as PinWithFlyout).Clicked -= pin_Tapped;
                    (pin as PinWithFlyout).Clicked += pin_Tapped;
                }
                else if (pin is PinWithFlag)
                {
                    (pin as PinWithFlag).Clicked -= pin_Tapped;
                    (pin as PinWithFlag).Clicked += pin_Tapped;
                }
                else if (pin is PinNoFlyout)
                {
                    (pin as PinNoFlyout).Clicked -= pin_Tapped;
                    (pin as PinNoFlyout).Clicked += pin_Tapped;
                }

                // If the layer rejects a pin, drawing of this collection stops, the pivot pin
                // below included.
                try
                {
                    places.Children.Add(pin);
                }
                catch (Exception)
                {
                    return;
                }

                itemMap[place] = pin;

                var control = pin as Control;
                if (control != null)
                {
                    VisualStateManager.GoToState(control, SelectedPlace == place ? "Selected" : "Unselected", appPageModel.IsAnimationsEnabled);
                }

                // Yields after the pins at index 1, 3, 5 and so on; a skipped place doesn't flip
                // the flag.
                if (yieldNext)
                {
                    await Task.Yield();
                }
                yieldNext = !yieldNext;
            }

            //need to handle this here since the pivot doesn't exist in the collection, so the off-UI VM can't do it
            if (collection.NearbyPivotPlace != null && !collection.NearbyPivotPlace.IsPinnedToMap)
            {
                // The pivot template is found by asking the selector about a Pivot-kind place; the
                // pin then gets z-index 3 and tab index 1.
                var template = selector.SelectTemplate(new global::Utils.Place(global::Utils.PlaceType.Pivot), this);
                if (template != null)
                {
                    var flyout = template.LoadContent() as FrameworkElement;
                    if (flyout != null)
                    {
                        flyout.DataContext = collection.NearbyPivotPlace;
                        Canvas.SetZIndex(flyout, 3);
                        flyout.SetValue(MapLayer.PositionProperty, new Location(collection.NearbyPivotPlace.LatLong.Latitude, collection.NearbyPivotPlace.LatLong.Longitude));
                        flyout.SetValue(Control.TabIndexProperty, 1);
                        flyout.Tapped += pin_Tapped;
                        var pin = flyout as PinWithFlyout;
                        if (pin != null)
                        {
                            pin.Clicked += pin_Tapped;
                        }
                        places.Children.Add(flyout);
                        itemMap[collection.NearbyPivotPlace] = flyout;
                    }
                }
            }
        }

        /// <summary>
        /// Moves visual state from the old selection to the new one. The old pin and its type's
        /// flyout go Unselected and a favoritable old place hides its favorite marker; the new
        /// place gets its flyout, a Selected pin and its favorite marker, and the map may pan to
        /// it. A null new place, or one of Unknown kind, is only unselected.
        /// </summary>
        private void UpdateSelectedPlace(global::Utils.Place oldPlace, global::Utils.Place newPlace)
        {
            if (oldPlace != null)
            {
                Control control = FindControl(oldPlace);
                if (control != null)
                {
                    VisualStateManager.GoToState(control, "Unselected", true);
                }

                var type = oldPlace.GetType();
                if (flyoutMap.ContainsKey(type))
                {
                    var c = flyoutMap[type];
                    VisualStateManager.GoToState(c, "Unselected", true);
                }

                if (oldPlace.Kind == global::Utils.PlaceType.Business ||
                    oldPlace.Kind == global::Utils.PlaceType.CustomLocation ||
                    oldPlace.Kind == global::Utils.PlaceType.Location)
                {
                    var oldPlaceFavoritable = oldPlace as DataTypes.Favorites.FavoriteablePlace;
                    if (oldPlaceFavoritable != null)
                    {
                        oldPlaceFavoritable.ShowFavorite = false;
                    }
                }
            }

            if (newPlace != null && newPlace.Kind != global::Utils.PlaceType.Unknown)
            {
                // Raises the custom layer to 10000 while a custom location is selected so its pin
                // sits above the other layers; any other selection puts it back to 0.
                if (newPlace is global::Map.MapControl.CustomLocation)
                {
                    Canvas.SetZIndex(customLocations, 10000);
                }
                else
                {
                    Canvas.SetZIndex(customLocations, 0);
                }

                Type type = newPlace.GetType();
                Control t = null;
                // An existing flyout is reused for later places of the same type; a new one is
                // only built when the type has none and FlyoutTemplateSelector is set.
                if (flyoutMap.ContainsKey(type))
                {
                    t = flyoutMap[type];
                }
                else if (FlyoutTemplateSelector != null)
                {
                    // The flyout layer is passed as the selector's container.
                    var template = FlyoutTemplateSelector.SelectTemplate(newPlace, flyout);
                    if (template != null)
                    {
                        t = template.LoadContent() as Control;
                        if (t != null)
                        {
                            flyoutMap[type] = t;
                            t.DataContext = newPlace;
                            flyout.Children.Add(t);

                            var newControl = t as Controls.Flyout;
                            if (newControl != null)
                            {
                                newControl.Clicked += pin_Tapped;
                                newControl.CalculateFlyoutPosition();
                            }
                        }
                    }
                }
                // Whether reused or new, the flyout takes the new place, moves to its location and
                // recomputes its position before switching to Selected.
                if (t != null)
                {
                    t.DataContext = newPlace;
                    MapLayer.SetPosition(t, new Location(newPlace.LatLong.Latitude, newPlace.LatLong.Longitude));
                    if (t is Controls.Flyout)
                    {
                        (t as Controls.Flyout).CalculateFlyoutPosition();
                    }

                    VisualStateManager.GoToState(t, "Selected", true);
                }

                // Only a different place with a non-zero location, after the main page is
                // initialized, can pan the map, and only when it is off screen and
                // App.ShouldChangeMapView is true. The flag is set back to true afterwards, so a
                // false value suppresses a single pan.
                if (newPlace != oldPlace && App.MainPageIsInitialized &&
                    newPlace.LatLong != null &&
                    newPlace.LatLong.Latitude != 0 && newPlace.LatLong.Longitude != 0)
                {
                    if (!IsPlaceOnScreen(newPlace))
                    {
                        if (App.ShouldChangeMapView)
                        {
                            var locationMarker = new Location(newPlace.LatLong.Latitude, newPlace.LatLong.Longitude);
                            // Keeps the current zoom and only shifts the centre for the results
                            // UI.
                            var viewBounds = BestMapView(locationMarker, appPageModel.HighFrequencyModel.MapZoomLevel, appPageModel.WindowRect.Width, appPageModel.WindowRect.Height);
                            appPageModel.Activations.SetMapView(viewBounds.Center, viewBounds.Zoom, -1);
                        }
                    }
                    App.ShouldChangeMapView = true;
                }

                if (appPageModel.ShowDetails)
                {
                    Helper.TriggerInCountryBdMarker();
                }

                // Highlight the field to be focused on pushpin
                Control control = FindControl(newPlace);
                if (control != null)
                {
                    VisualStateManager.GoToState(control, "Selected", true);
                }

                if (newPlace.Kind == global::Utils.PlaceType.Business ||
                    newPlace.Kind == global::Utils.PlaceType.CustomLocation ||
                    newPlace.Kind == global::Utils.PlaceType.Location)
                {
                    var newPlaceFavoritable = newPlace as DataTypes.Favorites.FavoriteablePlace;
                    if (newPlaceFavoritable != null)
                    {
                        newPlaceFavoritable.ShowFavorite = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the pin control for a place, checking result, custom, favorite and traffic maps
        /// in that order; null if the place is in none of them or its element is not a Control.
        /// </summary>
        private Control FindControl(global::Utils.Place place)
        {
            Control selected = null;

            if (itemMap != null && itemMap.ContainsKey(place))
            {
                selected = itemMap[place] as Control;
            }
            else if (customItemMap != null && customItemMap.ContainsKey(place))
            {
                selected = customItemMap[place] as Control;
            }
            else if (favoritesItemMap != null && favoritesItemMap.ContainsKey(place))
            {
                selected = favoritesItemMap[place] as Control;
            }
            else if (trafficIncidentItemMap != null && trafficIncidentItemMap.ContainsKey(place))
            {
                selected = trafficIncidentItemMap[place] as Control;
            }

            return selected;
        }
        #endregion

        #region Directions pushpin deal

        /// <summary>
        /// Pixels reserved for the results UI in the current layout. The vertical layout reserves
        /// 175 px with the list hidden (75 + 100) or 408 px with it shown (308 + 100); the
        /// horizontal layout reserves 455 px (355 + 100) across only when there are current results
        /// and the list is shown, and nothing otherwise.
        /// </summary>
        private static void GetPixelOffsetsForCurrentViewState(out int xPixelOffset, out int yPixelOffset)
        {
            xPixelOffset = 0;
            yPixelOffset = 0;
            DataTypes.AppPageModel model = App.Current.Model;

            if (model.AppLayoutState == DataTypes.LayoutState.VerticalAppLayout)
            {
                yPixelOffset = model.VerticalListHidden ? 75 : 308;
                yPixelOffset += 100;
            }
            else
            {
                if (model.CurrentResults != null && model.CurrentResults.Any() && !model.VerticalListHidden)
                {
                    xPixelOffset = 355;
                    xPixelOffset += 100;
                }
            }
        }
        #endregion
    }
}
