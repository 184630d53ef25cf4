/*
 * Builds a printable directions page with three static map images: an overview of the whole
 * selected route and close-ups of its start and end. The constructor sizes the image controls from
 * the page size and logs the print event. KickOffAsyncActions then reads the current results and
 * route options, fills in the summary and endpoint text, and starts one background action that
 * requests all three images. GetRunningPreviewAction hands that action to callers so they can wait
 * for the images. The result is null until KickOffAsyncActions has started it.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Text;
using Bing.Maps;
using DataTypes;
using DataTypes.Directions;
using Map.Common;
using Map.Directions;
using Map.Model;
using Map.Requests;
using Map.Utils;
using Utils;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;
using GeoMath = Map.GeoMath;

#endregion

namespace Map.Print
{
    public sealed partial class PrintDirectionImages : Page, IPreviewImageSetter
    {
        private readonly AppPageModel appPageModel;
        private readonly MapType mapStyle;
        /// <summary>
        /// Last directions item of the current results, set by KickOffAsyncActions and used as the
        /// end map's center and the final via point.
        /// </summary>
        private DirectionsBaseData endItem;


        /// <summary>
        /// Background action that loads the three map images; it stays null if KickOffAsyncActions
        /// returns early.
        /// </summary>
        private IAsyncAction runningPreviewAction;
        /// <summary>
        /// First directions item of the current results, set by KickOffAsyncActions and used as the
        /// start map's center and the first via point.
        /// </summary>
        private DirectionsBaseData startItem;

        /// <summary>
        /// Calls neither InitializeComponent nor sets the model or map style, so none of the image
        /// work can run on an instance built this way.
        /// </summary>
        public PrintDirectionImages()
        {
        }

        public PrintDirectionImages(AppPageModel appPageModel, MapType mt, double pageWidth, double pageHeight)
        {
            InitializeComponent();
            this.appPageModel = appPageModel;
            var properties = new MapInstrumentationPropertyBag();
            if (startItem != null)
            {
                properties.AddString("FromTerms", startItem.Name);
            }
            if (endItem != null)
            {
                properties.AddString("ToTerms", endItem.Name);
            }
            properties.AddString("Mode", Enum.GetName(typeof (TransitMode), this.appPageModel.TransitMode));
            // Page size goes into the logged properties as one free-text option string.
            properties.AddString("Options", "pageWdth=" + pageWidth + " pageHeight=" + pageHeight);
            Instrumentation.LogClientClickEvent("PrintDir", "Print", properties);
            // Printable area is the page minus the left and top margins counted twice. For
            // example, an 816 by 1056 page with 24-unit margins gives 768 by 1008.
            DirectionImagesPrint.Width = pageWidth - DirectionImagesPrint.Margin.Left*2;
            DirectionImagesPrint.Height = pageHeight - DirectionImagesPrint.Margin.Top*2;
            // Overview map takes the full printable width and 55% of its height, each clipped and
            // truncated. With the 768 by 1008 example, that gives 768 by 554.
            MapImageViewport.Width = (int) GeoMath.Clip(DirectionImagesPrint.Width, 80, 900);
            MapImageViewport.Height = (int) GeoMath.Clip(DirectionImagesPrint.Height*.55, 80, 834);
            // Start and end maps share one size: half the width and 35% of the height. With the
            // example, that is 384 by 352.
            MapImageStart.Width = (int) GeoMath.Clip(DirectionImagesPrint.Width*.50, 80, 900);
            MapImageEnd.Width = MapImageStart.Width;
            MapImageStart.Height = (int) GeoMath.Clip(DirectionImagesPrint.Height*.35, 80, 834);
            MapImageEnd.Height = MapImageStart.Height;
            mapStyle = mt;
        }

        public IAsyncAction GetRunningPreviewAction()
        {
            return runningPreviewAction;
        }

        #region IPreviewImageSetter Members

        public void KickOffAsyncActions()
        {
            // Matches on exact runtime type, so subclasses of these four types are left out. List
            // order fixes which item counts as start and which as end.
            var directionsItems =
                appPageModel.CurrentResults.Where(
                    item =>
                        item.GetType() == typeof (DrivingData) ||
                        item.GetType() == typeof (WalkingData) ||
                        item.GetType() == typeof (TransitWalkData) ||
                        item.GetType() == typeof (TransitBusData)).
                    ToList();
            var result = appPageModel.CurrentResults.Detail as DirectionsDataResult;
            // Builds a comma-separated avoid list. With both highway and toll avoidance on, it
            // becomes "highways,tolls". Transit options below append to the same list.
            var avoidParam = new StringBuilder(string.Empty);
            if (appPageModel.AvoidHighways)
            {
                avoidParam.Append(string.Format(CultureInfo.InvariantCulture, "highways"));
            }
            if (appPageModel.AvoidHighways && appPageModel.AvoidTolls)
            {
                avoidParam.Append(string.Format(CultureInfo.InvariantCulture, ","));
            }
            if (appPageModel.AvoidTolls)
            {
                avoidParam.Append(string.Format(CultureInfo.InvariantCulture, "tolls"));
            }
            // Returns before the summary, endpoint text or runningPreviewAction are touched, so
            // the page keeps its earlier state.
            if (!directionsItems.Any() || result == null)
            {
                return;
            }
            Route route = result.Routes[result.SelectedRoute];

            if (route.RouteMode == DirectionRouteMode.Transit)
            {
                PrintSummaryDistance.Text = DirectionsManager.SetupTransitDuration(route.TotalTime);
                if (appPageModel.AvoidAirplanes)
                {
                    // Adds a comma only if something is already in the list, which keeps
                    // separators between entries and none at the front.
                    if (avoidParam.Length > 0)
                    {
                        avoidParam.Append(string.Format(CultureInfo.InvariantCulture, ","));
                    }
                    avoidParam.Append(string.Format(CultureInfo.InvariantCulture, "Airline"));
                }
                if (appPageModel.AvoidTrains)
                {
                    // Train avoidance adds an entry only for these two options; any other
                    // AvoidExpressTrains value adds nothing.
                    if (appPageModel.AvoidExpressTrains == AvoidTrainOption.BulletTrain)
                    {
                        if (avoidParam.Length > 0)
                        {
                            avoidParam.Append(string.Format(CultureInfo.InvariantCulture, ","));
                        }
                        avoidParam.Append(string.Format(CultureInfo.InvariantCulture, "BulletTrain"));
                    }
                    else if (appPageModel.AvoidExpressTrains == AvoidTrainOption.ExpressTrain)
                    {
                        if (avoidParam.Length > 0)
                        {
                            avoidParam.Append(string.Format(CultureInfo.InvariantCulture, ","));
                        }
                        avoidParam.Append(string.Format(CultureInfo.InvariantCulture, "ExpressTrain"));
                    }
                }
            }
            else
            {
                PrintSummaryDistance.Text = DirectionsManager.SetupDrivingWalkingSummary(route.TotalDistance,
                                                                                         route.TotalTime,
                                                                                         appPageModel.
                                                                                             DistanceUnitType,
                                                                                         true);
            }
            // The cast gives null if the first or last item is not a DirectionsBaseData.
            startItem = directionsItems.First() as DirectionsBaseData;
            endItem = directionsItems.Last() as DirectionsBaseData;
            StartInfo.Text = route.Origin.Name;
            EndInfo.Text = route.Destination.Name;
            StartInfoPushPinInfo.DataContext = startItem;
            EndInfoPushPinInfo.DataContext = endItem;

            runningPreviewAction = AsyncInfo.Run(async cancellationToken =>
            {
                var bb = route.Bound;
                // Zooms one level out from the level that fits the bounding box, with a floor of
                // 1. A fitted level of 12 becomes 11, and a fitted level of 1 stays 1.
                var zoomInt = Convert.ToInt16(Math.Max(GeoMath.BoundBoxToZoomLevel(bb,
                                                                                   MapImageViewport.Width,
                                                                                   MapImageViewport.Height) - 1, 1));
                // Midpoint of the box. With West -122.5 and East -122.1, the width is 0.4 and the
                // center longitude is -122.1 - 0.2 = -122.3.
                double centerLon = bb.East - (Math.Abs(bb.West - bb.East)/2);
                double centerLat = bb.North - (Math.Abs(bb.North - bb.South)/2);
                var centerLocation = new GeoCoordinates(centerLat, centerLon);
                var viaPoints = new List<GeoCoordinates>
                {
                    new GeoCoordinates(startItem.LatLong.Latitude, startItem.LatLong.Longitude),
                    new GeoCoordinates(endItem.LatLong.Latitude, endItem.LatLong.Longitude)
                };
                // The alternate via point goes between start and end, so the order stays origin,
                // via, destination.
                if (route.AlternateVia != null)
                {
                    viaPoints.Insert(1, new GeoCoordinates(route.AlternateVia.Latitude,
                                                           route.AlternateVia.Longitude));
                }

                var wpsMapStart = new List<StaticImageRequestPushpin>();
                var wpsMapEnd = new List<StaticImageRequestPushpin>();
                var wpsMapViewPort = new List<StaticImageRequestPushpin>();

                // Intermediate pins labelled above count - 5 go on the end map, so that map shows
                // up to the last four waypoints.
                int count = directionsItems.Count();
                int maxWpFront = count - 5;
                if (maxWpFront < 0)
                {
                    maxWpFront = 0;
                }
                // Labels for intermediate waypoints start at 2.
                int pushPinNum = 2;
                foreach (Place item in directionsItems)
                {
                    // Skips the endpoints by reference equality with the first and last list
                    // entries.
                    if (item == directionsItems.First() || item == directionsItems.Last()) continue;
                    var pp = new StaticImageRequestPushpin
                    {
                        Latitude = item.LatLong.Latitude,
                        Longitude = item.LatLong.Longitude,
                        Label = pushPinNum.ToString(),
                        Style = "57"
                    };
                    if (item.GetType() == typeof (TransitWalkData))
                    {
                        pp.Style = "43";
                    }
                    else if (item.GetType() == typeof (TransitBusData))
                    {
                        pp.Style = "39";
                    }
                    // Labels 2 to 4 go on the start map and labels above maxWpFront go on the end
                    // map. With 10 items, maxWpFront is 5. Labels 2, 3 and 4 go to the start map,
                    // label 5 goes to neither, and labels 6 to 9 go to the end map. With 6 items,
                    // maxWpFront is 1 and label 5 goes to the end map.
                    if (pushPinNum < 5)
                    {
                        wpsMapStart.Add(pp);
                    }
                    else if (pushPinNum > maxWpFront)
                    {
                        wpsMapEnd.Add(pp);
                    }
                    pushPinNum++;
                }

                // For non-transit routes these stay empty strings and are passed as they are.
                var depart = String.Empty;
                var arrivalTime = String.Empty;
                var transitOption = new StringBuilder(String.Empty);

                if (route.RouteMode == DirectionRouteMode.Transit)
                {
                    // Any mode other than Arrival is sent as "Departure".
                    depart = appPageModel.TransitMode == TransitMode.Arrival ? "Arrival" : "Departure";
                    // LeaveNow uses the clock at the time the action runs; other modes use the
                    // stored request time.
                    arrivalTime = appPageModel.TransitMode == TransitMode.LeaveNow
                        ? DateTime.Now.ToString(CultureInfo.InvariantCulture)
                        : appPageModel.TransitRequestDateTime.ToString(CultureInfo.InvariantCulture);

                    // A preference outside these three cases leaves the option string empty.
                    switch (appPageModel.TransitPreference)
                    {
                        case TransitPreferenceOption.Lowest:
                            transitOption.Append(string.Format(CultureInfo.InvariantCulture,
                                                               Constants.TRANSIT_ROUTE_LOWEST_COST));
                            break;
                        case TransitPreferenceOption.Least:
                            transitOption.Append(string.Format(CultureInfo.InvariantCulture,
                                                               Constants.TRANSIT_ROUTE_MIN_TIME));
                            break;
                        case TransitPreferenceOption.Fewest:
                            transitOption.Append(string.Format(CultureInfo.InvariantCulture,
                                                               Constants.TRANSIT_ROUTE_FEWEST_TRANSFERS));
                            break;
                    }
                }

                try
                {
                    // The start and end maps use a fixed zoom of 14, centered on their endpoint
                    // coordinates. Both receive the same via points, so each can show the route
                    // line.
                    var task1 =
                        StaticImageRequest.GetStaticMapImage(
                            new GeoCoordinates(startItem.LatLong.Latitude, startItem.LatLong.Longitude),
                            MapImageStart, mapStyle, false, 14, wpsMapStart, viaPoints, null,
                            route.RouteMode, depart, arrivalTime, avoidParam.ToString(),
                            transitOption.ToString());
                    var task2 =
                        StaticImageRequest.GetStaticMapImage(
                            new GeoCoordinates(endItem.LatLong.Latitude, endItem.LatLong.Longitude), MapImageEnd,
                            mapStyle, false, 14, wpsMapEnd,
                            viaPoints, null, route.RouteMode, depart, arrivalTime, avoidParam.ToString(),
                            transitOption.ToString());

                    //Viewport Map is same as route.
                    var task3 =
                        StaticImageRequest.GetStaticMapImage(centerLocation,
                                                             MapImageViewport,
                                                             mapStyle, false, zoomInt, wpsMapViewPort, viaPoints,
                                                             null, route.RouteMode, depart, arrivalTime,
                                                             avoidParam.ToString(),
                                                             transitOption.ToString());
                    // All three requests start before any await, so they run together. Awaiting
                    // them in order means the action finishes only after all three do.
                    await task1;
                    await task2;
                    // Any exception from the image requests is caught here, so a failed image
                    // still lets the action complete rather than fault.
                    await task3;
                }
                catch (Exception) { }
            });
        }

        #endregion
    }
}
