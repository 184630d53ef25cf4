/*
 * Produces the driving or walking summary text from the RouteSummaryInfo held in
 * App.Current.Model.CurrentResults.AuxData, ignoring the bound value. It calls
 * DirectionsManager.SetupDrivingWalkingSummary twice with the same distance, duration and unit
 * type. The result of the call with false is written into the Name of the first destination or
 * transit destination item, and the result of the call with true is returned, so each conversion
 * also changes model data.
 */
using System;
using System.Linq;

using DataTypes;
using DataTypes.Directions;

using Map.Directions;

using Utils;

using Windows.UI.Xaml.Data;

namespace Map
{
    public class DrivingWalkingSummaryConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            AppPageModel model = App.Current.Model;
            if (model.CurrentResults != null)
            {
                // This is a direct cast, so AuxData must be null or a RouteSummaryInfo; any other
                // type throws InvalidCastException.
                var summary = (RouteSummaryInfo)model.CurrentResults.AuxData;
                if (summary != null)
                {
                    string origin = DirectionsManager.SetupDrivingWalkingSummary(
                                                                                    summary.Distance,
                                                                                    summary.Duration,
                                                                                    model.DistanceUnitType,
                                                                                    false);

                    var destinationPlace = model.CurrentResults.Where(item => item.Kind == PlaceType.Destination || item.Kind == PlaceType.TransitDestination);
                    // With no destination item the Name write is skipped, and the text is still
                    // returned.
                    if (destinationPlace.Count() > 0)
                    {
                        destinationPlace.First().Name = origin;
                    }

                    return DirectionsManager.SetupDrivingWalkingSummary(
                                                                            summary.Distance,
                                                                            summary.Duration,
                                                                            model.DistanceUnitType,
                                                                            true);
                }
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
