using System;
using System.Globalization;
using System.Windows.Input;
using DataTypes.Serialization;
using Windows.Data.Json;

namespace Utils
{
    /// <summary>
    /// A named point on the map: the base of search results, favourites, route stops and pins.
    /// Kind tells the templates and the logic which sort of place it is; subclasses with a fixed
    /// sort override it.
    /// </summary>
    public class Place : Bindable, ISerialize<Place>
    {
        private string name;
        private string originalName;
        private int index;
        private GeoPoint latLong;
        private GeoPoint routableLatLong;
        private ICommand directionsCommand;
        private ICommand nearbyCommand;
        private ICommand searchResultsFeedbackCommand;
        private PlaceType kind;
        private string automationName;
        private string automationHelpText;
        private bool isAlreadyEnhanced;

        public Place()
        {
        }

        public Place(PlaceType kind)
        {
            this.kind = kind;
        }

        public string Name
        {
            get { return this.name; }
            set { this.SetProperty(ref this.name, value); }
        }

        /// <summary>
        /// The name the place had before the user renamed it (favourites).
        /// </summary>
        public string OriginalName
        {
            get { return this.originalName; }
            set { this.SetProperty(ref this.originalName, value); }
        }

        /// <summary>
        /// Zero-based position of the place in its result list.
        /// </summary>
        public int Index
        {
            get { return this.index; }
            set { this.SetProperty(ref this.index, value); }
        }

        public GeoPoint LatLong
        {
            get { return this.latLong; }
            set { this.SetProperty(ref this.latLong, value); }
        }

        /// <summary>
        /// The point routes should start or end at, when it differs from LatLong (e.g. the road
        /// entrance of a building); null when there is none.
        /// </summary>
        public GeoPoint RoutableLatLong
        {
            get { return this.routableLatLong; }
            set { this.SetProperty(ref this.routableLatLong, value); }
        }

        public ICommand DirectionsCommand
        {
            get { return this.directionsCommand; }
            set { this.SetProperty(ref this.directionsCommand, value); }
        }

        public ICommand NearbyCommand
        {
            get { return this.nearbyCommand; }
            set { this.SetProperty(ref this.nearbyCommand, value); }
        }

        public ICommand SearchResultsFeedbackCommand
        {
            get { return this.searchResultsFeedbackCommand; }
            set { this.SetProperty(ref this.searchResultsFeedbackCommand, value); }
        }

        public virtual PlaceType Kind
        {
            get { return this.kind; }
            protected set { this.SetProperty(ref this.kind, value); }
        }

        /// <summary>
        /// Automation id of the place's UI element: its kind and index, e.g. "Location_2".
        /// </summary>
        public virtual string AutomationID
        {
            get { return string.Format(CultureInfo.InvariantCulture, "{0}_{1}", this.Kind, this.Index); }
        }

        /// <summary>
        /// Name read out by screen readers; the place's Name until another text is set.
        /// </summary>
        public string AutomationName
        {
            get { return this.automationName ?? this.Name; }
            set { this.SetProperty(ref this.automationName, value); }
        }

        public string AutomationHelpText
        {
            get { return this.automationHelpText; }
            set { this.SetProperty(ref this.automationHelpText, value); }
        }

        /// <summary>
        /// Whether the place stays on the map when the results change (custom pins do).
        /// </summary>
        public virtual bool IsPinnedToMap
        {
            get { return false; }
        }

        /// <summary>
        /// Set once the details of the place have been requested, so they are not asked again.
        /// </summary>
        public bool IsAlreadyEnhanced
        {
            get { return this.isAlreadyEnhanced; }
            set { this.SetProperty(ref this.isAlreadyEnhanced, value); }
        }

        /// <summary>
        /// Sets the text read for the place's pin flyout: its one-based number in the result list
        /// and its name, e.g. "1. Seattle".
        /// </summary>
        public virtual void CalculatePinFlyoutLabelText()
        {
            this.AutomationName = string.Format(CultureInfo.CurrentCulture, "{0}. {1}", this.Index + 1, this.Name);
        }

        /// <summary>
        /// Writes the place into ret (a new object when null) and adds ret to root under name when
        /// both are given. Subclasses add their own fields after calling the base.
        /// </summary>
        /// <returns>the object written</returns>
        public virtual JsonObject Serialize(string name = null, JsonObject root = null, JsonObject ret = null)
        {
            if (ret == null)
            {
                ret = new JsonObject();
            }

            this.Name.Serialize("Name", ret);
            this.OriginalName.Serialize("OriginalName", ret);
            this.Index.Serialize("Index", ret);
            this.Kind.Serialize("Kind", ret);
            if (this.LatLong != null)
            {
                this.LatLong.Serialize("LatLong", ret);
            }

            if (this.RoutableLatLong != null)
            {
                this.RoutableLatLong.Serialize("RoutableLatLong", ret);
            }

            if (root != null && !name.IsNullOrWhiteSpace())
            {
                root.SetNamedValue(name, ret);
            }

            return ret;
        }

        /// <summary>
        /// Reads the fields written by Serialize into this place, from root itself when name is
        /// null, else from root's object under name. Missing keys leave the fields as they are.
        /// </summary>
        /// <returns>this place</returns>
        public Place DeserializePlace(string name, JsonObject root)
        {
            JsonObject json = name == null ? root : root.GetObject(name);
            if (json == null)
            {
                return this;
            }

            if (json.ContainsKey("Name"))
            {
                this.Name = json.GetString("Name");
            }

            if (json.ContainsKey("OriginalName"))
            {
                this.OriginalName = json.GetString("OriginalName");
            }

            if (json.ContainsKey("Index"))
            {
                this.Index = (int)JsonHelper.GetNumber(json, "Index", this.Index);
            }

            PlaceType storedKind;
            if (Enum.TryParse(json.GetString("Kind"), out storedKind))
            {
                this.Kind = storedKind;
            }

            if (json.ContainsKey("LatLong"))
            {
                this.LatLong = GeoPoint.Deserialize(JsonHelper.GetObject(json, "LatLong"));
            }

            if (json.ContainsKey("RoutableLatLong"))
            {
                this.RoutableLatLong = GeoPoint.Deserialize(JsonHelper.GetObject(json, "RoutableLatLong"));
            }

            return this;
        }

        /// <summary>
        /// Reads the place as DeserializePlace does; subclasses override it to read their own
        /// fields too.
        /// </summary>
        public virtual Place Deserialize(string name, JsonObject root)
        {
            return this.DeserializePlace(name, root);
        }
    }
}
