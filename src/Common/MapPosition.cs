namespace Map.Common
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// A position on the map with its accuracy radius in meters, the label shown for it and the
    /// kind of accuracy. LocationManager keeps a list of raw system positions, each paired with
    /// the position that replaces it, and saves both in their encoded string form.
    /// </summary>
    public class MapPosition
    {
        /// <summary>
        /// Separates the values of the encoded string. The label is escaped, so neither this nor
        /// LocationManager's pair separator '|' can occur inside an encoded position.
        /// </summary>
        private const char EncodedValueSeparator = ',';

        public MapPosition(double latitude, double longitude, double accuracy, string label, AccuracyType accuracyKind)
        {
            this.Position = new global::Utils.GeoPoint() { Latitude = latitude, Longitude = longitude };
            this.Accuracy = accuracy;
            this.Label = label;
            this.AccuracyKind = accuracyKind;
        }

        public MapPosition(global::Utils.GeoPoint position, double accuracy, string label, AccuracyType accuracyKind)
            : this(position.Latitude, position.Longitude, accuracy, label, accuracyKind)
        {
        }

        public MapPosition(Bing.Maps.Location location, double accuracy, string label, AccuracyType accuracyKind)
            : this(location.Latitude, location.Longitude, accuracy, label, accuracyKind)
        {
        }

        public global::Utils.GeoPoint Position { get; private set; }

        /// <summary>
        /// Radius in meters around Position in which the real position lies.
        /// </summary>
        public double Accuracy { get; private set; }

        public AccuracyType AccuracyKind { get; private set; }

        public string Label { get; set; }

        /// <summary>
        /// "latitude,longitude,accuracy,kind,label" in the invariant culture, with the label
        /// escaped as URI data, e.g. "39.9,116.4,30,EXACT,Main%20St%2C%20Beijing".
        /// </summary>
        public string ToEncodedString()
        {
            return string.Format(
                CultureInfo.InvariantCulture,
                "{1:R}{0}{2:R}{0}{3:R}{0}{4}{0}{5}",
                EncodedValueSeparator,
                this.Position.Latitude,
                this.Position.Longitude,
                this.Accuracy,
                this.AccuracyKind,
                Uri.EscapeDataString(this.Label ?? string.Empty));
        }

        /// <summary>
        /// Reads a string written by ToEncodedString. A string without exactly five values, with a
        /// number that does not parse, a position out of range or an unknown kind gives false and
        /// a null position.
        /// </summary>
        public static bool TryParseEncodedMapPositionString(string encodedMapPosition, out MapPosition mapPosition)
        {
            mapPosition = null;
            if (string.IsNullOrEmpty(encodedMapPosition))
            {
                return false;
            }

            string[] values = encodedMapPosition.Split(EncodedValueSeparator);
            double latitude;
            double longitude;
            double accuracy;
            AccuracyType accuracyKind;
            if (values.Length != 5
                || !double.TryParse(values[0], NumberStyles.Float, CultureInfo.InvariantCulture, out latitude)
                || !double.TryParse(values[1], NumberStyles.Float, CultureInfo.InvariantCulture, out longitude)
                || !double.TryParse(values[2], NumberStyles.Float, CultureInfo.InvariantCulture, out accuracy)
                || !Enum.TryParse(values[3], false, out accuracyKind)
                || !Enum.IsDefined(typeof(AccuracyType), accuracyKind))
            {
                return false;
            }

            if (!Map.Utils.Helper.IsValidLatitude(latitude) || !Map.Utils.Helper.IsValidLongitude(longitude))
            {
                return false;
            }

            mapPosition = new MapPosition(latitude, longitude, accuracy, Uri.UnescapeDataString(values[4]), accuracyKind);
            return true;
        }

        /// <summary>
        /// Pairs a system position with the position that replaces it. A pair stored for the same
        /// place (see TryFindUserCorrectedLocationInList) is replaced, and when the list grows
        /// beyond maximumCount the oldest pairs are dropped. Without a system position there is
        /// nothing to pair, and the list is left as it is.
        /// </summary>
        public static void AddUserCorrectedLocationToList(MapPosition systemLocation, MapPosition userCorrectedLocation, ref List<Tuple<MapPosition, MapPosition>> userCorrectedLocationList, int maximumCount)
        {
            if (systemLocation == null || userCorrectedLocation == null)
            {
                return;
            }

            RemoveUserCorrectedLocationFromList(systemLocation, ref userCorrectedLocationList);
            userCorrectedLocationList.Add(new Tuple<MapPosition, MapPosition>(systemLocation, userCorrectedLocation));
            while (userCorrectedLocationList.Count > maximumCount)
            {
                userCorrectedLocationList.RemoveAt(0);
            }
        }

        /// <summary>
        /// Finds the position that replaces the given system position: that of the newest pair
        /// whose system position is at most its accuracy radius away from the given one. A null
        /// position or list finds nothing.
        /// </summary>
        public static bool TryFindUserCorrectedLocationInList(MapPosition currentMapPosition, out MapPosition userUpdatedLocation, ref List<Tuple<MapPosition, MapPosition>> userCorrectedLocationList)
        {
            userUpdatedLocation = null;
            if (currentMapPosition == null || userCorrectedLocationList == null)
            {
                return false;
            }

            for (int i = userCorrectedLocationList.Count - 1; i >= 0; i--)
            {
                if (userCorrectedLocationList[i].Item1.IsSamePlace(currentMapPosition))
                {
                    userUpdatedLocation = userCorrectedLocationList[i].Item2;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Removes the pairs that TryFindUserCorrectedLocationInList could find for the given
        /// system position. The list is created when it is null.
        /// </summary>
        public static void RemoveUserCorrectedLocationFromList(MapPosition systemLocation, ref List<Tuple<MapPosition, MapPosition>> userCorrectedLocationList)
        {
            if (userCorrectedLocationList == null)
            {
                userCorrectedLocationList = new List<Tuple<MapPosition, MapPosition>>();
            }

            if (systemLocation != null)
            {
                userCorrectedLocationList.RemoveAll(pair => pair.Item1.IsSamePlace(systemLocation));
            }
        }

        /// <summary>
        /// Empties the list; it stays an instance, since callers test it for null.
        /// </summary>
        public static void RemoveAllUserCorrectedLocationFromList(ref List<Tuple<MapPosition, MapPosition>> userCorrectedLocationList)
        {
            if (userCorrectedLocationList == null)
            {
                userCorrectedLocationList = new List<Tuple<MapPosition, MapPosition>>();
            }

            userCorrectedLocationList.Clear();
        }

        /// <summary>
        /// True when the other position lies within this position's accuracy radius, so that a
        /// new reading at the same place as a stored one is matched, e.g. a stored reading with
        /// accuracy 100 matches readings up to 100 m from it.
        /// </summary>
        private bool IsSamePlace(MapPosition other)
        {
            double distance = GeoMath.Distance(this.Position.Latitude, this.Position.Longitude, other.Position.Latitude, other.Position.Longitude);
            return distance >= 0 && distance <= Math.Max(this.Accuracy, 0);
        }
    }
}
