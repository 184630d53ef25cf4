/*
 * Builds a printable venue map page from the app model. The constructor takes the header text from
 * the current search result's venue detail, works out a center and zoom level from the bounding
 * box, and sizes the image area to the page minus the header. It then starts an async static map
 * image request. Pushpins, center, zoom and venue URL must all be set before KickOffAsyncActions
 * runs. GetRunningPreviewAction hands the running request to callers so they can wait for the
 * image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Bing.Maps;
using Bing.Maps.VenueMaps;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using DataTypes;
using DataTypes.Directions;
using Map.Model;
using Map.Requests;
using Map.Search;
using Map.Utils;
using Utils;

namespace Map.Print
{
    public sealed partial class PrintVenueMap : Page, IPreviewImageSetter
    {
        private readonly GeoCoordinates centerPoint;
        private readonly MapType mapStyle;
        private readonly StaticImageRequestPushpin mePushpin;
        private readonly bool trafficShowing;
        private readonly string venueUrl = string.Empty;
        private readonly int zoomLevel;
        /// <summary>
        /// A deferred query: pushpins and their labels are created only when the preview action
        /// enumerates it, not when SetCustomPushPins runs.
        /// </summary>
        private IEnumerable<StaticImageRequestPushpin> customPushpins;
        /// <summary>
        /// Holds the action from the latest KickOffAsyncActions call; it is set during
        /// construction.
        /// </summary>
        private IAsyncAction runningPreviewAction;

        public PrintVenueMap(BoundBox venueBoundBox, double pageWidth, double pageHeight, Location myLocation,
            ICollection<Place> customPushPinsCollection)
        {
            InitializeComponent();

            AppPageModel model = App.Current.Model;
            Logo.LogoStyle = model.BingLogoType;
            mapStyle = model.MapViewState;
            trafficShowing = model.TrafficShowing;

            // Called before KickOffAsyncActions so the preview action sees the custom pushpins;
            // entityItems must not be null or the LINQ Where call throws.
            SetCustomPushPins(customPushPinsCollection);
            // The left and top margins are each counted twice; e.g. page width 800 with a left
            // margin of 20 gives 760.
            MapPrint.Width = pageWidth - MapPrint.Margin.Left*2;
            MapPrint.Height = pageHeight - MapPrint.Margin.Top*2;

            // Fill the venue map data.
            if (model.CurrentResults != null && model.CurrentResults.Any())
            {
                MapImageBorder.VerticalAlignment = VerticalAlignment.Bottom;

                PrintVenueMapName.Text = model.CurrentResults.Name;

                VenueMap venueMap = model.CurrentResults.Detail as VenueMap;
                if (venueMap != null)
                {
                    if (venueMap.Address != null && venueMap.Address.AddressLine != null)
                    {
                        var formattedAddress = new Address(venueMap.Address);
                        PrintVenueMapAddress.Text = string.Join(Environment.NewLine, formattedAddress.AddressLines);
                    }
                    else
                    {
                        PrintVenueMapAddress.Text = string.Empty;
                    }
                    PrintVenueMapPhoneNumber.Text = venueMap.PhoneNumber;
                    // Passed as the venuemap argument of the image request; it stays empty when
                    // the result has no venue detail.
                    venueUrl = VenueMapsHelper.GetVenueMapUrl(venueMap, true);

                }

            }

            // Get map center and zoom level automatically.
            double latitude, longitude, zoomLevel;
            GeoMath.BoundBoxToCenterPointZoomLevel(venueBoundBox, pageWidth, pageHeight, out latitude, out longitude,
                out zoomLevel);
            centerPoint = new GeoCoordinates(latitude, longitude);
            // Zooms out one level, but not below 1; Convert.ToInt16 rounds rather than truncates,
            // so a computed 15.6 becomes 14.6 and then 15.
            this.zoomLevel = Convert.ToInt16(Math.Max(zoomLevel - 1, 1));

            // Header has to be measured before accessing its dimensions
            Header.Measure(new Size(pageWidth, pageHeight));

            // Keeps the width between 80 and 900; e.g. 760 stays 760 and 1000 becomes 900.
            MapImageBorder.Width = (int) GeoMath.Clip(MapPrint.Width, 80, 900); // Print visual width.
            double mapHeight = MapPrint.Height;
            mapHeight = mapHeight - Header.DesiredSize.Height;
            // E.g. a print height of 960 minus a 100-high header gives 860, which is clipped to
            // 834.
            MapImageBorder.Height = (int) GeoMath.Clip(mapHeight, 80, 834); // Print visual height.
            MapImage.Width = (int) MapImageBorder.Width;
            MapImage.Height = (int) MapImageBorder.Height;

            if (myLocation != null)
            {
                mePushpin = new StaticImageRequestPushpin
                {
                    Latitude = myLocation.Latitude,
                    Longitude = myLocation.Longitude,
                    Style = ((int) StaticImageRequestPushpin.PushpinType.CurrentLocation).ToString()
                };
            }

            KickOffAsyncActions();
        }

        public IAsyncAction GetRunningPreviewAction()
        {
            return runningPreviewAction;
        }

        public void KickOffAsyncActions()
        {
            // AsyncInfo.Run starts the work at once and exposes it as an IAsyncAction.
            runningPreviewAction = AsyncInfo.Run(
                async cancellationToken =>
                {
                    // The current-location pin goes first, then the search-result pins.
                    var staticImagePushPinPositions = new List<StaticImageRequestPushpin>();
                    if (mePushpin != null)
                    {
                        staticImagePushPinPositions.Add(mePushpin);
                    }

                    if (customPushpins != null)
                    {
                        staticImagePushPinPositions.AddRange(customPushpins);
                    }

                    // The local variable shadows the field and holds the map type after conversion
                    // by Helper.ForwardBirdseyeMapType.
                    MapType mapStyle = Helper.ForwardBirdseyeMapType(this.mapStyle);
                    await
                        StaticImageRequest.GetStaticMapImage(
                            new GeoCoordinates(centerPoint.Latitude, centerPoint.Longitude), MapImage, mapStyle,
                            trafficShowing,
                            zoomLevel, staticImagePushPinPositions, waypoints: null, venuemap: venueUrl);
                });
        }

        /// <summary>
        /// From given collection of entity items construct static image request object representations.
        /// </summary>
        /// <param name="entityItems">Collection of entity items to be used to construct custom pushpins.</param>
        public void SetCustomPushPins(ICollection<Place> entityItems)
        {
            // The counter is captured by the Select closure and advances only for non-null items;
            // e.g. [A, null, B] gives labels "1" and "2".
            int resultOrdinal = 1;

            this.customPushpins = entityItems
                .Where(item => item != null)
                .Select(item => new StaticImageRequestPushpin
                {
                    Label = (resultOrdinal++).ToString(),
                    Latitude = item.LatLong.Latitude,
                    Longitude = item.LatLong.Longitude,
                    Style = ((int) StaticImageRequestPushpin.PushpinType.SearchResult).ToString()
                });
        }
    }
}
