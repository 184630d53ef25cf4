/*
 * Decides whether the route overview text is shown, using the same counting as
 * DrivingWalkingOverviewSummaryConverter. It walks the selected route's RouteOverview from
 * App.Current.Model and counts changes of maneuver type between consecutive steps. The bound value
 * and the parameter are ignored.
 */
using System;

using DataTypes;
using DataTypes.Directions;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Map
{
    public class DrivingWalkingOverviewSummaryVisibility : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (!AreAllStepsTheSame())
            {
                return Visibility.Visible;
            }

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }

        private static bool AreAllStepsTheSame()
        {
            AppPageModel model = App.Current.Model;
            var result = model.CurrentResults.Detail as DirectionsDataResult;
            int uniqueStepCount = 0;

            if (result != null)
            {
                var selectedRoute = result.Routes[result.SelectedRoute];
                if (null != selectedRoute.RouteOverview)
                {
                    if (0 < selectedRoute.RouteOverview.Count)
                    {
                        string previousType = string.Empty;

                        foreach (StepSummary step in selectedRoute.RouteOverview)
                        {
                            if (step.ManueverType != previousType)
                            {
                                previousType = step.ManueverType;
                                uniqueStepCount++;
                            }
                        }
                    }
                }
            }

            // The text is visible only for two or more changes. With no directions result, no
            // overview, or a single repeated type, the count stays at 0 or 1 and the text
            // collapses; for example, types A, A give 1 and so Collapsed.
            if (uniqueStepCount > 1)
            {
                return false;
            }

            return true;
        }
    }
}
