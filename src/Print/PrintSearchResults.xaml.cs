namespace Map.Print
{
    using System.Collections.Generic;
    using System.Linq;
    using DataTypes;
    using DataTypes.MapSearch;
    using Windows.Foundation;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    
    /// <summary>
    /// Page used for printing
    /// </summary>
    public sealed partial class PrintSearchResults : Page
    {
        /// <summary>
        /// The maximum number of items to print.
        /// </summary>
        private const int MaxItemsPerPage = 25;
        private const double SearchItemHeight = 68;
        /// <summary>
        /// Initializes the PrintSearchResults class
        /// </summary>
        /// <param name="pageNumber">Current page being constructed</param>
        /// <param name="firstIndex">First result item index</param>
        /// <param name="entityItems">Materialized collection of search items</param>
        /// <param name="itemsPerPage">Number of items to print on current page</param>
        /// <param name="pageWidth">Printer defined page width</param>
        /// <param name="pageHeight">Printer defined page height</param>
        public PrintSearchResults(int pageNumber, int firstIndex, IEnumerable<BusinessData> entityItems, int itemsPerPage, double pageWidth, double pageHeight)
        {
            // The model is read before InitializeComponent so the DataContext is in place when the
            // XAML bindings are first resolved.
            AppPageModel model = App.Current.Model;
            this.DataContext = model;
            this.InitializeComponent();
            this.Logo.LogoStyle = model.BingLogoType;
            this.FlowDirection = model.UiFlowDirection;

            // We have to make a call to this one more time on the first item because of measure.
            this.MeasureHeaderandFooter(pageWidth, pageHeight);

            // Prepare the canvas for creating tiles
            this.SearchItemListView.Width = pageWidth - (this.PageMargin.Left + this.PageMargin.Right);
            // The grid gets whatever height is left after the margins and the measured header, so
            // the items fill the rest of the page.
            this.SearchItemListView.Height = pageHeight - (this.PageMargin.Top + this.PageMargin.Bottom + this.HeaderSize.Height);

            // Fill each page with its share of the search items
            this.SearchItemListView.ItemsSource = entityItems.Skip(firstIndex).Take(itemsPerPage);

            // CurrentResults is dereferenced inside GetResultsTitle, so a print request needs a
            // current result set on the model.
            this.PrintSearchResultsText.Text = GetResultsTitle(model.CurrentResults);
        }

        /// <summary>
        /// Initializes the PrintSearchResults class
        /// </summary>
        /// <param name="pageWidth">Printer defined page width</param>
        /// <param name="pageHeight">Printer defined page height</param>
        public PrintSearchResults(double pageWidth, double pageHeight)
        {
            // This constructor builds a page only for measuring; it sets no DataContext, items or
            // title.
            this.InitializeComponent();
            this.MeasureHeaderandFooter(pageWidth, pageHeight);
        }

        /// <summary>
        /// Gets or sets header size
        /// </summary>
        public Size HeaderSize { get; set; }

        /// <summary>
        /// Gets or sets the page margin
        /// </summary>
        public Thickness PageMargin { get; set; }

        /// <summary>
        /// Using the specified pageheight, determine the number of search items that can be displayed per page
        /// </summary>
        /// <param name="pageHeight">Printer defined page height</param>
        /// <param name="pageWidth">Printer defined page width</param>
        /// <param name="entityItems">The list of search results</param>
        /// <returns>Collection of print pages</returns>
        public static IEnumerable<Page> GeneratePages(double pageHeight, double pageWidth, IList<BusinessData> entityItems)
        {
            // GeneratePages is an iterator, so no page is built until the caller enumerates it,
            // and each page is built when it is requested.
            const int FirstPageNumber = 1;
            const int FirstIndex = 0;
            const int SingleItemPerPage = 1;

            // A probe page is measured first to learn the header height and margins that every
            // page will reserve.
            PrintSearchResults firstPage = new PrintSearchResults(pageWidth, pageHeight);
            // Rounding up keeps the usable height from being overestimated by a fraction of a
            // pixel.
            double topAndBottomMargins = System.Math.Ceiling(firstPage.HeaderSize.Height + firstPage.PageMargin.Top + firstPage.PageMargin.Bottom);

            int pageNumber = FirstPageNumber;
            int firstIndexForCurrentPage = FirstIndex;

            // A null list yields no pages at all rather than throwing.
            if (entityItems != null)
            {
                // Run only the allowed number of items to print through the page generator
                entityItems = entityItems.Take(PrintSearchResults.MaxItemsPerPage).ToList();

                // Pages at least 800 wide hold three columns and narrower pages hold two.
                int columnCount = pageWidth >= 800 ? 3 : 2;
                // Whole rows that fit times columns; for example a height of 1056 with 80
                // reserved leaves 976, 976 / 68 gives 14 whole rows, times 3 gives 42.
                int itemsPerChildPage = (int)((pageHeight - topAndBottomMargins) / SearchItemHeight) * columnCount;
                // A page too short for one row still gets one item, so the loop always advances
                // and cannot run forever.
                if (itemsPerChildPage < SingleItemPerPage)
                {
                    itemsPerChildPage = SingleItemPerPage;
                }
                
                // An empty list after the cap makes this condition false at once, so no pages are
                // produced.
                while (firstIndexForCurrentPage < entityItems.Count())
                {
                    PrintSearchResults childPage = new PrintSearchResults(pageNumber, firstIndexForCurrentPage, entityItems, itemsPerChildPage, pageWidth, pageHeight);
                    // Execution resumes here only when the caller asks for the next page.
                    yield return childPage; // Suspend the routine until the subroutine asks for the next page

                    // move to the next set of items
                    firstIndexForCurrentPage += itemsPerChildPage;
                    // pageNumber is passed to each page constructor, but the constructor shown
                    // does not use it.
                    pageNumber++;
                }
            }
        }
        
        /// <summary>
        /// Retrive the appropriate title for the search results
        /// </summary>
        /// <param name="results">the collection of search results</param>
        /// <returns>complete search query text</returns>
        public static string GetResultsTitle(IResultCollection results)
        {
            string queryWithNearby;
            // Nearby results are titled by category and not by the query text.
            if (results.ResultKind == ResultCollectionType.NearbyPlace)
            {
                // For nearby search results, show the category together with the place it is near, when that place is known
                if (results.NearbyPivotPlace != null)
                {
                    // The resource string receives the category, a single space and the pivot
                    // place name as arguments 0, 1 and 2.
                    string nearbyResults = string.Format(
                        System.Globalization.CultureInfo.CurrentCulture,
                        Common.ResourceManager.Instance.NearbyResultsTitle,
                        results.NearbyCategory,
                        " ",
                        results.NearbyPivotPlace.Name);
                    // The nearby phrase is wrapped in the same search results title string used
                    // for query searches.
                    queryWithNearby = string.Format(
                        System.Globalization.CultureInfo.CurrentCulture,
                        Common.ResourceManager.Instance.PrintSearchResultsFor,
                        nearbyResults);
                }
                else
                {
                    queryWithNearby = string.Format(
                        System.Globalization.CultureInfo.CurrentCulture,
                        Common.ResourceManager.Instance.PrintSearchResultsFor,
                        results.NearbyCategory);
                }
            }
            else
            {
                // Plain searches are titled with the raw query text.
                queryWithNearby = string.Format(
                    System.Globalization.CultureInfo.CurrentCulture,
                    Common.ResourceManager.Instance.PrintSearchResultsFor, 
                    results.Query);
            }

            return queryWithNearby;
        }

        /// <summary>
        /// Override for the onNavigatedTo method
        /// </summary>
        protected override void OnNavigatedTo(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
        }

        /// <summary>
        /// Measures the static parts of the page
        /// </summary>
        /// <param name="pageWidth">Printer defined page width</param>
        /// <param name="pageHeight">Printer defined page height</param>
        private void MeasureHeaderandFooter(double pageWidth, double pageHeight)
        {
            Size availableSize = new Size(pageWidth, pageHeight);
            this.LogoHeader.Measure(availableSize);
            this.PrintSearchResultsText.Measure(availableSize);

            // The header size is the logo plus the title stacked vertically, so heights add;
            // widths are also added.
            this.HeaderSize = new Size(this.LogoHeader.DesiredSize.Width + this.PrintSearchResultsText.DesiredSize.Width, this.LogoHeader.DesiredSize.Height + this.PrintSearchResultsText.DesiredSize.Height);

            this.SearchResultsPrint.Measure(availableSize);

            // The margin comes from the outer panel, so any margin set on SearchResultsPrint in
            // XAML sets the printable area.
            this.PageMargin = this.SearchResultsPrint.Margin;
        }
    }
}
