namespace Map.Print
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.InteropServices.WindowsRuntime;
    using Bing.Maps;
    using DataTypes.Directions;
    using global::Utils;
    using Map.Common;
    using Map.Model;
    using Map.Requests;
    using Map.Utils;
    using Windows.Foundation;
    using Windows.UI.Xaml.Controls;

    /// <summary>
    /// Print Map
    /// </summary>
    public sealed partial class PrintMap : IPreviewImageSetter
    {
        /// <summary>
        /// The center point of the printed map.
        /// </summary>
        private readonly GeoCoordinates centerPoint;

        /// <summary>
        /// The map style.
        /// </summary>
        private readonly MapType mapStyle;

        /// <summary>
        /// Store the "me" pushpin
        /// </summary>
        private readonly StaticImageRequestPushpin mePushpin;

        /// <summary>
        /// Set the traffic showing indicator.
        /// </summary>
        private readonly bool trafficShowing;

        /// <summary>
        /// The zoomLevel for the printing map.
        /// </summary>
        private readonly double zoomLevel;

        /// <summary>
        /// custom pushpins
        /// </summary>
        private IEnumerable<StaticImageRequestPushpin> customPushpins;

        /// <summary>
        /// the current data fetch action.
        /// </summary>
        private IAsyncAction runningPreviewAction;

        /// <summary>
        /// a collection of search result pushes
        /// </summary>
        private IEnumerable<StaticImageRequestPushpin> searchResultPushpins;

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintMap" /> class.
        /// </summary>
        public PrintMap()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintMap" /> class.
        /// </summary>
        /// <param name="center">The center point of the map to be printed</param>
        /// <param name="zoom">The Zoom level</param>
        /// <param name="windowWidth">The width of the printter window.</param>
        /// <param name="windowHeight">The height of the printer window</param>
        /// <param name="mt">The map style</param>
        /// <param name="showTraffic">Whether to show traffic or not on the printed map.</param>
        /// <param name="pageWidth">The width of the page.</param>
        /// <param name="pageHeight">The height of the page.</param>
        /// <param name="headerText">The header for the printed map.</param>
        /// <param name="myLocation">My current location.</param>
        /// <param name="mePoiAddress">Address of myLocation</param>
        public PrintMap(
            GeoCoordinates center,
            double zoom,
            double windowWidth,
            double windowHeight,
            MapType mt,
            bool showTraffic,
            double pageWidth,
            double pageHeight,
            string headerText,
            Location myLocation,
            string mePoiAddress)
        {
            this.InitializeComponent();

            // The grid has a margin on each side, so twice the margin comes off the page size.
            // With a 20 margin, a page 816 wide gives a grid 776 wide.
            this.MapPrint.Width = pageWidth - (this.MapPrint.Margin.Left * 2);
            this.MapPrint.Height = pageHeight - (this.MapPrint.Margin.Top * 2);

            // Measure the header so that we can take this out when deciding the image height.
            this.MapImageBorder.Width = (int)GeoMath.Clip(this.MapPrint.Width, 80, 900);
            // Measuring the header before sizing the image border lets its wrapped height be
            // subtracted from the printable height, so the header and image fit on the page
            // together.
            this.Header.Measure(new Size(pageWidth, pageHeight));
            double wholePrintableRegion = this.MapPrint.Height;
            double heightAvaliableForImage = wholePrintableRegion - this.Header.DesiredSize.Height;
            // The image height is clipped to the range 80 to 834 and the width to 80 to 900. For
            // example, an 1100 high printable area with a 60 high header leaves 1040, which is
            // clipped to 834.
            this.MapImageBorder.Height = (int)GeoMath.Clip(heightAvaliableForImage, 80, 834);
            this.MapImage.Width = (int)this.MapImageBorder.Width;
            this.MapImage.Height = (int)this.MapImageBorder.Height;
            this.centerPoint = center;

            // The address line only appears when there is a non-empty address and the location
            // passes the current bounding box check. Otherwise the footer text stays empty.
            if (!mePoiAddress.IsNullOrEmpty() && Helper.CheckIfLocationIsWithinCurrentBoundBox(myLocation))
            {
                this.MyLocationAddress.Text = string.Format(
                        CultureInfo.InvariantCulture,
                        Common.ResourceManager.Instance.StringOrderFormat,
                        Common.ResourceManager.Instance.CurrentLocation,
                        Common.ResourceManager.Instance.ColonSeparator,
                        mePoiAddress);
            }

            // The zoom is adjusted from the on-screen window size to the print grid size. Note
            // that the grid size is used here, not the clipped image size.
            double adjustedZoom = GeoMath.AdjustZoomLevel(this.centerPoint.Latitude,
                this.centerPoint.Longitude,
                zoom,
                windowWidth,
                windowHeight,
                this.MapPrint.Width,
                this.MapPrint.Height,
                true);

            // The adjusted zoom is later cast to int for the image request, so any fractional part
            // is truncated, not rounded.
            this.zoomLevel = adjustedZoom;

            // A null location produces no "me" pin, and the print still runs with the other pins.
            if (myLocation != null)
            {
                this.mePushpin = new StaticImageRequestPushpin()
                {
                    Latitude = myLocation.Latitude,
                    Longitude = myLocation.Longitude,
                    Style = 48.ToString()
                };
            }

            MapInstrumentationPropertyBag properties = new MapInstrumentationPropertyBag();
            // The zoom logged here is the caller's original zoom, not the adjusted zoom used for
            // the image.
            properties.AddDouble("ZoomLevel", zoom);
            if (this.mePushpin != null)
            {
                // The label is never set on the "me" pin in this class, so whatever is logged here
                // is the pin's default label.
                properties.AddString("CurrentPinShowing", this.mePushpin.Label);
            }

            // Log the PrintMap event
            Instrumentation.LogClientClickEvent("PrintMap", "Print", properties);

            // These fields are only read when the fetch runs in KickOffAsyncActions.
            this.mapStyle = mt;
            this.trafficShowing = showTraffic;
            this.HeaderText.Text = headerText;
        }

        /// <summary>
        /// Get the current running async task then the caller can block it.
        /// </summary>
        /// <returns>the current running async task.</returns>
        public IAsyncAction GetRunningPreviewAction()
        {
            // This returns null until KickOffAsyncActions has been called.
            return this.runningPreviewAction;
        }

        /// <summary>
        /// start to run the image fetch task.
        /// </summary>
        public void KickOffAsyncActions()
        {
            // The pin lists are read when the action runs, so setters called after this point are
            // not picked up by the running action.
            this.runningPreviewAction = AsyncInfo.Run(async (cancellationToken) =>
                                                {
                                                List<StaticImageRequestPushpin> pushpinsToPrint = new List<StaticImageRequestPushpin>();
                                                if (this.searchResultPushpins != null)
                                                {
                                                    pushpinsToPrint.AddRange(this.searchResultPushpins);
                                                }

                                                if (this.customPushpins != null)
                                                {
                                                    pushpinsToPrint.AddRange(this.customPushpins);
                                                }

                                                // The "me" pin is added last, after the search
                                                // result and custom pins.
                                                if (this.mePushpin != null)
                                                {
                                                    pushpinsToPrint.Add(this.mePushpin);
                                                }

                                                await StaticImageRequest.GetStaticMapImage(
                                                        new GeoCoordinates(this.centerPoint.Latitude, this.centerPoint.Longitude),
                                                        this.MapImage,
                                                        this.mapStyle,
                                                        this.trafficShowing,
                                                        (int)this.zoomLevel,
                                                        pushpinsToPrint,
                                                        null,
                                                        null,
                                                        // Search result related print does not show nav route.
                                                        DirectionRouteMode.Defualt,
                                                        null,
                                                        null,
                                                        null,
                                                        null);
                                                });
        }

        /// <summary>
        /// Set the custom pushpins of the printmap page.
        /// </summary>
        /// <param name="entityItems">the custom push pins collection.</param>
        public void SetCustomPushPins(ICollection<Place> entityItems)
        {
            int resultOrdinal = 1;
            // The query is lazy and the counter is captured, so labels are only assigned when the
            // sequence is enumerated, and each enumeration keeps counting from where the last one
            // stopped. Custom pins are also numbered from 1, so their numbers can repeat search
            // result numbers.
            this.customPushpins = entityItems.Where(item => item != null && item.LatLong != null).Select(item =>
                                            {
                                                StaticImageRequestPushpin pushpin = new StaticImageRequestPushpin();
                                                pushpin.Label = resultOrdinal++.ToString();
                                                // Null items and items with a null LatLong are
                                                // skipped, as in SetSearchResults.
                                                pushpin.Latitude = item.LatLong.Latitude;
                                                pushpin.Longitude = item.LatLong.Longitude;
                                                pushpin.Style = 55.ToString();
                                                return pushpin;
                                            });
        }

        /// <summary>
        /// Set the PrintMap's search results
        /// </summary>
        /// <param name="entityItems">a collection of search result</param>
        public void SetSearchResults(ResultCollection entityItems)
        {
            int resultOrdinal = 1;
            // This is lazy like SetCustomPushPins, so a second enumeration gives higher labels.
            // Items with no coordinates are skipped and do not use up a number.
            this.searchResultPushpins = entityItems.Select(item => item).Where(item => item != null && item.LatLong != null).Select(item =>
                                            {
                                                StaticImageRequestPushpin pushpin = new StaticImageRequestPushpin();
                                                pushpin.Label = resultOrdinal++.ToString();
                                                pushpin.Latitude = item.LatLong.Latitude;
                                                pushpin.Longitude = item.LatLong.Longitude;
                                                pushpin.Style = 55.ToString();
                                                return pushpin;
                                            });
        }

        /// <summary>
        /// Set the PrintMap's search results
        /// </summary>
        /// <param name="entityItems">a collection of search result</param>
        public void SetSearchResults(IEnumerable<Place> entityItems)
        {
            int resultOrdinal = 1;
            // Places of kind MyLocation are left out, because the location pin is added separately
            // from the constructor's location.
            this.searchResultPushpins = entityItems.Where(item => item != null && item.LatLong != null && item.Kind != PlaceType.MyLocation).Select(item =>
            {
                StaticImageRequestPushpin pushpin = new StaticImageRequestPushpin();
                pushpin.Label = resultOrdinal++.ToString();
                pushpin.Latitude = item.LatLong.Latitude;
                pushpin.Longitude = item.LatLong.Longitude;
                pushpin.Style = 55.ToString();
                return pushpin;
            });
        }

        /// <summary>
        /// Set the PrintMap's search results
        /// </summary>
        /// <param name="place">a place that is a search result</param>
        public void SetSearchResults(Place place)
        {
            // The pin label is fixed to 1, whatever the flyout label calculation produces.
            place.CalculatePinFlyoutLabelText();
            List<StaticImageRequestPushpin> pushpins = new List<StaticImageRequestPushpin>();
            StaticImageRequestPushpin pushpin = new StaticImageRequestPushpin();
            pushpin.Label = 1.ToString();
            pushpin.Latitude = place.LatLong.Latitude;
            pushpin.Longitude = place.LatLong.Longitude;
            pushpin.Style = 55.ToString();
            pushpins.Add(pushpin);
            // This list is built eagerly, so its label stays stable across enumerations, unlike
            // the lazy overloads.
            this.searchResultPushpins = pushpins;
        }
    }
}
