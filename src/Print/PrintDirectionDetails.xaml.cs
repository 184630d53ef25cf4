/*
 * Splits a list of direction steps into printable pages and builds one page per slice.
 * GeneratePages first creates a measuring instance with the page size to learn the header, footer
 * and margin sizes, then walks the items, adding fixed per-item heights until the remaining
 * vertical space is used. For each slice it yields a page built by the second constructor, which
 * fills the list, the route summary, the destination, the page number and the disclaimer from the
 * app model's current directions result.
 */
using Bing.Maps;
using DataTypes;
using DataTypes.Directions;
using Map.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Utils;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;
using System.Globalization;

namespace Map.Print
{
    public sealed partial class PrintDirectionDetails : Page, IComponentConnector
    {
        /// <summary>
        /// Estimated heights per list item used only for pagination: transit bus steps reserve 200
        /// units and every other item 70.
        /// </summary>
        private const int DRIVING_DIRECTIONS_ITEM_HEIGHT = 70;
        private const int TRANSIT_DIRECTIONS_ITEM_HEIGHT = 200;

        /// <summary>
        /// Does not call InitializeComponent, so none of the named XAML elements are created.
        /// </summary>
        public PrintDirectionDetails()
        {
        }

        /// <summary>
        /// Measuring constructor: lays out the fixed parts of the page at the given size so
        /// GeneratePages can subtract their height from the space left for items.
        /// </summary>
        public PrintDirectionDetails(double pageWidth, double pageHeight)
        {
            this.InitializeComponent();
            this.InfoText.Text = MapContainer.DirectionsManager.GetLegalDisclaimer();

            Size size = new Size(pageWidth, pageHeight);

            this.PrintFooter.Measure(size);
            this.FooterSize = this.PrintFooter.DesiredSize;

            this.LogoHeader.Measure(size);
            this.Header.Measure(new Size(pageWidth, pageHeight));
            // Width and height are each the sum of the logo header and header measurements, so
            // HeaderSize.Height covers both stacked blocks.
            this.HeaderSize = new Size(this.LogoHeader.DesiredSize.Width + this.Header.DesiredSize.Width, this.LogoHeader.DesiredSize.Height + this.Header.DesiredSize.Height);

            this.DirectionResultsPrint.Measure(size);
            // The list's margin is reused as the page margin; its top and bottom are added into
            // the reserved header/footer height.
            this.PageMargin = this.DirectionResultsPrint.Margin;
        }

        /// <summary>
        /// firstIndex and itemsPerPage select this page's slice of entityItems; pageNumber is only
        /// displayed.
        /// </summary>
        public PrintDirectionDetails(int pageNumber, int firstIndex, IList<Place> entityItems, int itemsPerPage, DataTemplateSelector printTemplateSelector)
        {
            // Lets bindings in the page markup resolve against this instance's own properties.
            this.DataContext = this;

            this.PrintItemTemplateSelector = printTemplateSelector;

            // The type filter runs after Skip and Take, so it only narrows this page's slice;
            // items of other Place types still count toward the slice size computed by
            // GeneratePages.
            IEnumerable<Place> filteredEntityItems = entityItems.Skip(firstIndex).Take(itemsPerPage).Where(item => (item.GetType() == typeof(DrivingData)) ||
                (item.GetType() == typeof(WalkingData)) ||
                (item.GetType() == typeof(TransitWalkData) ||
                (item.GetType() == typeof(TransitBusData)))).ToList();

            AppPageModel model = App.Current.Model;

            this.InitializeComponent();
            this.DirectionItemListView.ItemTemplateSelector = printTemplateSelector;

            this.Logo.LogoStyle = model.BingLogoType;

            this.FlowDirection = model.UiFlowDirection;

            // Directions.
            DirectionsDataResult directionsData = model.CurrentResults.Detail as DirectionsDataResult;

            if (directionsData.Routes[directionsData.SelectedRoute].RouteMode == DirectionRouteMode.Transit)
            {
                // DepartAt prints today's date; any other transit mode prints the date of the
                // requested time.
                var transitTime = model.TransitMode == TransitMode.DepartAt ? DateTime.Now : model.TransitRequestDateTime;
                this.PrintDirectionDate.Text = transitTime.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
            }

            this.DirectionItemListView.ItemsSource = filteredEntityItems;

            DirectionsDataResult directionsResults = model.CurrentResults.Detail as DirectionsDataResult;
            Route selectedRoute = directionsResults.Routes[directionsResults.SelectedRoute];

            this.PrintSummaryDestination.Text = selectedRoute.Destination.Name;

            // PrintPageFormat is a format string receiving the one-based page number from
            // GeneratePages.
            this.PageNumberTextBlock.Text = string.Format(Common.ResourceManager.Instance.PrintPageFormat, pageNumber);

            if (selectedRoute.RouteMode == DirectionRouteMode.Driving)
            {
                this.DirectionsToText.Text = Common.ResourceManager.Instance.PrintDrivingDirectionsToText;
                this.PrintDirectionIcon.Text = MapContainer.ManeuverIcons["Auto"];
            }
            else if (selectedRoute.RouteMode == DirectionRouteMode.Transit)
            {
                this.DirectionsToText.Text = Common.ResourceManager.Instance.PrintTransitDirectionsToText;
                this.PrintDirectionIcon.Text = MapContainer.ManeuverIcons["Bus"];
            }
            else if (selectedRoute.RouteMode == DirectionRouteMode.Walking)
            {
                this.DirectionsToText.Text = Common.ResourceManager.Instance.PrintWalkingDirectionsToText;
                this.PrintDirectionIcon.Text = MapContainer.ManeuverIcons["Walk"];
            }

            // Summary.
            if(selectedRoute.RouteMode == DirectionRouteMode.Transit)
            {
                string time = Directions.DirectionsManager.SetupTransitDuration(selectedRoute.TotalTime);
                // When the route has a positive cost and the region code matches, the cost and a
                // yen sign are prefixed, e.g. cost 230 with time "45 min" gives "230円, 45 min".
                if (selectedRoute.Cost > 0.0 && model.AppRegion.TwoLetterCode.ToLowerInvariant().Equals("-jp".ToLowerInvariant()))
                {
                    time = string.Format("{0}{1}{2}{3}",selectedRoute.Cost,"円",", ",time);                        
                }
                this.PrintSummaryDistance.Text = time;                
            }
            else
            {
                // Driving and walking share one summary of distance and time in the user's
                // distance unit.
                this.PrintSummaryDistance.Text = Directions.DirectionsManager.SetupDrivingWalkingSummary(selectedRoute.TotalDistance, selectedRoute.TotalTime, model.DistanceUnitType, true);
            }
            this.InfoText.Text = MapContainer.DirectionsManager.GetLegalDisclaimer();
        }

        public Size FooterSize
        {
            get;
            set;
        }

        public Size HeaderSize
        {
            get;
            set;
        }

        public Thickness PageMargin
        {
            get;
            set;
        }

        public DataTemplateSelector PrintItemTemplateSelector
        {
            get;
            set;
        }

        public static IEnumerable<Page> GeneratePages(double pageWidth, double pageHeight, DataTemplateSelector printTemplateSelector, IList<Place> entityItems)
        {
            var printPage = new PrintDirectionDetails(pageWidth, pageHeight);

            // Rounded up so the space left for items errs on the small side, e.g. 150 + 50 + 15 +
            // 15 = 230.
            double pageHeaderFooterHeight = Math.Ceiling(printPage.HeaderSize.Height + printPage.FooterSize.Height + printPage.PageMargin.Top + printPage.PageMargin.Bottom);
            int pageNumber = 0;
            int index = 0;
            // With a page height of 1000.4 and 230 reserved this gives 770 for items.
            double directionDetailsHomePageHeight = Math.Floor(pageHeight) - pageHeaderFooterHeight;
            if (entityItems != null)
            {
                while (index < entityItems.Count)
                {
                    pageNumber++;
                    int itemCount = 0;
                    double itemArrangedHeight = 0.0;
                    // An item is added while the running height is still below the limit, so the
                    // last one may overshoot: eleven driving items reach exactly 770 and stop,
                    // while at 700 a transit item is still added, reaching 900.
                    while (itemArrangedHeight < directionDetailsHomePageHeight && index + itemCount < entityItems.Count)
                    {
                        if (entityItems[index + itemCount].GetType() == typeof(TransitBusData))
                        {
                            itemArrangedHeight += TRANSIT_DIRECTIONS_ITEM_HEIGHT;
                        }
                        else
                        {
                            itemArrangedHeight += DRIVING_DIRECTIONS_ITEM_HEIGHT;
                        }
                        itemCount++;
                    }

                    // If the available height is zero or negative the inner loop adds nothing;
                    // forcing one item keeps index advancing so the outer loop ends.
                    if (itemCount < 1)
                    {
                        itemCount = 1;
                    }

                    // Pages are produced lazily, so each page is only built as the caller
                    // enumerates.
                    yield return new PrintDirectionDetails(pageNumber, index, entityItems, itemCount, printTemplateSelector);
                    index += itemCount;
                }
            }
        }
    }
}
