/*
 * Lays out a printable details page for one place, which may be a business search result, a
 * favorite, a custom pin or a contact, next to a static map image of it. Setting one of the four
 * item properties stores the item and, when the named layout element exists, makes it the
 * DataContext. It then rewrites the overview text, and for a business also the metadata panel. The
 * constructor sizes the page and map area from the printable content size, takes a venue map URL
 * from the current results and optionally builds a "me" pushpin. KickOffAsyncActions, to be called
 * after an item is set, builds pushpins from whichever items are present and fills MapImage with
 * the requested static map. Callers await that work through GetRunningPreviewAction.
 */
#pragma warning disable 1591

namespace Map.Print
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Windows.Foundation;
    using Windows.System;
    using Windows.UI;
    using Windows.UI.Text;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Automation;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Documents;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Media.Imaging;
    using Windows.UI.Xaml.Navigation;
    using Bing.Maps;
    using Bing.Maps.VenueMaps;
    using DataTypes;
    using DataTypes.Directions;
    using DataTypes.Favorites;
    using DataTypes.MapSearch;
    using Map.Common;
    using Map.Contacts;
    using Map.Controls;
    using Map.MapControl;
    using Map.MapImageCapture;
    using Map.Model;
    using Map.Requests;
    using Map.Utils;

    /// <summary>
    /// Generate Print item content
    /// </summary>
    public sealed partial class PrintSearchDetails : Page, IPreviewImageSetter
    {
        #region member variables

        /// <summary>
        /// The venue used in this details page, if applicable; empty otherwise
        /// </summary>
        private readonly string venue = string.Empty;

        /// <summary>
        /// the app page model
        /// </summary>
        private readonly AppPageModel appPageModel;

        /// <summary>
        /// the me pushpin
        /// </summary>
        private readonly StaticImageRequestPushpin mePushpin;

        /// <summary>
        /// the customPinLocation
        /// </summary>
        private CustomLocation customPinLocation;

        /// <summary>
        /// the favoritesItemLocation
        /// </summary>
        private LocationData favoritesItemLocation;

        /// <summary>
        ///  the place holder for asynchronize actions.
        /// </summary>
        private IAsyncAction runningPreviewAction;

        /// <summary>
        /// the current business search item
        /// </summary>
        private BusinessData searchItem;

        /// <summary>
        /// the contactItem
        /// </summary>
        private ContactPlace contactItem;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the url of the selected image
        /// </summary>
        public string SelectedImage { get; set; }

        /// <summary>
        /// Gets or sets the EnhancedPart property, which provides additional details
        /// about a VenueMaps event.
        /// </summary>
        public EventDetailsData EnhancedPart { get; set; }

        /// <summary>
        /// Gets or sets CustomPin pushpin
        /// </summary>
        public CustomLocation CustomPinLocation
        {
            get
            {
                // Returns only the stored value; the layout work happens in the setter.
                return this.customPinLocation;
            }

            set
            {
                this.customPinLocation = value;
                // Named XAML elements are created by InitializeComponent, which the parameterless
                // constructor does not call, so they can be null here.
                if (this.SearchDetailsPrint != null)
                {
                    this.SearchDetailsPrint.DataContext = this.customPinLocation;
                }

                // Assigning null still replaces the DataContext with null but leaves the overview
                // text from the previous item in place.
                if (this.customPinLocation != null)
                {
                    this.LayoutOverviewPanelCustomPin();
                }
            }
        }

        /// <summary>
        /// Gets or sets LocationData pushpin
        /// </summary>
        public LocationData FavoritesItemLocation
        {
            get
            {
                return this.favoritesItemLocation;
            }

            set
            {
                this.favoritesItemLocation = value;
                if (this.SearchDetailsPrint != null)
                {
                    // The last item property assigned decides the binding, because each setter
                    // overwrites the same DataContext.
                    this.SearchDetailsPrint.DataContext = this.favoritesItemLocation;
                }

                if (this.favoritesItemLocation != null)
                {
                    this.LayoutOverviewPanelFavorites();
                }
            }
        }

        /// <summary>
        /// Gets or sets for SearchItem pushpin
        /// </summary>
        public BusinessData SearchItem
        {
            get
            {
                return this.searchItem;
            }

            set
            {
                this.searchItem = value;
                // EnhancedPart is copied only when the new item carries one, so assigning null or
                // an item without it keeps the earlier value.
                if (value != null && value.EnhancedPart != null)
                {
                    this.EnhancedPart = value.EnhancedPart;
                }

                if (this.SearchDetailsPrint != null)
                {
                    this.SearchDetailsPrint.DataContext = this.searchItem;
                    // The approximate-location notice is only ever made visible here; assigning a
                    // later exact item does not hide it again.
                    if (this.searchItem != null && this.searchItem.IsLocationApproximate)
                    {
                        this.approxLocation.Visibility = Visibility.Visible;
                    }
                }

                if (this.searchItem != null)
                {
                    // The overview is laid out before the metadata, and both read this.searchItem,
                    // so the field must be assigned first, as it is above.
                    this.LayoutOverviewPanel();
                    this.LayoutMetadataPanel();
                }
            }
        }

        /// <summary>
        /// Gets or sets for contactItem pushpin
        /// </summary>
        public ContactPlace ContactItem
        {
            get
            {
                return this.contactItem;
            }

            set
            {
                this.contactItem = value;
                if (this.SearchDetailsPrint != null)
                {
                    this.SearchDetailsPrint.DataContext = this.contactItem;
                }
                // Unlike the other setters, this one lays out nothing else, so the metadata panel
                // keeps whatever state it had.
                if (this.contactItem != null)
                {
                    this.LayoutOverviewPanelContact();
                }
            }
        }
        #endregion
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the PrintSearchDetails class
        /// </summary>
        public PrintSearchDetails()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PrintSearchDetails class
        /// </summary>
        /// <param name="appPageModel">The page model object</param>
        /// <param name="contentWidth">content width</param>
        /// <param name="contentHeight">content height</param>
        /// <param name="myLocation">My location</param>
        public PrintSearchDetails(AppPageModel appPageModel, double contentWidth, double contentHeight, Location myLocation)
        {
            this.InitializeComponent();
            // The logo style and flow direction come from the page model so the printout matches
            // the running app.
            this.Logo.LogoStyle = appPageModel.BingLogoType;
            this.FlowDirection = appPageModel.UiFlowDirection;
            // The margin is subtracted twice because it is assumed equal on both sides; for
            // example an 800 by 1000 content area with 20 margins gives a 760 by 960 print area.
            this.SearchDetailsPrint.Width = contentWidth - (this.SearchDetailsPrint.Margin.Left * 2);
            this.SearchDetailsPrint.Height = contentHeight - (this.SearchDetailsPrint.Margin.Top * 2);

            // The map fills the overview column, half of the width the 20 wide gap between the
            // columns leaves, and is sized as on the other print pages; its height is that of the
            // half-width maps of the directions print page.
            this.MapImageBorder.Width = (int)GeoMath.Clip((this.SearchDetailsPrint.Width - 20) / 2, 80, 900);
            this.MapImageBorder.Height = (int)GeoMath.Clip(this.SearchDetailsPrint.Height * .35, 80, 834);
            // For a 760 by 960 print area the map is (760 - 20) / 2 = 370 wide and 960 * .35 = 336
            // high before any clipping; MapImage takes the border's size, truncated to whole
            // pixels.
            this.MapImage.Width = (int)this.MapImageBorder.Width;
            this.MapImage.Height = (int)this.MapImageBorder.Height;
            this.appPageModel = appPageModel;

            // If there is a venue in page navigation results, attempt to load and display it
            if (appPageModel.CurrentResults != null && appPageModel.CurrentResults.Detail != null)
            {
                // The "as" cast yields null for any detail that is not a VenueMap, which leaves
                // venue as the empty string.
                var venueMap = appPageModel.CurrentResults.Detail as VenueMap;
                if (venueMap != null)
                {
                    // venue is readonly, so this constructor is the only place it can be set.
                    this.venue = VenueMapsHelper.GetVenueMapUrl(venueMap, true);
                }
            }

            // Without a location, mePushpin stays null and the map request simply omits it.
            if (myLocation != null)
            {
                this.mePushpin = new StaticImageRequestPushpin
                {
                    Latitude = myLocation.Latitude,
                    Longitude = myLocation.Longitude,
                    Style = ((int)MapCanvas.PinTypes.Me).ToString()
                };
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the running preview action
        /// </summary>
        /// <returns>an IAsyncAction object for awaiting</returns>
        public IAsyncAction GetRunningPreviewAction()
        {
            // Returns null until KickOffAsyncActions has been called.
            return this.runningPreviewAction;
        }

        /// <summary>
        /// Kick Off Async Actions
        /// </summary>
        public void KickOffAsyncActions()
        {
            // AsyncInfo.Run wraps the lambda as an IAsyncAction; the cancellation token it
            // supplies is not consulted, so cancelling does not stop the request.
            this.runningPreviewAction = System.Runtime.InteropServices.WindowsRuntime.AsyncInfo.Run(async (cancellationToken) =>
            {
                List<StaticImageRequestPushpin> pushpins = new List<StaticImageRequestPushpin>();
                StaticImageRequestPushpin pushpin = null;

                // Each present item overwrites centerPoint in a fixed order: search item,
                // favorite, custom pin, contact. The last present one centres the map, so with
                // both a search item and a contact set, the map centres on the contact while both
                // pins are drawn.
                GeoCoordinates centerPoint = null;
                if (this.searchItem != null)
                {
                    centerPoint = new GeoCoordinates(this.searchItem.LatLong.Latitude, this.searchItem.LatLong.Longitude);

                    pushpin = new StaticImageRequestPushpin
                    {
                        Latitude = this.searchItem.LatLong.Latitude,
                        Longitude = this.searchItem.LatLong.Longitude,
                        Style = this.appPageModel.FavoritesPageModel.FavoritePlaces.Contains(this.searchItem) ? ((int)MapCanvas.PinTypes.FavoriteInMapView).ToString() : ((int)MapCanvas.PinTypes.AddedPin).ToString()
                    };

                    pushpins.Add(pushpin);
                }

                if (this.favoritesItemLocation != null)
                {
                    centerPoint = new GeoCoordinates(this.favoritesItemLocation.LatLong.Latitude, this.favoritesItemLocation.LatLong.Longitude);

                    // The pin reads the property while centerPoint read the field; the getter
                    // returns that same field, so the coordinates agree.
                    pushpin = new StaticImageRequestPushpin
                    {
                        Latitude = this.FavoritesItemLocation.LatLong.Latitude,
                        Longitude = this.FavoritesItemLocation.LatLong.Longitude,
                        Style = this.appPageModel.FavoritesPageModel.FavoritePlaces.Contains(this.favoritesItemLocation) ? ((int)MapCanvas.PinTypes.FavoriteInMapView).ToString() : ((int)MapCanvas.PinTypes.AddedPin).ToString()                        
                    };

                    pushpins.Add(pushpin);
                }

                if (this.customPinLocation != null)
                {
                    centerPoint = new GeoCoordinates(this.customPinLocation.LatLong.Latitude, this.customPinLocation.LatLong.Longitude);

                    // Custom pins and contacts always use the added-pin style, with no favorites
                    // check.
                    pushpin = new StaticImageRequestPushpin
                    {
                        Latitude = this.CustomPinLocation.LatLong.Latitude,
                        Longitude = this.CustomPinLocation.LatLong.Longitude,
                        Style = ((int)MapCanvas.PinTypes.AddedPin).ToString()
                    };

                    pushpins.Add(pushpin);
                }

                if (this.contactItem != null)
                {
                    centerPoint = new GeoCoordinates(this.contactItem.LatLong.Latitude, this.contactItem.LatLong.Longitude);

                    pushpin = new StaticImageRequestPushpin
                    {
                        Latitude = this.contactItem.LatLong.Latitude,
                        Longitude = this.contactItem.LatLong.Longitude,
                        Style = ((int)MapCanvas.PinTypes.AddedPin).ToString()
                    };

                    pushpins.Add(pushpin);
                }

                // The "me" pin is appended last and never affects centerPoint.
                if (this.mePushpin != null)
                {
                    pushpins.Add(this.mePushpin);
                }

                // The zoom level is truncated toward zero, so a map at zoom 14.7 prints at 14.
                var zoomLevel = (int)this.appPageModel.HighFrequencyModel.MapZoomLevel;
                // The map type follows the current map view state through
                // Helper.ForwardBirdseyeMapType, and traffic follows the model's flag.
                var mapType = Helper.ForwardBirdseyeMapType(appPageModel.MapViewState);

                // Get map image with dynamic pushpins and dynamic highlights.
                await StaticImageRequest.GetStaticMapImage(
                    new GeoCoordinates(centerPoint.Latitude, centerPoint.Longitude),
                    this.MapImage,
                    mapType,
                    this.appPageModel.TrafficShowing,
                    zoomLevel,
                    pushpins,
                    null,
                    this.venue,
                    DirectionRouteMode.None,
                    null,
                    null,
                    null,
                    null);
        });
        }

        /// <summary>
        /// Overrides the OnNavigatedTo handler
        /// </summary>
        /// <param name="e">The parameter is not used in this method. </param>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
        }
 
        /// <summary>
        /// Layout Metadata Panel.
        /// </summary>
        private void LayoutMetadataPanel()
        {           
            // The accessible name reports the rating rounded with Math.Round, which rounds halves
            // to even, so 3.6 becomes 4 and 2.5 becomes 2, against a maximum of 5.
            this.RatingsControl.SetValue(AutomationProperties.NameProperty, string.Format(ResourceManager.Instance.AccDetailsRatingName, Math.Round(this.searchItem.AggregrateRating), 5));

            // Clearing first keeps repeated assignments from stacking old metadata above the new.
            this.MetadataTextBlock.Blocks.Clear();
            Paragraph addressParagraph = new Paragraph();

            // Only the first character of the localized separator is used for trimming, with a
            // comma when the resource string is empty.
            char splitChar = ',';            
            if (ResourceManager.Instance.Separator.Length > 0)
            {
                splitChar = ResourceManager.Instance.Separator[0];
            }

            // Trimming with the separator character and a space removes the tail left after the
            // last cuisine.
            var splitCharParam = new[] { splitChar, ' ' };
            if (this.searchItem.Cuisines != null && this.searchItem.Cuisines.Count > 0)
            {
                // Every cuisine is followed by the separator and a space, so "Thai" and "Sushi"
                // with a "," separator build "Thai, Sushi, ", which the trim below turns into
                // "Thai, Sushi".
                StringBuilder cuisine = new StringBuilder(string.Empty);
                foreach (string item in this.searchItem.Cuisines)
                {
                    cuisine.Append(item);
                    cuisine.Append(string.Format("{0} ", ResourceManager.Instance.Separator));
                }

                // Each field follows the same pattern: a semibold localized label in ColonFormat,
                // a lighter value, then a line break.
                addressParagraph.Inlines.Add(new Run { Text = string.Format(ResourceManager.Instance.ColonFormat, ResourceManager.Instance.SearchDetailsCuisine, " "), FontWeight = FontWeights.SemiBold });
                addressParagraph.Inlines.Add(new Run { Text = cuisine.ToString().TrimEnd(splitCharParam), FontWeight = FontWeights.SemiLight });
                addressParagraph.Inlines.Add(new LineBreak());
            }

            if (!string.IsNullOrEmpty(this.searchItem.Neighborhood))
            {
                addressParagraph.Inlines.Add(new Run { Text = string.Format(ResourceManager.Instance.ColonFormat, ResourceManager.Instance.SearchDetailsNeighborhood, " "), FontWeight = FontWeights.SemiBold });
                addressParagraph.Inlines.Add(new Run { Text = this.searchItem.Neighborhood, FontWeight = FontWeights.SemiLight });
                addressParagraph.Inlines.Add(new LineBreak());
            }

            if (!string.IsNullOrEmpty(this.searchItem.RestaurantPrice))
            {
                addressParagraph.Inlines.Add(new Run { Text = string.Format(ResourceManager.Instance.ColonFormat, ResourceManager.Instance.SearchDetailsPrice, " "), FontWeight = FontWeights.SemiBold });
                addressParagraph.Inlines.Add(new Run { Text = this.searchItem.RestaurantPrice });
                addressParagraph.Inlines.Add(new LineBreak());
            }

            if (!string.IsNullOrEmpty(this.searchItem.CreditCards))
            {
                addressParagraph.Inlines.Add(new Run { Text = string.Format(ResourceManager.Instance.ColonFormat, ResourceManager.Instance.SearchDetailsPaymentOptions, " "), FontWeight = FontWeights.SemiBold });
                addressParagraph.Inlines.Add(new Run { Text = this.searchItem.CreditCards, FontWeight = FontWeights.SemiLight });
                addressParagraph.Inlines.Add(new LineBreak());
            }

            // Free-text hours are preferred; the structured list is used only when the free text
            // is null or empty.
            if (!string.IsNullOrEmpty(this.searchItem.HoursOfOperation))
            {
                addressParagraph.Inlines.Add(new Run { Text = string.Format(ResourceManager.Instance.ColonFormat, ResourceManager.Instance.SearchDetailsHours, " "), FontWeight = FontWeights.SemiBold });
                addressParagraph.Inlines.Add(new Run { Text = this.searchItem.HoursOfOperation, FontWeight = FontWeights.SemiLight });
                addressParagraph.Inlines.Add(new LineBreak());
            }
            else if (this.searchItem.RestaurantStructuredHoursOfOperations != null)
            {
                // Structured entries are joined one per line; the newline is not in the trim set,
                // so only a trailing separator or spaces on the last entry are removed.
                string hours = string.Join(Environment.NewLine, this.searchItem.RestaurantStructuredHoursOfOperations);
                addressParagraph.Inlines.Add(new Run { Text = string.Format(ResourceManager.Instance.ColonFormat, ResourceManager.Instance.SearchDetailsHours, " "), FontWeight = FontWeights.SemiBold });
                addressParagraph.Inlines.Add(new Run { Text = hours.TrimEnd(splitCharParam), FontWeight = FontWeights.SemiLight });
                addressParagraph.Inlines.Add(new LineBreak());
            }

            // The panel is shown even when no field above applied, leaving only the rating and
            // image.
            this.MetadataPanel.Visibility = Visibility.Visible;
            // The business item's image replaces any image chosen by an earlier favorite
            // assignment.
            this.SelectedImage = this.searchItem.SelectedImage;
            this.MetadataTextBlock.Blocks.Add(addressParagraph);
        }

        /// <summary>
        /// Layout Overview Panel.
        /// </summary>
        private void LayoutOverviewPanel()
        {
            this.OverviewTextBlock.Blocks.Clear();
            Paragraph paragraph = new Paragraph();
            
            // The venue name and floor are printed as a header only when the current results are a
            // venue collection and the selected place is a VenueItemData.
            if (this.appPageModel.CurrentResults != null && this.appPageModel.CurrentResults.ResultKind == ResultCollectionType.VenueCollection && this.appPageModel.SelectedPlace is VenueItemData)
            {
                paragraph.Inlines.Add(new Run { Text = this.appPageModel.CurrentResults.Name });
                paragraph.Inlines.Add(new LineBreak());
                paragraph.Inlines.Add(new Run { Text = (this.appPageModel.SelectedPlace as VenueItemData).FloorName });
                paragraph.Inlines.Add(new LineBreak());
            }

            if (this.searchItem.MultiLineAddress != null)
            {
                foreach (string item in this.searchItem.MultiLineAddress)
                {
                    // A break is added only when something already precedes the line, which
                    // separates address lines from each other and from the venue header without a
                    // leading blank line.
                    if (paragraph.Inlines.Count > 0)
                    {
                        paragraph.Inlines.Add(new LineBreak());
                    }

                    paragraph.Inlines.Add(new Run { Text = item });
                }
            }
            else if (this.searchItem.SingleLineAddress != null)
            {
                // The single-line address is used only when the multi-line list is null; an empty
                // list prints no address at all.
                paragraph.Inlines.Add(new Run { Text = this.searchItem.SingleLineAddress });
            }

            // Add the Phone Number.
            if (!string.IsNullOrEmpty(this.searchItem.Phonenumber))
            {
                // The phone number always starts on a new line, even when nothing was written
                // before it.
                paragraph.Inlines.Add(new LineBreak());
                paragraph.Inlines.Add(new Run { Text = this.searchItem.Phonenumber });
            }

            this.OverviewTextBlock.Blocks.Add(paragraph);
        }

        /// <summary>
        /// Layout OverviewPanel for Custom Pin.
        /// </summary>
        private void LayoutOverviewPanelCustomPin()
        {
            // Each layout method clears the overview first, so only the last assigned item's text
            // is shown.
            this.OverviewTextBlock.Blocks.Clear();
            Paragraph paragraph = new Paragraph();
            // A pin without a name leaves an empty paragraph, so the overview is blank.
            if (this.CustomPinLocation.Name != null)
            {
                paragraph.Inlines.Add(new Run { Text = this.CustomPinLocation.Name });
            }

            this.OverviewTextBlock.Blocks.Add(paragraph);
        }

        /// <summary>
        /// Layout OverviewPanel for favorites.
        /// </summary>
        private void LayoutOverviewPanelFavorites()
        {
            this.OverviewTextBlock.Blocks.Clear();
            Paragraph paragraph = new Paragraph();

            // The image is taken only alongside a single-line address; a favorite without one
            // keeps the previous SelectedImage.
            if (this.FavoritesItemLocation.SingleLineAddress != null)
            {
                paragraph.Inlines.Add(new Run { Text = this.FavoritesItemLocation.SingleLineAddress });
                this.SelectedImage = this.FavoritesItemLocation.ImageUri;
            }

            // The selection grid is stretched across three columns and the metadata panel is shown
            // for favorites, though no metadata text is written for them.
            Grid.SetColumnSpan(this.SelectionGrid, 3);
            this.MetadataPanel.Visibility = Visibility.Visible;

            this.OverviewTextBlock.Blocks.Add(paragraph);
        }

        /// <summary>
        /// Layout OverviewPanel for contact.
        /// </summary>
        private void LayoutOverviewPanelContact()
        {
            this.OverviewTextBlock.Blocks.Clear();
            Paragraph paragraph = new Paragraph();
            // The setter calls this only with a non-null item; the check matters only for other
            // callers.
            if (this.ContactItem != null)
            {
                // The first line is the display label for the contact's address type, with each
                // address line following on its own line.
                paragraph.Inlines.Add(new Run { Text = ContactHelper.GetDisplayStringForContactAddressType(this.ContactItem.AddressType) });

                // A null or empty multi-line address falls back to the single-line address.
                if (this.ContactItem.MultiLineAddress != null && this.ContactItem.MultiLineAddress.Count > 0)
                {
                    foreach (string item in this.ContactItem.MultiLineAddress)
                    {
                        paragraph.Inlines.Add(new LineBreak());
                        paragraph.Inlines.Add(new Run { Text = item });
                    }
                }
                else
                {
                    paragraph.Inlines.Add(new LineBreak());
                    paragraph.Inlines.Add(new Run { Text = this.ContactItem.SingleLineAddress });
                }
            }            

            this.OverviewTextBlock.Blocks.Add(paragraph);
        }
        #endregion
    }
}
