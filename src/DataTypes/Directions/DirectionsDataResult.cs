using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Input;
using Utils;
using Windows.Data.Json;

namespace DataTypes.Directions
{
    /// <summary>
    /// The routes found for one directions query and which of them is shown. It is kept as the
    /// Detail of the route results, and saved and restored with them.
    /// </summary>
    public class DirectionsDataResult
    {
        public List<Route> Routes { get; set; }

        /// <summary>
        /// Index into Routes of the route shown.
        /// </summary>
        public int SelectedRoute { get; set; }

        /// <summary>
        /// Whether TransitTime is a departure or an arrival time (the request's time type).
        /// </summary>
        public string TimeOption { get; set; }

        public DateTimeOffset TransitTime { get; set; }

        /// <summary>
        /// Opens the directions panel to change the route. It is not saved.
        /// </summary>
        public ICommand ChangeRouteCommand { get; set; }

        public JsonObject Serialize()
        {
            JsonObject ret = new JsonObject();
            this.SelectedRoute.Serialize("SelectedRoute", ret);
            this.TimeOption.Serialize("TimeOption", ret);
            this.TransitTime.ToString("o", CultureInfo.InvariantCulture).Serialize("TransitTime", ret);

            if (this.Routes != null)
            {
                JsonArray routes = new JsonArray();
                foreach (Route route in this.Routes)
                {
                    routes.Add(route.Serialize());
                }

                ret.SetNamedValue("Routes", routes);
            }

            return ret;
        }

        /// <summary>
        /// Reads a result from the JSON text of what Serialize wrote. Text that is not JSON
        /// throws.
        /// </summary>
        public static DirectionsDataResult Deserialize(string json)
        {
            JsonObject root = JsonObject.Parse(json);
            DirectionsDataResult result = new DirectionsDataResult();
            result.SelectedRoute = (int)JsonHelper.GetNumber(root, "SelectedRoute", 0);
            result.TimeOption = root.GetString("TimeOption");

            DateTimeOffset transitTime;
            if (DateTimeOffset.TryParse(root.GetString("TransitTime"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out transitTime))
            {
                result.TransitTime = transitTime;
            }

            JsonArray routes = JsonHelper.GetArray(root, "Routes");
            if (routes != null)
            {
                result.Routes = new List<Route>();
                foreach (IJsonValue route in routes)
                {
                    result.Routes.Add(Route.Deserialize(route.GetObject()));
                }
            }

            return result;
        }
    }
}
