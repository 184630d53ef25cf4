/*
 * Value converters for map pins, transit landmarks and venue details. They map a landmark type to
 * a glyph string, a route list to a formatted label, a pin's name and state to a brush looked up
 * by resource key, venue address and phone values to text passed through BiDiHelper, and integers
 * or venue item types to Visibility. Each converter is stateless and does its work in Convert.
 * ConvertBack returns null except in VenueTypeToVisibilityConverter, which parses the parameter,
 * and the two pin converters, which return a fixed Normal state. Mistyped inputs give an empty
 * string, null, a transparent brush or a default brush, except where a value is unboxed directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Utils;

#region UI Converters

namespace Map
{
    /// <summary>
    /// Returns a one-character glyph string for each transit landmark type.
    /// </summary>
    public class TransitTypeToIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, String language)
        {
            var icon = String.Empty;
            // The type test keeps a null or non-LandmarkType value from throwing. Such values, and
            // any landmark type not listed below, return the empty string.
            if (value is Bing.Maps.LandmarkType)
            {
                switch ((Bing.Maps.LandmarkType)value)
                {
                    // Cases stacked together share one glyph. A new landmark type must either join
                    // the group whose glyph it should reuse or get its own case, because otherwise
                    // it reaches default and returns an empty string.
                    case Bing.Maps.LandmarkType.TransitStationAirport:
                    case Bing.Maps.LandmarkType.TransitStationLightRailStation:
                        icon = "\uE351";
                        break;

                    case Bing.Maps.LandmarkType.TransitStationBusStop:
                    case Bing.Maps.LandmarkType.TransitStationMonorailStation:
                        icon = "\uE352";
                        break;

                    case Bing.Maps.LandmarkType.TransitStationFerryTerminal:
                        icon = "\uE250";
                        break;

                    case Bing.Maps.LandmarkType.TransitStationMetroStation:
                        icon = "\uE046";
                        break;

                    // This group mixes TransitStation and PublicTransit members, and all eight
                    // return the same glyph.
                    case Bing.Maps.LandmarkType.TransitStationTrain:
                    case Bing.Maps.LandmarkType.PublicTransportATM:
                    case Bing.Maps.LandmarkType.PublicTransitAccessRoad:
                    case Bing.Maps.LandmarkType.PublicTransitCommercialBusTerminal:
                    case Bing.Maps.LandmarkType.PublicTransitGeneralBusTerminal:
                    case Bing.Maps.LandmarkType.PublicTransitRailwayStation:
                    case Bing.Maps.LandmarkType.PublicTransitTaxiStand:
                    case Bing.Maps.LandmarkType.PublicTransitTramStation:
                        icon = "\uE353";
                        break;

                    case Bing.Maps.LandmarkType.TransitStationTramStop:
                        icon = "\uE374";
                        break;

                    case Bing.Maps.LandmarkType.TransitStationSubway:
                        icon = "\uE375";
                        break;

                    default:
                        break;
                }
            }

            return icon;
        }

        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            return null;
        }
    }
    
    public class TransitRoutesToDisplayTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, String language)
        {
            // Only an actual List<string> is accepted. Any other collection type, null or an empty
            // list gives an empty string.
            var routes = value as List<string>;
            var displayText = String.Empty;
            if (routes != null && routes.Count > 0)
            {
                // Joins the routes with a comma and a space and substitutes them into the
                // localized label, so ["10", "43"] becomes the argument "10, 43". If the resource
                // has no placeholder the routes do not appear, and a malformed format item throws
                // FormatException.
                displayText = String.Format(Common.ResourceManager.Instance.TransitLandmarkRoutesLabel, string.Join(", ", routes));
            }

            return displayText;
        }

        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            return null;
        }
    }

    /// <summary>
    /// Picks the text brush for a pin's name from the name and its EntityState.
    /// </summary>
    public class PushPinNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, String language)
        {
            var tuple = value as Tuple<String, DataTypes.EntityState>;
            if (tuple != null)
            {
                var name = tuple.Item1;
                var state = tuple.Item2;
                // In the Normal state the brush depends on the name, with the start-label test
                // checked before the end-label test. Selected uses one brush whatever the name is.
                // Every other state falls through to a new transparent brush.
                switch (state)
                {
                    case DataTypes.EntityState.Normal:
                    {
                        if (name.IsStartLabel())
                        {
                            return Map.Utils.Helper.RetrieveBrushColor("RoadStartPOIFillNormalBrush");
                        }
                        else if (name.IsEndLabel())
                        {
                            return Map.Utils.Helper.RetrieveBrushColor("RoadEndPOIFillNormalBrush");
                        }
                        else
                        {
                            return Map.Utils.Helper.RetrieveBrushColor("ListResultsNSTextNormalBrush");
                        }
                    }

                    case DataTypes.EntityState.Selected:
                    {
                        return Map.Utils.Helper.RetrieveBrushColor("ListResultsSelectedTextNormalBrush");
                    }

                    default:
                        break;
                }
            }

            return new SolidColorBrush(Colors.Transparent);
        }

        /// <summary>
        /// Always reports Normal, whatever the incoming brush is.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            return DataTypes.EntityState.Normal;
        }
    }

    public class PrintPushPinNameConverter : IValueConverter
    {
        /// <summary>
        /// This print variant reads only the name and ignores the state. Non-tuples and names that
        /// are neither start nor end labels get the print default brush, never a transparent one.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, String language)
        {
            var tuple = value as Tuple<String, DataTypes.EntityState>;
            if (tuple != null)
            {
                var name = tuple.Item1;
                if (name.IsStartLabel())
                {
                    return Map.Utils.Helper.RetrieveBrushColor("PrintRoadStartPOIFillNormalBrush");
                }
                else if (name.IsEndLabel())
                {
                    return Map.Utils.Helper.RetrieveBrushColor("PrintRoadEndPOIFillNormalBrush");
                }
            }

            return Map.Utils.Helper.RetrieveBrushColor("PrintDefaultTextFillBrush");
        }

        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            return DataTypes.EntityState.Normal;
        }
    }

    public class VenueMapAddressConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, String language)
        {
            return GetVenueAddress(value);
        }

        /// <summary>
        /// Returns the full address that gets displayed as part of the landmark (POI) in the Map Control.
        /// </summary>
        /// <param name="value">Venue Address</param>
        /// <returns>Full address</returns>
        public static object GetVenueAddress(object value)
        {
            // Because the method is static, it can be used without a converter instance. Values
            // that are not a VenueAddress, and addresses whose AddressLines is null, return null.
            if (value is Bing.Maps.VenueMaps.VenueAddress)
            {
                // The BiDiHelper culture is fixed to "en", so the binding's language argument is
                // never consulted.
                var bidi = new global::Utils.BiDiHelper("en");
                var address = new Search.Address(value as Bing.Maps.VenueMaps.VenueAddress);
                var addressLines = address.AddressLines;
                if (addressLines != null)
                {
                    // Joins the lines with Environment.NewLine ("\r\n" on Windows), so a two-line
                    // address becomes one string spanning two lines before decoration.
                    return bidi.DecorateIfNotEmpty(string.Join(System.Environment.NewLine, addressLines));
                }
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            return null;
        }
    }

    public class VenueMapPhoneNumberConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, String language)
        {
            // Only string values are passed to BiDiHelper; null or any other type returns null.
            if (value is String)
            {
                var bidi = new global::Utils.BiDiHelper("en");
                return bidi.DecorateIfNotEmpty((String)value);
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            return null;
        }
    }

    public class FloorLevelToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, String language)
        {
            // Unboxes the value as int, so a null or non-int value throws. The comparison is
            // strict: 2 gives Collapsed and 3 gives Visible.
            return ((int)value < 3) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            return null;
        }
    }

    public class VenueTypeToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, String language)
        {
            var visibility = Visibility.Collapsed;
            var filterValue = parameter as string;
            // Applies the same name match as the feedback visibility converters, here to
            // MapControl.VenueItemType.
            MapControl.VenueItemType venueType = (MapControl.VenueItemType)value;
            if (venueType.ToString() == filterValue)
            {
                visibility = Visibility.Visible;
            }

            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            var stringParam = parameter as string;
            // Ignores the value and writes back the member named by the parameter. A null
            // parameter throws on ToString, and an unknown name throws from Enum.Parse.
            return (MapControl.VenueItemType)Enum.Parse(typeof(MapControl.VenueItemType), stringParam.ToString());
        }
    }
}

#endregion
