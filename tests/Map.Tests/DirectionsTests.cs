/*
 * Tests the directions manager, route locations, distance units, the step and mode converters, and
 * private parsing helpers of DirectionsManager. Private fields and methods are reached by
 * reflection. Errors the manager raises are captured by a DispatchProxy over IErrorDefinitions
 * that records each method name. The class sits in the MapServicesCollection xUnit collection, so
 * it does not run in parallel with other classes of that collection. One test switches
 * CurrentCulture and restores it in finally.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using DataTypes;
using DataTypes.Directions;
using Map.Directions;
using Map.Requests;
using Map.Utils;
using Requests.MapSearch;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Xunit;

namespace Map.Tests
{
    [Collection(MapServicesCollection.Name)]
    public class DirectionsTests
    {
        /// <summary>Records the errors the app raises.</summary>
        public class ErrorsSeen : DispatchProxy
        {
            /// <summary>
            /// Names of the IErrorDefinitions methods called, in call order; the arguments are not
            /// kept.
            /// </summary>
            public List<string> Calls = new List<string>();

            /// <summary>
            /// Each interface call arrives here, and every one gets null back.
            /// </summary>
            protected override object Invoke(MethodInfo method, object[] args)
            {
                this.Calls.Add(method.Name);
                return null;
            }
        }

        /// <summary>
        /// Writes a private instance field of DirectionsManager by name. A wrong name makes
        /// GetField return null, so the SetValue call throws NullReferenceException.
        /// </summary>
        private static void Set(object target, string field, object value)
        {
            typeof(DirectionsManager).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        /// <summary>
        /// Calls a private static one-argument method of DirectionsManager and rethrows the inner
        /// exception. That way Assert.Throws sees the method's own exception type, not
        /// TargetInvocationException.
        /// </summary>
        private static object Invoke(string method, string argument)
        {
            try
            {
                return typeof(DirectionsManager).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { argument });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        [Fact]
        public async Task TypedEndsWithOneMatchEachGoOnToTheRouteRequest()
        {
            // ShowProgressBar starts true so the last assert shows that the route request turned
            // it off.
            var model = new AppPageModel { GeoBlockPassed = true, DirectionsMode = DirectionRouteMode.Driving, ShowProgressBar = true };
            // The proxy is set as the model's error definitions, so every error raised through it
            // is recorded.
            var errors = DispatchProxy.Create<global::Utils.IErrorDefinitions, ErrorsSeen>();
            model.Errors = errors;
            var manager = new DirectionsManager();
            manager.Initialize(model, null);

            // Set up as DoRouteRequest and GetOriginAndDestinationLocations do, with the look-up those
            // choose outside the one-box market. Both ends are the same place, so the route request
            // stops at its too-short check, before it reaches the map.
            var args = new RouteArguments { Routable = new List<RouteLocation> { RouteLocation.newInputLocation("Seattle"), RouteLocation.newInputLocation("Seattle") } };
            // One MapSearchWhere per typed end, built from the end's name with the other arguments
            // null.
            var requests = args.Routable.Select(item => new RouteableRequest { Item = item, Request = new MapSearchWhere(item.Name, null, null, null) }).ToList();
            // Fills the private args and Requests fields, so LocationResults works on the same
            // lists the disambiguation agent was set up with.
            Set(manager, "args", args);
            Set(manager, "Requests", requests);
            manager.DisambiguationAgent.SetupDisambiguationQueryOnOriginAndDestination(requests, args);

            foreach (var request in requests)
            {
                // Each look-up is sent and its parsed result is handed to the private
                // LocationResults, origin first and then destination.
                SearchData result = await request.Request.SendAndParse();
                typeof(DirectionsManager).GetMethod("LocationResults", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, new object[] { result });
            }

            // The destination took the coordinates of its one match; the latitude is compared to
            // four decimal places.
            Assert.Equal(47.6062, model.Destination.LatLong.Latitude, 4);
            // Exactly one error was raised, the too-short route error.
            Assert.Equal(new[] { "DirectionsRouteNotLongEnough" }, ((ErrorsSeen)errors).Calls);
            Assert.False(model.ShowProgressBar);
        }

        [Fact]
        public void AnUnansweredEndIsSkippedWhenDisambiguationIsOff()
        {
            // A bare model, without the geo-block, mode and error setup of the test above.
            var model = new AppPageModel();
            var manager = new DirectionsManager();
            manager.Initialize(model, null);
            var args = new RouteArguments { Routable = new List<RouteLocation> { RouteLocation.newInputLocation("Seattle"), RouteLocation.newInputLocation("Tacoma") } };
            var requests = args.Routable.Select(item => new RouteableRequest { Item = item, Request = new MapSearchWhere(item.Name, null, null, null) }).ToList();
            manager.DisambiguationAgent.SetupDisambiguationQueryOnOriginAndDestination(requests, args);

            // With no result for the origin, DoDisambiguation returns true and leaves the origin's
            // LatLong null.
            Assert.True(manager.DisambiguationAgent.DoDisambiguation(requests[0], null));
            Assert.Null(args.Routable[0].LatLong);
        }

        [Fact]
        public void CopiesOfEmptyAndCurrentCompareLikeThemButKeepTheirOwnCoordinates()
        {
            // == treats a copy of Current as equal, but Equals does not, so the operator and
            // Equals follow different rules.
            RouteLocation current = RouteLocation.Current.Clone();
            Assert.True(current == RouteLocation.Current);
            Assert.False(current.Equals(RouteLocation.Current));
            Assert.True(RouteLocation.Empty.Clone() == RouteLocation.Empty);
            Assert.True(RouteLocation.Empty != RouteLocation.Current);
            // An input location with empty text is not Empty, and two named locations with the
            // same name and coordinates are unequal under ==. Current compared to null is unequal,
            // and null compared to null is equal.
            Assert.True(RouteLocation.newInputLocation(string.Empty) != RouteLocation.Empty);
            Assert.True(RouteLocation.newNamedLocation("Home", 1, 2) != RouteLocation.newNamedLocation("Home", 1, 2));
            Assert.False(RouteLocation.Current == null);
            Assert.True((RouteLocation)null == null);

            RouteLocation home = RouteLocation.newNamedLocation("Home", 47.6, -122.3);
            // Clone copies LatLong as well: changing the copy's latitude leaves the original at
            // 47.6, and the name carries over to the copy.
            RouteLocation copy = home.Clone();
            copy.LatLong.Latitude = 0;
            Assert.Equal(47.6, home.LatLong.Latitude);
            Assert.Equal("Home", copy.Name);
        }

        [Fact]
        public void DistanceFactorConvertsBetweenMilesAndKilometres()
        {
            // The same unit gives 1 and miles to kilometres gives 1.609344. The factors for the
            // two directions multiply back to 1 within 12 decimal places.
            Assert.Equal(1, Helper.GetDistanceConversionFactor(DistanceUnit.Km, DistanceUnit.Km));
            Assert.Equal(1.609344, Helper.GetDistanceConversionFactor(DistanceUnit.Mi, DistanceUnit.Km));
            Assert.Equal(1, Helper.GetDistanceConversionFactor(DistanceUnit.Mi, DistanceUnit.Km) * Helper.GetDistanceConversionFactor(DistanceUnit.Km, DistanceUnit.Mi), 12);
        }

        [Fact]
        public void StepConvertersShowEachPartOnlyForItsKindsOfStep()
        {
            // Expected visibility for Start, Maneuver, End and Walk steps.
            var table = new (IValueConverter Converter, string Visible)[]
            {
                (new DistanceDurationInstructionVisibilityConverter(), "VVCV"),
                (new EndPointsReverseVisibilityConverter(), "CVCV"),
                (new ManeuverVisibilityConverter(), "CVCC"),
                (new ManeuverEndPointsVisibilityConverter(), "VCVV"),
                (new ManeuverEndPointVisibilityConverter(), "CCVC"),
                (new ManeuverStartPointVisibilityConverter(), "VCCV"),
                (new ManeuverStartWalkVisibilityConverter(), "VCCC"),
                (new ManeuverWayOrEndPointVisibilityConverter(), "CVVC"),
            };
            // The columns of each Visible string follow this order; V means Visible and any other
            // letter means Collapsed.
            var steps = new[] { StepType.Start, StepType.Maneuver, StepType.End, StepType.Walk };
            foreach (var row in table)
            {
                for (int i = 0; i < steps.Length; i++)
                {
                    var expected = row.Visible[i] == 'V' ? Visibility.Visible : Visibility.Collapsed;
                    // The message names the converter and the step, so a failing cell can be
                    // found.
                    Assert.True(expected.Equals(row.Converter.Convert(steps[i], null, null, null)), row.Converter.GetType().Name + " " + steps[i]);
                }
            }

            var pinName = new ManeuverPushPinNameConverter();
            // Start is pinned A and End B; maneuvers and walks get an empty name.
            Assert.Equal(new object[] { "A", "", "B", "" }, Array.ConvertAll(steps, step => pinName.Convert(step, null, null, null)));
        }

        [Fact]
        public void ModeRadioButtonsMatchTheirParameterAndTheUnitButtonsBindBothWays()
        {
            var mode = new DirectionModeConverter();
            // True only when the mode matches the lower-case parameter.
            Assert.Equal(true, mode.Convert(DirectionRouteMode.Driving, null, "driving", null));
            Assert.Equal(true, mode.Convert(DirectionRouteMode.Walking, null, "walking", null));
            Assert.Equal(false, mode.Convert(DirectionRouteMode.Transit, null, "driving", null));
            var time = new TransitModeTypeConverter();
            // "departure" matches DepartAt but not LeaveNow, and "arrival" matches ArriveBy.
            Assert.Equal(true, time.Convert(TransitMode.DepartAt, null, "departure", null));
            Assert.Equal(true, time.Convert(TransitMode.ArriveBy, null, "arrival", null));
            Assert.Equal(false, time.Convert(TransitMode.LeaveNow, null, "departure", null));

            var units = new DistanceUnitConverter();
            foreach (var unit in new[] { DistanceUnit.Km, DistanceUnit.Mi })
            {
                // Each unit round-trips: it converts to true for its own parameter, and true
                // converts back to it.
                string parameter = unit == DistanceUnit.Km ? "km" : "mi";
                Assert.Equal(true, units.Convert(unit, null, parameter, null));
                Assert.Equal(unit, units.ConvertBack(true, null, parameter, null));
            }

            // A unit that does not match gives false, and false under "km" converts back to Mi,
            // the other unit.
            Assert.Equal(false, units.Convert(DistanceUnit.Mi, null, "km", null));
            Assert.Equal(DistanceUnit.Mi, units.ConvertBack(false, null, "km", null));
        }

        [Fact]
        public void TransitTimesKeepTheStopsClockAndStopNamesComeFromTheInstruction()
        {
            // The invariant culture makes the parse and the expected text independent of the
            // machine; finally restores the saved culture even when an assert fails.
            var saved = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
                var departure = new DateTimeOffset(2014, 3, 5, 14, 30, 0, TimeSpan.FromHours(-8));
                // Text with an offset gives the hour and minute as written. Text from the DateTime
                // alone has no offset and throws FormatException.
                Assert.Equal("14:30", Invoke("ProcessLongDate", departure.ToString(CultureInfo.InvariantCulture)));
                Assert.Throws<FormatException>(() => Invoke("ProcessLongDate", departure.DateTime.ToString(CultureInfo.InvariantCulture)));
            }
            finally
            {
                CultureInfo.CurrentCulture = saved;
            }

            // The stop name is the text between the TransitStop tags; an instruction without them
            // gives an empty string.
            Assert.Equal("Pike St & 3rd Ave", Invoke("GetTransitStopName", "Get off at <TransitStop>Pike St & 3rd Ave</TransitStop> (3 stops)"));
            Assert.Equal(string.Empty, Invoke("GetTransitStopName", "Walk to the station"));
        }
    }
}
