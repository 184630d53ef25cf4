/*
 * Handlers that the main page's item views call for places, venue items and business details. They
 * record instrumentation, open web links or phone calls through the system launcher, pass
 * favorites actions to FavoritesHelper, and open the feedback blade. Each feedback handler keeps
 * the model's current feedback session only when it has the same session type and unique ID as the
 * clicked item; otherwise it replaces the session, then shows the blade. The nearby-filter
 * handlers dispatch onto the UI thread before touching panels. Several handlers first close the
 * pan and zoom-after-search instrumentation before acting.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using Windows.ApplicationModel;
using Windows.Foundation;
using Windows.Networking.Connectivity;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.System;
using Windows.System.Profile;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Bing.Maps;
using Bing.Maps.VenueMaps;
using DataTypes;
using DataTypes.Directions;
using DataTypes.Favorites;
using Map.Controls;
using Map.Favorites;
using Map.Feedback;
using Map.MapControl;
using Map.Nearby;
using Map.Requests;
using Map.Utils;
using MapSearch = DataTypes.MapSearch;
using Place = Utils.Place;
using PlaceType = Utils.PlaceType;

namespace Map
{
    public sealed partial class MainPage : LayoutAwarePage, IGeoBlockCallback
    {
        /// <summary>
        /// Static and not readonly, so one list is shared by every page instance and the field
        /// itself can be reassigned; it holds navigation, modifier, lock and editing keys.
        /// </summary>
        private static List<VirtualKey> keysToIgnoreForTypeToSearch = new List<VirtualKey>
        {
            VirtualKey.Escape, VirtualKey.Up, VirtualKey.Down, VirtualKey.Left, VirtualKey.Right,
            VirtualKey.PageUp, VirtualKey.PageDown, VirtualKey.Add, VirtualKey.Subtract, VirtualKey.NonConvert,
            VirtualKey.None, VirtualKey.Cancel, VirtualKey.CapitalLock, VirtualKey.Control, VirtualKey.Menu,
            VirtualKey.Shift, VirtualKey.LeftShift, VirtualKey.RightShift, VirtualKey.GoHome, VirtualKey.Home,
            VirtualKey.End, VirtualKey.Tab, VirtualKey.NumberKeyLock, VirtualKey.Insert, VirtualKey.Delete,
            VirtualKey.Back, VirtualKey.Application, VirtualKey.LeftWindows, VirtualKey.RightWindows,
            VirtualKey.Pause, VirtualKey.Scroll
        };

        /// <summary>
        /// Lookups use the default ordinal, case-sensitive comparer, so "favorites" does not match
        /// "Favorites", and indexing with an absent key throws KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<string, Type> NavigationTypes = new Dictionary<string, Type>
        {
            { "Favorites", typeof(FavoritesPage) },
            { "Map", typeof(MapProxyPage) }
        };

        /// <summary>
        /// Creates a UI element lazily: nothing is built until the first Get, and the new()
        /// constraint is what lets Get construct T without arguments.
        /// </summary>
        private class DelayLoad<T> where T : UIElement, new()
        {
            private readonly Action initCallback;
            private readonly Panel parent;
            /// <summary>
            /// Stays null until the first Get; IsLoaded reports on this field.
            /// </summary>
            private T item;

            /// <summary>
            /// Both arguments may be null: with no parent the element is created but attached
            /// nowhere, and with no callback nothing runs after creation.
            /// </summary>
            public DelayLoad(Panel parent, Action initCallback = null)
            {
                this.parent = parent;
                this.initCallback = initCallback;
            }

            internal bool IsLoaded
            {
                get { return item != null; }
            }

            public T Get()
            {
                // Later calls return the same instance, so the parent gets one child and the
                // callback runs once.
                if (item == null)
                {
                    item = new T();
                    if (parent != null)
                    {
                        // The element joins the parent's Children before the callback runs, so the
                        // callback can assume it is already in the tree; the callback gets no
                        // arguments and must reach the element some other way.
                        parent.Children.Add(item);
                    }
                    if (initCallback != null)
                    {
                        initCallback();
                    }
                }
                return item;
            }
        }

        #region Event callback methods

        private void ActivateNearbyFilters(string category, string searchTerm, bool isSuggests, bool isNearbyMode)
        {
            // Log event
            global::Utils.Dispatcher.DispatchOnUIThread(delegate
            {
                // The panel is set up before the blade is shown, so the blade opens with the new
                // category and term already in place.
                NearbyFiltersPanel.InitializeFiltersPanel(category, searchTerm, isSuggests, isNearbyMode);
                ShowBlade(Blades.NearbyFilters);
                MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();
                // The value logged under this key is the search term, not the category argument.
                propertyBag.AddString("NearbyCategory", searchTerm);
                Instrumentation.LogClientClickEvent("NearbyFilterSetup",
                    "NearbyFilter",
                    propertyBag);
            }, false);
        }

        private void ExecuteFilteredNearbySearch(MapSearch.NearbyCategory categoryParams)
        {
            global::Utils.Dispatcher.DispatchOnUIThread(delegate
            {
                // Runs on the UI thread because it changes the find panel; the click is logged
                // only after the search has been started.
                FindInputPanel.InitializeFilteredNearbySearch(categoryParams);
                MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();
                propertyBag.AddString("NearbyCategory",
                    categoryParams.SearchTerm);
                Instrumentation.LogClientClickEvent("NearbyFilterExecute",
                    "Map",
                    propertyBag);
            }, false);
        }

        private void UpdateActivateOnKeyboardInput()
        {
            // Copies the flag once; it must be called again whenever TypeToSearchActive changes,
            // or the panel keeps the old value.
            FindInputPanel.ActivateOnKeyboardInput = model.TypeToSearchActive;
        }

        private void ShowOfflineFeedback(object offline)
        {
            // The argument must be a boxed bool: any other type throws InvalidCastException and
            // null throws NullReferenceException.
            ShowThanksForFeedback((bool) offline);
        }

        private void OnRoamingDataChanged(ApplicationData args, object o)
        {
            // Both arguments are ignored; any roaming change reloads general settings, then region
            // settings, then favorites.
            LoadRoamingSettings();
            LoadRoamingRegionSettings();
            FavoritesHelper.LoadRoamingFavorites();
        }

        private void OnIdleLoadPeripheralUIElements(IdleDispatchedHandlerArgs a)
        {
            // Hooks RepaintMapOnActivate to window activation; the idle arguments are not used.
            Window.Current.Activated += RepaintMapOnActivate;
        }

        private void DisplayProgressBar(object obj)
        {
            // The argument is ignored; every call activates the directions blade with true.
            model.Activations.ActivateDirectionsBlade(true);
        }

        #endregion

        private async void PopulateVenueMap(VenueData venue)
        {
            var venueManager = Map.VenueManager;
            // As an async void method it returns to the caller at the await, and the venue becomes
            // active only once creation finishes; a failure there cannot be caught by the caller.
            venueManager.ActiveVenue = await Map.VenueManager.CreateVenueMapAsync(venue.MapId);
        }

        private void ExecutePlaceCommand(Place item)
        {
            // The place name doubles as the blade's label, and the place kind is logged as a
            // string.
            model.Activations.ActivateNearbyBlade(item, item.Name);

            MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();
            propertyBag.AddString("PlaceKind", item.Kind.ToString());
            Instrumentation.LogClientClickEvent("ClickNearbyButton",
                "SearchResultInfoView",
                propertyBag);
        }

        private void ExecuteTitleCommand(Place item)
        {
            // Closes all three after-search measurements before showing details, so a pan or zoom
            // after this click is no longer counted against the search.
            InstrumentationHelperFunctions.Instrument_PanAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_End();

            model.ShowDetails = true;

            // Log event
            MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();

            propertyBag.AddString("DetailType", item.Kind.ToString());
            propertyBag.AddString("PlaceName", item.Name);
            Instrumentation.LogClientClickEvent("ClickFlyoutTitle", "Flyout",
                propertyBag);
        }

        /// <summary>
        /// Same as the single-argument overload, plus an optional marker request.
        /// </summary>
        private void ExecuteTitleCommand(Place item, string markerUri, bool attribEnabled)
        {
            InstrumentationHelperFunctions.Instrument_PanAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_End();

            model.ShowDetails = true;

            // The request is sent only when a marker URI is present and attribution is on; a
            // non-empty value that is not an absolute URI makes the Uri constructor throw.
            if (!global::Utils.Extensions.IsNullOrEmpty(markerUri) && attribEnabled)
            {
                new SearchMarkerRequest(new Uri(markerUri)).Send();
            }

            // Log event
            MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();

            propertyBag.AddString("DetailType", item.Kind.ToString());
            propertyBag.AddString("PlaceName", item.Name);
            Instrumentation.LogClientClickEvent("ClickFlyoutTitle", "Flyout",
                propertyBag);
        }

        private void ExecuteFeedbackCommand(LegalInfoData feedback)
        {
            //We should only be reusing the previously existing feedback session if they're the
            //same searchresult.
            var previousSession = model.FeedbackSession as DirectionsFeedbackSession;
            // Example: opening feedback twice for the same directions result keeps the first
            // session and whatever it holds; a different result, or a current session of another
            // type, gets a new session.
            if (previousSession == null || previousSession.UniqueID != DirectionsFeedbackSession.GetUniqueID(feedback))
            {
                var session = new DirectionsFeedbackSession(feedback, model);
                model.FeedbackSession = session;
            }
            model.Activations.ActivateFeedbackBlade();
        }

        private void ExecuteRouteFavoritesCommand(object param, FavoriteablePlace favorite)
        {
            FavoritesHelper.ExecuteRouteFavoritesCommand(param, favorite);
        }

        private void ExecuteFavoritesCommand(object param, FavoriteablePlace favorite)
        {
            FavoritesHelper.ExecuteFavoritesCommand(param, favorite);
        }

        private async void ExecuteLinkCommand(VenueItemData venueItem)
        {
            var url = venueItem.URL;
            // Parsing happens before logging, so a null or malformed URL throws and nothing is
            // logged; the logged value is the parsed AbsoluteUri.
            var uri = new Uri(url);

            Instrumentation.InstrumentWebsiteClick(uri.AbsoluteUri, "Venue");

            await Windows.System.Launcher.LaunchUriAsync(uri);
        }

        private async void ExecuteAttributionLinkCommand(VenueItemData venueItem)
        {
            var url = venueItem.AttributionUrl;

            // Unlike the other venue link, the raw string is logged before parsing, so the click
            // is recorded even if parsing then throws.
            Instrumentation.InstrumentWebsiteClick(url, "Venue");
            Uri uri = new Uri(url);
            await Windows.System.Launcher.LaunchUriAsync(uri);
        }

        private void ExecuteEditFavoritesCommand(object param, VenueItemData venueItem)
        {
            FavoritesHelper.ExecuteEditCommand(param, venueItem);
        }

        private void ExecuteFeedbackCommand(VenueItemData venueItem)
        {
            //we should only be reusing the previously existing feedback session if they're the
            //same venueitem
            var previousSession = model.FeedbackSession as VenueItemDetailsFeedbackSession;
            // Reuse works as for directions feedback, but the match key comes from
            // VenueItemDetailsFeedbackSession.GetUniqueID for this venue item.
            if (previousSession == null || previousSession.UniqueID != VenueItemDetailsFeedbackSession.GetUniqueID(venueItem))
            {
                var feedback = new VenueItemDetailsFeedbackSession(venueItem);
                model.FeedbackSession = feedback;
            }
            model.Activations.ActivateFeedbackBlade();

            var propertyBag = new MapInstrumentationPropertyBag();
            propertyBag.AddString("DetailType", venueItem.Kind.ToString());
            propertyBag.AddString("PlaceName", venueItem.Name);

            Instrumentation.LogClientClickEvent(
                "OpenReportProblem", "Biz Details", propertyBag);
        }

        private async void ExecutePhoneCommand(MapSearch.BusinessData business)
        {
            // A null URI, for example when no usable number is found, makes the whole call a
            // no-op: no instrumentation and no launch.
            Uri phoneUri = global::Map.Utils.Helper.GetPhoneUri(business.Phonenumber);
            if (phoneUri != null)
            {
                InstrumentationHelperFunctions.Instrument_PanAfterSearch_End();
                InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_End();
                InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_End();

                Instrumentation.InstrumentWebsiteClick(phoneUri.AbsoluteUri, "Biz Details");
                // Closing the after-search measurements is done only inside this branch, so a
                // business without a phone number leaves them open.
                await global::Map.Utils.Helper.LaunchTelUri(phoneUri);
            }
        }

        private async void ExecuteAttributionLinkCommand(MapSearch.BusinessData business)
        {
            InstrumentationHelperFunctions.Instrument_PanAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_End();

            Instrumentation.InstrumentWebsiteClick(business.AttributionUrl,"Biz Details");
            // The raw AttributionUrl is logged before the Uri is built, so a malformed URL is
            // logged and then throws.
            await Windows.System.Launcher.LaunchUriAsync(new Uri(business.AttributionUrl));
        }

        private async void ExecuteLinkCommand(MapSearch.BusinessData business)
        {
            InstrumentationHelperFunctions.Instrument_PanAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_End();

            Instrumentation.InstrumentWebsiteClick(business.DisplayURL, "Biz Details");
            // Opens DisplayURL, which is also the value logged, so the logged and launched
            // addresses match.
            await Windows.System.Launcher.LaunchUriAsync(new Uri(business.DisplayURL));
        }

        private void ExecuteEditCommand(object param, MapSearch.BusinessData business)
        {
            FavoritesHelper.ExecuteEditCommand(param, business);
        }

        private void ExecuteFeedbackCommand(Place item, MapSearch.BusinessData business)
        {
            //we should only be reusing the previously existing feedback session if they're the
            //same search result.
            var previousSession = model.FeedbackSession as BusinessDetailsFeedbackSession;
            // Reuse is keyed on the business's EntityId rather than on a helper-derived ID as in
            // the other two feedback handlers.
            if (previousSession == null || previousSession.UniqueID != business.EntityId)
            {
                // A new session gets a Place built from the business's name and coordinates,
                // always typed as Business.
                var feedback = new BusinessDetailsFeedbackSession(business)
                {
                    Place = new CustomLocation(business.Name, business.LatLong, PlaceType.Business)
                };
                model.FeedbackSession = feedback;
            }
            model.Activations.ActivateFeedbackBlade();
            var propertyBag = new MapInstrumentationPropertyBag();
            // The logged kind and name come from the place item, not from the business, so they
            // can differ from the session's data.
            propertyBag.AddString("DetailType", item.Kind.ToString());
            propertyBag.AddString("PlaceName", item.Name);
            Instrumentation.LogClientClickEvent(
                "OpenReportProblem", "Biz Details", propertyBag);
        }
    }
}
