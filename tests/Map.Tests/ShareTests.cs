using System.Collections.Generic;
using System.Reflection;
using Bing.Maps;
using Map.Model;
using Map.Utils;
using Xunit;

namespace Map.Tests
{
    /// <summary>
    /// The links and HTML the share packages build. Only the paths that reach neither
    /// ResourceManager.Instance nor App.Current are run here.
    /// </summary>
    public class ShareTests
    {
        /// <summary>
        /// The links take cp, lvl and trfc from this dictionary. Their sty value follows mapstyle
        /// (Aerial gives sty=a, Road gives sty=r), not the "style" entry. The same package is
        /// returned so a test can build and configure it in one expression.
        /// </summary>
        private static T WithView<T>(T package, MapType mapStyle, bool traffic, StaticImageRequestPushpin favorite = null) where T : BasicMapPackage
        {
            // The keys MapShareManager writes.
            var data = new Dictionary<string, object>
            {
                { "cp", new Location(47.6, -122.3) },
                { "lvl", 12.0 },
                { "style", "r" },
                { "trfc", traffic },
                { "mapstyle", mapStyle }
            };
            // The pin is added only when one is given; with it, the web link centres on the pin
            // instead of the view.
            if (favorite != null)
            {
                data.Add("favoritepushpin", favorite);
            }

            // The method is looked up on BasicMapPackage itself, so the lookup works for every
            // derived package type.
            typeof(BasicMapPackage).GetMethod("SetBasicDataMembers", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(package, new object[] { data });
            return package;
        }

        [Fact]
        public void BusinessSearchAppLinkCarriesTheQueryAndPlaceAndANearbySearchOnlyPinsToStart()
        {
            var search = WithView(new BusinessSearchPackage { SearchKeywords = "coffee", LocationName = "Seattle, WA" }, MapType.Aerial, true);
            // Traced: the centre gives cp=47.6~-122.3, 12.0 prints as lvl=12, traffic true gives
            // trfc=1, and "Seattle, WA" is form-encoded as Seattle%2C+WA. nc stays empty because
            // no nearby term was set.
            Assert.Equal("bingmaps://?cp=47.6~-122.3&lvl=12&sty=a&trfc=1&q=coffee&where=Seattle%2C+WA&nc=", search.GetProtocolString());

            var nearby = WithView(new BusinessSearchPackage { NearbySearchTerm = "restaurants", NearbyLocationName = "Capitol Hill" }, MapType.Road, false);
            // A package holding only a nearby term yields null links by default, and
            // AppendMktParameter passes that null through. Only GetProtocolString(true) builds a
            // link: q is empty, where comes from NearbyLocationName and nc carries the term.
            Assert.Null(nearby.GetProtocolString());
            Assert.Null(nearby.GetUriString());
            Assert.Null(MapDataPackage.AppendMktParameter(nearby.GetUriString()));
            Assert.Equal("bingmaps://?cp=47.6~-122.3&lvl=12&sty=r&trfc=0&q=&where=Capitol+Hill&nc=restaurants", nearby.GetProtocolString(true));
        }

        [Fact]
        public void BusinessSearchAppLinkEncodesTheQuerySoTheParserReadsItBack()
        {
            string link = WithView(new BusinessSearchPackage { SearchKeywords = "fish & chips", LocationName = "Seattle, WA" }, MapType.Road, false).GetProtocolString();
            Assert.Equal("bingmaps://?cp=47.6~-122.3&lvl=12&sty=r&trfc=0&q=fish+%26+chips&where=Seattle%2C+WA&nc=", link);
            // The ampersand is encoded as %26 so the parser does not split q at it; the parser is
            // given the text from '?' onward.
            Assert.Equal("fish & chips", Helper.ParseUrlQueryString(link.Substring(link.IndexOf('?')))["q"]);
        }

        [Fact]
        public void FavoriteBusinessWebLinkCentersOnThePin()
        {
            var pin = new StaticImageRequestPushpin { Latitude = 47.61, Longitude = -122.34 };
            var favorite = WithView(new BusinessSearchPackage { SearchKeywords = "coffee", LocationName = "Seattle, WA" }, MapType.Road, true, pin);

            // With a favourite pin, cp takes the pin's coordinates rather than the view centre. sp
            // names the point as Point.lat_long_name, using the location name, while lvl still
            // comes from the view.
            Assert.Equal(
                Helper.GetCurrentMarketUrl(MapServiceUrlType.BingMaps) + "?cp=47.61~-122.34&lvl=12&sty=r&trfc=1&sp=Point.47.61_-122.34_Seattle%2C+WA",
                favorite.GetUriString());
        }

        [Fact]
        public void LocationWebLinkSearchesTheChosenPlaceOrElseTheKeywords()
        {
            var location = WithView(new LocationSearchPackage { SearchKeywords = "Seattle, WA" }, MapType.Road, false);
            string site = Helper.GetCurrentMarketUrl(MapServiceUrlType.BingMaps);
            // Without a Place, where1 carries the keywords; once Place is set its Name replaces
            // them.
            Assert.Equal(site + "?cp=47.6~-122.3&lvl=12&sty=r&trfc=0&where1=Seattle%2C+WA", location.GetUriString());

            location.Place = new SharePlace { Name = "Fremont" };
            Assert.EndsWith("&where1=Fremont", location.GetUriString());
        }

        [Fact]
        public void ContactAppLinkCarriesTheNameAndAllThreeAddresses()
        {
            var contact = new ContactSearchPackage();
            var values = new Dictionary<string, string> { { "contactName", "Ann Lee" }, { "contactHomeAddress", "1 Home St" }, { "contactWorkAddress", "2 Work Ave" }, { "contactOtherAddress", "3 Other Rd" } };
            foreach (var value in values)
            {
                // These fields are private instance fields, so they are set by reflection. The
                // link joins name, home, work and other addresses with underscores and encodes
                // spaces as +.
                typeof(ContactSearchPackage).GetField(value.Key, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(contact, value.Value);
            }

            Assert.Equal("bingmaps://?contact=Ann+Lee_1+Home+St_2+Work+Ave_3+Other+Rd", contact.GetProtocolString());
        }

        [Fact]
        public void RouteImageWaypointsAreNumberedWithSevenDecimals()
        {
            var route = new DirectionPackage();
            // 47.12345678 rounds to seven decimals, giving 47.1234568, while -122.5 gets no
            // padding zeros. The index becomes the wayPoint suffix, and a null pin gives an empty
            // string.
            Assert.Equal("wayPoint.0=47.1234568,-122.5", route.GetPushpinString(new StaticImageRequestPushpin { Latitude = 47.12345678, Longitude = -122.5 }, 0));
            Assert.Equal(string.Empty, route.GetPushpinString(null, 2));
            // Via points use the vwp.N key instead of wayPoint.N.
            Assert.Equal("vwp.1=47.6,-122.3", route.GetAlternateVia(new global::Utils.GeoPoint { Latitude = 47.6, Longitude = -122.3 }, 1));
        }

        [Fact]
        public void SharedHtmlFragmentsUseTheClassesTheirStyleDefines()
        {
            string head = ShareHtmlHelper.GetTitle("Map of Seattle");
            Assert.StartsWith("<head><style type='text/css'>", head);
            Assert.EndsWith("<title>Map of Seattle</title></head>", head);
            foreach (string style in new[] { "p.large", "p.medlarge", "p.medium", ".semibold" })
            {
                Assert.Contains(style, head);
            }

            // The href and link text are inserted as given: the & in the query is not escaped as
            // &amp;.
            Assert.Equal("<p class='large'><a href='http://x/?a=1&b=2'>Seattle</a></p>", ShareHtmlHelper.GetLargeHyperlink("http://x/?a=1&b=2", "Seattle"));
            Assert.Equal("<img style='border: 1px solid gray;' src='http://x/img' alt='Maps'>", ShareHtmlHelper.GetMapImage("http://x/img", "Maps"));
        }
    }
}
