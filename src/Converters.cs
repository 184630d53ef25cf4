/*
 * Value converters for XAML bindings that turn route, transit and favorites data into booleans,
 * visibilities, strings, brushes and column indices for the directions and favorites views. Most
 * of them unbox the bound value as an enum or number and pick a result, and their ConvertBack
 * returns null or a fixed value; only DistanceUnitConverter maps a value back to a unit. Several
 * ignore the bound value or use only part of it, and read shared state from App.Current.Model
 * instead: the distance unit, flow direction, current results and selected favorites. Their output
 * therefore reflects that state only at the moment the binding is evaluated. The transit summary
 * converters build their text through DirectionsManager, and one of them writes its summary back
 * onto a result item's Name.
 */
using DataTypes;
using DataTypes.Directions;
using Map.Common;
using Map.Directions;
using Map.Utils;
using System;
using System.Linq;
using System.Text;
using Utils;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace Map
{
    /// <summary>
    /// Pairs a DistanceUnit value with an option named by the parameter, so that each option reads
    /// as selected only for its own unit and can set the unit when it is checked.
    /// </summary>
    public class DistanceUnitConverter : IValueConverter
    {
        /// <summary>
        /// Returns true only when the parameter names the unit held in value. For example, "km"
        /// with DistanceUnit.Km gives true, and "km" with DistanceUnit.Mi gives false. The string
        /// comparison is exact, so "KM" never matches here.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            string checkValue = parameter as string;
            DistanceUnit unitType = (DistanceUnit)value;

            if (checkValue == "mi" && unitType == DistanceUnit.Mi)
            {
                return true;
            }
            else if (checkValue == "km" && unitType == DistanceUnit.Km)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The value is unboxed as a bool. Checked returns the unit named by the parameter, and
        /// unchecked returns the other unit, so unchecking "km" yields Mi and unchecking "mi"
        /// yields Km. With no string parameter, the result falls back to Mi.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            string parameterString = parameter as string;
            if (parameterString != null)
            {
                // Enum.Parse ignores case, so the lower-case parameter that Convert compares
                // ("mi", "km") names the member here too; any other text throws ArgumentException.
                DistanceUnit distanceUnit = (DistanceUnit)Enum.Parse(typeof(DistanceUnit), parameterString, true);
                if ((bool)(value))
                {
                    return distanceUnit;
                }
                else if (distanceUnit == DistanceUnit.Km)
                {
                    return DistanceUnit.Mi;
                }
                else
                {
                    return DistanceUnit.Km;
                }
            }
            return DistanceUnit.Mi;
        }
    }

    public class DistanceValueConverter : IValueConverter
    {
        /// <summary>
        /// The value is unboxed as a double of meters. The unit is read from the app model rather
        /// than the binding, so a change of unit appears only once this binding is evaluated again.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            double meters = (double)value;

            DistanceUnit unit = App.Current.Model.DistanceUnitType;

            return Helper.ConvertFormattedDistance(meters, unit, true);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class DistanceDurationInstructionVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Hides distance and duration for the End step and shows them for every other step type.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            StepType maneuverType = (StepType)value;

            return (maneuverType == StepType.End) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class EndPointsReverseVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Collapsed for both Start and End, and visible for every other step type.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            StepType maneuverType = (StepType)value;

            return (maneuverType == StepType.End || maneuverType == StepType.Start) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class RideDurationValueConverter : IValueConverter
    {
        /// <summary>
        /// SetupTransitDuration turns the raw double into duration text. That text fills the
        /// localized RideForInstructionFormat template as its first format argument.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var timeValue = (double)value;

            return string.Format(ResourceManager.Instance.RideForInstructionFormat, DirectionsManager.SetupTransitDuration(timeValue));
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class TransitModeTypeConverter : IValueConverter
    {
        /// <summary>
        /// The parameter "departure" tests for Depart and "arrival" tests for Arrive; any other
        /// parameter or mode gives false. ConvertBack returns null, so this only serves one-way
        /// bindings.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            string checkValue = parameter as string;
            TransitMode transitMode = (TransitMode)value;

            if (checkValue == "departure"
                && transitMode == TransitMode.Depart)
            {
                return true;
            }
            else if (checkValue == "arrival"
                && transitMode == TransitMode.Arrive)
            {
                return true;
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class TransitModeButtonsVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Visible only when the route mode is Transit.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            DirectionRouteMode directionType = (DirectionRouteMode)value;

            return (directionType == DirectionRouteMode.Transit) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class DirectionsOptionsVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Visible only when the route mode is Driving, so these options and the transit buttons
        /// never show together.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            DirectionRouteMode directionType = (DirectionRouteMode)value;

            return (directionType == DirectionRouteMode.Driving) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class JapanTransitOptionsVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Visible only when the region's TwoLetterCode equals the literal "-jp", ignoring case.
        /// Both sides are lower-cased with the invariant culture before the ordinal Equals.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            Region region = (Region)value;

            return region.TwoLetterCode.ToLowerInvariant().Equals("-jp".ToLowerInvariant()) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class TransitModeVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Collapsed only for Leave, so FirstDeparture still shows here while
        /// TimePickerVisibilityConverter hides the time picker for it.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            TransitMode transitMode = (TransitMode)value;

            return (transitMode == TransitMode.Leave) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class TimePickerVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Collapsed for Leave and FirstDeparture, and visible for every other transit mode.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var transitMode = (TransitMode)value;

            return (transitMode == TransitMode.Leave ||
                    transitMode == TransitMode.FirstDeparture) ? Visibility.Collapsed :
																Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class TransitRouteOverviewVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// The bound value is ignored, and the answer comes from the current results' Detail. It is
        /// visible when the directions result holds zero or one route. It is collapsed with two or
        /// more routes, or when Detail is not a DirectionsDataResult or has no route list.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            AppPageModel appModel = App.Current.Model;
            DirectionsDataResult directionsData = appModel.CurrentResults.Detail as DirectionsDataResult;

            if (directionsData != null
                && directionsData.Routes != null)
            {
                return directionsData.Routes.Count > 1 ? Visibility.Collapsed : Visibility.Visible;
            }

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class TransitSummaryConverter : IValueConverter
    {
        /// <summary>
        /// Ignores the bound value and builds the summary from the AuxData of the current results.
        /// No current results, or a null AuxData, gives an empty string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            AppPageModel appModel = App.Current.Model;
            if (appModel.CurrentResults != null)
            {
                // A direct cast, so AuxData has to be a RouteSummaryInfo or null at this point.
                RouteSummaryInfo routeSummaryInfo = (RouteSummaryInfo)appModel.CurrentResults.AuxData;
                if (routeSummaryInfo != null)
                {
                    var summaryInfo = DirectionsManager.SetupTransitSummary(routeSummaryInfo.DepartTime,
                                                                             routeSummaryInfo.ArrivalTime,
                                                                             routeSummaryInfo.Duration);

                    // As a side effect, the first result item of kind DirectionsTransitDirections
                    // gets the summary as its Name, so the list item and this text agree. If no
                    // such item exists, nothing is written.
                    var directionsResult = appModel.CurrentResults.Where(item => item.Kind == PlaceType.DirectionsTransitDirections);
                    if (directionsResult.Count() > 0)
                    {
                        var directionItem = directionsResult.First();
                        directionItem.Name = summaryInfo;
                    }

                    return summaryInfo;
                }
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class TransitOverviewSummaryConverter : IValueConverter
    {
        /// <summary>
        /// Ignores the bound value and reads the current results from the app model. When Detail is
        /// not a DirectionsDataResult, or the selected route has no overview steps, the result is
        /// an empty string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            AppPageModel appPageModel = App.Current.Model;

            DirectionsDataResult routesDataResult = appPageModel.CurrentResults.Detail as DirectionsDataResult;

            if (routesDataResult != null)
            {
                // SelectedRoute is used directly as an index, so it must lie within Routes
                // whenever Detail is a DirectionsDataResult.
                Route currentRoute = routesDataResult.Routes[routesDataResult.SelectedRoute];

                if (currentRoute.RouteOverview != null
                    && currentRoute.RouteOverview.Count > 0)
                {
                    return CreateTransitSummaryOverview(currentRoute);
                }
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }

        /// <summary>
        /// Builds one line of maneuver icons and short labels for a route, in step order. It
        /// returns an empty string when the whole overview has a single maneuver type, and
        /// otherwise prefixes the line with the route cost when one is available.
        /// </summary>
        private static object CreateTransitSummaryOverview(Route route)
        {
            StringBuilder overview = new StringBuilder();
            string previousManeuverType = string.Empty;
            int currentIteration = 0;
            // Both branches append in the same way. The split exists only so that currentIteration
            // counts how often the maneuver type changes from one step to the next, not how many
            // steps there are.
            foreach (StepSummary stepSummary in route.RouteOverview)
            {
                if (stepSummary.ManueverType != previousManeuverType)
                {
                    previousManeuverType = stepSummary.ManueverType;

                    string key = previousManeuverType;
                    string summaryInfo = stepSummary.Info;
                    // Info longer than five characters is dropped. A label such as "42" is kept,
                    // while "Express", at seven characters, leaves just the icon.
                    if(summaryInfo.Length > 5)
                    {
                        summaryInfo = string.Empty;
                    }

                    // A maneuver type with no icon in ManeuverIcons adds nothing to the text, but
                    // it has still been counted as a change above.
                    if (MapContainer.ManeuverIcons.ContainsKey(key))
                    {
                        // Each entry is the icon, a non-breaking space, the label and another
                        // non-breaking space, so an icon and its label are not split across lines.
                        overview.Append(MapContainer.ManeuverIcons[key] + "\u00A0" + summaryInfo + "\u00A0");
                    }

                    currentIteration++;
                }
                else
                {
                    string key = stepSummary.ManueverType;
                    string summaryInfo = stepSummary.Info;

                    // Same five-character cut as the first branch, so repeated steps follow the
                    // same label rule.
                    if (summaryInfo.Length > 5)
                    {
                        summaryInfo = string.Empty;
                    }

                    if (MapContainer.ManeuverIcons.ContainsKey(key))
                    {
                        overview.Append(MapContainer.ManeuverIcons[key] + "\u00A0" + summaryInfo + "\u00A0");
                    }
                }
            }

            // A count of exactly one means the type never changed after the first step. For
            // example, Walk, Bus, Bus, Walk counts three changes and gets a summary, while Bus,
            // Bus counts one and returns empty.
            if (currentIteration == 1)
            {
                return string.Empty;
            }

            // A non-blank cost is placed in front as cost, " - ", overview; string.Format calls
            // the builder's ToString for the last part.
            string routeCost = DirectionsManager.GetTransitRouteCost();

            if (!string.IsNullOrWhiteSpace(routeCost))
            {
                return string.Format("{0}{1}{2}", routeCost, " - ", overview);
            }

            return overview.ToString();
        }
    }

    public class TransitWalkDistanceValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // The unit comes from the app model, as in DistanceValueConverter. The localized
            // WalkInstruction and a single space are placed before the formatted distance.
            double meters = (double)value;

            DistanceUnit unit = App.Current.Model.DistanceUnitType;

            return ResourceManager.Instance.WalkInstruction + " " + Helper.ConvertFormattedDistance(meters, unit, true);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class WalkDistanceValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Same conversion as DistanceValueConverter, with no instruction text added in front.
            double meters = (double)value;

            DistanceUnit unit = App.Current.Model.DistanceUnitType;

            return Helper.ConvertFormattedDistance(meters, unit, true);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class WalkDurationValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Returns the duration text from SetupTransitDuration without the ride template that
            // RideDurationValueConverter wraps around it.
            var timeValue = (double)value;

            return DirectionsManager.SetupTransitDuration(timeValue);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class ManeuverBrushConverter : IValueConverter
    {
        /// <summary>
        /// Picks a resource brush by its key according to step type. Start and End get their own
        /// fill, while Maneuver and any other value share the step fill. ConvertBack returns
        /// EntityState.Unknown whatever the input.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            StepType stepType = (StepType)value;

            switch (stepType)
            {
                case StepType.Start:
                    return Helper.RetrieveBrushColor("RoadStartPOIFillNormalBrush");
                case StepType.End:
                    return Helper.RetrieveBrushColor("RoadEndPOIFillNormalBrush");
                case StepType.Maneuver:
                    return Helper.RetrieveBrushColor("RoadStepPOIFillNormalBrush");
            }

            return Helper.RetrieveBrushColor("RoadStepPOIFillNormalBrush");
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return EntityState.Unknown;
        }
    }

    public class ManeuverBorderBrushConverter : IValueConverter
    {
        /// <summary>
        /// Same mapping as ManeuverBrushConverter, except that Maneuver and the default use the
        /// step border brush; Start and End reuse their fill brushes as borders.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            StepType stepType = (StepType)value;

            switch (stepType)
            {
                case StepType.Start:
                    return Helper.RetrieveBrushColor("RoadStartPOIFillNormalBrush");
                case StepType.End:
                    return Helper.RetrieveBrushColor("RoadEndPOIFillNormalBrush");
                case StepType.Maneuver:
                    return Helper.RetrieveBrushColor("RoadStepPOIBorderNormalBrush");
            }

            return Helper.RetrieveBrushColor("RoadStepPOIBorderNormalBrush");
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return EntityState.Unknown;
        }
    }

    public class ManeuverForegroundBrushConverter : IValueConverter
    {
        /// <summary>
        /// Text brush per step type. Start and End get their own text brush, and Maneuver and any
        /// other value use the step text brush.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            StepType stepType = (StepType)value;

            switch (stepType)
            {
                case StepType.Start:
                    return Helper.RetrieveBrushColor("RoadStartPOITextNormalBrush");
                case StepType.End:
                    return Helper.RetrieveBrushColor("RoadEndPOITextNormalBrush");
                case StepType.Maneuver:
                    return Helper.RetrieveBrushColor("RoadStepPOITextNormalBrush");
            }

            return Helper.RetrieveBrushColor("RoadStepPOITextNormalBrush");
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return EntityState.Unknown;
        }
    }

    public class ManeuverPrintBrushConverter : IValueConverter
    {
        /// <summary>
        /// Print brushes per step type. Start and End use print fills, while Maneuver and any other
        /// value use PrintListResultsNSTextNormalBrush.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            StepType stepType = (StepType)value;

            switch (stepType)
            {
                case StepType.Start:
                    return Helper.RetrieveBrushColor( "PrintRoadStartPOIFillNormalBrush");
                case StepType.End:
                    return Helper.RetrieveBrushColor( "PrintRoadEndPOIFillNormalBrush");
                case StepType.Maneuver:
                    return Helper.RetrieveBrushColor( "PrintListResultsNSTextNormalBrush");
            }

            return Helper.RetrieveBrushColor( "PrintListResultsNSTextNormalBrush");
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return EntityState.Unknown;
        }
    }

    public class ManeuverNameConverter : IValueConverter
    {
        /// <summary>
        /// A string found in ManeuverIcons gives its icon. Otherwise "DepartStart" gives "A" and
        /// "ArriveFinish" gives "B", and a non-string or unknown value gives an empty string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is string)
            {
                string maneuverType = value as string;
                // The icon lookup runs first, so an icon entry keyed "DepartStart" or
                // "ArriveFinish" would win over the letter below.
                if (MapContainer.ManeuverIcons.ContainsKey(maneuverType))
                {
                    return MapContainer.ManeuverIcons[maneuverType];
                }
                else if(maneuverType.Equals("DepartStart"))
                {
                    return "A";
                }
                else if (maneuverType.Equals("ArriveFinish"))
                {
                    return "B";
                }

                return string.Empty;
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class TransitDirectionsStepConverter : IValueConverter
    {
        /// <summary>
        /// The value is matched against exact, case-sensitive strings through object.Equals.
        /// "Flight" and "Airline" share the airplane instruction.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is string)
            {
                if (value.Equals("Bus"))
                {
                    return ResourceManager.Instance.TakeBusInstruction;
                }
                else if (value.Equals("Ferry"))
                {
                    return ResourceManager.Instance.TakeFerryInstruction;
                }
                else if (value.Equals("Train"))
                {
                    return ResourceManager.Instance.TakeTrainInstruction;
                }
                else if (value.Equals("Flight"))
                {
                    return ResourceManager.Instance.TakeAirplaneInstruction;
                }
                else if (value.Equals("Airline"))
                {
                    return ResourceManager.Instance.TakeAirplaneInstruction;
                }
            }

            // Any other string, a null, or a non-string value falls through to the generic public
            // transportation instruction.
            return ResourceManager.Instance.TakePublicTransportationInstruction;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class ManeuverStartNameConverter : IValueConverter
    {
        /// <summary>
        /// Works like ManeuverNameConverter except for "DepartStart", which maps to the "Walk" icon
        /// instead of the letter "A".
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is string)
            {
                string maneuverType = value as string;
                if (MapContainer.ManeuverIcons.ContainsKey(maneuverType))
                {
                    return MapContainer.ManeuverIcons[maneuverType];
                }
                else if (maneuverType.Equals("DepartStart"))
                {
                    // The indexer is used without a ContainsKey check, so ManeuverIcons must hold
                    // a "Walk" key whenever a "DepartStart" step is shown.
                    return MapContainer.ManeuverIcons["Walk"];
                }
                else if (maneuverType.Equals("ArriveFinish"))
                {
                    return "B";
                }

                return string.Empty;
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class ManeuverPushPinNameConverter : IValueConverter
    {
        /// <summary>
        /// Pin label by step type: Start shows "A", End shows "B", and every other step type gets
        /// an empty label.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            StepType stepType = (StepType) value;
            if (stepType == StepType.Start)
            {
                return "A";
            }
            else if (stepType == StepType.End)
            {
                return "B";
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class ManeuverVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Visible only for Maneuver steps; Start and End are collapsed.
            StepType stepType = (StepType)value;

            return (stepType != StepType.Maneuver) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class TransitIconDisplayIndex : IValueConverter
    {
        /// <summary>
        /// Column index for the transit icon, 0 in left-to-right layouts and 1 otherwise.
        /// TransitNameDisplayIndex returns the opposite, so icon and name trade places in
        /// right-to-left layouts. The bound value is ignored.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return App.Current.Model.UiFlowDirection == FlowDirection.LeftToRight ? 0 : 1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class TransitNameDisplayIndex : IValueConverter
    {
        /// <summary>
        /// Complement of TransitIconDisplayIndex: 1 in left-to-right layouts and 0 otherwise, so
        /// the name never shares a column with the icon.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return App.Current.Model.UiFlowDirection == FlowDirection.LeftToRight ? 1 : 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class ManeuverEndPointsVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Opposite of ManeuverVisibilityConverter: visible for every step type except Maneuver.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            StepType stepType = (StepType)value;

            return (stepType == StepType.Maneuver) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class ManeuverEndPointVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Visible only for the End step.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            StepType stepType = (StepType)value;

            return (stepType == StepType.End) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class ManeuverStartPointVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Collapsed for Maneuver and End, so Start and any other step type are visible.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            StepType stepType = (StepType)value;

			return (stepType == StepType.Maneuver || stepType == StepType.End) ? Visibility.Collapsed : Visibility.Visible;

        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
    public class ManeuverStartWalkVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Visible only for the Start step.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            StepType stepType = (StepType)value;

            return (stepType == StepType.Start) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class ManeuverWayOrEndPointVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Visible for Maneuver and End, which makes it the exact complement of
        /// ManeuverStartPointVisibilityConverter: for any step, exactly one of the two shows.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            StepType stepType = (StepType)value;

			return (stepType == StepType.Maneuver || stepType == StepType.End) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class FavoritesLandmarkConverter : IValueConverter
    {
        /// <summary>
        /// Maps a place kind to a glyph string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            PlaceType entity = (PlaceType)value;

            switch (entity)
            {

                // Advertisement falls through to Structured's case. The kinds from Advertisement
                // to ReverseGeocode share one glyph, and any PlaceType not listed gives an empty
                // string.
                case PlaceType.Advertisement:
                case PlaceType.Structured:
                    return "\uE207";
                case PlaceType.Unstructured:
                    return "\uE207";
                case PlaceType.GpsPosition:
                    return "\uE207";
                case PlaceType.ReverseGeocode:
                    return "\uE207";
                case PlaceType.FavoritesFavorite:
                    return "\uE005";
                case PlaceType.DirectionsTransitDirections:
                    return "\uE046";
                case PlaceType.DirectionsSummary:
                    return "\uE006";


            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }

    public class FavoritesRoutesIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // The Driving, Transit and Walking glyphs use the same code points as
            // FavoritesFavorite, DirectionsTransitDirections and DirectionsSummary in
            // FavoritesLandmarkConverter. Any other mode gives an empty string.
            DirectionRouteMode routeMode = (DirectionRouteMode)value;

            switch (routeMode)
            {
                case DirectionRouteMode.Driving:
                    return "\uE005";
                case DirectionRouteMode.Transit:
                    return "\uE046";
                case DirectionRouteMode.Walking:
                    return "\uE006";
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
    public class FavoritesAddHomeWorkTextConverter : IValueConverter
    {
        /// <summary>
        /// Only the "Home" parameter gets a placeholder: null or empty text with "Home" returns
        /// FavAddHome. Any other parameter returns the text as given, even when it is null or
        /// empty.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            string text = value as string;
            
            if (string.IsNullOrEmpty(text) && (parameter as string == "Home"))
            {
                return ResourceManager.Instance.FavAddHome;
            }

            return text;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }


    }
    public class FavoritesRemoveButtonVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// The value is unboxed as an int, and zero or less collapses the button at once. Otherwise
        /// the answer depends on the favorites selected in the app model, not on the value itself.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            int iconType = (int)value;

            if (iconType <= 0)
            {
                return Visibility.Collapsed;
            }
            else
            {
                AppPageModel model = App.Current.Model;
                // Any SummaryData in the selection makes the button visible without further
                // checks.
                var summaryCheck = model.FavoritesPageModel.SelectedFavoritePlaces.Where(place => place is SummaryData);

                if (summaryCheck.Any())
                {
                    return Visibility.Visible;
                }
                // This query runs only when the selection holds no SummaryData, and every
                // remaining item is cast to Place. A single place with no LatLong collapses the
                // button.
                var currentCheck = model.FavoritesPageModel.SelectedFavoritePlaces.Where(place => ((Place)place).LatLong == null);
                if (currentCheck.Any())
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
    public class FavoritesEditButtonVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Same selection checks as the remove button, but the button can show only when
            // exactly one favorite is selected. Zero or several selected collapses it.
            int selectedCount = (int)value;

            if (selectedCount != 1)
            {
                return Visibility.Collapsed;
            }
            else
            {
                AppPageModel model = App.Current.Model;
                var summaryCheck = model.FavoritesPageModel.SelectedFavoritePlaces.Where(place => place is SummaryData);

                // As for the remove button, a selected SummaryData wins before the cast to Place
                // below is evaluated.
                if (summaryCheck.Any())
                {
                    return Visibility.Visible;
                }
                var currentCheck = model.FavoritesPageModel.SelectedFavoritePlaces.Where(place => ((Place)place).LatLong == null);
                if (currentCheck.Any())
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
    public class FavoritesAddButtonVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Visible only when nothing is selected. Any nonzero count, including a negative one,
            // collapses the button.
            int selectedCount = (int)value;

            if (selectedCount != 0)
            {
                return Visibility.Collapsed;
            }
            else
            {
                return Visibility.Visible;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
