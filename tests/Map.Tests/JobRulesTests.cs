/*
 * Checks culture-independent parsing and formatting rules in Helper and FavoritesHelper: the saved
 * map centre string, favourite location ids, venue ids with floors, and the zoom from which
 * traffic incidents show. The culture-dependent tests set de-DE or fr-FR, whose decimal separator
 * is a comma, and restore the previous culture in finally.
 */
using System.Globalization;
using Map.Common;
using Map.Utils;
using Xunit;

namespace Map.Tests
{
    /// <summary>
    /// Pure rules for the saved map view, favorite ids, traffic incidents and
    /// venue ids.
    /// </summary>
    public class JobRulesTests
    {
        [Fact]
        public void SavedMapCenterReadsBackWhateverTheCultureAndBadTextGivesNothing()
        {
            var saved = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                // The string is written with the invariant culture and read back under de-DE, so
                // ParseLocationString must not depend on the current culture. Values are compared
                // to five decimals.
                string text = string.Format(CultureInfo.InvariantCulture, Constants.MAP_CENTER_STRING_FORMAT, 47.6205099, -122.3492774);
                var center = Helper.ParseLocationString(text);
                Assert.Equal(47.62051, center.Item1, 5);
                Assert.Equal(-122.349277, center.Item2, 5);
                // A semicolon also separates the two values. Comma decimals, exponents and a
                // single value give null.
                Assert.Equal(-33.5, Helper.ParseLocationString("-33.5;151").Item1);
                Assert.Null(Helper.ParseLocationString("47,6;-122,3"));
                Assert.Null(Helper.ParseLocationString("1e2,3"));
                Assert.Null(Helper.ParseLocationString("47.6"));
            }
            finally
            {
                CultureInfo.CurrentCulture = saved;
            }
        }

        [Fact]
        public void FavoriteIdsMatchTheSamePointInEveryCulture()
        {
            var saved = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
                // The id is latitude and longitude rounded to six decimals and joined by '_', with
                // '.' decimals even under fr-FR. So 47.6205099 becomes 47.62051 and -122.3492774
                // becomes -122.349277.
                Assert.Equal("47.62051_-122.349277", FavoritesHelper.GetLocationEntityId(47.6205099, -122.3492774));
                Assert.Equal(FavoritesHelper.GetLocationEntityId(47.62051, -122.349277), FavoritesHelper.GetLocationEntityId(47.6205100004, -122.3492770001));
            }
            finally
            {
                CultureInfo.CurrentCulture = saved;
            }
        }

        [Fact]
        public void VenueIdsSplitOffTheFloorAndTrafficShowsFromZoomNine()
        {
            string floor;
            // The venue id ends at the first ', ', and the rest is the floor. Without a comma, the
            // floor is empty.
            Assert.Equal("v1", Helper.GetVenueId("v1, F2, east", out floor));
            Assert.Equal("F2, east", floor);
            Assert.Equal("v9", Helper.GetVenueId("v9", out floor));
            Assert.Equal(string.Empty, floor);

            Assert.False(Helper.ShowTrafficIncidents(8.9));
            Assert.True(Helper.ShowTrafficIncidents(9));
        }
    }
}
