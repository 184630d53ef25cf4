/*
 * Fills the directions request arguments from the app model when the object is built: language,
 * key, ISO region, kilometres, transit timing, roads to avoid and a limit of three routes.
 */
using System;
using System.Globalization;
using DataTypes;
using DataTypes.Directions;
using Windows.System.UserProfile;

namespace Map.Utils
{
    public class DirectionsRequestArgumentHelper : DirectionsArguments
    {
        public DirectionsRequestArgumentHelper()
        {
            var model = App.Current.Model;

            Culture = GlobalizationPreferences.Languages[0];
            Key = model.SearchParameters.Key;
            UserRegion = Helper.GetISORegion();
            this.Unit = DistanceUnit.Km;
            if (model.DirectionsMode == DirectionRouteMode.Transit)
            {
                // Only ArriveBy gives "Arrival"; any other transit mode gives "Departure".
                this.TimeType = model.TransitMode == TransitMode.ArriveBy ? "Arrival": "Departure";
                // LeaveNow sends the current time, and other modes send the stored request time.
                // Both use invariant culture, so the format does not follow the user's locale.
                this.DateTime = model.TransitMode == TransitMode.LeaveNow?
                    System.DateTime.Now.ToString(CultureInfo.InvariantCulture):
                    model.TransitRequestDateTime.ToString(CultureInfo.InvariantCulture);
            }

            // With both flags set this gives "highways,tolls"; with neither flag, Avoid is left
            // unset.
            if (model.AvoidHighways && model.AvoidTolls)
            {
                this.Avoid = "highways" + "," + "tolls";
            }
            else if (model.AvoidHighways)
            {
                this.Avoid = "highways";
            }
            else if (model.AvoidTolls)
            {
                this.Avoid = "tolls";
            }

            this.MaxSolutions = 3;
        }
    }
}
