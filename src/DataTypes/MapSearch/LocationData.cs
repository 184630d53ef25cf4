using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Input;
using DataTypes.Favorites;
using Utils;
using Windows.Data.Json;

namespace DataTypes.MapSearch
{
    /// <summary>
    /// A location found by the geocoder: an address, a city, a region or a country, with what
    /// its details page shows (a map image, the weather of a city, nearby attractions).
    /// </summary>
    public class LocationData : FavoriteablePlace
    {
        /// <summary>
        /// Configuration key of the address that opens the weather app; its {0} and {1} are the
        /// latitude and longitude, its {2} the escaped name of the location.
        /// </summary>
        private const string WeatherAppUriKey = "WeatherAppUri";

        private Annotations notes;
        private BoundBox boundary;
        private string entityId;
        private string singleLineAddress;
        private List<string> multiLineAddress;
        private List<NearbyAttractionsData> nearbyAttractions;
        private ICommand detailsCommand;
        private ICommand feedbackCommand;
        private ICommand weatherCommand;
        private bool isGeoCoder;
        private bool isLocationApproximate;
        private string imageUri;
        private WeatherItemData weatherInfo;

        public override PlaceType Kind
        {
            get { return PlaceType.Location; }
        }

        /// <summary>
        /// The named entities the location is made of.
        /// </summary>
        public Annotations Notes
        {
            get
            {
                return this.notes;
            }

            set
            {
                if (this.SetProperty(ref this.notes, value) && this.singleLineAddress == null)
                {
                    this.OnPropertyChanged("SingleLineAddress");
                }
            }
        }

        /// <summary>
        /// The area of the location; null when the geocoder gave none.
        /// </summary>
        public BoundBox Boundary
        {
            get { return this.boundary; }
            set { this.SetProperty(ref this.boundary, value); }
        }

        public string EntityId
        {
            get { return this.entityId; }
            set { this.SetProperty(ref this.entityId, value); }
        }

        /// <summary>
        /// The address on one line: the text set, else the named entities of Notes formatted by
        /// the format of their country (LocationAddressFormatHelper).
        /// </summary>
        public string SingleLineAddress
        {
            get
            {
                if (this.singleLineAddress != null || this.notes == null)
                {
                    return this.singleLineAddress;
                }

                return LocationAddressFormatHelper.Instance.GetFormattedAddress(this.notes.NamedEntities, AddressFormatBase.AddressType.Smart);
            }

            set
            {
                if (this.SetProperty(ref this.singleLineAddress, value) && this.multiLineAddress == null)
                {
                    this.OnPropertyChanged("MultiLineAddress");
                }
            }
        }

        /// <summary>
        /// The address in lines: the lines set, else one line with SingleLineAddress; null when
        /// there is no address.
        /// </summary>
        public List<string> MultiLineAddress
        {
            get
            {
                if (this.multiLineAddress != null)
                {
                    return this.multiLineAddress;
                }

                string line = this.SingleLineAddress;
                return string.IsNullOrEmpty(line) ? null : new List<string> { line };
            }

            set
            {
                this.SetProperty(ref this.multiLineAddress, value);
            }
        }

        /// <summary>
        /// The attractions near an address, once the nearby request has answered.
        /// </summary>
        public List<NearbyAttractionsData> NearbyAttractions
        {
            get { return this.nearbyAttractions; }
            set { this.SetProperty(ref this.nearbyAttractions, value); }
        }

        public ICommand DetailsCommand
        {
            get { return this.detailsCommand; }
            set { this.SetProperty(ref this.detailsCommand, value); }
        }

        public ICommand FeedbackCommand
        {
            get { return this.feedbackCommand; }
            set { this.SetProperty(ref this.feedbackCommand, value); }
        }

        /// <summary>
        /// Opens the weather app at the location (BuildWeatherAppUri).
        /// </summary>
        public ICommand WeatherCommand
        {
            get { return this.weatherCommand; }
            set { this.SetProperty(ref this.weatherCommand, value); }
        }

        /// <summary>
        /// Whether the location is the answer of the geocoder rather than of the search.
        /// </summary>
        public bool IsGeoCoder
        {
            get { return this.isGeoCoder; }
            set { this.SetProperty(ref this.isGeoCoder, value); }
        }

        public bool IsLocationApproximate
        {
            get { return this.isLocationApproximate; }
            set { this.SetProperty(ref this.isLocationApproximate, value); }
        }

        /// <summary>
        /// Address of the map image of the details page.
        /// </summary>
        public string ImageUri
        {
            get { return this.imageUri; }
            set { this.SetProperty(ref this.imageUri, value); }
        }

        /// <summary>
        /// The weather of a city, once the weather request has answered.
        /// </summary>
        public WeatherItemData WeatherInfo
        {
            get { return this.weatherInfo; }
            set { this.SetProperty(ref this.weatherInfo, value); }
        }

        /// <summary>
        /// The label of the location's pin: its one-based number in the result list.
        /// </summary>
        public string PinLabel
        {
            get { return (this.Index + 1).ToString(CultureInfo.CurrentCulture); }
        }

        /// <summary>
        /// The address that opens the weather app at the location, from the format the
        /// configuration holds under WeatherAppUri; null without a position or a format, or
        /// when the result is not an absolute address.
        /// </summary>
        public Uri BuildWeatherAppUri()
        {
            string format = Map.Utils.Helper.GetConfigStringValue(WeatherAppUriKey, null);
            if (this.LatLong == null || string.IsNullOrWhiteSpace(format))
            {
                return null;
            }

            string text = string.Format(
                CultureInfo.InvariantCulture,
                format,
                this.LatLong.Latitude,
                this.LatLong.Longitude,
                Uri.EscapeDataString(this.Name ?? string.Empty));
            Uri uri;
            return Uri.TryCreate(text, UriKind.Absolute, out uri) ? uri : null;
        }

        /// <summary>
        /// Shows the attractions found near the location.
        /// </summary>
        public void UpdateNearbyDetails(List<NearbyAttractionsData> attractions)
        {
            this.NearbyAttractions = attractions;
        }

        /// <summary>
        /// Writes the place and the location's data: id, address, area and named entities.
        /// </summary>
        public override JsonObject Serialize(string name = null, JsonObject root = null, JsonObject ret = null)
        {
            ret = base.Serialize(name, root, ret);
            this.EntityId.Serialize("EntityId", ret);
            this.singleLineAddress.Serialize("SingleLineAddress", ret);
            SerializeStrings(this.multiLineAddress, "MultiLineAddress", ret);
            this.IsGeoCoder.Serialize("IsGeoCoder", ret);
            this.IsLocationApproximate.Serialize("IsLocationApproximate", ret);
            if (this.Boundary != null)
            {
                this.Boundary.Serialize("Boundary", ret);
            }

            if (this.Notes != null && this.Notes.NamedEntities != null)
            {
                JsonArray entities = new JsonArray();
                foreach (EntityItem entity in this.Notes.NamedEntities)
                {
                    JsonObject json = new JsonObject();
                    entity.EntityType.Serialize("EntityType", json);
                    JsonObject names = new JsonObject();
                    if (entity.NameList != null)
                    {
                        foreach (KeyValuePair<string, string> pair in entity.NameList)
                        {
                            pair.Value.Serialize(pair.Key, names);
                        }
                    }

                    json.SetNamedValue("NameList", names);
                    entities.Add(json);
                }

                ret.SetNamedValue("NamedEntities", entities);
            }

            return ret;
        }

        /// <summary>
        /// Reads what Serialize wrote, from root itself when name is null, else from root's
        /// object under name.
        /// </summary>
        public override Place Deserialize(string name, JsonObject root)
        {
            this.DeserializePlace(name, root);
            JsonObject json = name == null ? root : root.GetObject(name);
            if (json == null)
            {
                return this;
            }

            this.EntityId = json.GetString("EntityId");
            this.SingleLineAddress = json.GetString("SingleLineAddress");
            this.MultiLineAddress = DeserializeStrings("MultiLineAddress", json);
            this.IsGeoCoder = json.GetBool("IsGeoCoder", this.IsGeoCoder);
            this.IsLocationApproximate = json.GetBool("IsLocationApproximate", this.IsLocationApproximate);
            this.Boundary = BoundBox.Deserialize(json.GetObject("Boundary"));
            JsonArray entities = JsonHelper.GetArray(json, "NamedEntities");
            if (entities != null)
            {
                Annotations notes = new Annotations();
                foreach (IJsonValue value in entities)
                {
                    if (value.ValueType != JsonValueType.Object)
                    {
                        continue;
                    }

                    JsonObject entityJson = value.GetObject();
                    EntityItem entity = new EntityItem { EntityType = entityJson.GetString("EntityType") };
                    JsonObject names = entityJson.GetObject("NameList");
                    if (names != null)
                    {
                        foreach (string key in names.Keys)
                        {
                            entity.NameList.Add(new KeyValuePair<string, string>(key, names.GetString(key)));
                        }
                    }

                    notes.NamedEntities.Add(entity);
                }

                this.Notes = notes;
            }

            return this;
        }
    }
}
