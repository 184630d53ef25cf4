/*
 * Represents a user-placed map pin that can be favorited, with a flyout title and commands to
 * remove it, show details, find nearby places, favorite it and get directions. The locating
 * constructor puts the pin into a result collection at once with placeholder text. It then
 * reverse-geocodes the point asynchronously and sets the title to the address or an
 * unknown-location message. While the pin is not a favorite, its own PropertyChanged handler
 * copies FlyoutTitle into Name. The static methods save the model's whole CustomLocationCollection
 * to CustomPin.json and load it back, enabling commands on each loaded pin.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Map.Utils;
using Windows.Data.Json;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using DataTypes;
using Map.Common;
using DataTypes.Favorites;
using Map.Model;
using DataTypes.MapSearch;
using System.Windows.Input;
using Utils;

namespace Map.MapControl
{
    public class CustomLocation : FavoriteablePlace
    {
        #region public properties
        private ICommand clearFromList;
        public ICommand ClearFromList
        {
            get
            {
                return this.clearFromList;
            }

            set
            {
                this.SetProperty<ICommand>(ref this.clearFromList, value);
            }
        }

        private ICommand directions;
        public ICommand Directions
        {
            get
            {
                return this.directions;
            }

            set
            {
                this.SetProperty<ICommand>(ref this.directions, value);
            }
        }

        private ICommand detailsCommand = null;
        public ICommand DetailsCommand
        {
            get
            {
                return detailsCommand;
            }
            set
            {
                SetProperty<ICommand>(ref this.detailsCommand, value);
            }
        }

        public delegate void Pressed(object sender, PointerRoutedEventArgs e);
        /// <summary>
        /// Any pin move in progress is cancelled before the model handles the press.
        /// </summary>
        public void OnPress(object sender, PointerRoutedEventArgs e)
        {
            var model = App.Current.Model;
            if (model.IsPinMoving)
            {
                model.CancelMovePinHandler();
            }

            model.CustomPinPressedEvent(sender, e);
        }

        private string flyoutTitle;
        public string FlyoutTitle
        {
            get
            {
                return flyoutTitle;
            }

            set
            {
                this.SetProperty<string>(ref this.flyoutTitle, value);
            }
        }

        private string imageUri = null;
        public string ImageUri
        {
            get
            {
                return this.imageUri;
            }

            set
            {
                this.SetProperty<string>(ref this.imageUri, value);
            }
        }

        /// <summary>
        /// The handler is attached before FlyoutTitle is set, so the initial title is also copied
        /// into Name. Only instances built through this method listen for AppRegion changes.
        /// </summary>
        private void Initialize(string name, GeoPoint latlong, PlaceType kind)
        {
            this.LatLong = latlong;
            this.Kind = kind;

            this.PropertyChanged += this.CustomLocation_PropertyChanged;

            this.FlyoutTitle = name;

            this.EnableCommands();

            var model = App.Current.Model;
            // Each AppRegion notification re-evaluates the nearby command for the new region.
            model.ListenFor("AppRegion", () => { SetupNearbyCommand(); });
        }

        private void CustomLocation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Favorites keep their own Name, so only non-favorite pins follow the flyout title.
            if (e.PropertyName == "FlyoutTitle" && !this.IsFavorite)
            {
                this.Name = this.flyoutTitle;
            }
        }
        private List<NearbyAttractionsData> nearbyAttractions = null;
        public List<NearbyAttractionsData> NearbyAttractions
        {
            get
            {
                return nearbyAttractions;
            }
            set
            {
                this.SetProperty<List<NearbyAttractionsData>>(ref nearbyAttractions, value);
            }
        }

        private void SetupNearbyCommand()
        {
            var model = App.Current.Model;
            // Before the platform has loaded, the command is left unchanged until a later call,
            // such as one from an AppRegion change.
            if (model.PlatformLoaded)
            {
                if (Map.Utils.Helper.IsNearbyEnabled.Value)
                {
                    // An existing command is kept, so repeated calls build it only once.
                    if (this.NearbyCommand == null)
                    {
                        this.NearbyCommand = new CommandObject((param) => {
                            model.Activations.ActivateNearbyBlade(this, this.FlyoutTitle);
                        })
                        {
                            Caption = Map.Common.ResourceManager.Instance.NearbyButtonLabel,
                            Tip = Map.Common.ResourceManager.Instance.NearbyButtonTooltip
                        };
                    }
                }
                else
                {
                    // When nearby is disabled, a command built earlier is cleared.
                    this.NearbyCommand = null;
                }
            }
        }

        private void SetupDetailsCommand()
        {
            var model = App.Current.Model;

            // The command ends the three post-search pan and zoom instrumentation measurements,
            // shows details, and logs the click with this pin's kind and name.
            this.DetailsCommand = new CommandObject((param) =>
                {
                    Map.Utils.InstrumentationHelperFunctions.Instrument_PanAfterSearch_End();

                    Map.Utils.InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_End();

                    Map.Utils.InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_End();

                    model.ShowDetails = true;

                    MapInstrumentationPropertyBag p = new MapInstrumentationPropertyBag();
                    p.AddString("DetailType", this.Kind.ToString());
                    p.AddString("PlaceName", this.Name);
                    Map.Utils.Instrumentation.LogClientClickEvent("ClickFlyoutTitle", "Flyout", p);
                });
        }

        public void EnableCommands()
        {
            var model = App.Current.Model;
            // A favorite that has its stored entity gets no remove command.
            if (this.IsFavorite && this.FavoriteEntity != null)
            {
                this.ClearFromList = null;

            }
            else
            {
                this.ClearFromList = new CommandObject((param) =>
                    {
                        Map.Utils.Instrumentation.LogClientClickEvent("RemoveCustomPinViaFlyout", "Map");

                        // If details are open for a result set that contains this pin, the top
                        // entry of the result back stack is popped as well.
                        if (model.CurrentResults != null 
                            && model.ShowDetails 
                            && model.CurrentResults.Contains(this))
                        {
                            model.ResultBackStack.Pop(); 
                        }

                        if (model.CustomLocationCollection != null && model.CustomLocationCollection.Contains(this))
                        {
                            model.CustomLocationCollection.Remove(this);
                        }

                        model.SelectedPlace = null;
                        // The remaining pins are saved again, so the removal is kept in the file.
                        SerializeCustomLocation();
                    })
                    {
                        Caption = Map.Common.ResourceManager.Instance.RemoveTaskButton
                    };
            }

            SetupNearbyCommand();

            SetupDetailsCommand();

            this.FavoritesCommand =
                new CommandObject((param) =>
                {
                    FavoritesHelper.ExecuteFavoritesCommand(param, this);
                });

            // Directions reuses the model's GetDirections command instead of building one per pin.
            this.Directions = model.GetDirections;
        }

        /// <summary>
        /// Deserialize uses this constructor. It skips Initialize, so no PropertyChanged or
        /// AppRegion hook is attached, and commands exist only after EnableCommands is called.
        /// </summary>
        public CustomLocation()
        {
            this.IsLocating = false;
            this.Kind = PlaceType.Custom;
        }

        public CustomLocation(string name, GeoPoint latlong, PlaceType kind = PlaceType.Custom)
        {
            this.IsLocating = false;
            this.Initialize(name, latlong, kind);
        }

        bool isLocating = false;
        public bool IsLocating
        {
            get
            {
                return isLocating;
            }

            protected set
            {
                this.SetProperty<bool>(ref isLocating, value);
            }
        }

        /// <summary>
        /// A class that holds a geopoint until we've found its address, then updates its text and adds it to the app's pushpin collection
        /// Used when we're improvising from a random point on the map that might not be able to reverse geocode
        /// </summary>
        public CustomLocation(GeoPoint latlong, IResultCollection collection, int replaceIndex = -1, PlaceType kind = PlaceType.Custom)
        {
            this.IsLocating = true;
            Initialize(Map.Common.ResourceManager.Instance.LocatingFlyoutText, latlong, kind);

            // With Count 3, an index of -1 or 4 appends the pin, while 0 to 3 go to Replace.
            if (replaceIndex < 0 || replaceIndex > collection.Count)
            {
                collection.Add(this);
            }
            else
            {
                collection.Replace(this, replaceIndex);
            }

            // The lookup is not awaited, so the constructor returns while the title still shows
            // the locating text.
            this.GetName(collection, replaceIndex);

        }

        private async void GetName(IResultCollection collection, int replaceIndex = -1)
        {
            ReverseGeocodingResult r = await Helper.ReverseGeocoding(this.LatLong.Latitude, this.LatLong.Longitude, false);
            // IsLocating is cleared before the title changes. A blank or whitespace address falls
            // back to the unknown-location text.
            this.IsLocating = false;
            if (String.IsNullOrWhiteSpace(r.Address))
            {
                this.FlyoutTitle = Map.Common.ResourceManager.Instance.ErrorLocationUnknown;
            }
            else
            {
                this.FlyoutTitle = r.Address;
            }

            // The pin was saved into the collection before its address was known, so the
            // collection is written again with the resolved title.
            SerializeCustomLocation();
        }

        private PlaceType kind;
        public override PlaceType Kind
        {
            get
            {
                return this.kind;
            }

            protected set
            {
                this.SetProperty<PlaceType>(ref this.kind, value);
            }
        }

        public static CustomLocation Deserialize(JsonObject root)
        {
            CustomLocation l = new CustomLocation();

            // Base place data is read from the same object, and the Name key holds the flyout
            // title written by Serialize.
            l.DeserializePlace(null, root);

            // flyout title should equal the address
            l.FlyoutTitle = root.GetNamedString("Name");

            return l;
        }

        public override JsonObject Serialize(string name, JsonObject root, JsonObject ret)
        {
            ret = base.Serialize(name, root, ret);
            // The base Name entry is replaced with the flyout title, which Deserialize reads back
            // into FlyoutTitle.
            ret.Remove("Name");
            this.FlyoutTitle.Serialize("Name", ret);
            return ret;
        }

        public static void SerializeCustomLocation()
        {
            AppPageModel model = App.Current.Model;

            JsonObject root = new JsonObject();
            JsonArray customLocations = new JsonArray();

            root.Add("CustomLocations", customLocations);

            foreach (Place p in model.CustomLocationCollection)
            {
                customLocations.Add(p.Serialize());
            }

            var locs = model.CustomLocationCollection;
            // An empty collection deletes the file instead of writing an empty array, so a missing
            // file means there are no saved pins.
            if (locs != null && locs.Any())
            {
                Helper.WriteFile("CustomPin.json", root.Stringify());
            }
            else
            {
                Helper.DeleteFile("CustomPin.json");
            }

        }

        public static async Task DeserializeCustomLocation(ResultCollection locations)
        {
            // Any read or parse failure is swallowed, and pins added before the failing entry stay
            // in the collection.
            try
            {
                string json = await Helper.ReadFile("CustomPin.json", false);

                // A missing or empty file leaves the collection untouched.
                if (String.IsNullOrEmpty(json))
                {
                    return;
                }

                JsonObject root = JsonObject.Parse(json);
                if (root != null && root.ContainsKey("CustomLocations"))
                {
                    var customLocations = root.GetNamedArray("CustomLocations");
                    if (customLocations != null)
                    {
                        // Loaded pins never ran Initialize, so EnableCommands gives them their
                        // commands before they are added.
                        foreach (var location in customLocations)
                        {
                            CustomLocation loc = Deserialize(location.GetObject());
                            loc.EnableCommands();
                            locations.Add(loc);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Custom pins always report being pinned to the map.
        /// </summary>
        public override bool IsPinnedToMap
        {
            get { return true; }
        }

        /// <summary>
        /// Replaces the attraction list through SetProperty rather than changing the existing list.
        /// </summary>
        public void UpdateNearbyDetails(List<NearbyAttractionsData> attractions)
        {
            this.NearbyAttractions = attractions;
        }

        #endregion
    }
}
