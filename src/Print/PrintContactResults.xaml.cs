/*
 * Splits a list of contacts into printable pages of fixed-height rows, each with a logo and title
 * header. GeneratePages measures a header and margin once, works out how many rows and columns fit
 * on a page, then yields one PrintContactResults page per slice of the copied list. Each page
 * constructor measures its own header, sizes its list view to the space left, and shows only its
 * slice. The title comes from the first entry of the model's current results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataTypes;
using Map.Contacts;
using Map.Common;
using Utils;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace Map.Print
{
    public sealed partial class PrintContactResults : Page
    {
        const double SEARCH_ITEM_HEIGHT = 68;

        /// <summary>
        /// Builds one printed page showing at most itemsPerPage contacts, starting at firstIndex.
        /// </summary>
        public PrintContactResults(int pageNumber, int firstIndex, IEnumerable<ContactPlace> contactItems, int itemsPerPage, double pageWidth, double pageHeight)
        {
            AppPageModel model = App.Current.Model;
            // The data context is set before InitializeComponent, so bindings created while
            // loading the markup already see the model.
            this.DataContext = model;
            this.InitializeComponent();
            this.Logo.LogoStyle = model.BingLogoType;
            this.FlowDirection = model.UiFlowDirection;

            // This must run after InitializeComponent, because it measures named elements from the
            // markup; it sets HeaderSize and PageMargin, which the next two lines use.
            MeasureHeaderandFooter(pageWidth, pageHeight);

            this.ContactItemListView.Width = pageWidth - (PageMargin.Left + PageMargin.Right);
            this.ContactItemListView.Height = pageHeight - (PageMargin.Top + PageMargin.Bottom + HeaderSize.Height);
            // Takes this page's slice; for example, with firstIndex 36 and itemsPerPage 36 it
            // shows entries 36 to 71, and the last page may hold fewer.
            this.ContactItemListView.ItemsSource = contactItems
            .Skip(firstIndex)
            .Take(itemsPerPage);

            this.PrintContactResultsText.Text = PrintContactResults.GetResultsTitle(model.CurrentResults);
        }

        /// <summary>
        /// Builds a page that is only measured, with no items, title or model.
        /// </summary>
        public PrintContactResults(double pageWidth, double pageHeight)
        {
            this.InitializeComponent();
            MeasureHeaderandFooter(pageWidth, pageHeight);
        }

        #region Get/Set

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

        #endregion Get/Set

        #region PageGeneration

        /// <summary>
        /// Pages are produced lazily as the caller enumerates, and a null list yields no pages.
        /// </summary>
        public static IEnumerable<Page> GeneratePages(double pageHeight, double pageWidth, IList<ContactPlace> entityItems)
        {
            PrintSearchResults page = new PrintSearchResults(pageWidth, pageHeight);

            // calculate additional buffer for the header and margin
            double additionalHeight = Math.Ceiling(page.HeaderSize.Height + page.PageMargin.Top + page.PageMargin.Bottom);

            int pageNumber = 1;
            int firstIndex = 0;

            if (entityItems != null)
            {
                // Create a copy to avoid using dispatcher
                entityItems = entityItems.ToList();
                // Three columns on wide pages, two otherwise
                int columns = pageWidth >= 800 ? 3 : 2;
                // Here is how many items fit in a single page
                int itemsPerPage = (int)((pageHeight - additionalHeight) / PrintContactResults.SEARCH_ITEM_HEIGHT) * columns;
                // Make sure we show one item per page even if we don't measure correctly.
                if (itemsPerPage < 1)
                {
                    itemsPerPage = 1;
                }

                // While there are still  items.
                while (firstIndex < entityItems.Count())
                {
                    // Create another page.
                    PrintContactResults printContactResults = new PrintContactResults(pageNumber, firstIndex, entityItems, itemsPerPage, pageWidth, pageHeight);
                    yield return printContactResults;
                    pageNumber++;

                    // Skip to the next item to display on the next page.
                    firstIndex += itemsPerPage;
                }
            }
        }

        /// <summary>
        /// Returns an empty title unless the first result is a ContactPlace.
        /// </summary>
        public static string GetResultsTitle(IResultCollection results)
        {
            string titleString = string.Empty;
            var contact = results.First() as ContactPlace;

            if (contact != null)
            {
                titleString = string.Format(ResourceManager.Instance.ContactResultsPrintTitle, ContactHelper.GetDisplayNameForContact(contact));
            }

            return titleString;
        }

        #endregion PageGeneration

        #region NavigationEvents

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        #endregion NavigationEvents

        #region Helper Functions

        /// <summary>
        /// The header width adds the logo and text widths as if side by side, and its height adds
        /// their heights; the page margin is read from ContactResultsPrint after it has been
        /// measured.
        /// </summary>
        private void MeasureHeaderandFooter(double pageWidth, double pageHeight)
        {
            Size availableMeasureSize = new Size(pageWidth, pageHeight);

            this.LogoHeader.Measure(availableMeasureSize);
            this.PrintContactResultsText.Measure(availableMeasureSize);
            double logoImageMeasuredWidthAndText = this.LogoHeader.DesiredSize.Width + this.PrintContactResultsText.DesiredSize.Width;
            HeaderSize = new Size(logoImageMeasuredWidthAndText,
            this.LogoHeader.DesiredSize.Height + this.PrintContactResultsText.DesiredSize.Height);

            this.ContactResultsPrint.Measure(availableMeasureSize);
            Thickness pageMargin = this.ContactResultsPrint.Margin;
            PageMargin = pageMargin;
        }

        #endregion
    }
}
