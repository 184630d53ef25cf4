/*
 * Builds printable pages for a set of places: a results list, a static map image with numbered
 * pushpins, or both. GeneratePages picks the layout from the page size and item count and yields
 * one or two pages. The constructor sizes the map and list areas from the page, records the
 * center, zoom, map style and traffic flag, builds the search-result pushpins and then starts the
 * image request. The request merges the search-result, custom and current-location pushpins when
 * it runs, and GetRunningPreviewAction hands out that pending action so the caller can await it.
 */
namespace Map.Print
{
    using Bing.Maps;
    using global::System;
    using System.Collections.Generic;
    using System.Linq;
    using Windows.Foundation;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Markup;
    using global::DataTypes;
    using global::DataTypes.Directions;
    using Map.Common;
    using Map.Model;
    using Map.Requests;
    using Map.Utils;
    using global::Utils;

    public sealed partial class PrintMoreLocationResult : Page, IPreviewImageSetter, IComponentConnector
    {
        private readonly GeoCoordinates centerPoint;
        private readonly MapType mapStyle;
        private readonly double zoomLevel;
        /// <summary>
        /// Page heights below this value force GeneratePages into the two-page layout.
        /// </summary>
        private const double MIN_PAGE_HEIGHT_ROWS = 400;
        private readonly bool trafficShowing;
        /// <summary>
        /// Set only by SetCustomPushPins and stored as a deferred query, so it is evaluated when
        /// the image request copies it.
        /// </summary>
        private IEnumerable<StaticImageRequestPushpin> customPushpins;
        private readonly StaticImageRequestPushpin mePushpin;
        /// <summary>
        /// Assigned only by KickOffAsyncActions, so it stays null for a page built without the map
        /// image.
        /// </summary>
        private IAsyncAction runningPreviewAction;
        private IEnumerable<StaticImageRequestPushpin> searchResultPushpins;

        public PrintMoreLocationResult(
            IEnumerable<Place> entityItems,
            GeoCoordinates center,
            double pageWidth,
            double pageHeight,
            bool showImage,
            bool showResults,
            Location myLocation,
            string mePoiAddress)
        {
            global::Map.Utils.Instrumentation.LogClientClickEvent("PrintMap", "Print");
            this.InitializeComponent();
            // The map area is the page minus the margin on both sides, using the left margin for
            // width and the top margin for height.
            this.MapPrint.Width = pageWidth - this.MapPrint.Margin.Left * 2;
            this.MapPrint.Height = pageHeight - this.MapPrint.Margin.Top * 2;
            var model = App.Current.Model;
            this.Logo.LogoStyle = model.BingLogoType;
            this.mapStyle = model.MapViewState;
            this.trafficShowing = model.TrafficShowing;

            var pageSize = new Size(pageWidth, pageHeight);
            this.Header.Measure(pageSize);
            this.PrintSearchResultsText.Measure(pageSize);

            double afterHeaderHeight = this.MapPrint.Height;
            // Space left for the map and list after the header and results title. For example, a
            // 1000 high page with a top margin of 50 gives 900; a 100 high header and a 40 high
            // title leave 760.
            double maxHeightPerItem = afterHeaderHeight - (this.Header.DesiredSize.Height + this.PrintSearchResultsText.DesiredSize.Height);

            if (showImage)
            {
                this.MapImageBorder.Visibility = Visibility.Visible;
                // Applies the same Take(25) and null filter as the list below, so pushpin labels 1
                // to 25 match the list order.
                this.SetSearchResults(entityItems.Take(25).Where(item => item != null));
                this.centerPoint = center;
                // Scales the on-screen zoom from the window size to the print area size so the
                // printed map covers a similar extent.
                this.zoomLevel = GeoMath.AdjustZoomLevel(
                    model.HighFrequencyModel.MapCenter.Latitude,
                    model.HighFrequencyModel.MapCenter.Longitude,
                    model.HighFrequencyModel.MapZoomLevel,
                    model.WindowRect.Width,
                    model.WindowRect.Height,
                    this.MapPrint.Width,
                    this.MapPrint.Height,
                    true);
                // Width is held to 80..900 and height to 80..834. With both parts shown and 760
                // available, the map gets 760 * 0.6 = 456.
                this.MapImageBorder.Width = (int)GeoMath.Clip(this.MapPrint.Width, 80, 900);
                double tempHeight = maxHeightPerItem;
                if (showResults)
                {
                    tempHeight = maxHeightPerItem * 0.6;
                }
                this.MapImageBorder.Height = (int)GeoMath.Clip(tempHeight, 80, 834);
                this.MapImage.Width = (int)this.MapImageBorder.Width;
                this.MapImage.Height = (int)this.MapImageBorder.Height;

                // The current-location pin needs a location, a non-empty address and a position
                // inside the current bounding box.
                if (myLocation != null && !mePoiAddress.IsNullOrEmpty()
                    && Helper.CheckIfLocationIsWithinCurrentBoundBox(myLocation))
                {
                    this.mePushpin = new StaticImageRequestPushpin
                    {
                        Latitude = myLocation.Latitude,
                        Longitude = myLocation.Longitude,
                        Style = "48"
                    };

                    this.MyLocationAddress.Text = string.Format(
                        ResourceManager.Instance.StringOrderFormat,
                        ResourceManager.Instance.CurrentLocation,
                        ResourceManager.Instance.ColonSeparator,
                        mePoiAddress);
                }

                // Runs last so that the center, zoom and pushpins it reads are already set.
                this.KickOffAsyncActions();
            }

            if (showResults)
            {
                this.LocationItemListView.Visibility = Visibility.Visible;
                this.PrintSearchResultsText.Visibility = Visibility.Visible;
                this.LocationItemListView.ItemsSource = entityItems.Take(25).Where(item => item != null);
                // Direction results use the route's own name as the title; other results use the
                // formatted query text.
                this.PrintSearchResultsText.Text = model.CurrentResults.ResultKind ==
                        ResultCollectionType.SearchDirections
                    ? model.CurrentResults.Name
                    : string.Format(
                        ResourceManager.Instance.PrintSearchResultsFor,
                        model.CurrentQuery);

                double tempHeight = maxHeightPerItem;
                if (showImage)
                {
                    // When the map is also shown, the list gets the remaining 40% of the height.
                    tempHeight = maxHeightPerItem * 0.4;
                }
                this.LocationItemListView.Height = tempHeight;
            }
        }

        public IAsyncAction GetRunningPreviewAction()
        {
            return this.runningPreviewAction;
        }

        public void KickOffAsyncActions()
        {
            // AsyncInfo.Run wraps the task as a WinRT IAsyncAction, which lets callers await the
            // image load.
            this.runningPreviewAction = System.Runtime.InteropServices.WindowsRuntime.AsyncInfo.Run(
                async cancellationToken =>
                {
                    // Collects the pushpins at run time, skipping any source that is still null.
                    var staticImagePushPins = new List<StaticImageRequestPushpin>();
                    if (this.searchResultPushpins != null)
                    {
                        staticImagePushPins.AddRange(this.searchResultPushpins);
                    }
                    if (this.customPushpins != null)
                    {
                        staticImagePushPins.AddRange(this.customPushpins);
                    }
                    if (this.mePushpin != null)
                    {
                        staticImagePushPins.Add(this.mePushpin);
                    }
                    // The zoom is truncated to an integer, so 12.8 is requested as 12.
                    await StaticImageRequest
                        .GetStaticMapImage(
                            new GeoCoordinates(
                                this.centerPoint.Latitude,
                                this.centerPoint.Longitude),
                            this.MapImage,
                            this.mapStyle,
                            this.trafficShowing,
                            (int)this.zoomLevel,
                            staticImagePushPins,
                            null,
                            null,
                            DirectionRouteMode.Driving,
                            null,
                            null,
                            null,
                            null);
                });
        }

        public static IEnumerable<Windows.UI.Xaml.Controls.Page> GeneratePages(
            double pageWidth,
            double pageHeight,
            Location myLocation,
            string mePoiAddress,
            IEnumerable<Place> entityItems,
            GeoCoordinates center)
        {
            // The layout splits when width is under 800, height is under 400 or there are more
            // than six items. For example, an 850 by 1100 page with 8 items gives a list-only
            // first page and a map-only second page.
            bool portrait = pageWidth < 800 || pageHeight < MIN_PAGE_HEIGHT_ROWS
                || entityItems.Count() > 6;

            var pageWithOneColumn = new PrintMoreLocationResult(
                entityItems,
                center,
                pageWidth,
                pageHeight,
                !portrait,
                true,
                myLocation,
                mePoiAddress);

            // Pages are built lazily, so the second page is constructed only when enumeration goes
            // past the first.
            yield return pageWithOneColumn;

            if (portrait)
            {
                var printInPortraitMode = new PrintMoreLocationResult(
                    entityItems,
                    center,
                    pageWidth,
                    pageHeight,
                    true,
                    false,
                    myLocation,
                    mePoiAddress);
                yield return printInPortraitMode;
            }
        }

        public void SetCustomPushPins(ICollection<Place> entityItems)
        {
            // The lambda captures and increments this counter, so labels run 1, 2, 3 in the order
            // of the non-null items.
            int resultOrdinal = 1;
            this.customPushpins = entityItems.Where(item => item != null)
                .Select(
                    item =>
                        new StaticImageRequestPushpin
                        {
                            Label = (resultOrdinal++).ToString(),
                            Latitude = item.LatLong.Latitude,
                            Longitude = item.LatLong.Longitude,
                            Style = 55.ToString()
                        });
        }

        public void SetSearchResults(IEnumerable<Place> entityItems)
        {
            // The index comes from the Select after Where, so it counts only non-null items and
            // labels start at 1.
            var results = entityItems.Select(item => item)
                .Where(item => item != null)
                .Select(
                    (item, resultOrdinal) =>
                        new StaticImageRequestPushpin
                        {
                            Label = (resultOrdinal + 1).ToString(),
                            Latitude = item.LatLong.Latitude,
                            Longitude = item.LatLong.Longitude,
                            Style = 55.ToString()
                        });
            // Stored unevaluated; KickOffAsyncActions enumerates it when it builds the pushpin
            // list.
            this.searchResultPushpins = results;
        }
    }
}
