/*
 * Represents a transit station as a Place with a list of route names, a transit type, and optional
 * directions and nearby commands. Both full constructors fill the fields and then call
 * SetupCommands, which creates commands only when the page model's platform is loaded and the
 * feature flags allow them. AreCommandsSetup reports whether that has happened for each enabled
 * feature. Routes come either from a plain list or from a route collection, of which only agency
 * names are kept, and SerializeRoutes and DeserializeRoutes turn the list into one
 * separator-joined string and back.
 */
using System.Collections.Generic;
using System.Linq;
using Bing.Maps;
using Utils;
using Map.Common;
using DataTypes;
using Map.Utils;

namespace Map.Landmarks
{
    internal class TransitLandmarkData : Place
    {
        #region Private Fields

        /// <summary>
        /// A route name containing this sequence would be split apart on deserialization.
        /// </summary>
        private const string serializationSeparator = "|@";
        
        #endregion



        #region Public Properties

        public List<string> Routes { get; set; }

        public override PlaceType Kind
        {
            get { return PlaceType.TransitStation; }
        }

        public LandmarkType TransitType { get; set; }

        public bool AreCommandsSetup
        {
            // A command counts as ready when it exists or its feature is off, so with an unloaded
            // page model this stays false for enabled features until SetupCommands is called
            // again.
            get { return (this.DirectionsCommand != null || Helper.IsNoDrivingDirectionEnabled.Value) && (this.NearbyCommand != null || !Helper.IsNearbyEnabled.Value); }
        }

        #endregion


        #region Constructors

        public TransitLandmarkData()
        {
        }

        public TransitLandmarkData(string name, List<string> routes, GeoPoint latlong, LandmarkType transitType, AppPageModel pageModel)
        {
            this.Name = name;
            this.Routes = routes;
            this.LatLong = latlong;
            this.TransitType = transitType;

            SetupCommands(pageModel);
        }


        public TransitLandmarkData(string name, TransitRouteCollection routes, GeoPoint latlong, LandmarkType transitType, AppPageModel pageModel)
        {
            this.Name = name;
            this.Routes = ExtractRouteNamesFromTransitRouteCollection(routes);
            this.LatLong = latlong;
            this.TransitType = transitType;

            SetupCommands(pageModel);
        }

        #endregion

        #region Public Methods

        public void SetupCommands(AppPageModel pageModel)
        {
            // A null or unloaded page model creates nothing and raises no error, so SetupCommands
            // can be called again later.
            if (pageModel != null && pageModel.PlatformLoaded)
            {
                // This flag disables directions, so the command is added only when it is false.
                if (!Helper.IsNoDrivingDirectionEnabled.Value)
                {
                    this.DirectionsCommand = new CommandObject(param => pageModel.Activations.ActivateDirectionsBlade(true)) { Caption = ResourceManager.Instance.DirectionsFlyOutButton };
                }
                if (Helper.IsNearbyEnabled.Value)
                {
                    // The lambda captures this station, so the nearby blade opens for it and its
                    // name.
                    this.NearbyCommand = new CommandObject(param => pageModel.Activations.ActivateNearbyBlade(this, this.Name)) { Caption = ResourceManager.Instance.NearbyButtonLabel, Tip = ResourceManager.Instance.NearbyButtonTooltip };
                }
            }
        }

        public string SerializeRoutes()
        {
            if (Routes == null)
            {
                // An empty result is ignored by DeserializeRoutes, which then leaves Routes
                // unchanged.
                return string.Empty;
            }
            return string.Join(serializationSeparator, this.Routes);
        }

        public void DeserializeRoutes(string serializedRoutes)
        {
            // Null or empty input keeps the current Routes instead of clearing them; "A|@B|@|@C"
            // gives [A, B, C] because empty pieces are dropped.
            if (!string.IsNullOrEmpty(serializedRoutes))
            {
                Routes = serializedRoutes.Split(new [] { serializationSeparator }, System.StringSplitOptions.RemoveEmptyEntries).ToList();
            }
        }

        #endregion

        #region Private Methods

        private List<string> ExtractRouteNamesFromTransitRouteCollection(TransitRouteCollection routes)
        {
            // A null collection yields a null list rather than an empty one, while entries without
            // agency names yield an empty list.
            List<string> routeList = null;
            if (routes != null)
            {
                routeList = new List<string>();
                foreach (TransitRouteData routeData in routes)
                {
                    if(routeData.AgencyNames != null && routeData.AgencyNames.Count>0)
                    {
                        // Agency names stand in as route names, and duplicates across entries are
                        // kept.
                        routeList.AddRange(routeData.AgencyNames);
                    }
                }
            }

            return routeList;
        }

        #endregion
    }
}
