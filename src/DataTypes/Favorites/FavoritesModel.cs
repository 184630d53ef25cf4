using System.Collections.ObjectModel;
using System.Linq;
using Utils;

namespace DataTypes.Favorites
{
    /// <summary>
    /// The favourites page's state: the favourite places and routes, the ones on the map and the
    /// selected ones, and the favourite being added or edited. The lists start empty;
    /// FavoritesHelper fills them from the store.
    /// </summary>
    public class FavoritesModel : Bindable
    {
        private ObservableCollection<FavoriteablePlace> favoritePlaces = new ObservableCollection<FavoriteablePlace>();
        private ObservableCollection<FavoriteablePlace> favoritePlacesOnMap = new ObservableCollection<FavoriteablePlace>();
        private ObservableCollection<FavoriteablePlace> favoriteRoutes = new ObservableCollection<FavoriteablePlace>();
        private readonly ObservableCollection<FavoriteablePlace> selectedFavoritePlaces = new ObservableCollection<FavoriteablePlace>();
        private readonly ObservableCollection<FavoriteablePlace> selectedFavoriteRoutes = new ObservableCollection<FavoriteablePlace>();
        private FavoriteablePlace currentFavorite;
        private FavoriteSpecialCategory addFavoriteCategory;
        private FavoritesSearchData favoritesSearchRequest;
        private bool showAddFavoriteMessage;
        private bool hideAddressInput;
        private bool isFavoritesPageShowing;

        public ObservableCollection<FavoriteablePlace> FavoritePlaces
        {
            get
            {
                return this.favoritePlaces;
            }

            set
            {
                if (this.SetProperty(ref this.favoritePlaces, value))
                {
                    this.OnPropertyChanged("HomeFavorite");
                }
            }
        }

        /// <summary>
        /// The favourites shown as pins on the map.
        /// </summary>
        public ObservableCollection<FavoriteablePlace> FavoritePlacesOnMap
        {
            get { return this.favoritePlacesOnMap; }
            set { this.SetProperty(ref this.favoritePlacesOnMap, value); }
        }

        public ObservableCollection<FavoriteablePlace> FavoriteRoutes
        {
            get { return this.favoriteRoutes; }
            set { this.SetProperty(ref this.favoriteRoutes, value); }
        }

        /// <summary>
        /// The places and routes selected on the favourites page.
        /// </summary>
        public ObservableCollection<FavoriteablePlace> SelectedFavoritePlaces
        {
            get { return this.selectedFavoritePlaces; }
        }

        public ObservableCollection<FavoriteablePlace> SelectedFavoriteRoutes
        {
            get { return this.selectedFavoriteRoutes; }
        }

        /// <summary>
        /// The home tile: the entry of FavoritePlaces whose category is Home, either the user's
        /// home or the placeholder tile without a location; null while the list has none.
        /// Setting it puts the place in the home tile's position (the first position when there
        /// is none) and takes the former home tile out of the list.
        /// </summary>
        public FavoriteablePlace HomeFavorite
        {
            get
            {
                return this.FindHome(null);
            }

            set
            {
                FavoriteablePlace oldHome = this.FindHome(value);
                if (oldHome == null && (value == null || this.favoritePlaces.Contains(value)))
                {
                    return;
                }

                if (value == null || this.favoritePlaces.Contains(value))
                {
                    this.favoritePlaces.Remove(oldHome);
                }
                else if (oldHome != null)
                {
                    this.favoritePlaces[this.favoritePlaces.IndexOf(oldHome)] = value;
                }
                else
                {
                    this.favoritePlaces.Insert(0, value);
                }

                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// The favourite being added or edited in the favourites panel.
        /// </summary>
        public FavoriteablePlace CurrentFavorite
        {
            get { return this.currentFavorite; }
            set { this.SetProperty(ref this.currentFavorite, value); }
        }

        /// <summary>
        /// The category the favourite being added gets.
        /// </summary>
        public FavoriteSpecialCategory AddFavoriteCategory
        {
            get { return this.addFavoriteCategory; }
            set { this.SetProperty(ref this.addFavoriteCategory, value); }
        }

        /// <summary>
        /// The last search made from the favourites panel.
        /// </summary>
        public FavoritesSearchData FavoritesSearchRequest
        {
            get { return this.favoritesSearchRequest; }
            set { this.SetProperty(ref this.favoritesSearchRequest, value); }
        }

        /// <summary>
        /// Whether adding a favourite goes through the panel that asks for its name and note.
        /// </summary>
        public bool ShowAddFavoriteMessage
        {
            get { return this.showAddFavoriteMessage; }
            set { this.SetProperty(ref this.showAddFavoriteMessage, value); }
        }

        public bool HideAddressInput
        {
            get { return this.hideAddressInput; }
            set { this.SetProperty(ref this.hideAddressInput, value); }
        }

        public bool IsFavoritesPageShowing
        {
            get { return this.isFavoritesPageShowing; }
            set { this.SetProperty(ref this.isFavoritesPageShowing, value); }
        }

        /// <summary>
        /// The first entry of FavoritePlaces in the Home category other than except.
        /// </summary>
        private FavoriteablePlace FindHome(FavoriteablePlace except)
        {
            if (this.favoritePlaces == null)
            {
                return null;
            }

            return this.favoritePlaces.FirstOrDefault(place => place != except && place.FavoriteEntity != null && place.FavoriteEntity.Category == FavoriteSpecialCategory.Home);
        }

        /// <summary>
        /// A search made from the favourites panel: its query and the impression id of its
        /// results.
        /// </summary>
        public class FavoritesSearchData
        {
            public FavoritesSearchData(string query, string impressionId)
            {
                this.Query = query;
                this.ImpressionID = impressionId;
            }

            public string Query { get; private set; }

            public string ImpressionID { get; private set; }
        }
    }
}
