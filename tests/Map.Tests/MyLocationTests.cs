using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Map.Common;
using Map.LocationOffset;
using Requests.LocationOffset;
using Xunit;

namespace Map.Tests
{
    /// <summary>
    /// My location and the China location offset. In the services collection: the offset
    /// request uses the stand-in server, and LocationCache is static.
    /// </summary>
    [Collection(MapServicesCollection.Name)]
    public class MyLocationTests
    {
        private readonly MapServicesFixture services;

        public MyLocationTests(MapServicesFixture services)
        {
            this.services = services;
        }

        [Fact]
        public void EncodedPositionReadsBackWithALabelHoldingSeparators()
        {
            var position = new MapPosition(39.90744, 116.39771, 30.5, "Main St, Beijing | 100% sure", AccuracyType.CHINA_SKEW_CORRECTED);
            string encoded = position.ToEncodedString();

            // LocationManager joins pairs of positions with '|', so neither separator may be left in.
            Assert.DoesNotContain("|", encoded);
            Assert.Equal(5, encoded.Split(',').Length);

            MapPosition read;
            Assert.True(MapPosition.TryParseEncodedMapPositionString(encoded, out read));
            Assert.Equal(39.90744, read.Position.Latitude);
            Assert.Equal(116.39771, read.Position.Longitude);
            Assert.Equal(30.5, read.Accuracy);
            Assert.Equal(AccuracyType.CHINA_SKEW_CORRECTED, read.AccuracyKind);
            Assert.Equal("Main St, Beijing | 100% sure", read.Label);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        [InlineData("1,2,3,EXACT")]
        [InlineData("x,2,3,EXACT,a")]
        [InlineData("91,2,3,EXACT,a")]
        [InlineData("1,2,3,NOPE,a")]
        [InlineData("1,2,3,9,a")]
        public void MalformedEncodedPositionGivesNothing(string encoded)
        {
            MapPosition read;
            Assert.False(MapPosition.TryParseEncodedMapPositionString(encoded, out read));
            Assert.Null(read);
        }

        [Fact]
        public void CorrectedLocationIsFoundWithinTheSystemReadingsAccuracyAndOldestPairsAreDropped()
        {
            List<Tuple<MapPosition, MapPosition>> list = null;
            var system = new MapPosition(47.6000, -122.3000, 100, null, AccuracyType.EXACT);
            var home = new MapPosition(47.6100, -122.3100, 10, "Home", AccuracyType.USER_REPORTED);
            MapPosition.RemoveUserCorrectedLocationFromList(system, ref list);
            MapPosition.AddUserCorrectedLocationToList(system, home, ref list, 2);

            MapPosition found;
            // About 45 m from the stored reading: the same place. About 500 m: another place.
            Assert.True(MapPosition.TryFindUserCorrectedLocationInList(new MapPosition(47.6004, -122.3000, 20, null, AccuracyType.EXACT), out found, ref list));
            Assert.Same(home, found);
            Assert.False(MapPosition.TryFindUserCorrectedLocationInList(new MapPosition(47.6045, -122.3000, 20, null, AccuracyType.EXACT), out found, ref list));
            Assert.Null(found);

            // A correction for the same place replaces the earlier one.
            var office = new MapPosition(47.6200, -122.3200, 10, "Office", AccuracyType.USER_REPORTED);
            MapPosition.AddUserCorrectedLocationToList(new MapPosition(47.6001, -122.3000, 100, null, AccuracyType.EXACT), office, ref list, 2);
            Assert.Single(list);
            Assert.True(MapPosition.TryFindUserCorrectedLocationInList(system, out found, ref list));
            Assert.Same(office, found);

            // Beyond the maximum count the oldest pair goes.
            MapPosition.AddUserCorrectedLocationToList(new MapPosition(10, 10, 100, null, AccuracyType.EXACT), home, ref list, 2);
            MapPosition.AddUserCorrectedLocationToList(new MapPosition(20, 20, 100, null, AccuracyType.EXACT), home, ref list, 2);
            Assert.Equal(2, list.Count);
            Assert.False(MapPosition.TryFindUserCorrectedLocationInList(system, out found, ref list));
        }

        [Fact]
        public void OnlyStreetLevelPointsInsideTheChinaPolygonNeedAnOffset()
        {
            MethodInfo insideChina = typeof(LocationOffsetHelper).GetMethod("IsLocationInsideChina", BindingFlags.NonPublic | BindingFlags.Static);
            Func<double, double, bool> inside = (latitude, longitude) => (bool)insideChina.Invoke(null, new object[] { new Location(latitude, longitude) });

            // ChinaPolygon of the stand-in settings.
            Assert.True(inside(39.9, 116.4));     // Beijing
            Assert.True(inside(22.55, 114.05));   // Shenzhen
            Assert.False(inside(22.28, 114.16));  // Hong Kong, left out of the polygon
            Assert.False(inside(22.19, 113.54));  // Macau
            Assert.False(inside(37.57, 126.98));  // Seoul: inside the bounding box, outside the polygon
            Assert.False(inside(35.68, 139.70));  // Tokyo: outside the bounding box

            // Zoomed out, no point needs one.
            Assert.False(LocationOffsetHelper.IsLocationOffsetNeeded(new List<Location> { new Location(39.9, 116.4) }, 10));
        }

        [Fact]
        public void CachedOffsetIsReusedWithinItsToleranceForCallersAcceptingItsAccuracy()
        {
            var actual = new Location(31.2300, 121.4700);
            var shifted = new Location(31.2280, 121.4745);
            LocationCache.InsertLocationInCache(actual, shifted, 100, 5);

            bool hit;
            double achieved;
            // About 45 m away: the cached shift is applied to the caller's point.
            Location near = LocationCache.GetCachedLocation(new Location(31.2304, 121.4700), 10, out hit, out achieved);
            Assert.True(hit);
            Assert.Equal(5, achieved);
            Assert.Equal(31.2284, near.Latitude, 6);
            Assert.Equal(121.4745, near.Longitude, 6);

            // A caller asking for less error than the entry's accuracy, or a point beyond the
            // tolerance (about 220 m), gets its own point back.
            var point = new Location(31.2304, 121.4700);
            Assert.Same(point, LocationCache.GetCachedLocation(point, 1, out hit, out achieved));
            Assert.False(hit);
            Assert.True(double.IsNaN(achieved));
            LocationCache.GetCachedLocation(new Location(31.2320, 121.4700), 10, out hit, out achieved);
            Assert.False(hit);
        }

        /// <summary>
        /// SingleLocationOffsetRequest.Send goes through BaseRequest, which adds the languages of
        /// ResourceManager.Instance (WinRT), so the request's own address is sent here with a
        /// plain HttpClient and the reply is read by SingleLocationOffsetResult.
        /// </summary>
        [Fact]
        public async Task SinglePointOffsetReplyIsReadAndABadPointGivesNoResult()
        {
            var arguments = new SingleLocationOffsetArguments
            {
                UrlString = this.services.BaseUrl + "locationoffset/single",
                Latitude = 39.9,
                Longitude = 116.4,
                Provider = "AutoNavi",
                Key = MapServicesFixture.AppKey
            };

            using (var client = new HttpClient())
            {
                var result = new SingleLocationOffsetResult();
                Assert.True(await result.ProcessHttpResponse(await client.GetAsync(new SingleLocationOffsetRequest(arguments).RequestUri)));
                Assert.InRange(result.Latitude - 39.9, 0.001, 0.01);
                Assert.InRange(result.Longitude - 116.4, 0.001, 0.01);
                Assert.True(result.MaxTolerance > 0);
                Assert.Equal(1, result.Accuracy);

                arguments.Latitude = 95;
                var refused = new SingleLocationOffsetResult();
                Assert.False(await refused.ProcessHttpResponse(await client.GetAsync(new SingleLocationOffsetRequest(arguments).RequestUri)));
                Assert.Equal(0, refused.Latitude);
            }
        }
    }
}
