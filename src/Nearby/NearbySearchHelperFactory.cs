/*
 * Builds nearby search requests from a category term and its stored filter preferences, and starts
 * a NearbySearchHelper whenever the page model's nearby request changes once searching is allowed.
 * The request builder chooses between plain category search and suggests search, then picks the
 * endpoint and sort type and logs the filters used. Filter preferences come from
 * NearbyFiltersStorage and are narrowed to the current market before use. The class also shows the
 * sign-in dialog for the "for you" category and composes the filters button text shown on result
 * lists.
 */
using DataTypes;
using Map.Authentication;
using Map.Common;
using Map.Controls;
using Map.Diagnostics;
using Map.Utils;
using Platform.Networking;
using Requests;
using Requests.MapSearch;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Utils;
using Windows.UI.ApplicationSettings;


namespace Map.Nearby
{
    public class NearbySearchHelperFactory : RequestFactory
    {
        /// <summary>
        /// Maximum number of filter names spelled out in the button title; further filters are only
        /// counted in the suffix.
        /// </summary>
        const int NUMBER_OF_CATEGORIES_IN_FILTERS_QUICK_VIEW = 2;

        MapSearch<SearchData> request;

        public NearbySearchHelperFactory(AppPageModel model)
            : base(model)
        {
            Platform.PlatformUIEventHandler handler = delegate(string e, Platform.PlatformUIEvent v)
            {
                NearbyUtils.ResetMarketConfig();
            };
            Platform.Process.RegisterPlatformUIEventHandler("updated_market", handler);

            // Each change of NearbySearchRequest triggers a search, and the one-shot ReadyToSearch
            // listener picks up a request that was set before searching was allowed.
            model.ListenFor("NearbySearchRequest", this.NearbySearchRequestEvent);
            model.ListenForOneShot("ReadyToSearch", this.NearbySearchRequestEvent);
        }

        /// <summary>
        /// Convenience overload: reads this term's stored filter preferences, keeps only the
        /// category and event ids valid for the market, and forwards their keys with the open-now
        /// setting.
        /// </summary>
        internal static MapSearch<SearchData> GetAppropriateRequestForNearby(string searchTerm, GeoPoint center, double radius, SortType sortType, string impressionId = null,
            int count = 0, bool nearbyDisableSuggestsQueries = false)
        {
            if (!nearbyDisableSuggestsQueries)
            {
                NearbyUtils.GetSuggestsKeyForCategory(searchTerm);
            }

            var prefs = NearbyFiltersStorage.Settings(searchTerm);

            var catIdsList = NearbyUtils.FilterPrefsByMarket(prefs.GetCategoryIds());
            var eventIdsList = NearbyUtils.FilterPrefsByMarket(prefs.GetEventIds());
            var openNowPrefs = prefs.GetOpenNowSettings();

            return GetAppropriateRequestForNearby(searchTerm, catIdsList.Keys, eventIdsList.Keys, openNowPrefs, center, radius, sortType, impressionId, count, nearbyDisableSuggestsQueries);
        }

        internal static bool IsAuthentificated()
        {
            return App.Current.Model.MicrosoftAccountSignedIn;
        }

        /// <summary>
        /// Returns true only for "TOP_CATEGORY_FORYOU" while signed out, after showing a dialog
        /// whose continue command opens the account settings pane and whose cancel command does
        /// nothing. It returns without waiting for the choice, and each such call shows the dialog
        /// again.
        /// </summary>
        internal static bool IsAuthentificationNeededWarn(string searchTerm)
        {
            if (searchTerm == "TOP_CATEGORY_FORYOU" && !IsAuthentificated())
            {
                var commands = new List<CommandObject>()
                {
                    new CommandObject(param =>
                    {
                        AccountsSettingsPane.Show();
                    })
                    {
                        Caption = ResourceManager.Instance.PicsForYouAuthInfoContinueButton,
                    },
                    new CommandObject(param =>
                    {
                        return;
                    })
                    {
                        Caption = ResourceManager.Instance.PicsForYouAuthInfoCancelButton,
                    }
                };

                var dialog = new CustomMessageDialog(commands, ResourceManager.Instance.PicsForYouAuthInfoBody, new Uri("ms-appx:///Images/Dialogs/FacebookAndMicrosoft.png"), ResourceManager.Instance.PrivacyCaption, new Uri(Helper.GetCurrentMarketUrl(MapServiceUrlType.Privacy)));
                dialog.Show();
                return true;
            }
            return false;
        }

        /// <summary>
        /// On the category path this returns null when no usable query string is built; the
        /// suggests path always creates a request.
        /// </summary>
        internal static MapSearch<SearchData> GetAppropriateRequestForNearby(string searchTerm,
            IEnumerable<string> catIdsList, IEnumerable<string> eventIdsList, bool openNowPrefs,
            GeoPoint center, double radius, SortType sortType, string impressionId = null, 
            int count = 0, bool nearbyDisableSuggestsQueries = false)
        {
            // A null key selects the plain category path; it comes from the disable flag or from a
            // category with no suggests key.
            var suggestsQueryKey = !nearbyDisableSuggestsQueries ? NearbyUtils.GetSuggestsKeyForCategory(searchTerm) : null;

            // A zero count means the default from SearchArguments; an empty impression id gets a
            // fresh one.
            if (count == 0) count = SearchArguments.Instance.Count;
            if (impressionId.IsNullOrEmpty()) impressionId = SearchLibraryUtils.GetNewImpressionId();

            var catsQueryString = string.Empty;
            var eventsQueryString = string.Empty;

            IMapSearchNearby nearbyRequest = null;
            // Category path: stored category ids give a filtered request that carries those ids;
            // event ids and the open-now setting are not used here.
            if (suggestsQueryKey == null)
            {
                if (catIdsList.Any())
                {
                    catsQueryString = NearbyUtils.JoinFiltersToQueryIdsString(catIdsList);
                    if (!string.IsNullOrWhiteSpace(catsQueryString))
                    {
                        nearbyRequest = new FilteredMapSearchNearbyCategory(center, catsQueryString, radius,
                            sortType.ToString(), count, impressionId, null)
                            {
                                CategoryIds = catIdsList
                            };
                    }
                }
                else
                {
                    // Without stored ids, the category's minimal default filters are used, falling
                    // back to its full filter list, and the resulting request is unfiltered.
                    var categoryIds = NearbyUtils.GetDefaultMinimalFiltersListForCategory(searchTerm);
                    if (!categoryIds.Any()) categoryIds = NearbyUtils.GetFiltersListForCategory(searchTerm);
                    catsQueryString = NearbyUtils.JoinFiltersToQueryIdsString(categoryIds);
                    // A blank query string leaves nearbyRequest null, so the method returns null
                    // without logging.
                    if (!string.IsNullOrWhiteSpace(catsQueryString))
                        nearbyRequest = new MapSearchNearbyCategory(center, catsQueryString, radius,
                        sortType.ToString(), count, impressionId, null);
                }
            }
            else
            {
                // Suggests queries use the personalised sort types
                var tmpSortType = sortType;
                // Quality and Distance become their personalised counterparts; personalised values
                // and any other sort type pass through unchanged.
                switch (tmpSortType)
                {
                    case SortType.Quality:
                        sortType = SortType.QualityPersonal;
                        break;
                    case SortType.Distance:
                        sortType = SortType.DistancePersonal;
                        break;
                    case SortType.QualityPersonal:
                        break;
                    case SortType.DistancePersonal:
                        break;
                }
                // For a signed-in user or the "for you" term, QualityPersonal becomes
                // DistancePersonal when the stored preference reports false from
                // IsPersonalizedSearchAroundPointByDistance; e.g. Quality becomes QualityPersonal,
                // then DistancePersonal.
                if(IsAuthentificated() || searchTerm.Equals("TOP_CATEGORY_FORYOU"))
                {
                    var firstPrefs = NearbyFiltersStorage.Settings(searchTerm);
                    if (sortType == SortType.QualityPersonal && !firstPrefs.IsPersonalizedSearchAroundPointByDistance())
                    {
                        sortType = SortType.DistancePersonal;
                    }
                }

                var sugestsEndpoint = SearchArguments.Instance.SuggestsSearchEndpoint;
                var hasCatIds = catIdsList.Any();
                var hasEvents = eventIdsList.Any();
                // Other terms: open-now with the feature enabled uses the open-now endpoint and,
                // if no ids are stored, sends the category's full filter list while hasCatIds
                // stays false; otherwise stored category ids select the category-ids endpoint.
                if (searchTerm != "TOP_CATEGORY_SEEDO")
                {
                    if (openNowPrefs && Helper.IsLocalScoutOpenNowEnabled.Value)
                    {
                        sugestsEndpoint = SearchArguments.Instance.SuggestsSearchOpenNowCatIdsEndpoint;
                        if (!hasCatIds)
                            catIdsList = NearbyUtils.GetFiltersListForCategory(searchTerm);
                    }
                    else if (hasCatIds)
                    {
                        sugestsEndpoint = SearchArguments.Instance.SuggestsSearchCatIdsEndpoint;
                    }
                }
                else if (!Helper.IsLocalScoutEventsEnabled.Value)
                {
                    // For TOP_CATEGORY_SEEDO with events disabled, the category-ids endpoint is
                    // used with the full filter list when none are stored, and hasCatIds is
                    // recomputed from that list.
                    if (!hasCatIds)
                        catIdsList = NearbyUtils.GetFiltersListForCategory(searchTerm);
                    hasCatIds = catIdsList.Any();
                    sugestsEndpoint = SearchArguments.Instance.SuggestsSearchCatIdsEndpoint;
                }
                else if (hasCatIds)
                {
                    // With events enabled, category and event ids together use the
                    // event-and-category endpoint, and category ids alone use the category-ids
                    // endpoint; event ids alone use the event-ids endpoint, and with neither the
                    // default stays. E.g. one stored category id and no events give the
                    // category-ids endpoint.
                    sugestsEndpoint = hasEvents
                        ? SearchArguments.Instance.SuggestsSearchEventCatIdsEndpoint
                        : SearchArguments.Instance.SuggestsSearchCatIdsEndpoint;
                }
                else if (hasEvents)
                {
                    sugestsEndpoint = SearchArguments.Instance.SuggestsSearchEventIdsEndpoint;
                }

                // Any stored id, or the open-now setting even when the open-now feature is off,
                // yields a filtered suggests request carrying the ids and flag; otherwise a plain
                // suggests request is built.
                if (hasCatIds || hasEvents || openNowPrefs)
                {
                    catsQueryString = NearbyUtils.JoinFiltersToQueryIdsString(catIdsList);
                    eventsQueryString = NearbyUtils.JoinFiltersToQueryIdsString(eventIdsList);
                    nearbyRequest = new FilteredMapSearchNearbySuggests(center, suggestsQueryKey, catsQueryString, eventsQueryString, openNowPrefs, radius,
                        sortType.ToString(), count, impressionId,  sugestsEndpoint)
                        {
                            CategoryIds = catIdsList,
                            EventIds = eventIdsList,
                            OpenNow = openNowPrefs
                        };
                }
                else
                {
                    nearbyRequest = new MapSearchNearbySuggests(center, suggestsQueryKey, radius,
                        sortType.ToString(), count, impressionId, sugestsEndpoint);
                }

                ((IHttpCookieRequestArguments) nearbyRequest).SetCookies(AccountManager.Instance.GetCookies());
            }
            // Only the suggests path gets account cookies. A null request returns here before the
            // search term is set or the event logged.
            if (nearbyRequest == null) return null;

            // In any case:
            // Add search term for distinguish requests (NearbyCafe, NearbySeeDo etc).
            nearbyRequest.SearchTerm = searchTerm;
            // Each filter string stays empty when its branch built none, e.g. events on the
            // category path.
            var bag = new MapInstrumentationPropertyBag();
            bag.AddString("NearbyCategory", searchTerm);
            bag.AddString("CategoryFilterIds", catsQueryString);
            bag.AddString("EventFilterIds", eventsQueryString);

            Map.Utils.Instrumentation.LogClientClickEvent("NearbyFilterSelect", "NearbyFilter", bag);
            // The cast uses as, so a request that is not a MapSearch<SearchData> comes back as
            // null.
            return nearbyRequest as MapSearch<SearchData>;
        }

        /// <summary>
        /// Maps the three top categories to their localized "all" label; other terms give an empty
        /// string, which the title code treats as having no label.
        /// </summary>
        private static string GetAllFiltersStringByTopCategory(string topCategory)
        {
            switch (topCategory)
            {
                case "TOP_CATEGORY_EATDRINK":
                    return ResourceManager.Instance.NearbyAllCuisines;
                case "TOP_CATEGORY_SEEDO":
                    return ResourceManager.Instance.NearbyAllAttractions;
                case "TOP_CATEGORY_SHOP":
                    return ResourceManager.Instance.NearbyAllShopTypes;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Sets the filters button text on a result collection: SuggestsFiltersNames holds the
        /// names and SuggestsFiltersSuffix holds a " + N" count of filters beyond the shown limit.
        /// </summary>
        internal static void NearbyFiltersButtonTitle(
            Map.Model.ResultCollection resultCollection, IMapSearchNearby nearbyRequest)
        {
            var filteredRequest = nearbyRequest as IFilteredMapSearchNearby;
            // Unfiltered requests show the category's all label with no suffix.
            if (filteredRequest == null)
            {
                resultCollection.SuggestsFiltersNames = GetAllFiltersStringByTopCategory(resultCollection.NearbySearchTerm);
                resultCollection.SuggestsFiltersSuffix = string.Empty;
                return;
            }
            IEnumerable<string> catIds = filteredRequest.CategoryIds;
            IEnumerable<string> eventIds = filteredRequest.EventIds;
            // Open-now counts only when the request asked for it, the feature is enabled and the
            // term is not TOP_CATEGORY_SEEDO; it is never part of numberFilters.
            var openNowPrefs = filteredRequest.OpenNow && Helper.IsLocalScoutOpenNowEnabled.Value &&
                               !(resultCollection.NearbySearchTerm == "TOP_CATEGORY_SEEDO");
            var numberFilters = 0;
            if (catIds != null) numberFilters += catIds.Count();
            if (eventIds != null) numberFilters += eventIds.Count();

            var namesList = new List<string>();
            var hasNames = false;
            if (openNowPrefs)
            {
                namesList.Add(ResourceManager.Instance.NearbyFilterOpen);
                // Except OpenNow all filters aren't set
                var prefs = NearbyFiltersStorage.Settings(resultCollection.NearbySearchTerm);
                // With open-now, stored preferences decide the title. If no market-valid ids are
                // stored, the title is the open label plus the category's all label, even though
                // the factory put the full filter list into CategoryIds.
                var catIdsList = NearbyUtils.FilterPrefsByMarket(prefs.GetCategoryIds());
                var eventIdsList = NearbyUtils.FilterPrefsByMarket(prefs.GetEventIds());

                if (!catIdsList.Any() && !eventIdsList.Any())
                {
                    var topCategoryFilterNames = GetAllFiltersStringByTopCategory(resultCollection.NearbySearchTerm);
                    if (!string.IsNullOrEmpty(topCategoryFilterNames))
                    {
                        hasNames = true;
                        resultCollection.SuggestsFiltersSuffix = string.Empty;
                        namesList.Add(topCategoryFilterNames);
                    }
                }
            }

            // Otherwise up to two category names are requested, and event names are added only
            // while fewer than two names are listed. With open-now, its label already counts
            // toward that limit for events.
            if (!hasNames)
            {
                if (catIds != null && catIds.Any())
                {
                    namesList.AddRange(NearbyUtils.GetTranslatedFiltersList(catIds, NUMBER_OF_CATEGORIES_IN_FILTERS_QUICK_VIEW));
                }
                if (eventIds != null && eventIds.Any() && namesList.Count < NUMBER_OF_CATEGORIES_IN_FILTERS_QUICK_VIEW)
                {
                    namesList.AddRange(NearbyUtils.GetTranslatedFiltersList(eventIds, NUMBER_OF_CATEGORIES_IN_FILTERS_QUICK_VIEW - namesList.Count));
                }
                // The suffix counts filters beyond two, whether or not they were named; e.g. three
                // category ids and one event id give " + 2", while two or fewer give none.
                var morFilters = numberFilters - NUMBER_OF_CATEGORIES_IN_FILTERS_QUICK_VIEW;
                resultCollection.SuggestsFiltersSuffix = morFilters > 0 ? string.Format(" + {0}", morFilters) : string.Empty;
            }
            resultCollection.SuggestsFiltersNames = string.Join(", ", namesList);
        }


        /// <summary>
        /// Called when the value of NearbySearchRequest attribute changes.
        /// </summary>
        void NearbySearchRequestEvent()
        {
            // Nothing happens before the model is ready; the one-shot ReadyToSearch listener
            // re-enters here when it is.
            if (!this.Model.ReadyToSearch) return;

            this.request = this.Model.NearbySearchRequest;

            if (this.request == null) return;

            // The helper's constructor starts or defers the search; the instance is not stored
            // here.
            NearbySearchHelper nearbySearchHelper = new NearbySearchHelper(this.Model, request);

        }
    }
}
