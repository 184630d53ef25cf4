/*
 * Tests private parsing steps of ProtocolParser through reflection. Parser creates an instance
 * without running its constructor and fills only its queryValues field from the uri's query, so
 * instance methods that read query values can run. Call looks up a private static or instance
 * method by name and rethrows the inner exception, so Assert.Throws sees the real type. The tests
 * cover query lookup, invariant number parsing, areas, centre points, route positions and
 * length-limited decoding.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using DataTypes.Directions;
using Map.Utils;
using Xunit;

namespace Map.Tests
{
    public class ProtocolParserTests
    {
        /// <summary>
        /// Includes both static and instance members, so Call finds either kind by name alone.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

        /// <summary>
        /// A parser holding the query of the uri, as its constructor reads it, without the app
        /// model the constructor also takes (App.Current needs the Windows Runtime).
        /// </summary>
        private static ProtocolParser Parser(string uri)
        {
            // GetUninitializedObject skips every constructor, so all other fields stay at their
            // default values.
            var parser = (ProtocolParser)RuntimeHelpers.GetUninitializedObject(typeof(ProtocolParser));
            typeof(ProtocolParser).GetField("queryValues", Private).SetValue(parser, Helper.ParseUrlQueryString(new Uri(uri).Query));
            return parser;
        }

        private static object Call(object target, string method, params object[] arguments)
        {
            try
            {
                return typeof(ProtocolParser).GetMethod(method, Private).Invoke(target, arguments);
            }
            catch (TargetInvocationException e)
            {
                // Invoke wraps whatever the method throws in a TargetInvocationException.
                // Rethrowing the inner exception lets Assert.Throws match ArgumentException or
                // FormatException.
                throw e.InnerException;
            }
        }

        [Fact]
        public void QueryValuesAreFoundByAnyCaseAndBehindAnEncodedAmpersandAndAreDecoded()
        {
            var parser = Parser("bingmaps:?CP=47.6~-122.3&amp;lvl=10&sty=A&trfc=1&q=pizza%20%26%20pasta&where=Seattle,+WA&q=ignored&rtp=pos.47.6_-122.3~pos.47.7_-122.2_Work");
            // Keys match in any case, and cp is found even though the pair after it is joined by
            // '&amp;'.
            Assert.Equal("47.6~-122.3", Call(parser, "GetQueryValue", "cp"));
            Assert.Equal("10", Call(parser, "GetQueryValue", "LVL"));
            Assert.Equal("A", Call(parser, "GetQueryValue", "sty"));
            Assert.Equal("1", Call(parser, "GetQueryValue", "trfc"));
            // %20 and %26 are decoded without splitting the value at the '&', and the first q wins
            // over the later q=ignored.
            Assert.Equal("pizza & pasta", Call(parser, "GetQueryValue", "q"));
            // '+' decodes to a space.
            Assert.Equal("Seattle, WA", Call(parser, "GetQueryValue", "where"));
            Assert.Equal("pos.47.6_-122.3~pos.47.7_-122.2_Work", Call(parser, "GetQueryValue", "rtp"));
            Assert.Null(Call(parser, "GetQueryValue", "bb"));
            Assert.Null(Call(parser, "GetQueryValue", ""));
        }

        [Fact]
        public void NumbersAreInvariantPlainDecimalsAndAreasNeedFourOfThem()
        {
            Assert.Equal(-122.35, Call(null, "ConvertDoubleOrThrow", "-122.35"));
            // Only plain invariant decimals pass. Exponents, comma decimals, a leading space, an
            // empty string and text all throw ArgumentException.
            foreach (var bad in new[] { "1e3", "1,5", " 5", "", "abc" })
            {
                Assert.Throws<ArgumentException>(() => Call(null, "ConvertDoubleOrThrow", bad));
            }

            // The second slot takes the out parameter, because Invoke writes the parsed box back
            // into the array.
            var arguments = new object[] { "47.5_-122.4~47.7_-122.2", null };
            Call(null, "ParseAreaFromString", arguments);
            var bb = (BoundingBox)arguments[1];
            // The numbers run south, west, north, east, separated by '_' and '~' or by commas.
            Assert.Equal(new[] { 47.5, -122.4, 47.7, -122.2 }, new[] { bb.SouthLatitude, bb.WestLongitude, bb.NorthLatitude, bb.EastLongitude });
            Call(null, "ParseAreaFromString", arguments = new object[] { "47.5,-122.4,47.7,-122.2", null });
            Assert.Equal(-122.2, ((BoundingBox)arguments[1]).EastLongitude);
            // Three numbers, or one that is not a number, throw ArgumentException.
            Assert.Throws<ArgumentException>(() => Call(null, "ParseAreaFromString", new object[] { "47.5_-122.4~47.7", null }));
            Assert.Throws<ArgumentException>(() => Call(null, "ParseAreaFromString", new object[] { "47.5_-122.4~47.7_x", null }));
        }

        [Fact]
        public void CenterPointNeedsTwoNumbers()
        {
            var location = Parser("bingmaps:?cp=47.6~-122.3").ParseLocationFromString();
            Assert.Equal(new[] { 47.6, -122.3 }, new[] { location.Latitude, location.Longitude });
            // cp needs exactly two numbers joined by '~'. One number, three numbers, a word, or no
            // cp at all throw ArgumentException.
            Assert.Throws<ArgumentException>(() => Parser("bingmaps:?cp=47.6").ParseLocationFromString());
            Assert.Throws<ArgumentException>(() => Parser("bingmaps:?cp=47.6~-122.3~5").ParseLocationFromString());
            Assert.Throws<ArgumentException>(() => Parser("bingmaps:?cp=47.6~west").ParseLocationFromString());
            Assert.Throws<ArgumentException>(() => Parser("bingmaps:?lvl=5").ParseLocationFromString());
        }

        [Fact]
        public void RoutePositionsBecomeNamedLocationsAndBadOnesAreDropped()
        {
            var parser = Parser("bingmaps:?rtp=x");
            // A route position has the form pos.latitude_longitude with an optional name, which is
            // URL-decoded.
            var work = (RouteLocation)Call(parser, "GetRouteFromProtocolInput", "pos.47.7_-122.2_My%20Work");
            Assert.Equal("My Work", work.Name);
            Assert.Equal(new[] { 47.7, -122.2 }, new[] { work.LatLong.Latitude, work.LatLong.Longitude });

            var saved = CultureInfo.CurrentCulture;
            try
            {
                // The name built from the coordinates follows the current culture, so the test
                // pins it to the invariant one: four decimals joined by ', '.
                CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
                Assert.Equal("47.6000, -122.3000", ((RouteLocation)Call(parser, "GetRouteFromProtocolInput", "pos.47.6_-122.3")).Name);
            }
            finally
            {
                CultureInfo.CurrentCulture = saved;
            }

            // A latitude over 90, a missing longitude or an upper-case prefix gives null, while a
            // latitude that is not a number throws FormatException.
            Assert.Null(Call(parser, "GetRouteFromProtocolInput", "pos.95_10"));
            Assert.Null(Call(parser, "GetRouteFromProtocolInput", "pos.47.6"));
            Assert.Null(Call(parser, "GetRouteFromProtocolInput", "POS.47.6_-122.3"));
            Assert.Throws<FormatException>(() => Call(parser, "GetRouteFromProtocolInput", "pos.north_-122.3"));
        }

        [Fact]
        public void SafeStringsAreDecodedAfterTheLengthLimitAndNeverNull()
        {
            // Null and whitespace give an empty string rather than null.
            Assert.Equal(string.Empty, Call(null, "ExtractSafeString", null, 255));
            Assert.Equal(string.Empty, Call(null, "ExtractSafeString", "  ", 255));
            Assert.Equal("Space Needle", Call(null, "ExtractSafeString", "Space+Needle", 255));
            // The length limit applies before decoding, so 'a%62%63' is cut to 'a%62', which
            // decodes to 'ab'.
            Assert.Equal("ab", Call(null, "ExtractSafeString", "a%62%63", 4));
        }
    }
}
