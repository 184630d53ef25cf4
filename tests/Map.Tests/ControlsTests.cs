/*
 * Checks the directions panel's visibility converters. Each one gets a route mode, a transit time
 * choice or a region and must answer Visible or Collapsed. Every call goes through one helper that
 * asks for a Visibility target with no parameter and no culture.
 */
using DataTypes.Directions;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Xunit;

namespace Map.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// Asks for typeof(Visibility) and passes a null parameter and culture, so each converter
        /// here is judged on the value alone.
        /// </summary>
        private static object Convert(IValueConverter converter, object value)
        {
            return converter.Convert(value, typeof(Visibility), null, null);
        }

        [Fact]
        public void DirectionsPanelShowsTheOptionsOfTheChosenModeAndTimeChoice()
        {
            Assert.Equal(Visibility.Visible, Convert(new DirectionsOptionsVisibilityConverter(), DirectionRouteMode.Driving));
            Assert.Equal(Visibility.Collapsed, Convert(new DirectionsOptionsVisibilityConverter(), DirectionRouteMode.Walking));
            Assert.Equal(Visibility.Visible, Convert(new TransitModeButtonsVisibilityConverter(), DirectionRouteMode.Transit));
            Assert.Equal(Visibility.Collapsed, Convert(new TransitModeButtonsVisibilityConverter(), DirectionRouteMode.Driving));

            // Only first departure shows the transit mode options. The time picker is the other
            // way round: it shows for arrive-by and stays collapsed for first departure.
            Assert.Equal(Visibility.Collapsed, Convert(new TransitModeVisibilityConverter(), TransitMode.LeaveNow));
            Assert.Equal(Visibility.Visible, Convert(new TransitModeVisibilityConverter(), TransitMode.FirstDeparture));
            Assert.Equal(Visibility.Collapsed, Convert(new TimePickerVisibilityConverter(), TransitMode.FirstDeparture));
            Assert.Equal(Visibility.Visible, Convert(new TimePickerVisibilityConverter(), TransitMode.ArriveBy));

            // A region made with the -jp code shows the Japan transit options, and one made with
            // -US hides them.
            Assert.Equal(Visibility.Visible, Convert(new JapanTransitOptionsVisibilityConverter(), new global::Utils.Region("Japan", "-jp")));
            Assert.Equal(Visibility.Collapsed, Convert(new JapanTransitOptionsVisibilityConverter(), new global::Utils.Region("United States", "-US")));
        }
    }
}
