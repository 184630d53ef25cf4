namespace Map.Print
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Bing.Maps;
    using Common;
    using Controls;
    using DataTypes;
    using DataTypes.Directions;
    using DataTypes.MapSearch;
    using MapControl;
    using Utils;
    using global::Utils;
    using Windows.Graphics.Display;
    using Windows.Graphics.Printing;
    using Windows.Networking.Connectivity;
    using Windows.UI.Core;
    using Windows.UI.Popups;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Printing;

    /// <summary>
    ///     Class used to handle all print operations from the Map Page
    /// </summary>
    public class MapPrintManager
    {
        #region Instance Variables

        /// <summary>
        ///     MapContainer instance used to generate images and marshal data to print out
        /// </summary>
        private readonly MapContainer mapContainer;

        /// <summary>
        ///     AppPageModel instance with details about the active results that are used to generate print output
        /// </summary>
        private readonly AppPageModel pageModel;

        /// <summary>
        ///     System PrintDocument instance used by the OS printing interface to trigger actual printing.
        /// </summary>
        private PrintDocument printDocument;

        /// <summary>
        ///     IPrintDocumentSource instance coresponding to print documennt instance for pasing to print task request event args
        ///     to print actual content.
        /// </summary>
        private IPrintDocumentSource printDocumentSource;

        /// <summary>
        ///     A PrintManager instance to keep track of the Native print
        /// </summary>
        private PrintManager printManager;

        /// <summary>
        ///     List of pages to print.
        /// </summary>
        private List<UIElement> printPages;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the MapPrintManager class.
        /// </summary>
        /// <param name="model">AppPageModel instance</param>
        /// <param name="mapContainer">MapContainer instance</param>
        public MapPrintManager(AppPageModel model, MapContainer mapContainer)
        {
            this.mapContainer = mapContainer;
            this.pageModel = model;

            var printTemplateSelector =
                new Lazy<PrintPlaceTemplateSelector>(
                        () => Helper.LoadXamlComponent<PrintPlaceTemplateSelector>("ms-appx:///Templates/PrintItemTemplateSelector.xaml"));

            // The selector is loaded at once from the XAML file when the manager is built, so a
            // bad template file fails in the constructor.
            this.PrintTemplateSelector = printTemplateSelector.Value;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets the template selector
        /// </summary>
        public DataTemplateSelector PrintTemplateSelector { get; set; }

        #endregion

        #region Methods

        /// <summary>
        ///     Wait until a running task that fills in a static image is finished.
        /// </summary>
        /// <param name="previewImageSetter">IPreviewImageSetter interface instance used to query the actual image task</param>
        /// <returns>A task that will run to completion and move on.</returns>
        private static async Task CheckIfStaticImageReady(IPreviewImageSetter previewImageSetter)
        {
            if (previewImageSetter != null && previewImageSetter.GetRunningPreviewAction() != null
                && previewImageSetter.GetRunningPreviewAction().Status == Windows.Foundation.AsyncStatus.Started)
            {
                // Only a task still in the Started state is awaited; a finished, failed or missing
                // action lets the page be used at once.
                await previewImageSetter.GetRunningPreviewAction();
            }
        }

        /// <summary>
        ///     This method is used to display a print error message because it is offline.
        /// </summary>
        private static async void ShowOfflinePrintError()
        {
            try
            {
                var offlineError = new MessageDialog(ResourceManager.Instance.OfflinePrintError);
                offlineError.Commands.Add(new UICommand(ResourceManager.Instance.CloseButtonText));

                // ShowAsync throws UnauthorizedAccessException while another dialog is open, so
                // that case is caught and the message is not shown.
                await offlineError.ShowAsync();
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        ///     Register to print should be called each time the AppPageModel changes to get the correct changes from the model
        ///     for printing
        /// </summary>
        internal void RegisterForPrinting()
        {
            // The PrintTaskRequested handler is attached only once per manager; attaching it again
            // would run the handler more than once per request.
            if (this.printManager == null)
            {
                this.printManager = PrintManager.GetForCurrentView();
                this.printManager.PrintTaskRequested += this.PrintTaskRequested;
            }

            // A new PrintDocument is made on each call so that the document source given to the
            // next print task is built from the current model.
            this.printDocument = new PrintDocument();
            this.printDocumentSource = this.printDocument.DocumentSource;
            this.printDocument.AddPages += this.AddPages;
            this.printDocument.Paginate += this.Paginate;
            this.printDocument.GetPreviewPage += this.GetPreviewPage;
        }

        /// <summary>
        /// Event handler method for the when Add pages events are triggered so that the specified pages can be sent to the operating system
        /// for printing.
        /// </summary>
        /// <param name="sender">Object that triggers this event</param>
        /// <param name="e">AddPagesEventArgs instance with information related to this event trigger</param>
        private async void AddPages(object sender, AddPagesEventArgs e)
        {
            if (this.printPages != null && this.printPages.Count > 0)
            {
                foreach (var printPage in this.printPages)
                {
                    IPreviewImageSetter previewImageSetter = printPage as IPreviewImageSetter;
                    // Each page waits for its own static image before it is handed to the print
                    // system, so pages are added in list order and only once their images are
                    // ready.
                    await CheckIfStaticImageReady(previewImageSetter);
                    this.printDocument.AddPage(printPage);
                }

                // AddPagesComplete is reached only when there is at least one page; with an empty
                // list it is never called.
                this.printDocument.AddPagesComplete();
            }
        }

        /// <summary>
        /// Helper method for generating the print out content when in details mode.
        /// </summary>
        /// <param name="pageDescription">PrintPageDescription object used for this print operations generation</param>
        /// <param name="contentWidth">double instance describing the width of the canvas available</param>
        /// <param name="contentHeight">double instance describing the height of the canvas available</param>
        /// <param name="myLocation">Bing.Maps Location object coresponding to the current GPS location</param>
        /// <param name="mePoiAddress">string instance coresponding to the "Me" location text.</param>
        private void DetailsPageContentGeneration(PrintPageDescription pageDescription, double contentWidth, double contentHeight, Location myLocation, string mePoiAddress)
        {
            // The order of checks matters: business data and venue items are matched by type
            // before the Kind checks, and any other place falls back to a plain map of the current
            // view.
            if (this.pageModel.SelectedPlace is BusinessData)
            {
                PrintSearchDetails printSearchDetails = new PrintSearchDetails(this.pageModel, contentWidth, contentHeight, myLocation)
                {
                    SearchItem = this.pageModel.SelectedPlace as BusinessData
                };

                printSearchDetails.KickOffAsyncActions();
                this.printPages.Add(printSearchDetails);
            }
            else if (this.pageModel.SelectedPlace is VenueItemData)
            {
                PrintSearchDetails printSearchDetails = new PrintSearchDetails(this.pageModel, contentWidth, contentHeight, myLocation)
                {
                    SearchItem = VenueMapsHelper.VenueItemToBusinessData(this.pageModel.SelectedPlace as VenueItemData)
                };

                printSearchDetails.KickOffAsyncActions();
                this.printPages.Add(printSearchDetails);
            }
            else if (this.pageModel.SelectedPlace.Kind == PlaceType.Location)
            {
                PrintSearchDetails printSearchDetails = new PrintSearchDetails(this.pageModel, contentWidth, contentHeight, myLocation)
                {
                    FavoritesItemLocation = this.pageModel.SelectedPlace as LocationData
                };

                printSearchDetails.KickOffAsyncActions();
                this.printPages.Add(printSearchDetails);
            }
            else if (this.pageModel.SelectedPlace.Kind == PlaceType.CustomLocation && this.pageModel.SelectedPlace.LatLong != null)
            {
                PrintSearchDetails printSearchDetails = new PrintSearchDetails(this.pageModel, contentWidth, contentHeight, myLocation)
                {
                    CustomPinLocation = this.pageModel.SelectedPlace as CustomLocation
                };

                printSearchDetails.KickOffAsyncActions();
                this.printPages.Add(printSearchDetails);
            }
            else if (this.pageModel.SelectedPlace is Contacts.ContactPlace)
            {
                PrintSearchDetails printSearchDetails = new PrintSearchDetails(this.pageModel, contentWidth, contentHeight, myLocation)
                {
                    ContactItem = this.pageModel.SelectedPlace as Contacts.ContactPlace
                };

                printSearchDetails.KickOffAsyncActions();
                this.printPages.Add(printSearchDetails);
            }
            else
            {
                PrintMap printMap = new PrintMap(new GeoCoordinates(this.pageModel.HighFrequencyModel.MapCenter.Latitude, this.pageModel.HighFrequencyModel.MapCenter.Longitude), this.pageModel.HighFrequencyModel.MapZoomLevel, this.pageModel.WindowRect.Width, this.pageModel.WindowRect.Height, this.pageModel.MapViewState, this.pageModel.TrafficShowing, pageDescription.PageSize.Width, pageDescription.PageSize.Height, string.Empty, myLocation, mePoiAddress);
                printMap.KickOffAsyncActions();
                this.printPages.Add(printMap);
            }
        }

        /// <summary>
        /// Event handler method for the get pages event.
        /// </summary>
        /// <param name="sender">Object that triggers this event</param>
        /// <param name="e">GetPreviewPageEventArgs instance with information related to this event trigger</param>
        private async void GetPreviewPage(object sender, GetPreviewPageEventArgs e)
        {
            if (this.printPages.Count > 0)
            {
                // PrintPages is rebuilt in Paginate; page numbers from the print system start at
                // 1, so page 1 maps to index 0.
                var page = this.printPages[e.PageNumber - 1];
                IPreviewImageSetter previewImageSetter = page as IPreviewImageSetter;
                // A page that is still rendering its static map image would preview blank, so wait
                // for its running image action first.
                await CheckIfStaticImageReady(previewImageSetter);
                this.printDocument.SetPreviewPage(e.PageNumber, page);
            }
        }

        /// <summary>
        /// Helper method for generating the print out content when no results are in cache.
        /// </summary>
        /// <param name="pageDescription">PrintPageDescription object used for this print operations generation</param>
        /// <param name="myLocation">Bing.Maps Location object coresponding to the current GPS location</param>
        /// <param name="mePoiAddress">string instance coresponding to the "Me" location text.</param>
        private void NonSearchScenarioContentGeneration(PrintPageDescription pageDescription, Location myLocation, string mePoiAddress)
        {
            // If CustomLocation Collection has pins - generate the page of cus location pins
            if (this.pageModel.CustomLocationCollection.Any())
            {
                // Pins are numbered by their position in this list so that the labels on the
                // printed pages match the order of the list.
                var customLocationList = this.pageModel.CustomLocationCollection.OfType<Place>()
                    .ToList();

                for (int index = 0; index < customLocationList.Count; index++)
                {
                    customLocationList[index].Index = index;
                }
                // Custom pins are printed in place of the plain map page, so a map with pins gives
                // only the pin pages.
                var printCustomLocations = PrintUserCustomPins.GeneratePages(pageDescription.PageSize.Width, pageDescription.PageSize.Height, myLocation, mePoiAddress, customLocationList, new GeoCoordinates(this.pageModel.HighFrequencyModel.MapCenter.Latitude, this.pageModel.HighFrequencyModel.MapCenter.Longitude));
                this.printPages.AddRange(printCustomLocations);
            }
            else
            {
                PrintMap printMap = new PrintMap(new GeoCoordinates(this.pageModel.HighFrequencyModel.MapCenter.Latitude, this.pageModel.HighFrequencyModel.MapCenter.Longitude), this.pageModel.HighFrequencyModel.MapZoomLevel, this.pageModel.WindowRect.Width, this.pageModel.WindowRect.Height, this.pageModel.MapViewState, this.pageModel.TrafficShowing, pageDescription.PageSize.Width, pageDescription.PageSize.Height, string.Empty, myLocation, mePoiAddress);
                printMap.KickOffAsyncActions();
                this.printPages.Add(printMap);
            }
        }

        /// <summary>
        /// Event handler method for the when Paginate events are triggered so that the specified pages can be sent to the operating system
        /// for printing.
        /// </summary>
        /// <param name="sender">Object that triggers this event</param>
        /// <param name="e">PaginateEventArgs instance with information related to this event trigger</param>
        private void Paginate(object sender, PaginateEventArgs e)
        {
            // A fresh list on each pagination drops pages from any earlier preview, for example
            // after the user changes the paper.
            this.printPages = new List<UIElement>();

            string mePoiAddress = string.Empty;
            PrintTaskOptions printingOptions = e.PrintTaskOptions;
            // Orientation is taken off the options shown to the user, so the page layout is built
            // only for the orientation the print system supplies.
            printingOptions.DisplayedOptions.Remove(StandardPrintTaskOptions.Orientation);

            PrintPageDescription pageDescription = printingOptions.GetPageDescription(0);
            // When the print system reports no orientation, width and height are swapped, so a 600
            // by 800 page gives 800 wide and 600 high for content.
            var contentWidth = printingOptions.Orientation == PrintOrientation.NotAvailable ? pageDescription.PageSize.Height : pageDescription.PageSize.Width;
            var contentHeight = printingOptions.Orientation == PrintOrientation.NotAvailable ? pageDescription.PageSize.Width : pageDescription.PageSize.Height;

            // If the Map has a "Me" POI display text set that as ME location
            Location myLocation = null;
            // The Me location is used only when its pin is visible, location tracking is on, and
            // the pin no longer shows the locating placeholder text.
            if (this.mapContainer.MePoi != null && this.mapContainer.MePoi.IsMePoiVisible && !this.mapContainer.MePoi.LocationName.Equals(ResourceManager.Instance.LocatingFlyoutText) && this.pageModel.TrackingLocation)
            {
                myLocation = MapLayer.GetPosition(this.mapContainer.MePoi);
                mePoiAddress = this.mapContainer.MePoi.LocationName;
            }

            // If the orientation changes just before print start then don't print, will throw an exception, return now and break.
            // If no paper is selected in any way then don't print
            if (contentHeight == 0 || contentWidth == 0)
            {
                return;
            }

            if (this.pageModel.ShowDetails)
            {
                this.DetailsPageContentGeneration(pageDescription, contentWidth, contentHeight, myLocation, mePoiAddress);
            }
            else
            {
                if (this.pageModel.CurrentResults == null || !this.pageModel.CurrentResults.Any())
                {
                    this.NonSearchScenarioContentGeneration(pageDescription, myLocation, mePoiAddress);
                }
                else
                {
                    this.SearchResultsContentGeneration(pageDescription, myLocation, mePoiAddress);
                }
            }

            // The page count is final, so the print preview asks for exactly this many pages
            // through GetPreviewPage.
            this.printDocument.SetPreviewPageCount(this.printPages.Count, PreviewPageCountType.Final);
        }

        /// <summary>
        /// Event handler method that is triggered when a print task is requested so that the correct output can be constructed.
        /// </summary>
        /// <param name="sender">Object that triggers this event</param>
        /// <param name="e">PrintTaskRequestedEventArgs instance with information related to this event trigger</param>
        private void PrintTaskRequested(PrintManager sender, PrintTaskRequestedEventArgs e)
        {
            // No print task is created while the favorites page is showing, so the print system
            // gets no content from this page.
            if (this.pageModel.FavoritesPageModel.IsFavoritesPageShowing)
            {
                return;
            }

            // Anything short of full internet access counts as offline, since map images for the
            // print pages are loaded online.
            if (this.pageModel.NetworkConnectivityStatus != NetworkConnectivityLevel.InternetAccess)
            {
                // The message dialog is shown on the UI thread because this event may come in on
                // another thread.
                Dispatcher.DispatchOnUIThread(ShowOfflinePrintError, false);
                return;
            }

            // The source is the one made by the latest RegisterForPrinting call.
            e.Request.CreatePrintTask("Map", sourceRequested => { sourceRequested.SetSource(this.printDocumentSource); });
        }

        /// <summary>
        /// Helper method for generating the print out content when in regular search results mode.
        /// </summary>
        /// <param name="pageDescription">PrintPageDescription object used for this print operations generation</param>
        /// <param name="myLocation">Bing.Maps Location object coresponding to the current GPS location</param>
        /// <param name="mePoiAddress">string instance coresponding to the "Me" location text.</param>
        private void SearchResultsContentGeneration(PrintPageDescription pageDescription, Location myLocation, string mePoiAddress)
        {
            switch (this.pageModel.CurrentResults.ResultKind)
            {
                case ResultCollectionType.Business:
                case ResultCollectionType.OnlineBusiness:
                    // This call receives height before width, unlike the map pages below, which
                    // take width then height.
                    var printResults = PrintSearchResults.GeneratePages(pageDescription.PageSize.Height, pageDescription.PageSize.Width, this.pageModel.CurrentResults.OfType<BusinessData>().ToList());
                    this.printPages.AddRange(printResults);

                    string title = PrintSearchResults.GetResultsTitle(this.pageModel.CurrentResults);

                    var printMap = new PrintMap(new GeoCoordinates(this.pageModel.HighFrequencyModel.MapCenter.Latitude, this.pageModel.HighFrequencyModel.MapCenter.Longitude), this.pageModel.HighFrequencyModel.MapZoomLevel, this.pageModel.WindowRect.Width, this.pageModel.WindowRect.Height, this.pageModel.MapViewState, this.pageModel.TrafficShowing, pageDescription.PageSize.Width, pageDescription.PageSize.Height, title, myLocation, mePoiAddress);
                    printMap.SetSearchResults(this.pageModel.CurrentResults);
                    printMap.KickOffAsyncActions();
                    this.printPages.Add(printMap);
                    break;

                case ResultCollectionType.DirectionsWithItinerary:
                case ResultCollectionType.DirectionsWithMap:
                    DirectionsDataResult directionsData = this.pageModel.CurrentResults.Detail as DirectionsDataResult;
                    bool isTrasitRouteSelected = false, showRouteView = false;
                    if (directionsData != null)
                    {
                        Route route = null;
                        if (directionsData != null)
                        {
                            // SelectedRoute is used as an index into Routes; it must lie within
                            // Routes, or this throws.
                            route = directionsData.Routes[directionsData.SelectedRoute];
                        }

                        // A transit route counts as selected only when it is not the first route
                        // in the list; a transit route at index 0 still gets the route image page.
                        isTrasitRouteSelected = route != null && route.RouteMode == DirectionRouteMode.Transit && directionsData.SelectedRoute != 0;
                        // The route image is shown unless the hide-transit-images setting is on
                        // and the selected route is a transit route.
                        showRouteView = !Helper.IsHideTransitStaticImagesEnabled.Value || !(directionsData.Routes[directionsData.SelectedRoute].RouteMode == DirectionRouteMode.Transit);
                    }

                    if (!isTrasitRouteSelected)
                    {
                        if (showRouteView)
                        {
                            var printImages = new PrintDirectionImages(this.pageModel, Helper.ForwardBirdseyeMapType(this.pageModel.MapViewState), pageDescription.PageSize.Width, pageDescription.PageSize.Height);
                            printImages.KickOffAsyncActions();
                            this.printPages.Add(printImages);
                        }
                    }

                    // Only step items (transit bus, transit walk, driving, walking) are passed on, so
                    // headers and other items in the results are left out of the detail pages.
                    var printDirectionsResults = PrintDirectionDetails.GeneratePages(pageDescription.PageSize.Width, pageDescription.PageSize.Height, this.PrintTemplateSelector, this.pageModel.CurrentResults.Where(item => item.Kind == PlaceType.TransitBusData || item.Kind == PlaceType.TransitWalkData || item.Kind == PlaceType.DrivingDirectionsData || item.Kind == PlaceType.WalkingDirectionsData).ToList());
                    // Direction detail pages go in front of everything already added, so the route
                    // image page added above ends up after the step-by-step pages.
                    this.printPages.InsertRange(0, printDirectionsResults);
                    break;

                case ResultCollectionType.MyLocations:
                case ResultCollectionType.LocalSearchMyLocations:
                    // The MyLocationsPage entry and null items are filtered out, so only real
                    // places are printed.
                    var printResultsDetails = PrintMoreLocationResult.GeneratePages(pageDescription.PageSize.Width, pageDescription.PageSize.Height, myLocation, mePoiAddress, from item in this.pageModel.CurrentResults where item != null && !(item.Kind == PlaceType.MyLocationsPage) select item, new GeoCoordinates(this.pageModel.HighFrequencyModel.MapCenter.Latitude, this.pageModel.HighFrequencyModel.MapCenter.Longitude));
                    this.printPages.AddRange(printResultsDetails);
                    break;

                case ResultCollectionType.Venue:
                    // The venue map takes the custom pins as well, so saved pins in the venue's
                    // bounds are drawn on it.
                    var printVenueMap = new PrintVenueMap(this.pageModel.CurrentResults.BoundBox, pageDescription.PageSize.Width, pageDescription.PageSize.Height, myLocation, this.pageModel.CustomLocationCollection);
                    this.printPages.Add(printVenueMap);
                    break;

                case ResultCollectionType.Contact:
                    Contacts.ContactPlace[] contactPlaces = this.pageModel.CurrentResults.OfType<Contacts.ContactPlace>().ToArray();
                    // Height is passed before width here as well, in the same order as the
                    // business results pages.
                    this.printPages.AddRange(PrintContactResults.GeneratePages(pageDescription.PageSize.Height, pageDescription.PageSize.Width, contactPlaces));

                    // The map title comes from the first contact, so this case expects at least
                    // one ContactPlace in the results; an empty array makes First throw.
                    var contactPrintMap = new PrintMap(new GeoCoordinates(this.pageModel.HighFrequencyModel.MapCenter.Latitude, this.pageModel.HighFrequencyModel.MapCenter.Longitude), this.pageModel.HighFrequencyModel.MapZoomLevel, this.pageModel.WindowRect.Width, this.pageModel.WindowRect.Height, this.pageModel.MapViewState, this.pageModel.TrafficShowing, pageDescription.PageSize.Width, pageDescription.PageSize.Height, contactPlaces.First().GetDisplayNameForContact(), myLocation, mePoiAddress);
                    contactPrintMap.SetSearchResults(contactPlaces);
                    contactPrintMap.KickOffAsyncActions();
                    this.printPages.Add(contactPrintMap);
                    break;

                default:
                    var defaultPrintMap = new PrintMap(new GeoCoordinates(this.pageModel.HighFrequencyModel.MapCenter.Latitude, this.pageModel.HighFrequencyModel.MapCenter.Longitude), this.pageModel.HighFrequencyModel.MapZoomLevel, this.pageModel.WindowRect.Width, this.pageModel.WindowRect.Height, this.pageModel.MapViewState, this.pageModel.TrafficShowing, pageDescription.PageSize.Width, pageDescription.PageSize.Height, string.Empty, myLocation, mePoiAddress);
                    defaultPrintMap.KickOffAsyncActions();
                    this.printPages.Add(defaultPrintMap);
                    break;
            }
        }

        #endregion
    }
}
