/*
 * Builds a one-line overview of the selected driving or walking route from its RouteOverview
 * steps, ignoring the bound value and reading the directions result from App.Current.Model.
 * Convert finds the selected route and hands the result to CreateDrivingWalkingSummaryOverview,
 * which appends an icon and the info text for each step and counts changes of maneuver type. A
 * route whose steps never change type yields an empty string, which matches the rule
 * DrivingWalkingOverviewSummaryVisibility uses to collapse this text.
 */
using System;
using System.Text;

using DataTypes;
using DataTypes.Directions;

using Windows.UI.Xaml.Data;

namespace Map
{
    public class DrivingWalkingOverviewSummaryConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            AppPageModel model = App.Current.Model;
            var result = model.CurrentResults.Detail as DirectionsDataResult;

            StringBuilder summaryOverview = new StringBuilder();
            if (result != null)
            {
                // result.SelectedRoute must index an existing entry of Routes.
                var selectedRoute = result.Routes[result.SelectedRoute];
                if (selectedRoute.RouteOverview != null)
                {
                    if (selectedRoute.RouteOverview.Count > 0)
                    {
                        return CreateDrivingWalkingSummaryOverview(result, summaryOverview);
                    }
                }
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }

        private static object CreateDrivingWalkingSummaryOverview(DirectionsDataResult result, StringBuilder builder)
        {
            string previousType = string.Empty;
            // This counts type changes between consecutive steps, not distinct types: types A, A,
            // B, A give 3. A first step whose type is empty matches the initial empty previousType
            // and is not counted.
            var uniqueStepCount = 0;

            var selectedRoute = result.Routes[result.SelectedRoute];

            foreach (StepSummary step in selectedRoute.RouteOverview)
            {
                string summaryManueverType = string.Empty;
                if (step.ManueverType != previousType)
                {
                    previousType = step.ManueverType;
                    summaryManueverType = previousType;
                    // A step whose type has no entry in ManeuverIcons adds no text but still
                    // counts toward uniqueStepCount.
                    if (MapContainer.ManeuverIcons.ContainsKey(summaryManueverType))
                    {
                        builder.Append((MapContainer.ManeuverIcons[summaryManueverType] + "\u00A0" + step.Info + "\u00A0"));
                    }

                    uniqueStepCount++;
                }
                else
                {
                    summaryManueverType = step.ManueverType;
                    if (MapContainer.ManeuverIcons.ContainsKey(summaryManueverType))
                    {
                        builder.Append((MapContainer.ManeuverIcons[summaryManueverType] + "\u00A0" + step.Info + "\u00A0"));
                    }
                }
            }

            if (uniqueStepCount == 1)
            {
                return string.Empty;
            }

            return builder.ToString();
        }
    }
}
