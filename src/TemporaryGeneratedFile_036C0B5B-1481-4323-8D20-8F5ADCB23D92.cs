/*
 * Turns an indoor venue map into list data for display. VenueData copies the map's name, location,
 * phone and floor count, then wraps each named entity on the floors after the first into a
 * VenueItemData, sorted by name. When the map has more than two floors, it also builds floor
 * filters. Their callbacks, ChooseAllFloors and ChooseFloor, swap VenueItems.Data between the full
 * list in DataCollection[0] and one floor's items, move the map's ActiveFloor and clear the app's
 * selected place when the floor changes. XamlTypeInfo is a page that loads its markup once, and
 * Program starts the App.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

namespace Map
{
    public sealed class XamlTypeInfo : global::Windows.UI.Xaml.Controls.Page, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// Set before the markup loads and also by Connect, so later InitializeComponent calls
        /// return at once.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        public XamlTypeInfo()
        {
            this.InitializeComponent();
        }


        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///XamlTypeInfoHack.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            // No named elements are wired here: connectionId and target are ignored and only the
            // loaded flag is set.
            _contentLoaded = true;
        }
    }
}



namespace Map.MapControl
{
    /// <summary>
    /// A row that carries only a Name and its Kind; VenueData inserts one to show the empty-venue
    /// warning.
    /// </summary>
    public class VenueSummaryData : global::Utils.Place
    {
        public override global::Utils.PlaceType Kind
        {
            get
            {
                return global::Utils.PlaceType.VENUE_SUMMARY_DATA;
            }
        }
        
        public VenueSummaryData() { }
    }
    
    public class VenueData : DataTypes.Favorites.FavoriteablePlace
    {
        /// <summary>
        /// Compared against Floors.Count, whose first entry is skipped. With 2 floors only one
        /// floor is listed, so no filters are built; with 3 or more there are at least two floors
        /// to choose between.
        /// </summary>
        public static readonly int SingleLevelOnly = 2;

        /// <summary>
        /// Null after the parameterless constructor or a null map; VenueTypeDescription,
        /// ChooseAllFloors and ChooseFloor need a VenueData built from a map.
        /// </summary>
        private Bing.Maps.VenueMaps.VenueMap venueMap;

        public string Address { get; set; }

        public string CategoryName { get; set; }

        public override global::Utils.PlaceType Kind
        {
            get
            {
                return global::Utils.PlaceType.VENUE_DATA;
            }
        }

        public int FloorCount { get; set; }

        public string PhoneNumber { get; set; }

        public string BusinessId { get; set; }

        public string MapId { get; set; }

        public bool HasNoEntities { get; set; }

        public string PinLabel
        {
            get
            {
                // One-based label from the zero-based Index, e.g. Index 0 gives "1".
                return (Index + 1).ToString();
            }
        }
        
        public System.Windows.Input.ICommand DetailsCommand { get; set; }

        public System.Windows.Input.ICommand PhoneCommand { get; set; }

        public string VenueTypeDescription
        {
            get
            {
                // Looks up a localized string keyed by the name of the map's type value.
                return Common.ResourceManager.Instance.TryGetString(this.venueMap.Type.ToString());
            }
        }

        public Model.ResultCollection VenueItems { get; private set; }

        public Bing.Maps.VenueMaps.VenueAddress VenueMapAddress
        {
            get
            {
                if (this.venueMap != null)
                {
                    return this.venueMap.Address;
                }
                else
                {
                    return null;
                }
            }
        }

        public string SingleLineAddress
        {
            get
            {
                // Empty string when there is no map, otherwise the address line of
                // VenueMapAddress.
                if (this.venueMap == null)
                {
                    return string.Empty;
                }
                return this.VenueMapAddress.AddressLine;
            }
        }
        
        public VenueData()
        {
            // Every constructor goes through here, so VenueItems is never null.
            VenueItems = new Model.ResultCollection(DataTypes.ResultCollectionType.VENUE_ITEMS);
        }

        public VenueData(Bing.Maps.VenueMaps.VenueMap data)
            : this()
        {
            // A null map leaves an empty item list with no name, location or filters.
            if (data == null)
            {
                return;
            }

            this.venueMap = data;
            global::Utils.BiDiHelper bidi = new global::Utils.BiDiHelper("en");
            Name = bidi.DecorateIfNotEmpty(venueMap.Name);
            FloorCount = venueMap.Floors.Count;
            BusinessId = venueMap.BusinessId;
            MapId = venueMap.Id;
            LatLong = new global::Utils.GeoPoint();
            LatLong.Latitude = venueMap.Location.Latitude;
            LatLong.Longitude = venueMap.Location.Longitude;
            PhoneNumber = bidi.DecorateIfNotEmpty(venueMap.PhoneNumber);

            // Floor 0 is skipped, unnamed or blank-named entities are dropped, and the rest are
            // sorted case-insensitively before each is wrapped with the map id and floor count.
            VenueItems.AddRange(venueMap.Floors
                .Skip(1)
                .SelectMany(floor => floor.VenueEntities)
                .Where(entity => !string.IsNullOrWhiteSpace(entity.Name))
                .OrderBy(entity => entity.Name, new Utils.CaseInsensitiveComparer())
                .Select(entity => CreateVenueItemData(venueMap, entity, MapId, FloorCount)));

            // The flag drives the empty-warning row below and makes ChooseFloor leave the list
            // alone.
            if (VenueItems.Count == 0)
            {
                HasNoEntities = true;
            }
            // Called once the item list is complete; both filter callbacks later read the full
            // list back from DataCollection[0].
            VenueItems.SetExpandableCollection();

            ObservableCollection<DataTypes.Filter> filters = new ObservableCollection<DataTypes.Filter>();
            var floors = venueMap.Floors.Skip(1);
            // Example: 4 floors give an "all levels" filter (when there are items) plus 3 floor
            // filters, one for each floor after the first.
            if (venueMap.Floors.Count > SingleLevelOnly)
            {
                if (VenueItems.Count > 0)
                {
                    // With no items there is nothing to show across levels, so only per-floor
                    // filters are added.
                    filters.Add(new Model.VenueFilter
                    {
                        Description = Common.ResourceManager.Instance.AccVenueAllLevels,
                        OnFilterSelect = ChooseAllFloors
                    });
                }

                foreach (Bing.Maps.VenueMaps.Floor floor in floors)
                {
                    // The floor index is kept on the filter; ChooseFloor matches items on it and
                    // makes it the map's ActiveFloor.
                    DataTypes.Filter floorFilter = new Model.VenueFilter
                    {
                        Index = (int)floor.Index,
                        Description = floor.DisplayName,
                        OnFilterSelect = ChooseFloor
                    };
                    filters.Add(floorFilter);
                }

                VenueItems.FilterTitle = Common.ResourceManager.Instance.AccVenueDirectory;
                if (HasNoEntities)
                {
                    // An empty venue shows the current floor's name and a warning row at the top
                    // of the list instead of an "all levels" caption.
                    VenueItems.FilterSubTitle = venueMap.Floors[venueMap.ActiveFloor].DisplayName;
                    VenueItems.Data.Insert(0, new VenueSummaryData { Name = Common.ResourceManager.Instance.AccVenueEmptyWarning });
                }
                else
                {
                    VenueItems.FilterSubTitle = Common.ResourceManager.Instance.AccVenueAllLevels;
                }
                VenueItems.Filters = filters;
            }

            // Name, detail and bounding box are set whatever the floor count.
            VenueItems.Name = bidi.DecorateIfNotEmpty(venueMap.Name);
            VenueItems.Detail = venueMap;
            VenueItems.BoundBox = Utils.Helper.GetBoundBoxFromLocationRect(venueMap.Bounds);
        }

        public void ChooseAllFloors(DataTypes.Filter filter, object args)
        {
            // Restores the full sorted list. The floor is reset, and the selection cleared, only
            // when the active floor differs from the default, so picking "all levels" again keeps
            // the selection.
            ObservableCollection<global::Utils.Place> allItems = VenueItems.DataCollection[0];
            VenueItems.Data = allItems;
            if (venueMap.ActiveFloor != venueMap.DefaultFloor)
            {
                App.Current.Model.SelectedPlace = null;
                venueMap.ActiveFloor = venueMap.DefaultFloor;
            }
            VenueItems.FilterSubTitle = Common.ResourceManager.Instance.AccVenueAllLevels;
        }

        public void ChooseFloor(DataTypes.Filter filter, object args)
        {
            // The cast holds for the filters built in the constructor, which are all VenueFilter.
            Model.VenueFilter venueFilter = (Model.VenueFilter)filter;
            int activeFloor = venueMap.ActiveFloor;
            // When the venue has no entities, the list (with its warning row) is kept and only the
            // active floor changes.
            if (!HasNoEntities)
            {
                ObservableCollection<global::Utils.Place> allItems = VenueItems.DataCollection[0];
                // OfType skips non-item rows such as the summary row; items are kept when their
                // entity's floor index equals the filter's index.
                var floorItems = allItems.OfType<VenueItemData>()
                    .Where(item => item.VenueEntity.Floor.Index == venueFilter.Index);
                ObservableCollection<global::Utils.Place> shownItems = new ObservableCollection<global::Utils.Place>();
                foreach (VenueItemData item in floorItems)
                {
                    shownItems.Add(item);
                }
                VenueItems.Data = shownItems;
            }

            // The selection is cleared only on a real floor change. The subtitle then reads Floors
            // at the new ActiveFloor position.
            if (activeFloor != venueFilter.Index)
            {
                venueMap.ActiveFloor = venueFilter.Index;
                App.Current.Model.SelectedPlace = null;
            }
            VenueItems.FilterSubTitle = venueMap.Floors[venueMap.ActiveFloor].DisplayName;
        }

        /// <summary>
        /// DetailsCommand is always set. PhoneCommand is null when the entity has no phone number,
        /// so a missing command marks an item that cannot be called.
        /// </summary>
        private static VenueItemData CreateVenueItemData(Bing.Maps.VenueMaps.VenueMap parentVenue, Bing.Maps.VenueMaps.VenueEntity entity, string venueId, int floorCount)
        {
            return new VenueItemData(parentVenue, entity, venueId, floorCount)
            {
                DetailsCommand = new global::Utils.CommandObject(param =>
                {
                    Utils.Helper.TriggerInCountryBdMarker();
                }),
                PhoneCommand = global::Utils.Extensions.IsNullOrWhiteSpace(entity.PhoneNumber)
                    ? null
                    : new global::Utils.CommandObject(async param =>
                    {
                        // The command parameter is expected to be the item. Nothing is launched
                        // when GetPhoneUri returns null, and the click is recorded before the tel
                        // URI is launched.
                        VenueItemData item = param as VenueItemData;
                        Uri phoneUri = Utils.Helper.GetPhoneUri(item.PhoneNumber);
                        if (phoneUri != null)
                        {
                            Utils.Instrumentation.InstrumentWebsiteClick(phoneUri.AbsoluteUri, "Venue");
                            await Utils.Helper.LaunchTelUri(phoneUri);
                        }
                    })
            };
        }
    }

    /// <summary>
    /// Built from one entity of a venue map, with fallbacks to the parent venue for the address.
    /// </summary>
    public class VenueItemData : DataTypes.Venue.VenueItemData
    {
        public Bing.Maps.VenueMaps.VenueEntity VenueEntity { get; set; }

        public string VenueParentName { get; set; }

        public string CountryRegionCode { get; set; }

        public VenueItemType VenueItemType { get; set; }
        
        public VenueItemData() { }

        public VenueItemData(Bing.Maps.VenueMaps.VenueMap parentVenue, object data, string venueId, int floorCount)
            : this()
        {
            // Anything other than a venue entity leaves VenueEntity null and every other field at
            // its default.
            Bing.Maps.VenueMaps.VenueEntity entity = data as Bing.Maps.VenueMaps.VenueEntity;
            VenueEntity = entity;
            if (entity == null)
            {
                return;
            }

            global::Utils.BiDiHelper bidi = new global::Utils.BiDiHelper("en");
            Name = bidi.DecorateIfNotEmpty(entity.Name);

            Search.Address address;
            // The entity's own address is used when present; otherwise the parent venue's address
            // is used.
            if (VenueEntity.Address != null)
            {
                address = new Search.Address(VenueEntity);
            }
            else
            {
                address = new Search.Address(parentVenue.Address);
            }
            Address = bidi.DecorateIfNotEmpty(address.OneLineAddress);
            // MultiLineAddress stays unset when the address has no lines; each line is decorated
            // separately.
            if (address.AddressLines != null)
            {
                MultiLineAddress = address.AddressLines.Select(line => bidi.DecorateIfNotEmpty(line)).ToList();
            }

            VenueParentName = parentVenue.Name;
            CountryRegionCode = parentVenue.Address.CountryRegionCode;
            PhoneNumber = bidi.DecorateIfNotEmpty(entity.PhoneNumber);
            BusinessId = entity.BusinessId;
            CategoryName = entity.Type.ToString();
            CategoryId = entity.CategoryId;
            GeometryId = entity.Id;
            // Example: Id -1 with no business id gives EMPTY_VENUE_ITEM, while Id 12 with an empty
            // business id gives OCCUPIED_VENUE_ITEM.
            if (GeometryId == -1 && string.IsNullOrEmpty(BusinessId))
            {
                VenueItemType = VenueItemType.EMPTY_VENUE_ITEM;
            }
            else
            {
                VenueItemType = VenueItemType.OCCUPIED_VENUE_ITEM;
            }

            LatLong = new global::Utils.GeoPoint();
            LatLong.Latitude = entity.Location.Latitude;
            LatLong.Longitude = entity.Location.Longitude;
            // An entity without a floor is placed on index 0 with an empty floor name.
            if (entity.Floor != null)
            {
                FloorIndex = (int)entity.Floor.Index;
                FloorName = bidi.DecorateIfNotEmpty(entity.Floor.DisplayName);
            }
            else
            {
                FloorIndex = 0;
                FloorName = string.Empty;
            }

            VenueId = venueId;
            FloorCount = floorCount;
        }
    }
}

namespace Map
{
    public static class Program
    {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        static void Main(string[] args)
        {
            // Starts the XAML application and creates the App inside the start callback.
            global::Windows.UI.Xaml.Application.Start((p) => new App());
        }
    }

}
