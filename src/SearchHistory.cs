using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Map.Diagnostics;
using DataTypes;

namespace Map
{
    public class SearchHistory
    {
        /// <summary>
        /// List of search terms stored in the roaming profile search history. 
        /// </summary>
        private LinkedList<string> searchTermsList;
        private AppPageModel Model;

        /// <summary>
        /// List of search terms that are requested before platform Ready.
        /// </summary>
        private LinkedList<string> searchTermsToBeAddedList;

        /// <summary>
        /// Gets the singleton instance of this class that provides access to the roaming search history.
        /// </summary>
        public static SearchHistory RoamingSearchHistory { get { return searchHistorySingleton.Value; } }
        private static readonly int size = 100;
        private static readonly string MapSearchTerms = "MapSearchTerms"; // term uses as key used store the search terms.
        private static readonly string MapSearchTermsComposite = "MapSearchTermsComposite"; // Roaming settings supports only Composite storing all search items

        // The history is stored as one composite value whose keys are
        // "MapSearchTerms1", "MapSearchTerms2", ... each holding up to compositeKeysCount search terms.
        static readonly int compositeKeysCount = 8;

        private static Lazy<SearchHistory> searchHistorySingleton = new Lazy<SearchHistory>(() => { return new SearchHistory(); });

        /// <summary>
        /// Private constructor; the single instance is made lazily on first use of
        /// RoamingSearchHistory. It needs App.Current.Model to exist already.
        /// </summary>
        private SearchHistory()
        {
            Model = App.Current.Model;
            LoadHistory();
            Windows.Storage.ApplicationData.Current.DataChanged += DataChangeHandler; //subscribe to roaming data change event
            Model.PropertyChanged += History_PropertyChanged;
        }

        /// <summary>
        /// The function loads search history from Compsoite Key.
        /// </summary>
        private void LoadHistory()
        {
            searchTermsList = new LinkedList<string>();
            var compositeValues = Windows.Storage.ApplicationData.Current.RoamingSettings.Values[MapSearchTermsComposite];
            if (compositeValues != null)
            {
                var composite = (Windows.Storage.ApplicationDataCompositeValue)compositeValues;
                // Reads keys in order and stops at the first missing one. Enough keys are read
                // to cover up to size stored terms.
                for (int i = 1; i <= (size + compositeKeysCount - 1) / compositeKeysCount; ++i)
                {
                    var searchTerms = composite[String.Format("{0}{1}", MapSearchTerms, i)];
                    if (searchTerms == null)
                    {
                        break;
                    }
                    foreach (var str in (string[])searchTerms)
                    {
                        searchTermsList.AddLast(str);
                    }
                }
            }
        }

        void History_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "EnableHistory")
            {
                // Clearing is skipped until the platform is loaded; the PlatformLoaded branch
                // performs it then if history is still off.
                if (Model.PlatformLoaded && !Model.EnableHistory)
                {
                    ClearHistory();
                }
            }
            else if (e.PropertyName == "PlatformLoaded")
            {
                if (Model.PlatformLoaded)
                {
                    if (searchTermsToBeAddedList != null)
                    {
                        foreach (string str in searchTermsToBeAddedList)
                        {
                            AddOrUpdateSearchProfile(str);
                        }
                        searchTermsToBeAddedList = null;
                    }

                    // This check runs after the queued terms are replayed. If history is off, the
                    // replay stored nothing, and the stored history is cleared here.
                    if (!Model.EnableHistory)
                    {
                        ClearHistory();
                    }
                }
            }
        }

        /// <summary>
        /// This is the DataChange event on the roaming profile.
        /// </summary>
        /// <param name="sender">Windows.Storage.ApplicationData object from ApplicationData.DataChanged event.</param>
        /// <param name="args">arguments from changed data.</param>
        private void DataChangeHandler(Windows.Storage.ApplicationData sender, object args)
        {
            // Reloads the whole list from roaming settings when another device changes them. It is
            // ignored while history is disabled.
            if (Model.EnableHistory)
            {
                LoadHistory();
            }
        }

        /// <summary>
        /// Provides a list of candidates that matched with input string and
        /// sorted by latest-used-first order.
        /// <List>
        ///   <item>
        ///    param str                   a string containing the pattern that should be used for matching.
        ///   </item>
        ///  <item>
        ///    param suggestionSize        interested candidate size(top N), default value is 5.
        ///   </item>
        ///  <item>
        ///    return the enumerable of all search terms containing the typed in substring.
        ///  </item>
        /// </List>
        /// </summary>
        public IEnumerable<string> GetSearchSuggestions(string pattern, int suggestionSize = 5)
        {
            if (!Model.EnableHistory)
            {
                return new string[0];
            }

            // The array has exactly suggestionSize slots, and the loop stops once it is full;
            // unfilled slots stay null and are filtered out below. A suggestionSize of zero or
            // less is not guarded here.
            var suggestions = new string[suggestionSize];

            int nSize = 0; // To track the size of suggestions we've returned so far
            // Walks from the newest term to the oldest, so suggestions come out latest-used first.
            for (var pHistory = searchTermsList.Last; pHistory != null; pHistory = pHistory.Previous)
            {
                if (!String.IsNullOrEmpty(pHistory.Value) && pHistory.Value.IndexOf(pattern, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    suggestions[nSize++] = pHistory.Value;
                    if (nSize == suggestionSize)
                    {
                        break;
                    }
                }
            }

            // Drops the null slots left when fewer than suggestionSize terms matched. With 2
            // matches and a size of 5, only 2 strings are returned.
            return suggestions.Where((st) => { return !String.IsNullOrWhiteSpace(st); });
        }


        // Store search history to Composite Key.
        void StoreSearchHistory(string[] history)
        {
            try
            {
                var composite = new Windows.Storage.ApplicationDataCompositeValue();

                int compositeKeyIndex = 1;
                if (history != null)
                {
                    // Splits the list into chunks of compositeKeysCount. For 20 terms this gives
                    // keys MapSearchTerms1..3 holding 8, 8 and 4 terms.
                    for (int i = 0; i < history.Length; i += compositeKeysCount)
                    {
                        composite[String.Format("{0}{1}", MapSearchTerms, compositeKeyIndex++)] = history.Skip(i).Take(compositeKeysCount).ToArray();
                    }
                }

                // A new composite replaces the whole stored value, so keys from a longer earlier
                // history do not remain. A null history stores an empty composite, which clears
                // it.
                Windows.Storage.ApplicationData.Current.RoamingSettings.Values[MapSearchTermsComposite] = composite;
            }
            catch (Exception e)
            {
                MapsEventSource.Log.TraceException(String.Format("Exception storing search history to roaming profile: {0}", e.Message));
            }
        }

        /// <summary>
        ///Add new search term or move an existing one to the newest position.
        ///     Move the matching term to trail of LinkedList if exists, otherwise
        ///		if the history is full, remove the oldest items; 
        ///       Add new one to trail.
        ///   <item>
        ///    param str is the new added search term
        ///   </item>
        /// </summary>
        public void AddOrUpdateSearchString(string str)
        {
            // Before the platform is loaded, terms are queued and not stored; they are replayed
            // from History_PropertyChanged once PlatformLoaded becomes true.
            if (!Model.PlatformLoaded)
            {
                if (searchTermsToBeAddedList == null)
                {
                    searchTermsToBeAddedList = new LinkedList<string>();
                }
                searchTermsToBeAddedList.AddLast(str);
                return;
            }

            AddOrUpdateSearchProfile(str);
        }

        private void AddOrUpdateSearchProfile(string str)
        {
            if (!Model.EnableHistory || String.IsNullOrWhiteSpace(str))
            {
                return;
            }

            // Terms are trimmed before comparison and storage, so " cafe " and "cafe" count as the
            // same entry.
            str = str.Trim();
            var search = searchTermsList.First;
            while (search != null)
            {
                if (String.Compare(search.Value, str, StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    // A case-insensitive match keeps its stored spelling and is moved to the tail,
                    // the newest position. No duplicate is added.
                    searchTermsList.AddLast(search.Value);
                    searchTermsList.Remove(search);
                    break;
                }
                search = search.Next;
            }

            // search is null only when the loop ran to the end without a match. Only then is a new
            // term added, after trimming from the head down to size - 1 entries.
            if (search == null)
            {
                // remove the item from the head as user type new item and add to the trail.
                while (searchTermsList.Count >= size)
                {
                    searchTermsList.RemoveFirst();
                }
                searchTermsList.AddLast(str);
            }

            StoreSearchHistory(searchTermsList.ToArray());
        }


        /// <summary>
        /// Clears the search history from the roaming profile.
        /// </summary>
        public void ClearHistory()
        {
            // Clears the roaming copy first, then the in-memory list, so a later store cannot
            // bring back old terms.
            StoreSearchHistory(null);
            searchTermsList = new LinkedList<string>();
            App.Current.GenerateUserId(false);
            Model.Activations.ClearMap();
        }

        public int GetHistoryCount()
        {
            if (searchTermsList != null)
            {
                return searchTermsList.Count;
            }
            return 0;
        }
    }
}
