/*
 * Exercises the Map.Utils.Converters value converters through one helper that calls Convert with a
 * chosen parameter and target type. The tests cover detail visibility for businesses and
 * suggestions, where the parameter names the property, and two-way converters checked through
 * ConvertBack. They also cover count converters whose answer type follows the requested target
 * type, star-rating text, and list-to-text joins. Several cases change one BusinessData between
 * asserts, so the order of the asserts matters.
 */
using System;
using System.Collections.Generic;
using DataTypes;
using DataTypes.MapSearch;
using DataTypes.Suggests;
using Map.Utils.Converters;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Xunit;

namespace Map.Tests
{
    public class ConvertersTests
    {
        /// <summary>
        /// The target type defaults to null; only the count tests pass one, because those
        /// converters pick their result type from it. Culture is always null.
        /// </summary>
        private static object Convert(IValueConverter converter, object value, object parameter = null, Type targetType = null)
        {
            return converter.Convert(value, targetType, parameter, null);
        }

        [Fact]
        public void BusinessDetailPartsShowOnlyWhenTheirDataIsThere()
        {
            // The parameter names the part to check; an unknown part name or a null parameter
            // gives Collapsed.
            var parts = new BusinessDataPropertyVisibilityConverter();
            var business = new BusinessData();
            // An empty BusinessData shows its Business part and hides WebsiteURL. Setting URL
            // flips WebsiteURL to Visible.
            Assert.Equal(Visibility.Visible, Convert(parts, business, "Business"));
            Assert.Equal(Visibility.Collapsed, Convert(parts, business, "WebsiteURL"));
            business.URL = "http://example.test/";
            Assert.Equal(Visibility.Visible, Convert(parts, business, "WebsiteURL"));
            // Once EnhancedPart holds event details, the plain Business part collapses.
            business.EnhancedPart = new EventDetailsData();
            Assert.Equal(Visibility.Collapsed, Convert(parts, business, "Business"));
            // For Amenities the value itself is the list: an empty list collapses and one entry is
            // enough to show it.
            Assert.Equal(Visibility.Collapsed, Convert(parts, new List<string>(), "Amenities"));
            Assert.Equal(Visibility.Visible, Convert(parts, new List<string> { "Wi-Fi" }, "Amenities"));
            Assert.Equal(Visibility.Collapsed, Convert(parts, "text", "NoSuchPart"));
            Assert.Equal(Visibility.Collapsed, Convert(parts, "text", null));

            // A suggestion whose EntityType is EventId, with two annotations, used below by the
            // suggest-only and events converters.
            var suggestion = new SuggestsBusinessData { EntityType = "EventId", Description = "Tonight", Annotations = new List<string> { "Liked by Ann", "Liked by Bo" } };
            var notSuggest = new NotSuggestBusinessDataPropertyVisibilityConverter();
            // The not-suggest converter shows Phonenumber only after it is set on the business,
            // and it hides the part for a SuggestsBusinessData value.
            Assert.Equal(Visibility.Collapsed, Convert(notSuggest, business, "Phonenumber"));
            business.Phonenumber = "555-0100";
            Assert.Equal(Visibility.Visible, Convert(notSuggest, business, "Phonenumber"));
            Assert.Equal(Visibility.Collapsed, Convert(notSuggest, suggestion, "Phonenumber"));

            var suggest = new SuggestBusinessDataPropertyVisibilityConverter();
            // The suggest converter shows IsEvent for the event suggestion but hides Description
            // for a plain business. The text converter returns the first of the two annotations.
            Assert.Equal(Visibility.Visible, Convert(suggest, suggestion, "IsEvent"));
            Assert.Equal(Visibility.Collapsed, Convert(suggest, business, "Description"));
            Assert.Equal("Liked by Ann", Convert(new SuggestBusinessDataPropertyTextConverter(), suggestion, "Annotations"));
            Assert.Equal(Visibility.Visible, Convert(new EventsDataPropertyVisibilityConverter(), suggestion, "Events"));
            Assert.Equal(Visibility.Collapsed, Convert(new EventsDataPropertyVisibilityConverter(), suggestion, "Business"));

            // An attribution with a name but no Url keeps the section collapsed. Adding one entry
            // that has a Url makes the section visible.
            business.Attributions = new List<AttributionItem> { new AttributionItem { Name = "Reviews" } };
            Assert.Equal(Visibility.Collapsed, Convert(new AttributionSectionVisibilityConverter(), business));
            business.Attributions.Add(new AttributionItem { Name = "Reviews", Url = "http://example.test/r" });
            Assert.Equal(Visibility.Visible, Convert(new AttributionSectionVisibilityConverter(), business));

            var lines = new BusinessMultilineAddressPropertyVisibilityConverter();
            // Entries that are empty, null or only a comma count as blank; one real line is enough
            // to make the address visible.
            Assert.Equal(Visibility.Collapsed, Convert(lines, new List<string> { "", ",", null }));
            Assert.Equal(Visibility.Visible, Convert(lines, new List<string> { "", "Redmond" }));
        }

        [Fact]
        public void TwoWayConvertersGiveBackWhatTheyShow()
        {
            // The "invert" parameter works in both directions: true converts to Collapsed and
            // Collapsed converts back to true. Without the parameter, Visible converts back to
            // true.
            var visibility = new BoolToVisibilityConverter();
            Assert.Equal(Visibility.Collapsed, Convert(visibility, true, "invert"));
            Assert.Equal(true, visibility.ConvertBack(Visibility.Collapsed, null, "invert", null));
            Assert.Equal(true, visibility.ConvertBack(Visibility.Visible, null, null, null));

            var chooser = new StringChooserConverter();
            // The parameter holds the true text and the false text, split by a bar, and
            // ConvertBack maps the false text to false. With only one text, false still yields
            // that text.
            Assert.Equal("Open", Convert(chooser, true, "Open|Closed"));
            Assert.Equal("Closed", Convert(chooser, false, "Open|Closed"));
            Assert.Equal(false, chooser.ConvertBack("Closed", null, "Open|Closed", null));
            Assert.Equal("Open", Convert(chooser, false, "Open"));

            var temperature = new TemperatureUnitConverter();
            // Converts to true when the value is the unit named by the parameter. ConvertBack
            // gives that unit for true and Fahrenheit for false.
            Assert.Equal(true, Convert(temperature, TemperatureUnit.Celsius, "Celsius"));
            Assert.Equal(TemperatureUnit.Celsius, temperature.ConvertBack(true, null, "Celsius", null));
            Assert.Equal(TemperatureUnit.Fahrenheit, temperature.ConvertBack(false, null, "Celsius", null));

            var style = new MapStyleConverter();
            // Hybrid shows as Aerial and Terrain as Road, so several map types share a text; Road
            // converts back to MapType.Road.
            Assert.Equal("Aerial", Convert(style, Bing.Maps.MapType.Hybrid));
            Assert.Equal("Road", Convert(style, Bing.Maps.MapType.Terrain));
            Assert.Equal(Bing.Maps.MapType.Road, style.ConvertBack("Road", null, null, null));

            var mode = new RadioButtonConverter();
            // The match ignores case: "directions" converts to true, and "Directions" converts
            // back to AppMode.Directions.
            Assert.Equal(true, Convert(mode, AppMode.Directions, "directions"));
            Assert.Equal(AppMode.Directions, mode.ConvertBack(true, null, "Directions", null));
        }

        [Fact]
        public void CountConvertersAnswerInTheBindingTargetsType()
        {
            // With a Visibility target a count gives Visible or Collapsed, with bool it gives true
            // or false, and with another target such as string it gives null.
            Assert.Equal(Visibility.Visible, Convert(new VisibleWhenNonZero(), 2, null, typeof(Visibility)));
            Assert.Equal(false, Convert(new VisibleWhenNonZero(), 0, null, typeof(bool)));
            Assert.Null(Convert(new VisibleWhenNonZero(), 2, null, typeof(string)));
            Assert.Equal(Visibility.Collapsed, Convert(new VisibleWhenEqualToOne(), 2, null, typeof(Visibility)));
            Assert.Equal(true, Convert(new VisibleWhenEqualToOne(), 1, null, typeof(bool)));
            // A floor level of 2 collapses and 3 shows. PrintIndexConverter turns index 0 into 1.
            Assert.Equal(Visibility.Collapsed, Convert(new FloorLevelToVisibilityConverter(), 2));
            Assert.Equal(Visibility.Visible, Convert(new FloorLevelToVisibilityConverter(), 3));
            Assert.Equal(1, Convert(new PrintIndexConverter(), 0));
        }

        [Fact]
        public void RatingFillsWholeStarsThenAHalfOrWholeStarByItsTenths()
        {
            // For 3.6, positions 0 to 2 are whole stars. Position 3 gets text that is neither Full
            // nor empty, and position 4 is empty.
            var stars = new RatingToStarConverter();
            const string Full = "\uE020";
            foreach (var position in new[] { "0", "1", "2" })
            {
                Assert.Equal(Full, Convert(stars, 3.6, position));
            }

            string half = (string)Convert(stars, 3.6, "3");
            Assert.NotEqual(Full, half);
            Assert.NotEqual(string.Empty, half);
            Assert.Equal(string.Empty, Convert(stars, 3.6, "4"));
            // At the partial position the tenths decide: 3.85 fills it whole, 3.1 leaves it empty
            // and 3.6 gives the other text. The position may be an int as well as a string.
            Assert.Equal(Full, Convert(stars, 3.85, 3));
            Assert.Equal(string.Empty, Convert(stars, 3.1, 3));
            // A zero rating hides the ratings panel.
            Assert.Equal(Visibility.Collapsed, Convert(new RatingsPanelConverter(), 0.0));
        }

        [Fact]
        public void ListsBecomeOneLineOrOneLinePerEntry()
        {
            var values = new List<string> { "Cafe", "Bakery" };
            // The plain join uses a space and the multi-line join uses Environment.NewLine; a
            // value that is not a list gives null.
            Assert.Equal("Cafe Bakery", Convert(new ListToStringConverter(), values));
            Assert.Equal("Cafe" + Environment.NewLine + "Bakery", Convert(new ListToMultiLineStringConverter(), values));
            Assert.Null(Convert(new ListToStringConverter(), "Cafe"));

            var categories = new List<CategoryDetail> { new CategoryDetail { CategoryName = "Cafes" }, new CategoryDetail { CategoryName = "Bars" } };
            // Category names are joined with a comma and a space; an empty list gives an empty
            // string, not null.
            Assert.Equal("Cafes, Bars", Convert(new CategoryDetailListToStringConverter(), categories));
            Assert.Equal(string.Empty, Convert(new CategoryDetailListToStringConverter(), new List<CategoryDetail>()));
            // A zero count and an empty string both collapse.
            Assert.Equal(Visibility.Collapsed, Convert(new VisibleWhenTextIsEmpty(), 0));
            Assert.Equal(Visibility.Collapsed, Convert(new ObjectToVisibilityConverter(), string.Empty));
        }
    }
}
