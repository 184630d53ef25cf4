/*
 * Builds the search suggestion list, capped at MenuLength (5) entries. An empty or whitespace
 * query gives the home favorite, if it is set, favorited and favorites are not suppressed,
 * followed by recent search history. Any other query combines matching favorites, then history,
 * then autosuggestions. How many entries each source may add depends on which sources returned
 * anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataTypes.Favorites;
using Utils;

namespace Map.Controls
{
    class SuggestionListModel
    {
        const int MenuLength = 5;

        public SuggestionListModel(FavoritesModel favorites, SearchHistory history, bool suppressFavorites = false)
        {
            FavoritesModel = favorites;
            SearchHistory = history;
            SuppressFavorites = suppressFavorites;
        }

        FavoritesModel FavoritesModel { get; set; }

        SearchHistory SearchHistory { get; set; }

        bool SuppressFavorites { get; set; }

        private IEnumerable<SuggestionListEntry> GetFavorites(string queryText)
        {
            // Keeps places whose name contains the query, ignoring case under the current culture,
            // but drops a name equal to the query. For example, "cof" matches "Coffee Shop", but
            // typing "Coffee Shop" in full leaves it out.
            IEnumerable<FavoriteablePlace> filteredFavorites = from place in FavoritesModel.FavoritePlaces
                where !place.Name.IsNullOrWhiteSpace() 
                    && (place.Name.IndexOf(queryText, StringComparison.CurrentCultureIgnoreCase) >= 0) 
                    && !place.Name.Equals(queryText, StringComparison.CurrentCultureIgnoreCase)
                  select place;

            return from fav in filteredFavorites
                   select new FavoriteSuggestionListEntry(fav);

        }

        /// <summary>
        /// Method to return list of Autosuggests.
        /// </summary>
        private IEnumerable<SuggestionListEntry> GetAutosuggest(string queryText)
        { 
            return new SuggestionListEntry[0];
        }

        /// <summary>
        /// Method to return search history suggestions
        /// via the query test;
        /// </summary>
        private IEnumerable<SuggestionListEntry> GetHistory(string queryText, int maxN)
        {
            // With no history store this returns an empty sequence, so callers can still count and
            // append it.
            if (this.SearchHistory == null)
            {
                return new SuggestionListEntry[0];
            }

            IEnumerable<string> historySuggestions = this.SearchHistory.GetSearchSuggestions(queryText, suggestionSize: maxN);
            return from searchSuggestion in historySuggestions
             select SearchSuggestionListEntry.FromSearchHistory(searchSuggestion);
            
        }

        /// <summary>
        /// Favorites get 2 slots unless suppressed. History gets 1 slot when autosuggestions and
        /// favorites both exist, 2 when only autosuggestions exist, and 5 otherwise. hasHistory is
        /// never read. The caller still trims the combined list to MenuLength.
        /// </summary>
        private void GetQueryModeNs(bool hasFavorites, bool hasHistory, bool hasAutosuggest, 
            out int nFavorites, out int nHistory, out int nAutosuggest)
        {
            nFavorites = SuppressFavorites ? 0 : 2;

            if (hasAutosuggest && hasFavorites)
            {
                nHistory = 1;
            }
            else if (hasAutosuggest && !hasFavorites)
            {
                nHistory = 2;
            }
            else 
            {
                nHistory = 5;
            }

            nAutosuggest = 5;
        }

        public IEnumerable<SuggestionListEntry> GetSuggestionList(string queryText)
        {
            IEnumerable<SuggestionListEntry> suggestionList = null;
            if (string.IsNullOrWhiteSpace(queryText))
            {
                FavoriteablePlace homeFav = FavoritesModel.HomeFavorite;
                bool shouldShowHome = (homeFav != null && homeFav.IsFavorite);

                // Reserving a slot for the home entry keeps the total at MenuLength: with home
                // shown, history is asked for 4 items, so 1 + 4 = 5.
                int n = MenuLength;
                if (shouldShowHome && !SuppressFavorites) {
                    n -= 1;
                }

                var historyList = GetHistory(String.Empty, n);
                List<SuggestionListEntry> homeHistoryResults = new List<SuggestionListEntry>();
                if (shouldShowHome && !SuppressFavorites)
                {
                    homeHistoryResults.Add(new FavoriteSuggestionListEntry(homeFav));
                }
                homeHistoryResults.AddRange(historyList);
                suggestionList = homeHistoryResults;
            }
            else
            {
                IEnumerable<SuggestionListEntry> favs = GetFavorites(queryText);
                IEnumerable<SuggestionListEntry> history = GetHistory(queryText, maxN: 5);
                IEnumerable<SuggestionListEntry> autosuggestions = GetAutosuggest(queryText);

                int nFavs, nHistory, nAutosuggest;
                // Count() enumerates the deferred favorite and history queries, and Take
                // enumerates them again below.
                GetQueryModeNs(favs.Count() > 0, history.Count() > 0, autosuggestions.Count() > 0, out nFavs, out nHistory, out nAutosuggest);

                List<SuggestionListEntry> temp = new List<SuggestionListEntry>();
                temp.AddRange(favs.Take(nFavs));
                temp.AddRange(history.Take(nHistory));
                temp.AddRange(autosuggestions.Take(nAutosuggest));
                // Example: with 2 favorites, 5 history items and no autosuggestions, the limits
                // are 2 and 5, giving 7 entries. Take keeps both favorites and the first 3 history
                // items.
                suggestionList = temp.Take(MenuLength);
            }
            return suggestionList;
        }
    }
}
