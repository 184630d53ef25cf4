/*
 * Suggestion entries pair the text shown in a suggestion list with the search query that choosing
 * the entry should run. The abstract base keeps the display text, which ToString also returns, and
 * subclasses yield the query as a task. The search subclass stores a fixed query; its history
 * factory shows and searches the same text, while its place factory and the favorite subclass show
 * a formatted name and address but search only the address.
 */
using DataTypes.Favorites;
using Map.Common;
using System.Threading.Tasks;
using Utils;

namespace Map.Controls
{
    internal abstract class SuggestionListEntry
    {
        public SuggestionListEntry(string displayString)
        {
            DisplayString = displayString;
        }

        public string DisplayString { get; private set; }

        public override string ToString()
        {
            return DisplayString;
        }

        public abstract Task<string> GetSearchQueryAsync();
    }

    internal class SearchSuggestionListEntry : SuggestionListEntry
    {
        protected SearchSuggestionListEntry(string displayString, string searchString)
            : base(displayString)
        {
            this._searchString = searchString;
        }

        public static SearchSuggestionListEntry FromSearchHistory(string searchQuery)
        {
            return new SearchSuggestionListEntry(searchQuery, searchQuery);
        }

        public static SearchSuggestionListEntry FromPlace(FavoriteablePlace place)
        {
            // The place name and the address are passed to the format resource in that order, so
            // which of them appear depends on that resource.
            var displayString = string.Format(ResourceManager.Instance.FavSuggestionListFormat, place.Name, place.FavoriteEntity.Address);
            return new SearchSuggestionListEntry(displayString, place.FavoriteEntity.Address);
        }

        public override Task<string> GetSearchQueryAsync()
        {
            // The query is already known, so the task is completed at once without any lookup.
            return Task.FromResult(_searchString);
        }

        private string _searchString;
    }

    internal class FavoriteSuggestionListEntry : SearchSuggestionListEntry
    {
        public FavoriteSuggestionListEntry(FavoriteablePlace favorite)
            : base(string.Format(ResourceManager.Instance.FavSuggestionListFormat, favorite.Name, favorite.FavoriteEntity.Address), favorite.FavoriteEntity.Address)
        {
            favoritePlace = favorite;
        }

        /// <summary>
        /// Gives back the favorite passed to the constructor, typed as a plain Place.
        /// </summary>
        public Place GetFavoritePlace()
        {
            return favoritePlace;
        }

        private FavoriteablePlace favoritePlace;
    }
}
