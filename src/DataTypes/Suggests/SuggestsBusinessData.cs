using System.Collections.Generic;
using DataTypes.MapSearch;
using Utils;
using Windows.Data.Json;

namespace DataTypes.Suggests
{
    /// <summary>
    /// A business or event suggested by the nearby search. EntityType tells which ("YPID" for a
    /// business, "EventId" for an event); Annotations are the personal notes shown with it.
    /// </summary>
    public class SuggestsBusinessData : BusinessData
    {
        private string entityType;
        private string description;
        private string imageUrl;
        private string locationTemplate;
        private string geoFence;
        private string actionURI_K;
        private List<string> annotations;
        private bool checkedForTuneRemoval;

        /// <summary>
        /// Whether personal annotations are turned off (by the market's configuration); while it
        /// is set, Annotations stay empty.
        /// </summary>
        public static bool BlockAnnotationsParsing { get; set; }

        public string EntityType
        {
            get { return this.entityType; }
            set { this.SetProperty(ref this.entityType, value); }
        }

        /// <summary>
        /// The text shown under the name; for an event, its date.
        /// </summary>
        public string Description
        {
            get { return this.description; }
            set { this.SetProperty(ref this.description, value); }
        }

        public string ImageUrl
        {
            get { return this.imageUrl; }
            set { this.SetProperty(ref this.imageUrl, value); }
        }

        public string LocationTemplate
        {
            get { return this.locationTemplate; }
            set { this.SetProperty(ref this.locationTemplate, value); }
        }

        public string GeoFence
        {
            get { return this.geoFence; }
            set { this.SetProperty(ref this.geoFence, value); }
        }

        public string ActionURI_K
        {
            get { return this.actionURI_K; }
            set { this.SetProperty(ref this.actionURI_K, value); }
        }

        /// <summary>
        /// The personal notes on the suggestion, e.g. which friends liked it; null while
        /// BlockAnnotationsParsing is set.
        /// </summary>
        public List<string> Annotations
        {
            get { return this.annotations; }
            set { this.SetProperty(ref this.annotations, BlockAnnotationsParsing ? null : value); }
        }

        /// <summary>
        /// Whether the user marked the suggestion to be removed from the suggestions.
        /// </summary>
        public bool CheckedForTuneRemoval
        {
            get { return this.checkedForTuneRemoval; }
            set { this.SetProperty(ref this.checkedForTuneRemoval, value); }
        }

        /// <summary>
        /// Writes the business and the suggestion's own data.
        /// </summary>
        public override JsonObject Serialize(string name = null, JsonObject root = null, JsonObject ret = null)
        {
            ret = base.Serialize(name, root, ret);
            this.EntityType.Serialize("EntityType", ret);
            this.Description.Serialize("Description", ret);
            this.ImageUrl.Serialize("ImageUrl", ret);
            SerializeStrings(this.Annotations, "Annotations", ret);
            return ret;
        }

        /// <summary>
        /// Reads what Serialize wrote.
        /// </summary>
        public override Place Deserialize(string name, JsonObject root)
        {
            base.Deserialize(name, root);
            JsonObject json = name == null ? root : root.GetObject(name);
            if (json != null)
            {
                this.EntityType = json.GetString("EntityType");
                this.Description = json.GetString("Description");
                this.ImageUrl = json.GetString("ImageUrl");
                this.Annotations = DeserializeStrings("Annotations", json);
            }

            return this;
        }
    }
}
