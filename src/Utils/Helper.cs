namespace Map.Utils
{
    using global::Utils;
    using Bing.Maps;
    using Bing.Maps.Traffic;
    using Platform;
    using Platform.Configuration;
    using Platform.Globalization;
    using Platform.Networking;
    using Platform.Utilities;
    using Search;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using Utils;
    using Windows.ApplicationModel;
    using Windows.Data.Json;
    using Windows.Data.Xml.Dom;
    using Windows.Globalization;
    using Windows.Storage;
    using Windows.Storage.Streams;
    using Windows.System;
    using Windows.System.UserProfile;
    using Windows.UI.Core;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Media;

    public static class Helper
    {
        #region field utils

        private static Lazy<bool> isChineseMarket;

        public static Lazy<bool> BdiGeocode;
        public static Lazy<bool> DisallowMePoiReverseGeocoding;
        public static Lazy<bool> IsAttributionEnabled;
        public static Lazy<bool> IsDirectionEnabled;
        public static Lazy<bool> IsDragPreviewEnabled;
        public static Lazy<bool> IsHideTransitStaticImagesEnabled;
        public static Lazy<bool> IsMapStyleEnabled;
        public static Lazy<bool> IsNearbyEnabled;
        public static Lazy<bool> IsNearbyAttractionsEnabled;
        public static Lazy<bool> IsPersonalAnnotationsEnabled;
        public static Lazy<bool> IsLocalScoutEnabled;
        public static Lazy<bool> IsLocalScoutEventsEnabled;
        public static Lazy<bool> IsLocalScoutOpenNowEnabled;
        public static Lazy<bool> IsAuthenticationEnabled;
        public static Lazy<bool> IsFacebookLoginEnabled;
        public static Lazy<bool> IsNoDrivingDirectionEnabled;
        public static Lazy<bool> IsNoDrivingDirectionOptForHwayEnabled;
        public static Lazy<bool> IsNoDrivingDirectionOptForTollEnabled;
        public static Lazy<bool> IsNoWalkingDirectionEnabled;
        public static Lazy<bool> IsOneBoxSearch;
        public static Lazy<bool> IsTrafficEnabled;
        public static Lazy<bool> IsTransitDirectionEnabled;
        public static Lazy<bool> IsTwoBoxSearch;

        private static readonly Lazy<bool> IsMetric;
        private static readonly Lazy<string> NumberInstallationId;
        private static readonly string[] RtlLangs;

        #endregion

        static Helper()
        {
            IsMetric = new Lazy<bool>(() =>
            {
                string homeRegion = GlobalizationPreferences.HomeGeographicRegion;
                // "gb" is treated as non-metric before RegionInfo is consulted. If RegionInfo
                // rejects the code, the catch below falls back to metric.
                if (string.Compare(homeRegion, "gb", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return false;
                }

                GeographicRegion region = new GeographicRegion(homeRegion);
                try
                {
                    RegionInfo regionInfo = new RegionInfo(region.CodeTwoLetter);
                    return regionInfo.IsMetric;
                }
                catch
                {
                    return true;
                }
            }, true);

            NumberInstallationId = new Lazy<string>(() =>
            {
                string installationId = Platform.Process.Instance.InstallationId;
                StringBuilder builder = new StringBuilder();
                for (int i = 0; i < installationId.Length / 2; i++)
                {
                    // Each pair of hex characters becomes a zero-padded three-digit decimal
                    // number. For example, "ff0a" gives "255" + "010" = "255010". An odd trailing
                    // character is dropped.
                    int value = int.Parse(installationId.Substring(2 * i, 2), NumberStyles.HexNumber);
                    builder.Append(string.Format("{0:000}", value));
                }

                return builder.ToString();
            }, true);

            RtlLangs = new string[] { "ar", "dv", "fa", "he", "ku-Arab", "pa-Arab", "prs", "ps", "sd-Arab", "syr", "ug", "ur", "qps-plocm" };

            // The static constructor fills every public switch, so none of them is null before
            // first use. ResetMarketFeatures replaces them later with fresh, not-yet-evaluated
            // instances.
            ResetMarketFeatures();
        }

        #region Functions Utility

        /// <summary>
        /// This function wraps html code in order to display small custom controls
        /// with web view
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string AddHtmlHeader(string str)
        {
            return "<html><body><div id=\"htmlFragment\" style=\"width: 500px;background-color:#f2f2f2;padding: 1px 15px 20px 15px;margin-bottom:40px; font-family:'Segoe UI Semilight'\">" + str + "</div></body></html>";
        }

        /// <summary>
        /// Adds standard request parameters to the dictionary
        /// </summary>
        /// <param name="parameters">Dictionary to add parameters to</param>
        public static void AddVERequestParameters(Dictionary<string, string> parameters)
        {
            parameters.Add("key", App.Current.Model.SearchParameters.Key);

            string culture = GlobalizationPreferences.Languages[0];
            if (!culture.IsNullOrEmpty())
            {
                parameters.Add("c", culture);
            }

            if (App.Current.Model.AppRegion != null)
            {
                parameters.Add("ur", GetISOFromRegionCode(App.Current.Model.AppRegion.TwoLetterCode));
            }
        }

        /// <summary>
        /// Checks if two locations are the same
        /// </summary>
        /// <param name="first">first location</param>
        /// <param name="second">second location</param>
        /// <returns>True if the two locations are the same otherwise false</returns>
        public static bool AreLocationsEqual(Location first, Location second)
        {
            // Exact floating-point equality is used, so locations that differ by rounding alone
            // are not equal.
            return (first.Latitude == second.Latitude && first.Longitude == second.Longitude);
        }

        /// <summary>
        /// Checks whether a location is within the current bounding box
        /// </summary>
        /// <param name="point">location to check</param>
        /// <returns>true if the location is within the current bounding box
        /// otherwise false</returns>
        public static bool CheckIfLocationIsWithinCurrentBoundBox(Location point)
        {
            // A null point is reported as outside the map bounds instead of throwing.
            if (point == null)
            {
                return false;
            }

            LocationRect locRect = App.Current.Model.HighFrequencyModel.MapBounds;

            return locRect.Contains(point);
        }

        /// <summary>
        /// Converts the distance in miles/kilometers in a string that contains the distance value and the appropriate
        /// dimension (ft, m, mi, km).
        /// </summary>
        /// <param name="travelDistance">Distance in Km/miles.</param>
        /// <param name="unit">Unit of distance to return</param>
        /// <param name="abbreviated">Whether or not the unit of distance should be abbreviated</param>
        /// <returns>Returns a string with the distance in miles/kilometers.</returns>
        public static string ConvertFormattedDistance(double travelDistance, DataTypes.Directions.DistanceUnit unit, bool abbreviated = true)
        {
            double factor = GetDistanceConversionFactor(unit);
            // The value is rounded to two decimals only to test the 0.1 threshold. Above it, the
            // value is shown rounded to one decimal in km or mi. For example, 0.25 km shows as
            // "0.3" with the kilometer unit.
            double adjustedTravelDistance = Math.Round(travelDistance * factor, 2);

            string dimension;
            if (adjustedTravelDistance > 0.1)
            {
                adjustedTravelDistance = Math.Round(travelDistance * factor, 1);
                if (abbreviated)
                {
                    dimension = unit == DataTypes.Directions.DistanceUnit.Km ? Common.ResourceManager.Instance.Kilometer : Common.ResourceManager.Instance.Mile;
                }
                else
                {
                    // The singular unit name is used only when the rounded value is exactly 1.
                    // Otherwise the plural is used.
                    if (adjustedTravelDistance == 1)
                    {
                        dimension = unit == DataTypes.Directions.DistanceUnit.Km ? Common.ResourceManager.Instance.KilometerNonAbbreviated : Common.ResourceManager.Instance.MileNonAbbreviated;
                    }
                    else
                    {
                        dimension = unit == DataTypes.Directions.DistanceUnit.Km ? Common.ResourceManager.Instance.KilometersNonAbbreviated : Common.ResourceManager.Instance.MilesNonAbbreviated;
                    }
                }
            }
            else if (travelDistance > 0)
            {
                double distInKm = travelDistance * factor;
                // 1000 metres per kilometre and 5280 feet per mile. For example, 0.05 km gives 50
                // m, and 0.01 mi gives 53 ft.
                adjustedTravelDistance = unit == DataTypes.Directions.DistanceUnit.Km ? Math.Round(distInKm * 1000) : Math.Round(distInKm * 5280);
                if (abbreviated)
                {
                    dimension = unit == DataTypes.Directions.DistanceUnit.Km ? Common.ResourceManager.Instance.Meter : Common.ResourceManager.Instance.Foot;
                }
                else
                {
                    if (adjustedTravelDistance == 1)
                    {
                        dimension = unit == DataTypes.Directions.DistanceUnit.Km ? Common.ResourceManager.Instance.MeterNonAbbreviated : Common.ResourceManager.Instance.FootNonAbbreviated;
                    }
                    else
                    {
                        dimension = unit == DataTypes.Directions.DistanceUnit.Km ? Common.ResourceManager.Instance.MetersNonAbbreviated : Common.ResourceManager.Instance.FeetNonAbbreviated;
                    }
                }
            }
            else
            {
                return string.Empty;
            }

            return string.Format(Common.ResourceManager.Instance.DirectionsDistanceUnitsOnly, adjustedTravelDistance, dimension);
        }

        /// <summary>
        /// Converts phone number to "tel:" based string.
        /// </summary>
        /// <param name="phone">Original string.</param>
        /// <returns>The converted string.</returns>
        public static string ConvertToTelString(string phone)
        {
            // Bidi marks are removed before the empty check, so a string made only of marks is
            // returned as empty and no URI is built.
            phone = BiDiHelper.RemoveFlowChars(phone);

            if (phone.IsNullOrEmpty())
            {
                return phone;
            }

            // Parentheses, dashes, dots and whitespace are removed. For example, "(12) 34-56"
            // becomes "tel:123456". Other characters, such as '+', are kept.
            string phoneStr = Regex.Replace(phone, "[\\(\\)\\-\\.\\s]", string.Empty);

            return string.Format(CultureInfo.InvariantCulture, "tel:{0}", phoneStr);
        }

        /// <summary>
        /// Create polyline for each segement in route.
        /// </summary>
        /// <param name="route">Original route.</param>
        /// <returns>List of polylines with different style to rendering transit directions. </returns>
        public static List<DataTypes.Directions.IMapPolyline> CreateTransitPolyLine(DataTypes.Directions.Route route)
        {
            List<DataTypes.Directions.IMapPolyline> polylines = new List<DataTypes.Directions.IMapPolyline>();
            foreach (DataTypes.Directions.SegmentType segment in route.LineSegmentIndex)
            {
                int startIndex = segment.StartIndexKey;
                int endIndex = segment.EndIndexKey;
                List<Location> locDesc = new List<Location>();

                // The end index is inclusive, so a segment covering indexes 3 to 5 adds three
                // points. It also shares its end point with a following segment that starts at 5.
                for (int i = startIndex; i < endIndex + 1; i++)
                {
                    GeoPoint currentPoint = route.RouteLine[i];
                    locDesc.Add(new Location(currentPoint.Latitude, currentPoint.Longitude));
                }

                polylines.Add(new MapPolyline(Common.Constants.ROUTE_LINE_COLOR, locDesc, segment.Solid));
            }

            return polylines;
        }

        /// <summary>
        /// Delete the specified file
        /// </summary>
        /// <param name="filename">The name of the file including extension</param>
        public static async void DeleteFile(string filename)
        {
            try
            {
                // A missing file makes GetFileAsync throw, and the catch treats that as nothing to
                // delete.
                StorageFile storageFile = await ApplicationData.Current.LocalFolder.GetFileAsync(filename);
                if (storageFile != null)
                {
                    await storageFile.DeleteAsync();
                }
            }
            catch (Exception) // no such file. keep going.
            {
            }
        }

        /// <summary>
        /// Check if driving and transit are too close together
        /// </summary>
        /// <param name="p1">location one</param>
        /// <param name="p2">location two</param>
        /// <returns>boolean</returns>
        public static bool DrivingAndTransitTooClose(GeoPoint p1, GeoPoint p2)
        {
            // The distance is measured in degrees of latitude and longitude, not metres, so the
            // same threshold covers different ground lengths at different latitudes.
            double x = p1.Latitude - p2.Latitude;
            double y = p1.Longitude - p2.Longitude;
            double distance = Math.Sqrt((y * y) + (x * x));

            // Both bounds are exclusive: points closer than 5e-05 degrees, or at least 0.001
            // degrees apart, are not reported. The lower bound matches the inclusive limit in
            // WalkingTooClose.
            return distance > 5e-05 && distance < 0.001;
        }

        /// <summary>
        /// Escapes reserved characters in a string to be valid in a
        /// Url
        /// </summary>
        /// <param name="text">Text to be escaped</param>
        /// <returns>An escaped Url substring
        /// </returns>
        public static string EncodeTextInUrl(this string text)
        {
            return WebUtility.UrlEncode(text);
        }

        /// <summary>
        /// Escapes reserved characters in a string to be valid in a
        /// Url
        /// </summary>
        /// <param name="text">Text to be escaped</param>
        /// <returns>An escaped url substring</returns>
        public static string EncodeUrl(string text)
        {
            return Uri.EscapeUriString(text);
        }

        /// <summary>
        /// Converts a string into a dictionary of condition + value
        /// Assumes that params are in key=value format
        /// Unchecked exceptions are hidden from consumers
        /// ",", "&amp;", "=", "?" or " " are considered delimiters
        /// </summary>
        /// <param name="query">query string to parse</param>
        /// <returns>A populated dictionary</returns>
        public static Dictionary<string, string> ParseUrlQueryString(string query)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();

            // Pairs are split only on '&'. Within a pair only the first two '='-separated pieces
            // are used, so "a=b=c" stores "b" under "a".
            string[] pairs = query.Split('&');
            foreach (string pair in pairs)
            {
                string[] parts = pair.Split('=');

                if (parts.Length > 0)
                {
                    string key = parts[0].Trim(new[] { '?', ' ' });
                    string val = parts.Length >= 2 ? parts[1].Trim() : string.Empty;
                    if (!key.IsNullOrEmpty())
                    {
                        //Leave only the lower cased string for keys
                        key = key.ToLowerInvariant();
                        // Keys are compared in lower case, and the first occurrence of a key wins.
                        // A later duplicate is ignored and does not throw.
                        if (!dictionary.ContainsKey(key))    //To avoid crashes for duplicate keys
                        {
                            // Only values are URL-decoded. Keys are stored as they appear, apart
                            // from trimming and lower-casing.
                            dictionary.Add(key.ToLowerInvariant(), WebUtility.UrlDecode(val));
                        }
                    }
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Find the children of a specific parent element
        /// </summary>
        /// <typeparam name="T">DependencyObject type</typeparam>
        /// <param name="parent">The parent</param>
        /// <param name="childName">The child name</param>
        /// <returns>The specific child</returns>
        public static T FindChild<T>(DependencyObject parent, string childName)
           where T : DependencyObject
        {
            // Confirm parent and childName are valid. 
            if (parent == null || string.IsNullOrEmpty(childName))
            {
                return null;
            }

            T foundChild = null;

            // The search is depth-first in child order and returns the first element that has both
            // the requested type and the requested name.
            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                // If the child is not of the request child type child
                T childType = child as T;
                // Children of another type are still searched, so a match can be nested below
                // elements of any type.
                if (childType == null)
                {
                    // recursively drill down the tree
                    foundChild = FindChild<T>(child, childName);

                    // If the child is found, break so we do not overwrite the found child. 
                    if (foundChild != null)
                    {
                        break;
                    }
                }
                else
                {
                    // If the child's name is set for search
                    FrameworkElement frameworkElement = child as FrameworkElement;
                    if (frameworkElement != null && frameworkElement.Name == childName)
                    {
                        // if the child's name is of the request name
                        foundChild = (T)child;
                        break;
                    }
                    else
                    {
                        // recursively drill down the tree
                        foundChild = FindChild<T>(child, childName);

                        // If the child is found, break so we do not overwrite the found child. 
                        if (foundChild != null)
                        {
                            break;
                        }
                    }
                }
            }

            return foundChild;
        }

        /// <summary>
        /// Format Latitude and Longitude order string
        /// </summary>
        /// <param name="lat">latitude</param>
        /// <param name="lon">longitude</param>
        /// <param name="connectString">used to connect Latitude with Longitude</param>
        /// <returns>string of latitude and longitude</returns>
        public static string FormatLatLonString(double lat, double lon, string connectString)
        {
            string latString = lat.ToString(Common.Constants.DOUBLE_VALUE_STRING_FORMAT, CultureInfo.InvariantCulture);
            string lonString = lon.ToString(Common.Constants.DOUBLE_VALUE_STRING_FORMAT, CultureInfo.InvariantCulture);
            return string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", latString, connectString, lonString);
        }

        /// <summary>
        /// Forward birdseye image map types while mapping other map types to themselves
        /// </summary>
        /// <param name="mt">original mapType</param>
        /// <returns>converted map type</returns>
        public static MapType ForwardBirdseyeMapType(MapType mt)
        {
            switch (mt)
            {
                case MapType.Birdseye:
                    return MapType.Aerial;
                
                default:
                    return mt;
            }
        }

        /// <summary>
        /// Send address to MapSearch service for geocoding
        /// </summary>
        /// <param name="address">address to be geocoded</param>
        /// <param name="onReadyListener">callback after getting the result back</param>
        public static async void Geocoding(string address, Action<global::Requests.MapSearch.SearchData> onReadyListener)
        {
            DataTypes.AppPageModel model = App.Current.Model;

            global::Requests.MapSearch.MapSearchWhere request = new global::Requests.MapSearch.MapSearchWhere(address, global::Requests.MapSearch.SortType.Relevance.ToString(), new DataTypes.BoundBox() { West = model.HighFrequencyModel.MapBounds.West, South = model.HighFrequencyModel.MapBounds.South, East = model.HighFrequencyModel.MapBounds.East, North = model.HighFrequencyModel.MapBounds.North }, Instrumentation.ReuseOrCreateImpressionId(Instrumentation.ImpressionIdAction.CreateNewGuid, null, address));

            Action<global::Requests.MapSearch.SearchData> onComplete = onReadyListener;
            // The callback runs after the await, on the context that called Geocoding. Exceptions
            // from this async void method are not returned to the caller.
            global::Requests.MapSearch.SearchData searchData = await request.SendAndParse();
            onComplete(searchData);
        }

        /// <summary>
        /// Convert the location rect into a bounding box.
        /// </summary>
        /// <param name="locationRect">Original location rect.</param>
        /// <returns>The converted bounding box.</returns>
        public static DataTypes.BoundBox GetBoundBoxFromLocationRect(Bing.Maps.LocationRect locationRect)
        {
            DataTypes.BoundBox boundBox = new DataTypes.BoundBox()
            {
                North = locationRect.North,
                South = locationRect.South,
                East = locationRect.East,
                West = locationRect.West
            };

            return boundBox;
        }

        /// <summary>
        /// Returns the CPU architecture
        /// </summary>
        /// <returns>CPU Architecture</returns>
        public static ProcessorArchitecture GetCPUArchitecture()
        {
            return Package.Current.Id.Architecture;
        }

        /// <summary>
        /// Retrieves a string value from the configuration key
        /// </summary>
        /// <param name="key">Key to retrieve type for</param>
        /// <param name="defaultValue">Default value if key doesnt exist or the value is unparseable</param>
        /// <returns>Value</returns>
        public static string GetConfigStringValue(string key, string defaultValue)
        {
            object objValue;
            string val = string.Empty;

            if (ConfigurationManager.Custom.TryGetValue(key, out objValue))
            {
                val = ((StringConfigurationItem)objValue).Value;
            }

            // A blank or whitespace value is treated as missing and returns the default.
            if (string.IsNullOrWhiteSpace(val))
            {
                return defaultValue;
            }
            return val;
        }

        /// <summary>
        /// Get the max containing bounding box
        /// </summary>
        /// <param name="locations">locations to decide max bounding box</param>
        /// <returns>BoundingBox</returns>
        public static BoundingBox GetContainingBounds(IEnumerable<Directions.GeocodePoint> locations)
        {
            double minLat = double.MaxValue;
            double maxLat = double.MinValue;
            double minLon = double.MaxValue;
            double maxLon = double.MinValue;

            foreach (var loc in locations)
            {
                double lat = loc.Latitude;
                double lon = loc.Longitude;
                if (lat < minLat)
                {
                    minLat = lat;
                }

                if (lon < minLon)
                {
                    minLon = lon;
                }

                if (lat > maxLat)
                {
                    maxLat = lat;
                }

                if (lon > maxLon)
                {
                    maxLon = lon;
                }
            }

            // An empty sequence leaves the minimums at MaxValue, so this returns null instead of a
            // box with infinite span.
            if (minLat == double.MaxValue || minLon == double.MinValue || maxLat == double.MaxValue || maxLon == double.MinValue)
            {
                return null;
            }

            // The box is given as center and span, with 0.01 degrees added to each span. A single
            // point at (47, -122) gives center (47, -122) and span 0.01 × 0.01, so it never has
            // zero size.
            return new BoundingBox((minLat + maxLat) / 2, (minLon + maxLon) / 2, (maxLat - minLat + 0.01), (maxLon - minLon + 0.01));
        }

        /// <summary>
        /// Forms the query string for od=1 scenario, appending mkt and ur if the culture
        /// and region are available.
        /// </summary>
        /// <returns>Od dependent query string</returns>
        public static string GetCultureUrOdString()
        {
            // force the request to be for the original country
            string odVal = "od=1";

            string culture = GlobalizationPreferences.Languages[0];
            if (!culture.IsNullOrEmpty())
            {
                odVal += string.Format(CultureInfo.InvariantCulture, "&c={0}", culture);
            }

            if (App.Current.Model.AppRegion != null)
            {
                odVal += string.Format(CultureInfo.InvariantCulture, "&ur={0}", GetISOFromRegionCode(App.Current.Model.AppRegion.TwoLetterCode));
            }

            return odVal;
        }

        /// <summary>
        /// Retrieves the location rectangle for the current map view
        /// </summary>
        /// <returns>BoundBox</returns>
        public static DataTypes.BoundBox GetCurrentBoundBox()
        {
            LocationRect locationRect = App.Current.Model.HighFrequencyModel.MapBounds;
            return GetBoundBoxFromLocationRect(locationRect);
        }

        /// <summary>
        /// Retrieves the position of the user
        /// </summary>
        /// <returns>Location</returns>
        public static Location GetCurrentLocation()
        {
            return App.Current.Model.HighFrequencyModel.CurrentLocation;
        }

        /// <summary>
        /// Retrieves the center of the current map view
        /// </summary>
        /// <returns>Location</returns>
        public static Location GetCenterPoint()
        {
            return App.Current.Model.HighFrequencyModel.MapCenter;
        }

        /// <summary>
        /// Retrieves a string value from the dictionary key using the current market and locale
        /// </summary>
        /// <param name="name">Key to retrieve string for</param>
        /// <param name="id">Id to retrieve string for</param>
        /// <param name="defaultValue">Default Value</param>
        /// <returns>Value</returns>
        public static string GetCurrentMarketString(string name, string id, string defaultValue)
        {
            DictionaryConfigurationItem dict = ConfigurationManager.Custom.GetDictionary(name);
            string val = string.Empty;

            if (dict != null)
            {
                val = dict.GetDictionaryString(id);
            }

            // The default is returned when the dictionary is missing, the id is absent, or the
            // value is blank.
            if (!string.IsNullOrWhiteSpace(val))
            {
                return val;
            }

            return defaultValue;
        }

        /// <summary>
        /// Retrieves a string value from the dictionary key using the current market and locale
        /// and the type of string the caller wants
        /// </summary>
        /// <param name="type">type of string requested</param>
        /// <returns>Value</returns>
        public static string GetCurrentMarketString(SearchDataType type)
        {
            DictionaryConfigurationItem dict = ConfigurationManager.Custom.GetDictionary(Common.Constants.MAP_SEARCH_ID);
            switch (type)
            {
                case SearchDataType.ExtraParams:
                    {
                        return dict.GetDictionaryString("extraBaseParams");
                    }

                case SearchDataType.AppExExtraParams:
                    {
                        return dict.GetDictionaryString("extraAppExParams");
                    }

                case SearchDataType.MapSearchExtraParams:
                    {
                        return dict.GetDictionaryString("extraMapSearchParams");
                    }

                case SearchDataType.LocationExcludeList:
                    {
                        return dict.GetDictionaryString("excludedLocations");
                    }

                case SearchDataType.LocationIncludeList:
                    {
                        return dict.GetDictionaryString("includedLocations");
                    }

                case SearchDataType.LocationIdentifiers:
                    {
                        return dict.GetDictionaryString("elementsOfLocationResults");
                    }

                case SearchDataType.BusinessIdentifiers:
                    {
                        return dict.GetDictionaryString("elementsOfBusinessResults");
                    }

                case SearchDataType.PbaAttributionPath:
                    {
                        return dict.GetDictionaryString("pbaAttributionPath");
                    }

                case SearchDataType.BdAttributionPath:
                    {
                        return dict.GetDictionaryString("bdAttributionPath");
                    }

                case SearchDataType.Full:
                    {
                        return dict.GetDictionaryString("FullSearchParam");
                    }

                case SearchDataType.What:
                    {
                        return dict.GetDictionaryString("WhatParam");
                    }

                case SearchDataType.Where:
                    {
                        return dict.GetDictionaryString("WhereParam");
                    }
                case SearchDataType.Mixed:
                    {
                        return dict.GetDictionaryString("MixParam");
                    }
                case SearchDataType.Question:
                    {
                        return dict.GetDictionaryString("QuestionParam");
                    }
                case SearchDataType.MapCheck:
                    {
                        return dict.GetDictionaryString("MapCheckParam");
                    }
                case SearchDataType.UserAgentRoot:
                    {
                        return dict.GetDictionaryString("UserAgentRoot");
                    }
                case SearchDataType.UserAgentAppName:
                    {
                        return dict.GetDictionaryString("UserAgentAppName");
                    }

                case SearchDataType.UserAgentVersionName:
                    {
                        return dict.GetDictionaryString("UserAgentVersionName");
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Retrieves a string value for the url endpoints from the config/resource files and retrieves the appropriate one
        /// for the current market and locale
        /// </summary>
        /// <param name="type">MapServiceUrlType associated with the url to retrieve</param>
        /// <returns>Url</returns>
        public static string GetCurrentMarketUrl(MapServiceUrlType type)
        {
            DictionaryConfigurationItem platformUrlDist = ConfigurationManager.Custom.GetDictionary(Common.Constants.MAP_SERVICES_ID);

            switch (type)
            {
                case MapServiceUrlType.AppServer:
                    {
                        return platformUrlDist.GetDictionaryString(Common.Constants.URL_APPSERVER_ID);
                    }

                case MapServiceUrlType.Geocoding:
                    {
                        return platformUrlDist.GetDictionaryString(Common.Constants.URL_GEOCODING_ID);
                    }

                case MapServiceUrlType.GeocodingSecure:
                    {
                        return platformUrlDist.GetDictionaryString(Common.Constants.URL_GEOCODING_SECURE_ID);
                    }

                case MapServiceUrlType.Routing:
                    {
                        return platformUrlDist.GetDictionaryString(Common.Constants.URL_ROUTING_ID);
                    }

                case MapServiceUrlType.StaticImagery:
                    {
                        return platformUrlDist.GetDictionaryString(Common.Constants.URL_PRINTSTATICIMAGERY_ID);
                    }

                case MapServiceUrlType.RoutingSecure:
                    {
                        return platformUrlDist.GetDictionaryString(Common.Constants.URL_ROUTING_SECURE_ID);
                    }

                case MapServiceUrlType.Privacy:
                    {
                        return platformUrlDist.GetDictionaryString(Common.Constants.URL_PRIVACY_ID);
                    }

                case MapServiceUrlType.Help:
                    {
                        return platformUrlDist.GetDictionaryString(Common.Constants.URL_HELP_ID);
                    }

                case MapServiceUrlType.TOU:
                    {
                        return platformUrlDist.GetDictionaryString(Common.Constants.URL_TOU_ID);
                    }

                case MapServiceUrlType.BingMaps:
                    {
                        return platformUrlDist.GetDictionaryString(Common.Constants.URL_BINGMAPS_ID);
                    }

                case MapServiceUrlType.MarkerUrlPba:
                    {
                        return platformUrlDist.GetDictionaryString("eStatMarkerPBAUrl");
                    }

                case MapServiceUrlType.MarkerUrlBd:
                    {
                        return platformUrlDist.GetDictionaryString("eStatMarkerBDUrl");
                    }

                case MapServiceUrlType.AttributionUrl:
                    {
                        return platformUrlDist.GetDictionaryString("attributionUrl");
                    }

                case MapServiceUrlType.BusinessOwnerUrl:
                    {
                        return platformUrlDist.GetDictionaryString("BusinessOwnerUrl");
                    }
                case MapServiceUrlType.FeedbackSuggestUrl:
                    {
                        return platformUrlDist.GetDictionaryString("FeedbackSuggestUrl");
                    }
                case MapServiceUrlType.FeedbackEndPoint:
                    {
                        return platformUrlDist.GetDictionaryString("FeedbackEndPoint");
                    }
                default:
                    {
                        Debug.Assert(false, "Invalid type requested");
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Returns the multiplicative factor used to convert miles to kilometers and back
        /// </summary>
        /// <param name="from">Original units</param>
        /// <param name="to">The units to convert to</param>
        /// <returns>conversion factor</returns>
        public static double GetDistanceConversionFactor(DataTypes.Directions.DistanceUnit from, DataTypes.Directions.DistanceUnit to)
        {
            // Equal units give 1. Any other pair is treated as miles to kilometers or kilometers
            // to miles, depending only on the target.
            double distanceConversion = 1;
            if (from != to)
            {
                if (to == DataTypes.Directions.DistanceUnit.Km)
                {
                    // convert to kilometers
                    distanceConversion = 1.609344;
                }
                else
                {
                    // convert to miles
                    distanceConversion = 0.621371192237334;
                }
            }

            return distanceConversion;
        }

        /// <summary>
        /// Get conversion factor between distance unit at last query and target distance unit for display.
        /// </summary>
        /// <param name="unit">Target distance unit for display.</param>
        /// <returns>Conversion factor.</returns>
        public static double GetDistanceConversionFactor(DataTypes.Directions.DistanceUnit unit)
        {
            DataTypes.AppPageModel model = App.Current.Model;

            // This first step converts from the unit of the last query to the current display
            // unit. The second step converts on to the requested unit. For example, if the last
            // query was in miles and the display and requested unit are both kilometers, the
            // factor is 1.609344.
            double factor = GetDistanceConversionFactor(model.DistanceUnitTypeAtLastQuery, model.DistanceUnitType);

            if (model.DistanceUnitType != unit)
            {
                factor *= GetDistanceConversionFactor(model.DistanceUnitType, unit);
            }

            return factor;
        }

        /// <summary>
        /// Retrieves the 2 char ISO code from a 2 char region code
        /// </summary>
        /// <param name="regionCode">region code</param>
        /// <returns>ISO code</returns>
        public static string GetISOFromRegionCode(string regionCode)
        {
            // "ROW" has no ISO code of its own. It resolves to the market ISO when one is set, and
            // to the device region otherwise.
            if (regionCode.ToUpperInvariant() == "ROW")
            {
                if (App.Current.Model.MarketISO != null)
                {
                    return App.Current.Model.MarketISO;
                }
                else
                {
                    return RegionInfo.CurrentRegion.TwoLetterISORegionName;
                }
            }

            string[] tokens = regionCode.Split('-');

            // A code like "en-US" returns "US". A code without exactly one dash is returned with
            // dashes trimmed from its ends.
            if (tokens.Length == 2 &&
                            !string.IsNullOrEmpty(tokens[1]))
            {
                return tokens[1].Trim(new char[] { '-' });
            }

            return regionCode.Trim(new char[] { '-' });
        }

        /// <summary>
        /// Retrieves the ISO region code from the current app region
        /// </summary>
        /// <returns>ISO Region</returns>
        public static string GetISORegion()
        {
            if (App.Current.Model.AppRegion == null)
            {
                return App.Current.Model.MarketISO;
            }

            return GetISOFromRegionCode(App.Current.Model.AppRegion.TwoLetterCode);
        }

        /// <summary>
        /// Gets the K value from the selected business
        /// </summary>
        /// <returns>K</returns>
        public static int GetKValue()
        {
            DataTypes.AppPageModel model = App.Current.Model;

            DataTypes.MapSearch.BusinessData businessData = model.SelectedPlace as DataTypes.MapSearch.BusinessData;

            if (businessData != null)
            {
                return businessData.K;
            }

            return -1;
        }

        /// <summary>
        /// Creates a localized display name for the country/region in the specified region code
        /// </summary>
        /// <param name="regionCode">regionCode value</param>
        /// <returns>localized region name</returns>
        public static string GetLocalizedDisplayNameForRegion(string regionCode)
        {
            if (regionCode.ToUpperInvariant() == "ROW")
            {
                return Common.ResourceManager.Instance.OtherCountryRegionSetting;
            }

            string[] tokens = regionCode.Split('-');

            // For "en-US", the result is the region name followed by the language name in
            // parentheses. Chinese ("zh") codes show the region name only.
            if (tokens.Length == 2)
            {
                string displayName = MarketResources.GetLocalizedRegionDisplayName(new GeographicRegion(tokens[1]));
                if (!string.IsNullOrEmpty(tokens[0]) && !tokens[0].ToUpperInvariant().Equals("ZH"))
                {
                    string lang = MarketResources.GetLocalizedLanguageDisplayName(new Language(tokens[0]));
                    if (!string.IsNullOrEmpty(lang))
                    {
                        displayName = string.Format("{0}({1})", displayName, lang);
                    }
                }

                return displayName;
            }

            // Something here didnt work so return the default
            return MarketResources.GetLocalizedRegionDisplayName(new GeographicRegion(regionCode));
        }

        /// <summary>
        /// Gets a string type from the map type
        /// </summary>
        /// <param name="mt">The type</param>
        /// <returns>The string value</returns>
        public static string GetMapStyleProtocolString(MapType mt)
        {
            string styleStr;

            switch (mt)
            {
                case MapType.Aerial:
                case MapType.Birdseye:
                    styleStr = "a";
                    break;
                default:
                    styleStr = "r";
                    break;
            }

            return styleStr;
        }

        /// <summary>
        /// Gets a string type from the map type
        /// </summary>
        /// <param name="mt">The type</param>
        /// <returns>The string value</returns>
        public static string GetMapTypeString(MapType mt)
        {
            string mapTypeString;
            switch (mt)
            {
                case MapType.Aerial:
                    mapTypeString = "AerialWithLabels";
                    break;

                case MapType.Road:
                    mapTypeString = "Road";
                    break;

                case MapType.Birdseye:
                    mapTypeString = "AerialWithLabels";
                    break;

                default:
                    mapTypeString = mt.ToString();
                    break;
            }

            return mapTypeString;
        }

        /// <summary>
        /// Form mkt parameter string for live traffic webservice request.
        /// </summary>
        /// <returns>Translated string.</returns>
        public static string GetMktParameter()
        {
            string language = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            string mktParam = string.Empty;
            if (App.Current.Model.AppRegion != null)
            {
                // This produces a value like "en-US" from the UI language and the app region.
                // Without an app region it returns an empty string.
                mktParam = string.Format("{0}-{1}", language, Helper.GetISOFromRegionCode(App.Current.Model.AppRegion.TwoLetterCode));
            }

            return mktParam;
        }

        /// <summary>
        /// Gets the process installation ID number
        /// </summary>
        /// <returns>The process installation ID number</returns>
        public static string GetNumericInstallationID()
        {
            return NumberInstallationId.Value;
        }

        /// <summary>
        /// Gets Uri instance for tel scheme.
        /// </summary>
        /// <param name="phone">Phone number string.</param>
        /// <returns>The Uri instance.</returns>
        public static Uri GetPhoneUri(string phone)
        {
            try
            {
                string phoneStr = Helper.ConvertToTelString(phone);
                // A string the Uri constructor rejects makes this method return null instead of
                // throwing.
                return new Uri(phoneStr);
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Returns default zoom start level value for birds eye
        /// </summary>
        /// <returns>default start level</returns>
        public static int GetStartZoomLevelForBirdsEye()
        {
            // check the platform configuration for overriden start zoom value
            int zoom = Common.Constants.START_ZOOM_LEVEL_FOR_BIRDSEYE;

            try
            {
                DictionaryConfigurationItem dict = ConfigurationManager.Custom.GetDictionary("MyAppOptions");
                if (dict != null)
                {
                    if (dict.ContainsKey("BirdsEyeStartZoomLevel"))
                    {
                        zoom = dict.GetInt32("BirdsEyeStartZoomLevel");
                    }
                }
            }
            catch 
            {
            }

            return zoom;
        }

        /// <summary>
        /// Returns default zoom distance level value for nearby search
        /// </summary>
        /// <returns>default start level</returns>
        public static int GetDefaultRadius()
        {
            // check the platform configuration for overriden start zoom value
            int radius = 8;

            try
            {
                DictionaryConfigurationItem dict = ConfigurationManager.Custom.GetDictionary("MyAppOptions");
                if (dict != null)
                {
                    if (dict.ContainsKey("DefaultCategorySearchRadius"))
                    {
                        radius = dict.GetInt32("DefaultCategorySearchRadius");
                    }
                }
            }
            catch
            {
            }

            return radius;
        }
        

        /// <summary>
        /// Gets the appropriate traffic icon to use from the incident type
        /// </summary>
        /// <param name="incident">Traffic incident</param>
        /// <returns>Icon Uri string</returns>
        public static string GetTrafficIcon(TrafficIncident incident)
        {
            return "\uE371";
        }

        /// <summary>
        /// Returns an appropriate localized string description of the incident severity
        /// </summary>
        /// <param name="severity">Traffic incident severity</param>
        /// <returns>Localized description</returns>
        public static string GetTrafficIncidentSeverityText(IncidentSeverity severity)
        {
            string severityText = string.Empty;

            switch (severity)
            {
                case IncidentSeverity.Low:
                {
                    severityText = Common.ResourceManager.Instance.TrafficSeverityTypeLowImpact;
                    break;
                }

                case IncidentSeverity.Minor:
                {
                    severityText = Common.ResourceManager.Instance.TrafficSeverityTypeMinor;
                    break;
                }

                case IncidentSeverity.Moderate:
                {
                    severityText = Common.ResourceManager.Instance.TrafficSeverityTypeModerate;
                    break;
                }

                case IncidentSeverity.Serious:
                {
                    severityText = Common.ResourceManager.Instance.TrafficSeverityTypeSerious;
                    break;
                }

                case IncidentSeverity.Unknown:
                {
                    severityText = Common.ResourceManager.Instance.TrafficSeverityTypeUnknown;
                    break;
                }
            }                    

            return severityText;
        }

        /// <summary>
        /// Returns an appropriate localized string description of the incident type
        /// </summary>
        /// <param name="type">Traffic incident type</param>
        /// <returns>Localized description</returns>
        public static string GetTrafficIncidentTypeText(IncidentType type)
        {
            string incidentText;

            switch (type)
            {
                case IncidentType.Accident:
                {
                    incidentText = Common.ResourceManager.Instance.TrafficIncidentTypeAccident;
                    break;
                }

                case IncidentType.Congestion:
                {
                    incidentText = Common.ResourceManager.Instance.TrafficIncidentTypeCongestion;
                    break;
                }

                case IncidentType.DisabledVehicle:
                {
                    incidentText = Common.ResourceManager.Instance.TrafficIncidentTypeDisabledVehicle;
                    break;
                }

                case IncidentType.MasstTransit:
                {
                    incidentText = Common.ResourceManager.Instance.TrafficIncidentTypeMassTransit;
                    break;
                }

                case IncidentType.Miscellaneous:
                {
                    incidentText = Common.ResourceManager.Instance.TrafficIncidentTypeMiscellaneous;
                    break;
                }

                case IncidentType.OtherNews:
                {
                    incidentText = Common.ResourceManager.Instance.TrafficIncidentTypeOtherNews;
                    break;
                }

                case IncidentType.PlannedEvent:
                {
                    incidentText = Common.ResourceManager.Instance.TrafficIncidentTypePlannedEvent;
                    break;
                }

                case IncidentType.RoadHazard:
                {
                    incidentText = Common.ResourceManager.Instance.TrafficIncidentTypeRoadHazard;
                    break;
                }

                case IncidentType.Weather:
                {
                    incidentText = Common.ResourceManager.Instance.TrafficIncidentTypeWeather;
                    break;
                }

                case IncidentType.Construction:
                {
                    incidentText = Common.ResourceManager.Instance.TrafficIncidentTypeConstruction;
                    break;
                }

                case IncidentType.Alert:
                {
                    incidentText = Common.ResourceManager.Instance.TrafficIncidentTypeAlert;
                    break;
                }

                default:
                {
                    incidentText = Common.ResourceManager.Instance.TrafficIncidentTypeUnknown;
                    break;
                }
            }

            return incidentText;
        }

        /// <summary>
        /// Parses the venueId and floorname from the venueId field
        /// </summary>
        /// <param name="venueIdFloor">Field with the venueId and floorname</param>
        /// <param name="floorName">placeholder for floorname to be returned</param>
        /// <returns>The venueId to use</returns>
        public static string GetVenueId(string venueIdFloor, out string floorName)
        {
            floorName = string.Empty;

            if (venueIdFloor.IsNullOrEmpty())
            {
                return string.Empty;
            }

            // Only the first comma splits the value. "v1, F2" gives venue "v1" and floor "F2", and
            // any further commas stay in the floor name.
            int sepIndex = venueIdFloor.IndexOf(",");

            // other markets specify the venue and floor
            if (sepIndex >= 0)
            {
                floorName = venueIdFloor.Substring(sepIndex + 1).Trim();

                return venueIdFloor.Substring(0, sepIndex);
            }

            // china specifies only the venue id so return that instead
            return venueIdFloor;
        }

        /// <summary>
        /// Returns the version number from the current app
        /// </summary>
        /// <returns>version number</returns>
        public static string GetVersionNumber()
        {
            PackageVersion version = Package.Current.Id.Version;
            string versionStr = string.Format(
                CultureInfo.InvariantCulture,
                "{0}.{1}.{2}.{3}",
                version.Major,
                version.Minor,
                version.Build,
                version.Revision);
            return versionStr;
        }

        /// <summary>
        /// Inserts request specific code into a url
        /// </summary>
        /// <param name="url">url string</param>
        /// <returns>url with code</returns>
        public static string InsertFormCode(string url)
        {
            string urlWithFormCode = url;

            // A trailing '?' gets the form code appended directly. A trailing ".aspx" gets "?"
            // first. Anything else gets "&", which assumes a query string is already present.
            if (url.EndsWith("?", StringComparison.Ordinal))
            {
                urlWithFormCode += Common.Constants.BING_FORM_INSERT;
            }
            else if (url.EndsWith(".aspx", StringComparison.Ordinal))
            {
                urlWithFormCode = urlWithFormCode + "?" + Common.Constants.BING_FORM_INSERT;
            }
            else
            {
                urlWithFormCode = url + "&" + Common.Constants.BING_FORM_INSERT;
            }

            return urlWithFormCode;
        }

        /// <summary>
        /// Checks to see if the region is an approved region to return China content
        /// </summary>
        /// <param name="region">country region code</param>
        /// <returns>true if in an approved reagion otherwise false</returns>
        public static bool IsChinaApprovedRegion(string region)
        {
            string regionAsUpper = region.ToUpperInvariant();

            return Common.Constants.CHINA_APPROVED_REGION_CODES.Contains(regionAsUpper);
        }

        /// <summary>
        /// Indicates if the current region is metric or not
        /// </summary>
        /// <returns>boolean</returns>
        public static bool IsCurrentRegionMetric()
        {
            return IsMetric.Value;
        }

        /// <summary>
        /// Check if the language is simplified Chinese
        /// </summary>
        /// <returns>a boolean value indicate if it's simplified Chinese</returns>
        public static bool IsLanguageSimplifiedChinese()
        {
            string culture = GlobalizationPreferences.Languages.First();

            // Only the first preferred language is checked, and it must equal "zh-Hans-CN"
            // ignoring case. "zh-Hans" alone does not match.
            return culture != null ? (culture.ToUpperInvariant() == "ZH-HANS-CN") : false;
        }

        /// <summary>
        /// Determines if the specified severity is visible at the specified zoom level
        /// </summary>
        /// <param name="zoom">The current zoom</param>
        /// <param name="severity">The severity</param>
        /// <returns>TRUE if it is visible</returns>
        public static bool IsTrafficIncidentVisible(double zoom, string severity)
        {
            // All severities show from zoom 11, Serious from zoom 9, and Moderate from zoom 10.
            // Severity is compared by enum name, so the string must match IncidentSeverity
            // exactly.
            return (zoom >= 11 ||
                (zoom >= 9 && severity == IncidentSeverity.Serious.ToString()) ||
                (zoom >= 10 && severity == IncidentSeverity.Moderate.ToString()));
        }

        public static bool IsWirelessConnectionEnabled()
        {
            return NetworkManager.Instance.IsNetworkAvailable &&
                    NetworkManager.Instance.IanaInterfaceType
                            == 71u;
        }

        /// <summary>
        /// Launches the given telURI. If it fails we launch the phone_call_chooser.
        /// </summary>
        /// <param name="telUri">the telephone uri to launch from the application.</param>
        public static async Task LaunchTelUri(Uri telUri)
        {
            try
            {
                var success = await Launcher.LaunchUriAsync(telUri);

                // If the default handler does not launch, the same URI is retried with the
                // application picker so the user can choose a handler.
                if (!success)
                {
                    var options = new Windows.System.LauncherOptions();
                    options.DisplayApplicationPicker = true;
                    await Launcher.LaunchUriAsync(telUri, options);
                }
            }
            catch (Exception ex)
            {
                global::Map.Diagnostics.MapsEventSource.Log.TraceException(ex.Message);
            }            
        }

        /// <summary>
        /// Create a new object and load the .xaml for it
        /// </summary>
        /// <typeparam name="T">the type of control to create</typeparam>
        /// <param name="fileName">the name of the file</param>
        /// <returns>a new control</returns>
        public static T LoadXamlComponent<T>(string fileName) where T : new()
        {
            T instance = new T();
            Application.LoadComponent(instance, new Uri(fileName), ComponentResourceLocation.Application);
            return instance;
        }

        /// <summary>
        /// Parses a location string in the form Latitude,Longitude or Latitude;Longitude
        /// </summary>
        /// <param name="latlonString">location string</param>
        /// <returns>map location or null on error</returns>
        public static Tuple<double, double> ParseLocationString(string latlonString)
        {
            // Exactly two parts are required, split on either ',' or ';'. Invariant culture is
            // used, so ',' cannot act as a decimal separator. Exponents and thousands separators
            // are rejected.
            string[] arr = latlonString.Split(new char[] { ',', ';' });
            if (arr.Length != 2)
            {
                return null;
            }

            double lat, lon;
            if (double.TryParse(arr[0], NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out lat))
            {
                if (double.TryParse(arr[1], NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out lon))
                {
                    return new Tuple<double, double>(lat, lon);
                }
            }

            return null;
        }

        /// <summary>
        /// Processes the geocode response from the service into a defined structure
        /// </summary>
        /// <param name="data">Response returned</param>
        /// <param name="result">A reverse geocoded result object</param>
        public static void ProcessReversGeoCodeRequest(string data, ref ReverseGeocodingResult result)
        {
            // These defaults are set before parsing, so malformed or empty JSON yields Low
            // confidence and an empty address instead of throwing.
            result.Confidence = ConfidenceLevel.Low;
            result.Address = string.Empty;

            try
            {
                var jsonObj = JsonObject.Parse(data);

                result.Address = jsonObj.GetString("resourceSets[0].resources[0].address.formattedAddress", "");

                result.AddressObject = new Address();
                result.AddressObject.AddressLine = jsonObj.GetString("resourceSets[0].resources[0].address.addressLine", "");
                result.AddressObject.Subdivision = jsonObj.GetString("resourceSets[0].resources[0].address.adminDistrict", ""); // this is the state
                result.AddressObject.Country = jsonObj.GetString("resourceSets[0].resources[0].address.countryRegion", "");
                result.AddressObject.City = jsonObj.GetString("resourceSets[0].resources[0].address.locality", ""); // this is the city
                result.AddressObject.PostalCode = jsonObj.GetString("resourceSets[0].resources[0].address.postalCode", "");

                string sconf = jsonObj.GetString("resourceSets[0].resources[0].confidence", "");
                // These calls are made only so that the one-line and multi-line address forms are
                // computed now. Their return values are not needed here.
                result.AddressObject.GetOneLineAddress(); // making sure we have a value for OneLineAddress (it calculates it if not)
                result.AddressObject.GetMultiLineAddress(); // making sure we have a value for  MultiLineAddress (it calculates it if not)

                // Confidence values other than High or Medium, including a missing one, leave the
                // result at Low.
                if (string.Compare(sconf, "High", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    result.Confidence = ConfidenceLevel.High;
                }
                else if (string.Compare(sconf, "Medium", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    result.Confidence = ConfidenceLevel.Medium;
                }
            }

            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Attempt to read the contents of the file
        /// </summary>
        /// <param name="filename">The name of the file including extension</param>
        /// <param name="deleteAfterRead">delete the file when done</param>
        /// <returns>the contents of the file as a string or null on error</returns>
        public static async Task<string> ReadFile(string filename, bool deleteAfterRead)
        {
            string jsonText = null;

            try
            {
                StorageFile storageFile = await ApplicationData.Current.LocalFolder.GetFileAsync(filename);
                if (storageFile != null)
                {
                    using (IInputStream stream = await storageFile.OpenSequentialReadAsync())
                    using (DataReader dataReader = new DataReader(stream))
                    {
                        // The file holds a 4-byte length prefix and then that many UTF-8 bytes, in
                        // the same layout WriteFile produces. The prefix must be read first,
                        // because it tells how many bytes to load next.
                        await dataReader.LoadAsync(sizeof(UInt32));
                        UInt32 bufLen = dataReader.ReadUInt32();
                        await dataReader.LoadAsync(bufLen);

                        byte[] buffer = new byte[bufLen];
                        dataReader.ReadBytes(buffer);
                        jsonText = Encoding.UTF8.GetString(buffer, 0, (int)bufLen);
                        // Detaching hands the stream back before the reader is disposed, so
                        // disposing the reader does not close the stream a second time.
                        dataReader.DetachStream();
                    }
                    
                    // The file is deleted only after its contents have been read and decoded. Any
                    // failure before this point leaves the file in place and returns null.
                    if (deleteAfterRead)
                    {
                        await storageFile.DeleteAsync();
                    }
                }
            }
            catch (Exception) // no such file. keep going.
            {
            }
            return jsonText;
        }

        /// <summary>
        /// This function checks for market that comply with new China legal rules.
        /// As per new legal rule( published in Aug 2011). Only Chinese market or 
        /// markets in which chinese is being visited as top culture is complaint.
        /// </summary>
        private static bool CheckForChineseMarket()
        {
            // read market from file that was determined when we don't have internet.
            string strLocationInfo = Globalization.GetMarketLocation();
            return (string.Compare(strLocationInfo,
                Common.Constants.CHINESE_MARKET_STRING,
                StringComparison.OrdinalIgnoreCase) == 0) ||
                (string.Compare(strLocationInfo,
                Common.Constants.MACAU_MARKET_STRING,
                StringComparison.OrdinalIgnoreCase) == 0) ||
                (string.Compare(strLocationInfo,
                Common.Constants.HONG_KONG_MARKET_STRING,
                StringComparison.OrdinalIgnoreCase) == 0);
        }

        /// <summary>
        /// Reset all market features, should be called when localization changed
        /// </summary>
        public static void ResetMarketFeatures()
        {
            // should reset method to avoid having problem in un-supported market
            IsAuthenticationEnabled = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.AUTHENTICATION_FEATURE_ID); }, true);
            IsFacebookLoginEnabled = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.FACEBOOKLOGIN_FEATURE_ID); }, true);
            IsDragPreviewEnabled = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.DRAG_PREVIEW_FEATURE_ID); }, true);
            IsTrafficEnabled = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.TRAFFIC_FEATURE_ID); }, true);
            // This factory reads the other direction switches only when its own Value is first
            // read. By then the whole reset has run, so the order of these assignments does not
            // matter.
            IsDirectionEnabled = new Lazy<bool>(() => { return !IsNoDrivingDirectionEnabled.Value || IsTransitDirectionEnabled.Value || !IsNoWalkingDirectionEnabled.Value; }, true);
            IsNoDrivingDirectionEnabled = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.NO_DRIVING_DIRECTION_FEATURE_ID); }, true);
            IsNoDrivingDirectionOptForTollEnabled = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.NO_DRIVING_DIRECTION_OPT_FOR_TOLL_ID); }, true);
            IsNoDrivingDirectionOptForHwayEnabled = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.NO_DRIVING_DIRECTION_OPT_FOR_HWAY_ID); }, true);
            IsTransitDirectionEnabled = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.TRANSIT_DIRECTION_FEATURE_ID); }, true);
            IsNoWalkingDirectionEnabled = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.NO_WALKING_DIRECTION_FEATURE_ID); }, true);
            IsAttributionEnabled = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.ATTRIBUTION_FEATURE_ID); }, true);
            DisallowMePoiReverseGeocoding = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.DISALLOWMEPOIREVERSEGEOCODING_ID); }, true);
            IsMapStyleEnabled = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.MAPSTYLE_FEATURE_ID); }, true);
            BdiGeocode = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.BDI_GEOCODE_ID); }, true);
            IsNearbyEnabled = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.NEARBY_FEATURE_ID); }, true);
            IsNearbyAttractionsEnabled = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.NEARBY_ATTRACTIONS_FEATURE_ID); }, true);
            IsPersonalAnnotationsEnabled = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.PERSONAL_ANNOTATIONS_FEATURE_ID); }, true);
            IsLocalScoutEnabled = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.LOCAL_SCOUT_FEATURE_ID); }, true);
            IsLocalScoutEventsEnabled = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.LOCAL_SCOUT_EVENTS_FEATURE_ID); }, true);
            IsLocalScoutOpenNowEnabled = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.LOCAL_SCOUT_OPENNOW_FEATURE_ID); }, true);
            IsOneBoxSearch = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.ONEBOX_SEARCH_ID); }, true);
            IsTwoBoxSearch = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.TWOBOX_SEARCH_ID); }, true);
            IsHideTransitStaticImagesEnabled = new Lazy<bool>(() => { return Globalization.IsFeatureEnabled(Common.Constants.HIDE_TRANSIT_STATIC_IMAGES_FEATURE_ID); }, true);
            // The Chinese-market flag is rebuilt along with the feature switches, so a locale
            // change is picked up on its next read.
            isChineseMarket = new Lazy<bool>(() => { return CheckForChineseMarket(); }, true);
        }

        /// <summary>
        /// Gets a value indicating whether is the market area China,Hong Kong, macau or not
        /// </summary>
        public static bool IsChineseMarket
        {
            get
            {
                bool chMarket = false;
                try
                {
                    chMarket = isChineseMarket.Value;
                }
                catch (NullReferenceException)
                {
                    // could not determine market at launch. so try to get it again.
                    chMarket = false;
                    // A Lazy created with thread safety caches an exception thrown by its factory
                    // and rethrows it on every later read. Swapping in a new Lazy lets the next
                    // read retry the market check, while this read reports false.
                    isChineseMarket = new Lazy<bool>(() => { return CheckForChineseMarket(); }, true);
                }

                return chMarket;
            }
        }

        /// <summary>
        /// Retrieve the SolidColorBrush instance from App Resource
        /// </summary>
        /// <param name="brush">The key of the brush</param>
        /// <returns>The SolidColorBrush instance</returns>
        public static SolidColorBrush RetrieveBrushColor(string brush)
        {
            Object brushObject;
            SolidColorBrush solidBrush = null;
            if (Application.Current.Resources.TryGetValue(brush, out brushObject))
            {
                solidBrush = brushObject as SolidColorBrush;
            }

            return solidBrush;
        }

        /// <summary>
        /// Send geocode request to webservice and wait for the result
        /// </summary>
        /// <param name="lat">latitude</param>
        /// <param name="lon">longitude</param>
        /// <param name="secure">whether to use the secure service or not</param>
        /// <returns>ReverseGeocodingResult</returns>
        public static async Task<ReverseGeocodingResult> ReverseGeocoding(double lat, double lon, bool secure)
        {
            ReverseGeocodingResult result = new ReverseGeocodingResult();

            try
            {
                Instrumentation.LogStartPerfEvent("TTGfromReverseGeoCoder");

                string url = secure ? global::Requests.MapSearch.SearchArguments.Instance.SecureGeoCodingUrl : global::Requests.MapSearch.SearchArguments.Instance.GeoCodingUrl;
                string urlCode = url;
                GeoPoint geoPoint = new GeoPoint()
                {
                    Latitude = lat,
                    Longitude = lon
                };

                global::Requests.MapSearch.ReverseGeocode geoCode = new global::Requests.MapSearch.ReverseGeocode(urlCode, geoPoint, global::Requests.MapSearch.SearchArguments.Instance.AppKey, global::Requests.MapSearch.SearchArguments.Instance.Culture, global::Requests.MapSearch.SearchArguments.Instance.UserRegion, global::Requests.MapSearch.SearchArguments.Instance.FormCode, global::Requests.MapSearch.SearchArguments.Instance.Market, "1");

                HttpResponseMessage response = await geoCode.Send();

                if (response != null)
                {
                    string data = await response.Content.ReadAsStringAsync();
                    // The result is passed by ref so that the parser fills this same instance,
                    // which is returned even when the request fails.
                    ProcessReversGeoCodeRequest(data, ref result);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The end event is logged in finally, so it always pairs with the start event,
                // even after an exception.
                Instrumentation.LogEndPerfEvent("TTGfromReverseGeoCoder");
            }

            return result;
        }

        /// <summary>
        /// Launches a URI in a safe way (validates the URI before hand)
        /// </summary>
        /// <param name="uriText">string representation of the item to launch</param>
        public static async Task SafeLaunchUri(string uriText)
        {
            try
            {
                if (!string.IsNullOrEmpty(uriText))
                {
                    // A malformed string makes the Uri constructor throw, and the catch below
                    // reports it as an invalid URL. Empty input does nothing.
                    Uri uriToLaunch = new Uri(uriText);

                    var success = await Launcher.LaunchUriAsync(uriToLaunch);
                }
            }
            catch
            {
                App.Current.Model.Errors.InvalidUrlError();
            }
        }

        /// <summary>
        /// Check if show traffic incidents.
        /// </summary>
        /// <param name="zoom">current zoom.</param>
        /// <returns>show or not.</returns>
        public static bool ShowTrafficIncidents(double zoom)
        {
            // Zoom 9 matches the lowest level at which IsTrafficIncidentVisible shows anything.
            return zoom >= 9;
        }

        /// <summary>
        /// Strips off the xml header from the response
        /// </summary>
        /// <param name="str">Original string</param>
        /// <returns>no header string</returns>
        public static string StripOffXmlHeader(string str)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(str);

            // Only a processing instruction that is the first child is removed. The rest of the
            // document is serialized back unchanged.
            if (xmlDoc.FirstChild.NodeType == NodeType.ProcessingInstructionNode)
            {
                xmlDoc.RemoveChild(xmlDoc.FirstChild);
            }

            return xmlDoc.GetXml();
        }

        /// <summary>
        /// Triggers internal country/Bd marker asynchronously as fire and forget.
        /// </summary>
        public static async void TriggerInCountryBdMarker()
        {
            // The marker is sent only when a base URI exists and attribution is enabled for the
            // market. Callers cannot await this fire-and-forget call.
            if (App.BaseStatMarkerBdUri != null && IsAttributionEnabled.Value)
            {
                global::Map.Requests.SearchMarkerRequest request = new Requests.SearchMarkerRequest(App.BaseStatMarkerBdUri);
                await request.Send();
            }
        }

        /// <summary>
        /// Trim Bidirectional format specific characters
        /// </summary>
        /// <param name="text">string</param>
        /// <returns>string without bidi char</returns>
        public static string TrimBidiCharacters(string text)
        {
            // U+202A, U+202B and U+202C are the embedding and pop marks, the same marks
            // LanguageFlowMarker emits.
            text = text.Replace("\u202C", "");
            text = text.Replace("\u202A", "");
            text = text.Replace("\u202B", "");
            return text;
        }

        /// <summary>
        /// Check if transit and driving are to close together
        /// </summary>
        /// <param name="p1">location one</param>
        /// <param name="p2">location two</param>
        /// <returns>bool</returns>
        public static bool WalkingTooClose(GeoPoint p1, GeoPoint p2)
        {
            double x = p1.Latitude - p2.Latitude;
            double y = p1.Longitude - p2.Longitude;
            double distance = Math.Sqrt((y * y) + (x * x));

            // The limit is inclusive, so exactly 5e-05 degrees counts as too close.
            // DrivingAndTransitTooClose starts just above this value.
            return distance <= 5e-05;
        }

        /// <summary>
        /// Writes out a filename with data
        /// </summary>
        /// <param name="filename">The name of the file including extension</param>
        /// <param name="data">The data to write</param>
        /// <returns>Name of the file</returns>
        public static async Task<string> WriteFile(string filename, string data)
        {
            try
            {
                // ReplaceExisting overwrites an older file with the same name, so each write
                // starts from an empty file.
                StorageFile storageFile = await ApplicationData.Current.LocalFolder.CreateFileAsync(filename, CreationCollisionOption.ReplaceExisting);

                using (IRandomAccessStream stream = await storageFile.OpenAsync(FileAccessMode.ReadWrite))
                using (IOutputStream outputStream = stream.GetOutputStreamAt(0))
                using (DataWriter dataWriter = new DataWriter(outputStream))
                {
                    byte[] buffer = Encoding.UTF8.GetBytes(data);
                    // The prefix counts UTF-8 bytes, not characters, so "é" is stored with length
                    // 2. ReadFile relies on this count to size its buffer.
                    dataWriter.WriteUInt32((uint)buffer.Length);
                    dataWriter.WriteBytes(buffer);
                    await dataWriter.StoreAsync();
                    await outputStream.FlushAsync();
                }

                return storageFile.Name;
            }
            catch (Exception) // Should be exception storing the file, continue like usual.
            {
            }

            return null;
        }

        /// <summary>
        /// Returns a language-specific flow marker
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        internal static string LanguageFlowMarker(string p)
        {
            // Matching is exact and case-sensitive against the list, so "ar-SA" does not match
            // "ar". Unlisted languages get the left-to-right embedding mark, and listed ones get
            // the right-to-left mark.
            if (!RtlLangs.Contains(p))
            {
                return "\u202A";
            }

            return "\u202B";
        }

        /// <summary>
        /// Indicates if the specified VirtualKey is being pressed
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        internal static bool IsVirtualKeyPressed(VirtualKey key)
        {
            CoreVirtualKeyStates s = CoreWindow.GetForCurrentThread().GetKeyState(key);
            // The state is a set of flags, so only the Down bit is tested. A key that is also
            // locked still counts as pressed.
            return (s & CoreVirtualKeyStates.Down) == CoreVirtualKeyStates.Down;
        }

        /// <summary>
        /// Validation for latitude values. Put here so that match between Map and AutoSuggest.
        /// </summary>
        /// <param name="latitude">latitude</param>
        /// <returns>validation result</returns>
        public static bool IsValidLatitude(double latitude)
        {
            // Both bounds are inclusive, so ±90 is valid.
            return latitude <= 90 && latitude >= -90;
        }

        /// <summary>
        /// Validation for longitude values. Put here so that match between Map and AutoSuggest.
        /// </summary>
        /// <param name="longitude">longitude</param>
        /// <returns>validation result</returns>
        public static bool IsValidLongitude(double longitude)
        {
            // Both bounds are inclusive, so ±180 is valid.
            return longitude <= 180 && longitude >= -180;
        }

        /// <summary>
        /// Returns the watermark string for the search control
        /// </summary>
        public static string GetSearchWaterMark()
        {
            if (!App.Current.Model.SearchParameters.IsOneBox)
            {
                return Common.ResourceManager.Instance.SearchCharmLocationOnlyWatermark;
            }
            else
            {
                return Common.ResourceManager.Instance.SearchCharmWatermark;
            }
        }

        #endregion // Functions
    }
}
