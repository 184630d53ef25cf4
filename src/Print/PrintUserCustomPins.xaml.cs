namespace Map.Print
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices.WindowsRuntime;
    using Bing.Maps;
    using DataTypes;
    using DataTypes.Directions;
    using Map.Common;
    using Map.Model;
    using Map.Requests;
    using Map.Utils;
    using global::Utils;
    using Windows.Foundation;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Location = Bing.Maps.Location;

    /// <summary>
    /// PrintUserCustomPins.
    /// </summary>
    public sealed partial class PrintUserCustomPins : Page, IPreviewImageSetter
    {
        /// <summary>
        /// MIN_PAGE_HEIGHT_ROWS.
        /// </summary>
        private const double MIN_PAGE_HEIGHT_ROWS = 400;

        /// <summary>
        /// centerPoint.
        /// </summary>
        private readonly GeoCoordinates centerPoint;

        /// <summary>
        /// mapStyle.
        /// </summary>
        private readonly MapType mapStyle;

        /// <summary>
        /// mePushpin.
        /// </summary>
        private readonly StaticImageRequestPushpin mePushpin;

        /// <summary>
        /// trafficShowing.
        /// </summary>
        private readonly bool trafficShowing;

        /// <summary>
        /// zoomLevel.
        /// </summary>
        private readonly double zoomLevel;

        /// <summary>
        /// runningPreviewAction.
        /// </summary>
        private IAsyncAction runningPreviewAction;

        /// <summary>
        /// userPushpins.
        /// </summary>
        private IEnumerable<StaticImageRequestPushpin> userPushpins;

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintUserCustomPins" /> class.
        /// </summary>
        /// <param name="entityItems">item to print.</param>
        /// <param name="center">map center</param>
        /// <param name="pageWidth">page width.</param>
        /// <param name="pageHeight">page height.</param>
        /// <param name="showImage">show an image of the map if set to <c>true</c>.</param>
        /// <param name="showResults">show a list of pushpins on the map if set to <c>true</c>.</param>
        /// <param name="myLocation">my location</param>
        /// <param name="mePoiAddress">me poi address</param>
        public PrintUserCustomPins(IEnumerable<Place> entityItems, GeoCoordinates center, double pageWidth, double pageHeight, bool showImage, bool showResults, Location myLocation, string mePoiAddress)
        {
            Instrumentation.LogClientClickEvent("PrintMap", "Print");

            this.InitializeComponent();

            // set and cache page height and width
            this.MapPrintCustomPin.Width = pageWidth - (this.MapPrintCustomPin.Margin.Left * 2);
            this.MapPrintCustomPin.Height = pageHeight - (this.MapPrintCustomPin.Margin.Top * 2);

            AppPageModel model = App.Current.Model;

            this.Logo.LogoStyle = model.BingLogoType;

            // Cache it to make sure we print the one when we hit the print button
            this.mapStyle = model.MapViewState;
            this.trafficShowing = model.TrafficShowing;

            var pageSize = new Size(pageWidth, pageHeight);
            this.Header.Measure(pageSize);
            this.PrintSearchResultsText.Measure(pageSize);

            double printableAreaHeight = this.MapPrintCustomPin.Height;
            // The free height is the grid height minus the measured header and result title. The
            // title is measured while still collapsed, so its measured height may be zero here.
            double printWindowHeight = printableAreaHeight - (this.Header.DesiredSize.Height + this.PrintSearchResultsText.DesiredSize.Height);
            // The ratio is taken from all places, before the list is cut to 25 and filtered to
            // custom pins, so the split can differ from what is actually shown.
            double searchResultsRatio = GetMapImageSizeRatio(entityItems.Count());
            if (showImage)
            {
                this.MapImageBorder.Visibility = Visibility.Visible;

                // Only the first 25 places are taken, and then only custom pins, so pin numbers
                // follow the order of the kept items. The list below uses the same query, which
                // keeps each label in step with its row.
                this.SetCustomPushPins(entityItems.Take(25).Where(item => item.Kind == PlaceType.CustomLocation));

                // assign new values for center point and zoomlevel as per print rect
                this.centerPoint = center;
                // The zoom level is rescaled from the on-screen window size to the print area, so
                // the printed image covers about the same region as the screen. The map center
                // used for that comes from the model, not from the center argument.
                this.zoomLevel = GeoMath.AdjustZoomLevel(
                    model.HighFrequencyModel.MapCenter.Latitude,
                    model.HighFrequencyModel.MapCenter.Longitude,
                    model.HighFrequencyModel.MapZoomLevel,
                    model.WindowRect.Width,
                    model.WindowRect.Height,
                    this.MapPrintCustomPin.Width,
                    this.MapPrintCustomPin.Height,
                    true);

                // Width is held between 80 and 900, and height between 80 and 834, before casting
                // to int. The image request then gets whole pixel sizes within this range.
                this.MapImageBorder.Width = (int)GeoMath.Clip(this.MapPrintCustomPin.Width, 80, 900);

                // the second parameter (height) is a function of the number of search results is we show search results on this page or not.
                double printMapImageHeight = printWindowHeight;
                if (showResults)
                {
                    // With both map and list on one page, the map gets a share of the free height.
                    // For example, 10 places and 600 free gives 0.58 × 600 = 348.
                    printMapImageHeight = printWindowHeight * searchResultsRatio;
                }

                this.MapImageBorder.Height = (int)GeoMath.Clip(printMapImageHeight, 80, 834);
                this.MapImage.Width = (int)this.MapImageBorder.Width;
                this.MapImage.Height = (int)this.MapImageBorder.Height;

                // The address line is shown only when there is an address and the current location
                // lies within the present bounding box.
                if (!mePoiAddress.IsNullOrEmpty() && Helper.CheckIfLocationIsWithinCurrentBoundBox(myLocation))
                {
                    this.MyLocationAddress.Text = string.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.StringOrderFormat, ResourceManager.Instance.CurrentLocation, ResourceManager.Instance.ColonSeparator, mePoiAddress);
                }

                // The "me" pin is added whenever a location exists, even when the address line
                // above was not shown.
                if (myLocation != null)
                {
                    this.mePushpin = new StaticImageRequestPushpin();
                    this.mePushpin.Latitude = myLocation.Latitude;
                    this.mePushpin.Longitude = myLocation.Longitude;
                    this.mePushpin.Style = ((int)StaticMapXImagePushpinType.MalletMe).ToString(CultureInfo.InvariantCulture);
                }

                // The request starts here, after centerPoint, zoomLevel and the pins are set,
                // because the async body reads those fields.
                this.KickOffAsyncActions();
            }

            if (showResults)
            {
                this.LocationItemListView.Visibility = Visibility.Visible;
                this.PrintSearchResultsText.Visibility = Visibility.Visible;
                this.LocationItemListView.ItemsSource = entityItems.Take(25).Where(item => item.Kind == PlaceType.CustomLocation);
                this.PrintSearchResultsText.Text = string.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.PrintPins);

                double printListHeight = printWindowHeight;
                if (showImage)
                {
                    // take the remainder of the free space not used by the search result text and map image.
                    printListHeight = printWindowHeight * (1 - searchResultsRatio);
                }

                this.LocationItemListView.Height = printListHeight;
            }
        }

        /// <summary>
        /// Get the running preview action so that the caller can wait for it to complete.
        /// </summary>
        /// <returns>the running preview action.</returns>
        public IAsyncAction GetRunningPreviewAction()
        {
            return this.runningPreviewAction;
        }

        /// <summary>
        /// Kick off an async action that sets BitmapImage of the bing image.
        /// </summary>
        public void KickOffAsyncActions()
        {
            // Callers wait on this action through GetRunningPreviewAction. It stays null when the
            // map image is not shown.
            this.runningPreviewAction = AsyncInfo.Run(async cancellationToken =>
            {
                var availablePushpins = new List<StaticImageRequestPushpin>();
                if (this.userPushpins != null)
                {
                    availablePushpins.AddRange(this.userPushpins);
                }

                if (this.mePushpin != null)
                {
                    availablePushpins.Add(this.mePushpin);
                }

                // The zoom is truncated to an integer for the static image request.
                await
                    StaticImageRequest.GetStaticMapImage(
                        new GeoCoordinates(this.centerPoint.Latitude, this.centerPoint.Longitude),
                        this.MapImage,
                        this.mapStyle,
                        this.trafficShowing,
                        (int)this.zoomLevel,
                        availablePushpins,
                        null,
                        null,
                        DirectionRouteMode.UnknownOrConfusingMode);
            });
        }

        /// <summary>
        /// Generates the print pages for the specified location item DA-ish
        /// </summary>
        /// <param name="pageWidth">page width.</param>
        /// <param name="pageHeight">page height.</param>
        /// <param name="myLocation">current location</param>
        /// <param name="mePoiAddress">current location address</param>
        /// <param name="entityItems">user custom pins</param>
        /// <param name="center">center of map</param>
        /// <returns>a set of print pages.</returns>
        public static IEnumerable<Page> GeneratePages(double pageWidth, double pageHeight, Location myLocation, string mePoiAddress, IEnumerable<Place> entityItems, GeoCoordinates center)
        {
            // The list goes on its own page when the paper is narrower than 800, shorter than
            // MIN_PAGE_HEIGHT_ROWS, or there are more than 14 places. In that case the first page
            // holds only the list, and the second holds only the map.
            bool printListSeparately = pageWidth < 800 || pageHeight < MIN_PAGE_HEIGHT_ROWS || entityItems.Count() > 14;
            var page = new PrintUserCustomPins(entityItems, center, pageWidth, pageHeight, !printListSeparately, true, myLocation, mePoiAddress);
            yield return page;

            if (printListSeparately)
            {
                // The second page is the map alone, so its image takes the whole window height
                // instead of a share of it.
                page = new PrintUserCustomPins(entityItems, center, pageWidth, pageHeight, true, false, myLocation, mePoiAddress);
                yield return page;
            }
        }

        /// <summary>
        /// Gets the number by which to multiply the image height if printing in tall/narrow format to achieve a consistent page layout.
        /// </summary>
        /// <param name="numberOfItemsToDisplay">the number of search results to be displayed below the map on the print page.</param>
        /// <remarks>
        /// These numbers just make the header text wrap along where the map ends. 
        /// </remarks>
        /// <returns>the ratio</returns>
        private static double GetMapImageSizeRatio(int numberOfItemsToDisplay)
        {
            // Fewer than 3 items give 0.85, 3 to 6 give 0.78, and 7 or more give 0.58. A longer
            // list leaves less room for the map.
            if (numberOfItemsToDisplay < 3)
            {
                return 0.85;
            }

            if (numberOfItemsToDisplay < 7)
            {
                return 0.78;
            }

            return 0.58;
        }

        /// <summary>
        /// Set the PushPinItem
        /// </summary>
        /// <param name="entityItems">item on the map</param>
        public void SetCustomPushPins(IEnumerable<Place> entityItems)
        {
            int resultOrdinal = 1;
            // This query is deferred, so resultOrdinal only advances when the sequence is
            // enumerated. Each enumeration keeps counting from the last value, so labels start at
            // 1 only on the first pass.
            this.userPushpins = from item in entityItems
                                where item != null
                                select new StaticImageRequestPushpin()
                                {
                                    Label = (resultOrdinal++).ToString(CultureInfo.InvariantCulture),
                                    Latitude = item.LatLong.Latitude,
                                    Longitude = item.LatLong.Longitude,
                                    Style = ((int)StaticMapXImagePushpinType.MalletBlueNumber).ToString(CultureInfo.InvariantCulture)
                                };
        }
    }
}
