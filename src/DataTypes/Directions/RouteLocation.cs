using Utils;

namespace DataTypes.Directions
{
    /// <summary>
    /// One end of a route: text the user typed (still to be searched for), a named place with
    /// coordinates, a business, or the user's current location. Empty and Current are shared
    /// instances; a location equals Empty when it is empty and Current when it stands for the
    /// current location, so copies of them compare like them.
    /// </summary>
    public class RouteLocation
    {
        private static readonly RouteLocation empty = new RouteLocation() { isEmpty = true, Type = LocationType.InputText, Name = string.Empty };

        private static readonly RouteLocation current = new RouteLocation() { Type = LocationType.Current };

        private static string currentLocationString = string.Empty;

        private string name;

        /// <summary>
        /// The location with nothing in it, the value of a blank field.
        /// </summary>
        public static RouteLocation Empty
        {
            get { return empty; }
        }

        /// <summary>
        /// The user's current location. Its coordinates are filled in when a route is asked for.
        /// </summary>
        public static RouteLocation Current
        {
            get { return current; }
        }

        /// <summary>
        /// The localized name shown for the current location, set once the resources are loaded.
        /// </summary>
        public static string CurrentLocationString
        {
            get { return currentLocationString; }
            set { currentLocationString = value ?? string.Empty; }
        }

        /// <summary>
        /// The text shown for the location. The current location always shows
        /// CurrentLocationString.
        /// </summary>
        public string Name
        {
            get { return this.Type == LocationType.Current ? CurrentLocationString : this.name; }
            set { this.name = value; }
        }

        public string Address { get; private set; }

        public string PhoneNumber { get; private set; }

        /// <summary>
        /// Null until the location is resolved to coordinates.
        /// </summary>
        public GeoPoint LatLong { get; set; }

        public LocationType Type { get; set; }

        public bool isEmpty { get; private set; }

        /// <summary>
        /// True for typed text, which has to be searched for before it can be routed.
        /// </summary>
        public bool isInput
        {
            get { return this.Type == LocationType.InputText; }
        }

        /// <summary>
        /// True when the name stands for a resolved place (the current location, a named place or
        /// a business) rather than for text being typed.
        /// </summary>
        public bool nameIsFixed
        {
            get { return this.Type != LocationType.InputText; }
        }

        /// <summary>
        /// Text typed for a location, to be searched for when the route is asked for.
        /// </summary>
        public static RouteLocation newInputLocation(string text, string address = null)
        {
            return new RouteLocation() { Type = LocationType.InputText, Name = text, Address = address };
        }

        /// <summary>
        /// A place known by name and coordinates.
        /// </summary>
        public static RouteLocation newNamedLocation(string name, double latitude, double longitude)
        {
            return new RouteLocation()
            {
                Type = LocationType.Coordinate,
                Name = name,
                LatLong = new GeoPoint() { Latitude = latitude, Longitude = longitude }
            };
        }

        /// <summary>
        /// A business, with the address and phone number that tell it apart from another place of
        /// the same name.
        /// </summary>
        public static RouteLocation newBusinessLocation(string name, string address, string phoneNumber, double latitude, double longitude)
        {
            return new RouteLocation()
            {
                Type = LocationType.Business,
                Name = name,
                Address = address,
                PhoneNumber = phoneNumber,
                LatLong = new GeoPoint() { Latitude = latitude, Longitude = longitude }
            };
        }

        /// <summary>
        /// A copy with its own coordinates, so filling in or changing the copy leaves this
        /// location as it is.
        /// </summary>
        public RouteLocation Clone()
        {
            RouteLocation copy = (RouteLocation)this.MemberwiseClone();
            if (this.LatLong != null)
            {
                copy.LatLong = new GeoPoint() { Latitude = this.LatLong.Latitude, Longitude = this.LatLong.Longitude };
            }

            return copy;
        }

        /// <summary>
        /// Equals stays identity, unlike ==: the model stores a location only when it is another
        /// instance, so a filled-in copy of Current still replaces Current there.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// True for the same instance, and for two locations that both stand for the current
        /// location or are both empty, so a copy of Empty or Current compares like it.
        /// </summary>
        public static bool operator ==(RouteLocation left, RouteLocation right)
        {
            if (object.ReferenceEquals(left, right))
            {
                return true;
            }

            if (object.ReferenceEquals(left, null) || object.ReferenceEquals(right, null))
            {
                return false;
            }

            return (left.Type == LocationType.Current && right.Type == LocationType.Current)
                || (left.isEmpty && right.isEmpty);
        }

        public static bool operator !=(RouteLocation left, RouteLocation right)
        {
            return !(left == right);
        }
    }
}
