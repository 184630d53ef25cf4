using System.Collections.Generic;
using System.Windows.Input;
using Utils;
using Windows.Data.Json;

namespace DataTypes.Favorites
{
    /// <summary>
    /// A place the user can keep as a favourite: search results, custom pins, venues and routes
    /// derive from it. FavoriteEntity holds the stored favourite record (null until the place is
    /// made a favourite or restored from the favourites store, which FavoritesHelper keeps).
    /// </summary>
    public class FavoriteablePlace : Place
    {
        private FavoriteEntityDetails favoriteEntity;
        private bool isFavorite;
        private bool showFavorite;
        private ICommand favoritesCommand;
        private ICommand editCommand;

        public FavoriteEntityDetails FavoriteEntity
        {
            get { return this.favoriteEntity; }
            set { this.SetProperty(ref this.favoriteEntity, value); }
        }

        /// <summary>
        /// Whether the place is in the user's favourites.
        /// </summary>
        public bool IsFavorite
        {
            get { return this.isFavorite; }
            set { this.SetProperty(ref this.isFavorite, value); }
        }

        /// <summary>
        /// Whether the place's pin shows its favourite mark; the map turns it on for the selected
        /// place only.
        /// </summary>
        public bool ShowFavorite
        {
            get { return this.showFavorite; }
            set { this.SetProperty(ref this.showFavorite, value); }
        }

        /// <summary>
        /// Adds the place to the favourites or removes it.
        /// </summary>
        public ICommand FavoritesCommand
        {
            get { return this.favoritesCommand; }
            set { this.SetProperty(ref this.favoritesCommand, value); }
        }

        public ICommand EditCommand
        {
            get { return this.editCommand; }
            set { this.SetProperty(ref this.editCommand, value); }
        }

        /// <summary>
        /// Writes the texts as an array under name; nothing for a null list.
        /// </summary>
        protected static void SerializeStrings(List<string> values, string name, JsonObject root)
        {
            if (values == null)
            {
                return;
            }

            JsonArray array = new JsonArray();
            foreach (string value in values)
            {
                array.Add(JsonValue.CreateStringValue(value ?? string.Empty));
            }

            root.SetNamedValue(name, array);
        }

        /// <summary>
        /// Reads an array written by SerializeStrings; null when it is missing.
        /// </summary>
        protected static List<string> DeserializeStrings(string name, JsonObject root)
        {
            JsonArray array = JsonHelper.GetArray(root, name);
            if (array == null)
            {
                return null;
            }

            List<string> values = new List<string>();
            foreach (IJsonValue value in array)
            {
                if (value.ValueType == JsonValueType.String)
                {
                    values.Add(value.GetString());
                }
            }

            return values;
        }
    }
}
