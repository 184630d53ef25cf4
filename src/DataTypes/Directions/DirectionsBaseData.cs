/*
 * Models the steps of a route's itinerary: an abstract step type carrying the fields every step
 * shares, a driving step that adds the roads it follows, a walking step, and the road record
 * itself. Each class saves itself to a JsonObject by letting its base class write first and then
 * adding its own keys to the object it gets back, and reads itself back in the same base-first
 * order. CreateForKind turns a stored Kind string into an empty instance of the matching class, so
 * a saved itinerary can be rebuilt as the right types before each one reads its own fields.
 */
using System;
using System.Collections.Generic;
using Utils;
using Windows.Data.Json;

namespace DataTypes.Directions
{
    /// <summary>
    /// A step of a route's itinerary, shown in the directions list and as a pin: what to do
    /// (Instruction, Maneuver), how far and how long it goes (Distance in the unit of the query,
    /// Duration in seconds) and the hints and warnings for it.
    /// </summary>
    public abstract class DirectionsBaseData : Place
    {
        private StepType stepType;
        private string instruction;
        private double distance;
        private double duration;
        private string maneuver;
        private string hint;
        private string warning;

        protected DirectionsBaseData(PlaceType kind)
            : base(kind)
        {
        }

        public StepType StepType
        {
            get { return this.stepType; }
            set { this.SetProperty(ref this.stepType, value); }
        }

        public string Instruction
        {
            get { return this.instruction; }
            set { this.SetProperty(ref this.instruction, value); }
        }

        public double Distance
        {
            get { return this.distance; }
            set { this.SetProperty(ref this.distance, value); }
        }

        public double Duration
        {
            get { return this.duration; }
            set { this.SetProperty(ref this.duration, value); }
        }

        public string Maneuver
        {
            get { return this.maneuver; }
            set { this.SetProperty(ref this.maneuver, value); }
        }

        public string Hint
        {
            get { return this.hint; }
            set { this.SetProperty(ref this.hint, value); }
        }

        public string Warning
        {
            get { return this.warning; }
            set { this.SetProperty(ref this.warning, value); }
        }

        /// <summary>
        /// Raises a change of Distance without changing it, so its text is formatted again (after
        /// the distance unit changed).
        /// </summary>
        public void ForceDistanceValueRebind()
        {
            this.OnPropertyChanged("Distance");
        }

        public override JsonObject Serialize(string name = null, JsonObject root = null, JsonObject ret = null)
        {
            // The base class writes the Place fields and hands back the object to add to, so the
            // step keys go into that same object beside them.
            ret = base.Serialize(name, root, ret);
            this.StepType.Serialize("StepType", ret);
            this.Instruction.Serialize("Instruction", ret);
            this.Distance.Serialize("Distance", ret);
            this.Duration.Serialize("Duration", ret);
            this.Maneuver.Serialize("Maneuver", ret);
            this.Hint.Serialize("Hint", ret);
            this.Warning.Serialize("Warning", ret);
            return ret;
        }

        public override Place Deserialize(string name, JsonObject root)
        {
            this.DeserializePlace(name, root);
            // With no name the step's fields are read from root itself, which is how
            // Route.Deserialize calls it for each itinerary entry; with a name they are read from
            // the object nested under that key.
            JsonObject json = name == null ? root : root.GetObject(name);
            if (json != null)
            {
                StepType storedStepType;
                // A missing or unreadable StepType leaves the property as it was, which for a new
                // step is Maneuver, the enum's first value; an alias such as Beginning parses to
                // the value it repeats, here Start.
                if (Enum.TryParse(json.GetString("StepType"), out storedStepType))
                {
                    this.StepType = storedStepType;
                }

                this.Instruction = json.GetString("Instruction");
                // An absent Distance or Duration gives the 0 fallback passed here.
                this.Distance = JsonHelper.GetNumber(json, "Distance", 0);
                this.Duration = JsonHelper.GetNumber(json, "Duration", 0);
                this.Maneuver = json.GetString("Maneuver");
                this.Hint = json.GetString("Hint");
                this.Warning = json.GetString("Warning");
            }

            return this;
        }

        /// <summary>
        /// An empty step of the class that the stored Kind names; a plain Place for other kinds.
        /// </summary>
        internal static Place CreateForKind(string kind)
        {
            PlaceType placeType;
            // When kind does not parse, placeType keeps the default PlaceType value and still goes
            // through the switch below.
            Enum.TryParse(kind, out placeType);
            // The instance returned is empty; the caller fills it by calling Deserialize on it,
            // and because Deserialize is virtual the override of the chosen class runs, so a
            // DrivingData also reads its RoadInfo.
            switch (placeType)
            {
                case PlaceType.DrivingDirectionsData:
                    return new DrivingData();
                case PlaceType.WalkingDirectionsData:
                    return new WalkingData();
                case PlaceType.TransitBusData:
                    return new TransitBusData();
                case PlaceType.TransitWalkData:
                    return new TransitWalkData();
                default:
                    return new Place();
            }
        }
    }

    /// <summary>
    /// A driving step, with the roads it follows.
    /// </summary>
    public class DrivingData : DirectionsBaseData
    {
        private List<RoadInfo> roadInfo;

        public DrivingData()
            : base(PlaceType.DrivingDirectionsData)
        {
        }

        public List<RoadInfo> RoadInfo
        {
            get { return this.roadInfo; }
            set { this.SetProperty(ref this.roadInfo, value); }
        }

        public override JsonObject Serialize(string name = null, JsonObject root = null, JsonObject ret = null)
        {
            ret = base.Serialize(name, root, ret);
            // A null RoadInfo writes no key, so reading it back leaves RoadInfo null; an empty
            // list writes an empty array and reads back as an empty list.
            if (this.RoadInfo != null)
            {
                JsonArray roads = new JsonArray();
                foreach (RoadInfo road in this.RoadInfo)
                {
                    roads.Add(road.Serialize());
                }

                ret.SetNamedValue("RoadInfo", roads);
            }

            return ret;
        }

        public override Place Deserialize(string name, JsonObject root)
        {
            // The base call restores the Place and step fields first; the roads are then read from
            // the same object, found by the same name-or-root rule.
            base.Deserialize(name, root);
            JsonObject json = name == null ? root : root.GetObject(name);
            JsonArray roads = JsonHelper.GetArray(json, "RoadInfo");
            if (roads != null)
            {
                this.RoadInfo = new List<RoadInfo>();
                foreach (IJsonValue road in roads)
                {
                    // The type is named through its namespace because inside this class the bare
                    // name RoadInfo binds to the List property, which has no Deserialize.
                    this.RoadInfo.Add(Directions.RoadInfo.Deserialize(road.GetObject()));
                }
            }

            return this;
        }
    }

    /// <summary>
    /// A walking step.
    /// </summary>
    public class WalkingData : DirectionsBaseData
    {
        public WalkingData()
            : base(PlaceType.WalkingDirectionsData)
        {
        }
    }

    /// <summary>
    /// A road of a driving step: its names (null when it has none) and its kind.
    /// </summary>
    public class RoadInfo
    {
        public List<string> Name { get; set; }

        public string Type { get; set; }

        internal JsonObject Serialize()
        {
            JsonObject ret = new JsonObject();
            // A null Name writes no key and reads back as null, keeping a road without names apart
            // from one with an empty list.
            if (this.Name != null)
            {
                JsonArray names = new JsonArray();
                foreach (string name in this.Name)
                {
                    // A null entry is written as an empty string, so it reads back as an empty
                    // string, not null.
                    names.Add(JsonValue.CreateStringValue(name ?? string.Empty));
                }

                ret.SetNamedValue("Name", names);
            }

            this.Type.Serialize("Type", ret);
            return ret;
        }

        internal static RoadInfo Deserialize(JsonObject json)
        {
            RoadInfo road = new RoadInfo() { Type = json.GetString("Type") };
            JsonArray names = JsonHelper.GetArray(json, "Name");
            if (names != null)
            {
                road.Name = new List<string>();
                foreach (IJsonValue name in names)
                {
                    road.Name.Add(name.GetString());
                }
            }

            return road;
        }
    }
}
