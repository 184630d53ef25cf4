namespace Map.Map_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private void VectorAdd_32_ResultCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Utils.Place> collection = (global::System.Collections.Generic.ICollection<global::Utils.Place>)instance;
            global::Utils.Place newItem = (global::Utils.Place)item;
            collection.Add(newItem);
        }
        private void VectorAdd_56_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::DataTypes.MapSearch.NearbyCategory> collection = (global::System.Collections.Generic.ICollection<global::DataTypes.MapSearch.NearbyCategory>)instance;
            global::DataTypes.MapSearch.NearbyCategory newItem = (global::DataTypes.MapSearch.NearbyCategory)item;
            collection.Add(newItem);
        }
        private void VectorAdd_57_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::DataTypes.MapSearch.NearbyCategory> collection = (global::System.Collections.Generic.ICollection<global::DataTypes.MapSearch.NearbyCategory>)instance;
            global::DataTypes.MapSearch.NearbyCategory newItem = (global::DataTypes.MapSearch.NearbyCategory)item;
            collection.Add(newItem);
        }
        private void VectorAdd_66_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Utils.Place> collection = (global::System.Collections.Generic.ICollection<global::Utils.Place>)instance;
            global::Utils.Place newItem = (global::Utils.Place)item;
            collection.Add(newItem);
        }
        private void VectorAdd_67_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Utils.Place> collection = (global::System.Collections.Generic.ICollection<global::Utils.Place>)instance;
            global::Utils.Place newItem = (global::Utils.Place)item;
            collection.Add(newItem);
        }
        private void VectorAdd_101_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.Windows.Input.ICommand> collection = (global::System.Collections.Generic.ICollection<global::System.Windows.Input.ICommand>)instance;
            global::System.Windows.Input.ICommand newItem = (global::System.Windows.Input.ICommand)item;
            collection.Add(newItem);
        }
        private void VectorAdd_102_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.Windows.Input.ICommand> collection = (global::System.Collections.Generic.ICollection<global::System.Windows.Input.ICommand>)instance;
            global::System.Windows.Input.ICommand newItem = (global::System.Windows.Input.ICommand)item;
            collection.Add(newItem);
        }
        private void VectorAdd_267_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<string> collection = (global::System.Collections.Generic.ICollection<string>)instance;
            string newItem = (string)item;
            collection.Add(newItem);
        }
        private void VectorAdd_268_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::DataTypes.MapSearch.NearbyAttractionsData> collection = (global::System.Collections.Generic.ICollection<global::DataTypes.MapSearch.NearbyAttractionsData>)instance;
            global::DataTypes.MapSearch.NearbyAttractionsData newItem = (global::DataTypes.MapSearch.NearbyAttractionsData)item;
            collection.Add(newItem);
        }
        private void VectorAdd_273_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::DataTypes.MapSearch.PhotoItemData> collection = (global::System.Collections.Generic.ICollection<global::DataTypes.MapSearch.PhotoItemData>)instance;
            global::DataTypes.MapSearch.PhotoItemData newItem = (global::DataTypes.MapSearch.PhotoItemData)item;
            collection.Add(newItem);
        }
        private void VectorAdd_274_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::DataTypes.MapSearch.PhotoItemData> collection = (global::System.Collections.Generic.ICollection<global::DataTypes.MapSearch.PhotoItemData>)instance;
            global::DataTypes.MapSearch.PhotoItemData newItem = (global::DataTypes.MapSearch.PhotoItemData)item;
            collection.Add(newItem);
        }
        private void MapAdd_277_Dictionary(object instance, object key, object item)
        {
            global::System.Collections.Generic.IDictionary<string, string> dictionary = (global::System.Collections.Generic.IDictionary<string, string>)instance;
            string castKey = (string)key;
            string castItem = (string)item;
            dictionary.Add(castKey, castItem);
        }
        private void VectorAdd_279_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::DataTypes.MapSearch.CategoryDetail> collection = (global::System.Collections.Generic.ICollection<global::DataTypes.MapSearch.CategoryDetail>)instance;
            global::DataTypes.MapSearch.CategoryDetail newItem = (global::DataTypes.MapSearch.CategoryDetail)item;
            collection.Add(newItem);
        }
        private void VectorAdd_281_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::DataTypes.MapSearch.AttributionItem> collection = (global::System.Collections.Generic.ICollection<global::DataTypes.MapSearch.AttributionItem>)instance;
            global::DataTypes.MapSearch.AttributionItem newItem = (global::DataTypes.MapSearch.AttributionItem)item;
            collection.Add(newItem);
        }
        private void VectorAdd_300_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::DataTypes.Directions.RoadInfo> collection = (global::System.Collections.Generic.ICollection<global::DataTypes.Directions.RoadInfo>)instance;
            global::DataTypes.Directions.RoadInfo newItem = (global::DataTypes.Directions.RoadInfo)item;
            collection.Add(newItem);
        }
        private void VectorAdd_316_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::DataTypes.Favorites.FavoriteablePlace> collection = (global::System.Collections.Generic.ICollection<global::DataTypes.Favorites.FavoriteablePlace>)instance;
            global::DataTypes.Favorites.FavoriteablePlace newItem = (global::DataTypes.Favorites.FavoriteablePlace)item;
            collection.Add(newItem);
        }
        private void VectorAdd_317_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::DataTypes.Favorites.FavoriteablePlace> collection = (global::System.Collections.Generic.ICollection<global::DataTypes.Favorites.FavoriteablePlace>)instance;
            global::DataTypes.Favorites.FavoriteablePlace newItem = (global::DataTypes.Favorites.FavoriteablePlace)item;
            collection.Add(newItem);
        }
        private void VectorAdd_318_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::DataTypes.Directions.IMapPolyline> collection = (global::System.Collections.Generic.ICollection<global::DataTypes.Directions.IMapPolyline>)instance;
            global::DataTypes.Directions.IMapPolyline newItem = (global::DataTypes.Directions.IMapPolyline)item;
            collection.Add(newItem);
        }
        private void VectorAdd_323_MapUIElementCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Windows.UI.Xaml.UIElement> collection = (global::System.Collections.Generic.ICollection<global::Windows.UI.Xaml.UIElement>)instance;
            global::Windows.UI.Xaml.UIElement newItem = (global::Windows.UI.Xaml.UIElement)item;
            collection.Add(newItem);
        }
        private void VectorAdd_337_MapTileLayerCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Bing.Maps.MapTileLayer> collection = (global::System.Collections.Generic.ICollection<global::Bing.Maps.MapTileLayer>)instance;
            global::Bing.Maps.MapTileLayer newItem = (global::Bing.Maps.MapTileLayer)item;
            collection.Add(newItem);
        }
        private void VectorAdd_339_LocationRectCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Bing.Maps.LocationRect> collection = (global::System.Collections.Generic.ICollection<global::Bing.Maps.LocationRect>)instance;
            global::Bing.Maps.LocationRect newItem = (global::Bing.Maps.LocationRect)item;
            collection.Add(newItem);
        }
        private void VectorAdd_341_MapShapeLayerCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Bing.Maps.MapShapeLayer> collection = (global::System.Collections.Generic.ICollection<global::Bing.Maps.MapShapeLayer>)instance;
            global::Bing.Maps.MapShapeLayer newItem = (global::Bing.Maps.MapShapeLayer)item;
            collection.Add(newItem);
        }
        private void VectorAdd_343_MapShapeCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Bing.Maps.MapShape> collection = (global::System.Collections.Generic.ICollection<global::Bing.Maps.MapShape>)instance;
            global::Bing.Maps.MapShape newItem = (global::Bing.Maps.MapShape)item;
            collection.Add(newItem);
        }
        private void VectorAdd_350_IObservableVector(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.Object> collection = (global::System.Collections.Generic.ICollection<global::System.Object>)instance;
            global::System.Object newItem = item;
            collection.Add(newItem);
        }
        private void VectorAdd_352_LocationCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Bing.Maps.Location> collection = (global::System.Collections.Generic.ICollection<global::Bing.Maps.Location>)instance;
            global::Bing.Maps.Location newItem = (global::Bing.Maps.Location)item;
            collection.Add(newItem);
        }
    }
}
