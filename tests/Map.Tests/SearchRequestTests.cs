/*
 * Sends the place search, the full business search and the details request to the services
 * provided by the MapServicesCollection fixture, and checks how the replies become SearchData.
 * Each request takes its query in the constructor, runs through SendAndParse, and is then checked
 * through RequestException and the returned data. The second test clears the shared
 * SearchArguments.Instance.AppKey and restores the fixture key in a finally block.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using DataTypes.MapSearch;
using Requests.MapSearch;
using Xunit;

namespace Map.Tests
{
    /// <summary>
    /// Puts these tests in one xUnit collection, so they share its fixture and do not run in
    /// parallel with each other.
    /// </summary>
    [Collection(MapServicesCollection.Name)]
    public class SearchRequestTests
    {
        [Fact]
        public async Task WhereAndBusinessSearchesComeBackAsLocationAndBusinessData()
        {
            var where = new MapSearchWhere("Seattle", null, null, null);
            SearchData places = await where.SendAndParse();

            Assert.Null(where.RequestException);
            LocationData seattle = places.Locations.First();
            Assert.Equal("Seattle, WA", seattle.Name);
            // The third argument compares to four decimal places.
            Assert.Equal(47.6062, seattle.LatLong.Latitude, 4);
            Assert.Equal(-122.3321, seattle.LatLong.Longitude, 4);
            Assert.Equal("PopulatedPlace", seattle.Notes.NamedEntities[0].EntityType);
            // Assert.Same shows the first location is the very object held in ActiveData, not an
            // equal copy.
            Assert.Same(seattle, places.ActiveData.Data[0]);

            var search = new MapSearchFull("noodle house", null, null, null, null);
            SearchData results = await search.SendAndParse();

            Assert.Null(search.RequestException);
            BusinessData noodles = results.Businesses.Single();
            Assert.Equal("YP1001", noodles.EntityId);
            Assert.Equal("Pike Street Noodle House", noodles.Name);
            Assert.Equal("(206) 555-0101", noodles.Phonenumber);
            Assert.Equal("1500 Pike St", noodles.AddressLine);
            Assert.Equal("Seattle", noodles.City);
            Assert.Equal("WA", noodles.Subdivision);
            Assert.Equal("US", noodles.Country);
            // The ratings link is opened as new Uri(DisplayURL) (MainPage.ExecuteLinkCommand).
            Assert.Equal("http://pikenoodles.example.com/", new Uri(noodles.DisplayURL).AbsoluteUri);
            Assert.Equal("1001", noodles.CategoryDetails.Single().CategoryId);
            Assert.Same(noodles, results.ActiveData.Data.Single());
        }

        [Fact]
        public async Task EmptyQueriesAreRefusedAndFailedRepliesSetRequestException()
        {
            // Whitespace-only, empty and null queries are rejected by the constructors before
            // anything is sent.
            Assert.Throws<ArgumentException>(() => new MapSearchFull(" ", null, null, null, null));
            Assert.Throws<ArgumentException>(() => new MapSearchWhere(string.Empty, null, null, null));
            Assert.Throws<ArgumentException>(() => new MapSearchDetails(null, "ypid", "details"));

            // For an id the service does not know, SendAndParse does not throw. It stores an
            // HttpRequestException with status 404 in RequestException and returns an empty
            // SearchData, which is the same object as details.Data. BadId stays false.
            var details = new MapSearchDetails("YP-NONE", "ypid", SearchArguments.Instance.DetailsEndpoint);
            SearchData missing = await details.SendAndParse();

            var failure = Assert.IsType<HttpRequestException>(details.RequestException);
            Assert.Equal(HttpStatusCode.NotFound, failure.StatusCode);
            Assert.Same(missing, details.Data);
            Assert.Null(missing.ActiveData);
            Assert.Empty(missing.Businesses);
            Assert.False(missing.BadId);

            // A request without the key is refused, and the reply tells the app its id is bad.
            SearchArguments.Instance.AppKey = null;
            try
            {
                var refused = new MapSearchFull("noodle house", null, null, null, null);
                SearchData data = await refused.SendAndParse();
                Assert.IsType<HttpRequestException>(refused.RequestException);
                Assert.True(data.BadId);
                Assert.Null(data.ActiveData);
            }
            finally
            {
                // Restoring in finally keeps a failed assertion from leaving the key null for
                // later tests in the collection.
                SearchArguments.Instance.AppKey = MapServicesFixture.AppKey;
            }
        }
    }
}
