/*
 * A debug panel of shortcut buttons, all wired in the constructor to handlers that work on the
 * shared map and the app model. Some handlers move the map to fixed views, one sets a location
 * test mode from a combo box, and one gathers market, configuration and map-state values into a
 * text block. The favorites handlers share RemoveAllFavorites: adding first clears the existing
 * located favorites, then saves 99 generated ones and replaces the on-map collection with them.
 * The map is read from MainPage.globalPage when the control is built, so that page must already
 * exist.
 */
namespace Map.Debugging
{
    using System;
    using System.Linq;
    using Bing.Maps;
    using Map.Utils;
    using DataTypes;
    using global::Requests.MapSearch;
    using System.Collections.ObjectModel;
    using DataTypes.Favorites;
    using DataTypes.MapSearch;
    using global::Utils;
    using Platform.Utilities;
    using Platform.Globalization;
    using Platform.Configuration;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Navigation;
    using Windows.ApplicationModel.Activation;
    using Windows.Storage;
    using Windows.Storage.Streams;
    using System.Net.Http;

    public sealed partial class DebugShortcuts : UserControl
    {
        public bool DebugMode;
        public Bing.Maps.Map Map;
        /// <summary>
        /// Static, so one count is shared by every instance of this control.
        /// </summary>
        private static int cnt = 0;

        /// <summary>
        /// Reads App.Current.Model on each access rather than caching it, so it always follows the
        /// current app model.
        /// </summary>
        private AppPageModel Model
        {
            get { return App.Current.Model; }
        }

        public DebugShortcuts()
        {
            this.InitializeComponent();
            // Captured once at construction, so the view handlers keep using this map even if
            // MainPage.globalPage.Map is later replaced.
            this.Map = MainPage.globalPage.Map;
            SeattleButton.Click += SeattleButton_Click;
            DowntownButton.Click += DowntownButton_Click;
            BravernButton.Click += BravernButton_Click;
            USButton.Click += USButton_Click;
            BVTButton.Click += BVT_Click;
            BadSearchResult.Click += BadSearchResult_Click;
            SimulateGPS.Click += SimulateGPS_Click;
            FFTrail.Click += FFTrail_Click;
            MeterNet.Click += MeterNet_Click;
            MyLocation.SelectionChanged += MyLocation_SelectionChanged;
            Add99Favorites.Click += AddFavorites_Click;
            ClearAllFavorites.Click += ClearAllFavorites_Click;
        }

        //-----------------------------------
        //Metrics
        //-----------------------------------
        private async void MeterNet_Click(object sender, RoutedEventArgs e)
        {
            // Builds one "label: value" line per setting, each ending in Environment.NewLine.
            var data = string.Empty;
            var isDisabled = Platform.Globalization.Marketization.DisablePrimaryLanguageOverride;
            var currentLanguageIsValid = Platform.Globalization.Marketization.IsCurrentLanguageLocationValid();
            var locationOverrideName = Platform.Configuration.ConfigurationManager.Instance.PhysicalLocationOverrideConfigurationFolderName;
            data += "IsTrafficEnabled= " + Helper.IsTrafficEnabled.Value + Environment.NewLine;
            data += "IsNoDrivingDirectionEnabled: " + Helper.IsNoDrivingDirectionEnabled.Value + Environment.NewLine;
            data += "IsOneBoxSearch: " + App.Current.Model.SearchParameters.IsOneBox + Environment.NewLine;
            data += "IsTwoBoxSearch: " + App.Current.Model.SearchParameters.IsTwoBox + Environment.NewLine;
            data += "GetCurrentMarketUrl(MapServiceUrlType.Geocoding）: " + Helper.GetCurrentMarketUrl(MapServiceUrlType.Geocoding) + Environment.NewLine;
            data += "GetCurrentMarket: " + Platform.Utilities.Globalization.GetCurrentMarket() + Environment.NewLine;
            data += "GetMarketLocation: " + Platform.Utilities.Globalization.GetMarketLocation() + Environment.NewLine;
            data += "CurrentConfigurationFolderName: " + Platform.Configuration.ConfigurationManager.Instance.CurrentConfigurationFolderName + Environment.NewLine;
            // The override folder line is added only when a name is set; otherwise the block has
            // no such line.
            if (!string.IsNullOrEmpty(locationOverrideName))
                data += "PhysicalLocationOverrideFolderName: " + locationOverrideName + Environment.NewLine;

            // Booleans are written as lowercase "true"/"false" rather than bool.ToString's
            // "True"/"False".
            data += "IsCurrentLanguageLocationValid: " + (currentLanguageIsValid ? "true" : "false") + Environment.NewLine;
            data += "DisablePrimaryLanguageOverride: " + (isDisabled ? "true" : "false") + Environment.NewLine;

            // The server lookup is awaited, so the lines after it and the cnt increment run only
            // once it completes.
            var physicalLocation = await Platform.Globalization.Marketization.GetLocationFromServerAsync();
            var physicalLocationStr = physicalLocation;

            data += "PhysicalLocation: " + physicalLocationStr + Environment.NewLine;
            data += "MapType: " + App.Current.Model.MapViewState.ToString() + Environment.NewLine;
            // Reads the map through MainPage.globalPage directly rather than through the captured
            // Map field.
            data += "RotationEnabled: " + (MainPage.globalPage.Map.RotationEnabled ? "true" : "false") + Environment.NewLine;

            // Number of Times Button
            cnt++;
        }

        private void BadSearchResult_Click(object sender, RoutedEventArgs e)
        {
            var context = App.Current.Model;
            // Returns early when either the request or the search result is null.
            if (context.MapSearchRequest == null ||
                context.MapSearch == null)
                return;

            var sr = context.MapSearch;
        }

        private void SaveSearchToFile(string responseData, MapSearchArguments args)
        {
            // The search arguments' ToString text names the file. For text "X", writeFile gets
            // "X.result.json", which becomes "SearchData\X.result.json".
            var filename = args.ToString();
            writeFile(filename + ".result.json", responseData);
        }
        //---------------------------------
        // Trail Trace
        //---------------------------------
        private string AddItem(string title, string data)
        {
            // Returns an empty string when title is null. A null data becomes "No data", so
            // AddItem("A", null) gives "A", newline, "No data", newline.
            var str = string.Empty;
            if (title != null)
            {
                if (data != null)
                {
                    str = title + Environment.NewLine + data  + Environment.NewLine;
                }
                else
                {
                    str = title + Environment.NewLine + "No data" + Environment.NewLine;
                }
            }
            return str;
        }
        //--------------------------------
        // Local data functions
        //--------------------------------
        private void writeFile(string filename, string data)
        {
            try
            {
            	// Any exception from the write is caught here, so a failed write never reaches the
            	// caller.
            	Helper.WriteFile("SearchData\\" + filename, data);
            }
            catch (Exception)
            {
            }
        }

        //-------------------------------------
        // Old Functions
        //-------------------------------------

        private void BVT_Click(object sender, RoutedEventArgs e)
        {
            var message = new Windows.UI.Popups.MessageDialog("BVTs not enabled in this build");
            // The ShowAsync task is discarded, so the handler returns while the dialog is still
            // open.
            _ = message.ShowAsync();
        }

        private void SimulateGPS_Click(object sender, RoutedEventArgs e)
        {
        }

        private void FFTrail_Click(object sender, RoutedEventArgs e)
        {
        }

        private void USButton_Click(object sender, RoutedEventArgs e)
        {
            // SetView takes a latitude/longitude centre and a zoom level. A higher zoom shows a
            // smaller area: 5 here, 13 and 17 in the handlers below.
            this.Map.SetView(new Location(37.93, -96.23), 5);
        }

        private void BravernButton_Click(object sender, RoutedEventArgs e)
        {
            this.Map.SetView(new Location(47.6165, -122.192), 17);
        }

        private void DowntownButton_Click(object sender, RoutedEventArgs e)
        {
            this.Map.SetView(new Location(47.61, -122.34), 17);
        }

        private void SeattleButton_Click(object sender, RoutedEventArgs e)
        {
            this.Map.SetView(new Location(47.62, -122.25), 13);
        }

        private void AddFavorites_Click(object sender, RoutedEventArgs e)
        {
            // Existing located favorites are removed first, so repeated clicks don't stack another
            // 99 on top.
            RemoveAllFavorites();
            double lat = 47.6165;
            double lon = -122.192;
            var mapFavorites = new ObservableCollection<FavoriteablePlace>();

            // Each pass moves both coordinates up by 0.1 before use. i=1 gets 47.7165, -122.092,
            // and i=99 gets about 57.5165, -112.292, with small floating-point drift from repeated
            // addition.
            for (int i = 1; i <= 99; i++)
            {
                FavoriteablePlace p = new LocationData();
                p.Name = string.Format("Test Favorite {0}", i);
                p.LatLong = new GeoPoint();
                lat += 0.1;
                lon += 0.1;
                p.LatLong.Latitude = lat;
                p.LatLong.Longitude = lon;
                p.IsFavorite = true;
                FavoriteEntityDetails fed = new FavoriteEntityDetails();
                fed.Address = string.Format("Test Favorite Address {0}", i);
                fed.Category = FavoriteSpecialCategory.None;
                // The entity id is derived from the place's generated coordinates.
                fed.EntityId = FavoritesHelper.GetLocationEntityId(p.LatLong.Latitude, p.LatLong.Longitude);
                fed.IsBusiness = false;
                fed.ShowOnMap = true;
                // Taken before the Add below, so each new favorite's order equals the list length
                // at that moment and orders run consecutively.
                fed.Order = this.Model.FavoritesPageModel.FavoritePlaces.Count;
                p.FavoriteEntity = fed;
                mapFavorites.Add(p);
                Model.FavoritesPageModel.FavoritePlaces.Add(p);
                FavoritesHelper.SaveFavoriteToLocalSettings(p);
            }

            // A new collection is built from the 99 generated places; it replaces the previous
            // on-map collection object rather than adding to it.
            this.Model.FavoritesPageModel.FavoritePlacesOnMap = new ObservableCollection<FavoriteablePlace>(mapFavorites);

        }
        private void RemoveAllFavorites()
        {
            // Takes a snapshot with ToList, so the loop doesn't enumerate the live FavoritePlaces
            // collection while removing its items. Places with a null LatLong are skipped and
            // stay.
            var copy = this.Model.FavoritesPageModel.FavoritePlaces
                .Where(place => place.LatLong != null).ToList();
            foreach (FavoriteablePlace p in copy)
            {
                FavoritesHelper.RemoveFavorite(p, true, true);
            }
        }
        private void ClearAllFavorites_Click(object sender, RoutedEventArgs e)
        {
            // The on-map collection is emptied first, then the located favorites are removed one
            // by one.
            this.Model.FavoritesPageModel.FavoritePlacesOnMap.Clear();
            RemoveAllFavorites();
        }

        //------------------------------
        // Set Test Mode for Touch Spot
        //------------------------------
        private void MyLocation_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The combo box's SelectedIndex goes straight to SetTestMode; a ComboBox reports -1
            // when nothing is selected.
            var box = sender as ComboBox;
            MainPage.globalPage.LocationManager.SetTestMode(box.SelectedIndex);
        }
    }
}
