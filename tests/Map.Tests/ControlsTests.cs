using DataTypes;
using DataTypes.Directions;
using Map.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Xunit;

namespace Map.Tests
{
    public class ControlsTests
    {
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

            Assert.Equal(Visibility.Collapsed, Convert(new TransitModeVisibilityConverter(), TransitMode.LeaveNow));
            Assert.Equal(Visibility.Visible, Convert(new TransitModeVisibilityConverter(), TransitMode.FirstDeparture));
            Assert.Equal(Visibility.Collapsed, Convert(new TimePickerVisibilityConverter(), TransitMode.FirstDeparture));
            Assert.Equal(Visibility.Visible, Convert(new TimePickerVisibilityConverter(), TransitMode.ArriveBy));

            Assert.Equal(Visibility.Visible, Convert(new JapanTransitOptionsVisibilityConverter(), new global::Utils.Region("Japan", "-jp")));
            Assert.Equal(Visibility.Collapsed, Convert(new JapanTransitOptionsVisibilityConverter(), new global::Utils.Region("United States", "-US")));
        }

        [Fact]
        public void NarrowWindowsSnapAndTallOnesGetTheVerticalLayout()
        {
            Assert.Equal(LayoutState.Snap, LayoutAwarePage.DetermineLayoutState(499, 300));
            Assert.Equal(LayoutState.Snap, LayoutAwarePage.DetermineLayoutState(320, 768));
            Assert.Equal(LayoutState.VerticalAppLayout, LayoutAwarePage.DetermineLayoutState(768, 1366));
            Assert.Equal(LayoutState.Wide, LayoutAwarePage.DetermineLayoutState(500, 500));
            Assert.Equal("Narrow", LayoutAwarePage.VisualStateName(LayoutState.VerticalAppLayout));
            Assert.Equal("Wide", LayoutAwarePage.VisualStateName(LayoutState.Wide));
        }
    }
}
