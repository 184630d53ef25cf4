/*
 * Tests the feedback form's address handling and its helpers. A US address format is built from a
 * map address or directly, then read as one line, validated with and without required fields, and
 * cleared. The country code decides whether the province field exists. Further tests check the
 * entity id reported for a listing and the converters that show form sections for a feedback type.
 */
using DataTypes.MapSearch;
using Map.Feedback;
using Map.MapControl;
using Windows.UI.Xaml;
using Xunit;

namespace Map.Tests
{
    public class FeedbackTests
    {
        [Fact]
        public void MapAddressGoesIntoTheFormAndOntoOneLine()
        {
            // Address(BusinessData) builds its multi-line form in a JsonArray (WinRT), so the map
            // address is filled here as that constructor fills it.
            var mapAddress = new Map.Search.Address { AddressLine = "1500 Pike St", City = "Seattle", Subdivision = "WA", PostalCode = "98101", Country = "US" };
            // For this US address InitializeAddressData returns a USAddressFormat; any other type
            // would make the cast throw.
            var address = (USAddressFormat)AddressFormat.InitializeAddressData(mapAddress);

            // The one-line form joins street and city with commas, then adds state and postal code
            // split by a space.
            Assert.Equal("1500 Pike St, Seattle, WA 98101", address.ToOneLineAddress());
            Assert.True(address.ProvinceAvailable);
            Assert.Equal(address, address.Clone());

            // A blank or null part is dropped along with its separator: a whitespace street leaves
            // the city first, and a null city leaves the state first.
            address.AddressLine = " ";
            Assert.Equal("Seattle, WA 98101", address.ToOneLineAddress());
            address.City = null;
            Assert.Equal("WA 98101", address.ToOneLineAddress());
        }

        [Fact]
        public void CountryWithoutProvincesClearsTheState()
        {
            // CountryCodesWithNoProvince of the stand-in settings holds GB.
            var address = new USAddressFormat { AddressLine = "10 Downing St", City = "London", State = "Greater London", PostalCode = "SW1A 2AA" };
            // The lower-case code gb still matches the country list, and setting it turns the
            // province off and empties State.
            address.CountryCode = "gb";

            Assert.False(address.ProvinceAvailable);
            Assert.Equal(string.Empty, address.State);
            // With no state, the postal code follows the city after a single space.
            Assert.Equal("10 Downing St, London SW1A 2AA", address.ToOneLineAddress());

            // The hidden province field is not asked for.
            address.FieldsRequired = true;
            // Validate returns true, and StateInvalid stays false although State is empty.
            Assert.True(address.Validate());
            Assert.False(address.StateInvalid);
        }

        [Fact]
        public void RequiredFieldsLeftBlankAreFlaggedAllAtOnce()
        {
            // City is only whitespace and PostalCode is null. Without FieldsRequired they are not
            // checked, so Validate passes and CityInvalid stays false.
            var address = new USAddressFormat { AddressLine = "1 Main St", City = " ", State = "IL", PostalCode = null };
            Assert.True(address.Validate());
            Assert.False(address.CityInvalid);

            address.FieldsRequired = true;
            // With FieldsRequired set, one Validate call flags both blank fields and leaves the
            // filled ones clear.
            Assert.False(address.Validate());
            Assert.False(address.AddressLineInvalid);
            Assert.True(address.CityInvalid);
            Assert.False(address.StateInvalid);
            Assert.True(address.PostalCodeInvalid);

            // ClearInvalidFlags resets the flags that Validate set.
            address.ClearInvalidFlags();
            Assert.False(address.CityInvalid || address.PostalCodeInvalid);

            bool valid = true;
            // ValidateString returns false for the non-blank text "x" and leaves the ref flag
            // true.
            Assert.False(FeedbackSession.ValidateString("x", ref valid));
            Assert.True(valid);
        }

        [Fact]
        public void ReportedEntityIdIsTheListingIdOrUnknown()
        {
            // The reported id is the EntityId of business or location data. A business with no id,
            // a CustomLocation and a null each give Unknown.
            Assert.Equal("YP1001", FeedbackSession.GetEntityID(new BusinessData { EntityId = "YP1001" }));
            Assert.Equal("LOC-US-WA-SEATTLE", FeedbackSession.GetEntityID(new LocationData { EntityId = "LOC-US-WA-SEATTLE" }));
            Assert.Equal("Unknown", FeedbackSession.GetEntityID(new BusinessData()));
            Assert.Equal("Unknown", FeedbackSession.GetEntityID(new CustomLocation()));
            Assert.Equal("Unknown", FeedbackSession.GetYPID(null));
        }

        [Fact]
        public void FormSectionsShowForTheTypeTheirParameterNames()
        {
            // These converters show a section when the value's name equals the parameter and hide
            // it otherwise.
            Assert.Equal(Visibility.Visible, new VenueItemFeedbackTypeToVisibilityConverter().Convert(VenueItemDetailsFeedbackType.NOT_IN_THIS_LOCATION, null, "NOT_IN_THIS_LOCATION", null));
            Assert.Equal(Visibility.Collapsed, new VenueItemFeedbackTypeToVisibilityConverter().Convert(VenueItemDetailsFeedbackType.NOT_IN_THIS_LOCATION, null, "INCORRECT_INFORMATION", null));
            Assert.Equal(Visibility.Visible, new NewVenueItemFeedbackVisibilityConverter().Convert(VenueDetailsType.ADD_NEW_VENUE_INFORMATION, null, "ADD_NEW_VENUE_INFORMATION", null));
            Assert.Equal(Visibility.Visible, new MyLocationFeedbackTypeToVisibilityConverter().Convert(MyLocationFeedbackType.FIX_ADDRESS, null, "FIX_ADDRESS", null));
            Assert.Equal(Visibility.Collapsed, new SearchResultsSearchTypeToVisibilityConverter().Convert(SearchResultsSearchType.ADDRESS, null, "BUSINESS", null));

            // The place section hides for the type it names.
            Assert.Equal(Visibility.Collapsed, new SearchResultsPlaceTypeToVisibilityConverter().Convert(SearchResultsSearchType.BUSINESS, null, "BUSINESS", null));
            // For the same type and parameter, the place converter answers the opposite of the
            // search-type converter above.
            Assert.Equal(Visibility.Visible, new SearchResultsPlaceTypeToVisibilityConverter().Convert(SearchResultsSearchType.ADDRESS, null, "BUSINESS", null));

            // A wrong destination shows the same section as a wrong origin.
            var directions = new DirectionsFeedbackTypeToVisibilityConverter();
            Assert.Equal(Visibility.Visible, directions.Convert(DirectionsFeedbackType.DESTINATION_INCORRECT_LOCATION, null, "ORIGIN_INCORRECT_LOCATION", null));
            // The DESTINATION_INCORRECT_LOCATION parameter collapses even for that same type,
            // unlike the name-matching converters above.
            Assert.Equal(Visibility.Collapsed, directions.Convert(DirectionsFeedbackType.DESTINATION_INCORRECT_LOCATION, null, "DESTINATION_INCORRECT_LOCATION", null));

            // Without a result surface there is nothing to report.
            Assert.Equal(Visibility.Collapsed, new ReportProblemVisibilityConverter().Convert(null, null, null, null));
        }
    }
}
