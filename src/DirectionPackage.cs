/*
 * Builds the shareable form of a directions result. The constructor copies route endpoints, names,
 * addresses, pushpins and the itinerary out of a loosely typed dictionary, picks a subject line
 * from the selected route's mode, and works out a zoom for the overview image. The same instance
 * then renders a web link, a bingmaps protocol link, static image request URLs and an HTML body,
 * and serializes itself to XML through its public properties. GetHtmlContent composes
 * GetDetailsString, GetMapImageUrl (which uses the pushpin and via helpers), GetUriString and
 * GetProtocolString. Most methods read App.Current.Model on each call, so their output follows the
 * model's current results and options rather than the state at construction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using Bing.Maps;
using DataTypes;
using DataTypes.Directions;
using Map.Common;
using Map.Model;
using Map.Utils;
using Utils;
using ResourceManager = Map.Common.ResourceManager;

namespace Map
{
    /// <summary>
    /// XmlRoot names the serialized root element Directions, and the XmlElement names on the
    /// properties set the child element names. These differ from some dictionary keys the
    /// constructor reads: OriginAddress is read from "originaddr" but written as "originaddress".
    /// Only public read/write properties go into the XML, so the private bestZoom is not kept, and
    /// an instance created through the parameterless constructor starts with bestZoom 0.
    /// </summary>
    [XmlRoot(ElementName = "Directions")]
    public class DirectionPackage : BasicMapPackage
    {
        /* Gets or sets OriginName */
        [XmlElement("origin")]
        public string OriginName { get; set; }

        /* Gets or sets name of the destination */
        [XmlElement("destination")]
        public string DestinationName { get; set; }

        /* Gets or sets origin location */
        [XmlElement("originLocation")]
        public GeoCoordinates OriginLocation { get; set; }

        /* Gets or sets destinaiton location */
        [XmlElement("destinationLocation")]
        public GeoCoordinates DestinationLocation { get; set; }

        /* Gets or sets itinerary */
        [XmlElement("itinerary")]
        public ShareItemList Itinerary { get; set; }

        /* Gets or sets origin pushpin */
        [XmlElement("originpushpin")]
        public StaticImageRequestPushpin OriginPushpin { get; set; }

        /* Gets or sets destinaiton pushpin */
        [XmlElement("destinationpushpin")]
        public StaticImageRequestPushpin DestinationPushpin { get; set; }

        /* Gets or sets Summary */
        [XmlElement("summary")]
        public string Summary { get; set; }

        /* Gets or sets origin address */
        [XmlElement("originaddress")]
        public SharePostalAddress OriginAddress { get; set; }

        /* Gets or sets destination address */
        [XmlElement("destinationaddress")]
        public SharePostalAddress DestinationAddress { get; set; }

        // Best zoom level for static image.
        private int bestZoom = 0;

        // Gets Model
        private DataTypes.AppPageModel Model
        {
            // Looks up App.Current.Model on every access instead of caching it, so each method
            // sees the model's current results, mode and avoid options.
            get
            {
                return App.Current.Model;
            }
        }

        /// <summary>
        /// Initializes a new instance of the DirectionPackage class.
        /// </summary>
        public DirectionPackage()
        { 
        }

        /// <summary>
        /// Initializes a new instance of the DirectionPackage class with package data.
        /// </summary>
        /// <param name="data">Package data.</param>
        public DirectionPackage(Dictionary<string, object> data) 
        {
            // Every key is optional, and a missing key leaves the property at its default, which
            // is null for references. Direct casts such as (string) or (Location) throw
            // InvalidCastException when the value has another type, while the as casts used for
            // the itinerary and addresses yield null instead.
            if (data.ContainsKey("originName"))
            {
                this.OriginName = (string)data["originName"];
            }

            if (data.ContainsKey("destinationName"))
            {
                this.DestinationName = (string)data["destinationName"];
            }

            if (data.ContainsKey("originLocation"))
            {
                // The Bing.Maps Location is copied into a GeoCoordinates so it can be
                // XML-serialized as latitude and longitude attributes; elevation stays 0.
                Location origin = (Location)data["originLocation"];
                this.OriginLocation = new GeoCoordinates(origin.Latitude, origin.Longitude);
            }

            if (data.ContainsKey("destinationLocation"))
            {
                Location destination = (Location)data["destinationLocation"];
                this.DestinationLocation = new GeoCoordinates(destination.Latitude, destination.Longitude);
            }

            if (data.ContainsKey("itinerary"))
            {
                this.Itinerary = data["itinerary"] as ShareItemList;
            }

            // The address keys use the short forms "originaddr" and "destaddr", not the XML
            // element names.
            if (data.ContainsKey("originaddr"))
            {
                this.OriginAddress = data["originaddr"] as SharePostalAddress;
            }

            if (data.ContainsKey("destaddr"))
            {
                this.DestinationAddress = data["destaddr"] as SharePostalAddress;
            }

            if (data.ContainsKey("originpushpin"))
            {
                this.OriginPushpin = (StaticImageRequestPushpin)data["originpushpin"]; 
            }

            if (data.ContainsKey("destinationpushpin"))
            {
                this.DestinationPushpin = (StaticImageRequestPushpin)data["destinationpushpin"];
            }

            if (data.ContainsKey("summary"))
            {
                this.Summary = (string)data["summary"];
            }

            // The subject wording depends on the route selected in the current results. This
            // requires Model.CurrentResults.Detail to be a DirectionsDataResult and SelectedRoute
            // to be a valid index into Routes. DestinationName is the {0} argument, so it has to
            // be read from data above this point.
            DirectionsDataResult directionsData = this.Model.CurrentResults.Detail as DirectionsDataResult;

            // Transit and Walking have their own resource strings, and every other mode, driving
            // included, falls to the driving subject. For example, a Walking route to a
            // destination named Park formats ShareSubjectForWalkingDirection with "Park".
            switch (directionsData.Routes[directionsData.SelectedRoute].RouteMode)
            {
                case DirectionRouteMode.Transit:
                    this.SubjectText = string.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.ShareSubjectForTransitDirection, this.DestinationName);
                    break;
                case DirectionRouteMode.Walking:
                    this.SubjectText = string.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.ShareSubjectForWalkingDirection, this.DestinationName);
                    break;
                default:
                    this.SubjectText = string.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.ShareSubjectForDrivingDirection, this.DestinationName);
                    break;
            }        

            // Copies the members shared with the base package from the same dictionary, after the
            // direction-specific ones.
            this.SetBasicDataMembers(data);
            // The first zoom estimate maps the current Center and ZoomLevel from the app window's
            // width and height onto a 558 by 550 image. That is the same size GetHtmlContent
            // requests for the route overview. A bounding box below replaces this value.
            this.bestZoom = GeoMath.AdjustZoomLevel(this.Center.Latitude, this.Center.Longitude, this.ZoomLevel, this.Model.WindowRect.Width, this.Model.WindowRect.Height, 558, 550, false);

            // Adjust center and zoom level based on directions bounding box if there is one
            if (data.ContainsKey("directionbb"))
            {
                // A present key whose value is null keeps the window-based zoom and center.
                BoundBox boundBox = (BoundBox)data["directionbb"];
                if (boundBox != null)
                {
                    // Takes the level that fits the box in 558 by 550, goes one level further out
                    // with a floor of 1, and rounds it to an integer with Convert.ToInt16, which
                    // rounds to nearest with ties to even. For example, a fit of 11.4 gives 10.4,
                    // stored as 10; a fit of 1.6 gives max(0.6, 1) = 1.
                    this.bestZoom = Convert.ToInt16(Math.Max(GeoMath.BoundBoxToZoomLevel(boundBox, 558, 550) - 1, 1.0));
                    // The center is the midpoint of the box. For North 48, South 46, West -124 and
                    // East -120: centerLat = 48 - 2/2 = 47 and centerLon = -120 - 4/2 = -122.
                    double centerLon = boundBox.East - (Math.Abs(boundBox.West - boundBox.East) / 2);
                    double centerLat = boundBox.North - (Math.Abs(boundBox.North - boundBox.South) / 2);
                    // This replaces whatever Center SetBasicDataMembers supplied, so later links
                    // and images center on the route box.
                    this.Center = new GeoCoordinates(centerLat, centerLon); 
                }
            }
        }

        /// <summary>
        /// Gets URI string of the object.
        /// </summary>
        /// <returns>URI string format for the object.</returns>
        public override string GetUriString()
        {
            // The center uses "~" between latitude and longitude for cp, while the endpoints use
            // "_" so they can sit inside the "~"-separated rtp list.
            string cp = Helper.FormatLatLonString(this.Center.Latitude, this.Center.Longitude, "~");
            int traffic = Traffic ? 1 : 0;

            string origin = Helper.FormatLatLonString(this.OriginLocation.Latitude, this.OriginLocation.Longitude, "_");
            string destination = Helper.FormatLatLonString(this.DestinationLocation.Latitude, this.DestinationLocation.Longitude, "_");

            // The via point comes from the selected route in the live model. When Detail is not a
            // DirectionsDataResult, route stays null and the two-point form is used.
            DirectionsDataResult directionData = this.Model.CurrentResults.Detail as DirectionsDataResult;
            Route route = null;
            if (directionData != null)
            {
                route = directionData.Routes[directionData.SelectedRoute];
            }

            string rtp = string.Empty;
            // With a via point, rtp reads pos.<origin>_<name>~v.<via>~pos.<destination>_<name>.
            // Names are URL-encoded so spaces or "&" in them cannot split the query.
            if (route != null && route.AlternateVia != null)
            {
                string alternateVia = Helper.FormatLatLonString(route.AlternateVia.Latitude, route.AlternateVia.Longitude, "_");
                rtp = string.Format(CultureInfo.InvariantCulture, "rtp=pos.{0}_{1}~v.{2}~pos.{3}_{4}", origin, WebUtility.UrlEncode(this.OriginName), alternateVia, destination, WebUtility.UrlEncode(this.DestinationName));
            }
            else
            {
                rtp = string.Format(CultureInfo.InvariantCulture, "rtp=pos.{0}_{1}~pos.{2}_{3}", origin, WebUtility.UrlEncode(this.OriginName), destination, WebUtility.UrlEncode(this.DestinationName));
            }
            // The mode letter comes from Model.DirectionsMode, not from the selected route's
            // RouteMode used for the subject: Transit gives T, Walking gives W, and anything else
            // gives D.
            string mode = "D"; 
            if (this.Model.DirectionsMode == DirectionRouteMode.Transit)
            {
                mode = "T"; 
            }
            else if (this.Model.DirectionsMode == DirectionRouteMode.Walking)
            {
                mode = "W"; 
            }

            // The URL is the market-specific host, then the base path constant, then rtp, cp, lvl,
            // sty, trfc and mode. The invariant culture keeps the numbers free of culture-specific
            // separators.
            return Helper.GetCurrentMarketUrl(MapServiceUrlType.BingMaps) + Constants.BIN_MAP_BASE_URI + string.Format(CultureInfo.InvariantCulture, "{0}&cp={1}&lvl={2}&sty={3}&trfc={4}&mode={5}", rtp, cp, this.ZoomLevel, this.Style, traffic, mode);
        }

        /// <summary>
        /// Sets Data package request with data.
        /// </summary>
        /// <param name="dataRequest">A DataRequest object.</param>
        public override void SetRequestData(Windows.ApplicationModel.DataTransfer.DataRequest dataRequest)
        {
            // The title and description are assigned before SetBasicRequestData runs.
            // GetHtmlContent also reads DataPackageTitle, so it only has a title once this method
            // has run.
            this.DataPackageTitle = ResourceManager.Instance.ShareBasicMapTitle;
            this.DataPackageDescription = ResourceManager.Instance.ShareDirectionDesc;
            this.SetBasicRequestData(dataRequest);
        }

        /// <summary>
        /// Returns a string that represents Basic map data with origin and destination names.
        /// </summary>
        /// <returns>A string that represents Basic map data .</returns>
        public override string ToString()
        {
            // The ShareBasicMapTitle resource is used as a format string with the origin as {0}
            // and the destination as {1}. Arguments the resource has no placeholder for are
            // ignored by string.Format.
            var title = ResourceManager.Instance.ShareBasicMapTitle;
            return (string.Format(CultureInfo.CurrentCulture, title, this.OriginName, this.DestinationName));    
        }

        /// <summary>
        /// Returns xml string of the MapDataPackage object.
        /// </summary>
        /// <returns>xml string of the object.</returns>
        public override string ToXmlString()
        {
            // Serialization goes to the handler typed on DirectionPackage, so the XmlRoot and
            // XmlElement attributes above decide the element names.
            return ShareFileHandler<DirectionPackage>.ToXmlString(this);
        }

        /// <summary>
        /// Gets MapImageUrl String.
        /// </summary>
        /// <param name="pushpin">StaticImageRequestPushpin.</param>
        /// <param name="zoom">map zoom level.</param>
        /// <param name="imageWidth">width</param>
        /// <param name="imageHeight">full window height of the map.</param>
        /// <returns>static image request URL in string for directions.</returns>
        public override string GetMapImageUrl(StaticImageRequestPushpin pushpin, int zoom = 0, int imageWidth = 558, int imageHeight = 300)
        {
            // A zoom of 0 means compute one. It fits the current Center and ZoomLevel to the
            // requested image, with the requested width and the window height taken as the source
            // view. GetHtmlContent passes bestZoom, which is 0 on a deserialized instance, so that
            // case lands here.
            if (zoom == 0)
            {
                zoom = GeoMath.AdjustZoomLevel(this.Center.Latitude, this.Center.Longitude, this.ZoomLevel, imageWidth, this.Model.WindowRect.Height, imageWidth, imageHeight, true);
            }

            // With no pushpin the image centers on the package Center; with one it centers on that
            // pin, which is how the A and B close-ups are produced.
            double latitude = pushpin == null ? this.Center.Latitude : pushpin.Latitude;
            double longitude = pushpin == null ? this.Center.Longitude : pushpin.Longitude;
            MapType mapStyle = this.MapStyle;
            // Terrain and AerialWithLabels are sent as Road, and Birdseye as Aerial; other styles
            // pass through unchanged.
            if (mapStyle == MapType.Terrain || mapStyle == MapType.AerialWithLabels)
            {
                mapStyle = MapType.Road;
            }

            if (mapStyle == MapType.Birdseye)
            {
                mapStyle = MapType.Aerial;
            }

            string imageUrl = string.Empty;

            // avoidCountBegin records the length of the bare "avoid=" prefix, which is 6. Later
            // code compares against it to tell whether a comma is needed before the next entry.
            StringBuilder sbAvoid = new StringBuilder(string.Format(CultureInfo.InvariantCulture, "avoid="));
            int avoidCountBegin = sbAvoid.Length;

            if (this.Model.AvoidHighways)
            {
                sbAvoid.Append(string.Format(CultureInfo.InvariantCulture, "highways"));
            }

            // The comma goes between the two only when both are set. Highways plus tolls gives
            // "avoid=highways,tolls", tolls alone gives "avoid=tolls", and neither leaves
            // "avoid=".
            if (this.Model.AvoidHighways && this.Model.AvoidTolls)
            {
                sbAvoid.Append(string.Format(CultureInfo.InvariantCulture, ","));
            }

            if (this.Model.AvoidTolls)
            {
                sbAvoid.Append(string.Format(CultureInfo.InvariantCulture, "tolls"));
            }

            // Same route lookup as GetUriString; a null route means no via point is added.
            DirectionsDataResult directionData = this.Model.CurrentResults.Detail as DirectionsDataResult;
            Route route = null;
            if (directionData != null)
            {
                route = directionData.Routes[directionData.SelectedRoute];
            }
   
            // Waypoint indexes count up from 0 in the order the points are added, so a via point
            // shifts the destination's index. With a via point the order is wayPoint.0, vwp.1,
            // wayPoint.2; without one the destination is wayPoint.1.
            int pushPins = 0;       

            // A.
            string strPushpin = this.GetPushpinString(this.OriginPushpin, pushPins++);

            // Between A. and B.           
            if (route != null && route.AlternateVia != null)
            {
                // The parts are joined with "&" even when GetPushpinString returned an empty
                // string for a null pushpin, which leaves an empty segment in the query.
                strPushpin = strPushpin + "&" + this.GetAlternateVia(route.AlternateVia, pushPins++);
            }

            // B.
            strPushpin = strPushpin + "&" + this.GetPushpinString(this.DestinationPushpin, pushPins++);

            // Driving and walking share one template in which {5} is the DirectionsMode name,
            // giving Routes/<mode>, and mapLayer carries the traffic flow value. Coordinates use
            // 0.#######, which keeps up to seven decimals: 47.606209876 becomes 47.6062099.
            if (this.Model.DirectionsMode != DirectionRouteMode.Transit)
            {
                imageUrl = string.Format(
                   CultureInfo.InvariantCulture, 
                   "{0}/{1}/{2:0.#######},{3:0.#######}/{4}/Routes/{5}?mapSize={6},{7}&mapLayer={8}&logo=no&o=xml&key={9}&{10}&{11}&{12}",
                   Helper.GetCurrentMarketUrl(MapServiceUrlType.StaticImagery),
                   mapStyle,
                   latitude,
                   longitude,
                   zoom,
                   this.Model.DirectionsMode,
                   imageWidth,
                   imageHeight,
                   this.GetTrafficFlowValue(),
                   App.Current.Model.SearchParameters.Key,
                   strPushpin,
                   Helper.GetCultureUrOdString(),
                   sbAvoid.ToString());
            }
            else
            {
                // "optimize=" stays bare when TransitPreference matches none of the three cases.
                StringBuilder sbOptimize = new StringBuilder(string.Format(CultureInfo.InvariantCulture, "optimize="));
                switch (this.Model.TransitPreference)
                {
                    case TransitPreferenceOption.BestTime:
                        sbOptimize.Append(string.Format(CultureInfo.InvariantCulture, Constants.TRANSIT_ROUTE_MIN_TIME));
                        break;

                    case TransitPreferenceOption.Transfers_Minimize:
                        sbOptimize.Append(string.Format(CultureInfo.InvariantCulture, Constants.TRANSIT_ROUTE_FEWEST_TRANSFERS));
                        break;

                    case TransitPreferenceOption.SpendsLess:
                        sbOptimize.Append(string.Format(CultureInfo.InvariantCulture, Constants.TRANSIT_ROUTE_LOWEST_COST));

                        break;
                }

                // The transit-only avoid values are appended after any highway or toll entries,
                // each with a leading comma only when "avoid=" already has content. Tolls plus
                // airplanes gives "avoid=tolls,Airline"; airplanes alone gives "avoid=Airline".
                if (this.Model.AvoidAirplanes)
                {
                    if (sbAvoid.Length > avoidCountBegin)
                    {
                        sbAvoid.Append(string.Format(CultureInfo.InvariantCulture, ","));
                    }

                    sbAvoid.Append(string.Format(CultureInfo.InvariantCulture, "Airline"));
                }

                // Trains are avoided only as one of two kinds. AvoidTrains with any
                // AvoidExpressTrains value other than BulletTrain or ExpressTrain adds nothing.
                if (this.Model.AvoidTrains)
                {
                    if (this.Model.AvoidExpressTrains == AvoidTrainOption.BulletTrain)
                    {
                        if (sbAvoid.Length > avoidCountBegin)
                        {
                            sbAvoid.Append(string.Format(CultureInfo.InvariantCulture, ","));
                        }

                        sbAvoid.Append(string.Format(CultureInfo.InvariantCulture, "BulletTrain"));
                    }
                    else if (this.Model.AvoidExpressTrains == AvoidTrainOption.ExpressTrain)
                    {
                        if (sbAvoid.Length > avoidCountBegin)
                        {
                            sbAvoid.Append(string.Format(CultureInfo.InvariantCulture, ","));
                        }

                        sbAvoid.Append(string.Format(CultureInfo.InvariantCulture, "ExpressTrain"));
                    }
                }

                // The time type and the travel time come from the model's DirectionsResult, not
                // from this package.
                string timeOption = App.Current.Model.DirectionsResult.TimeOption;
                // Custom specifiers in ToString keep month/day order, and the invariant culture
                // supplies the date and time separators.
                string dateTimeFormat = "MM/dd/yyyy HH:mm:ss";
                // UrlEncode escapes the slashes, the space and the colons of the formatted time so
                // the time fits in a single query value.
                string dateTime = WebUtility.UrlEncode(App.Current.Model.DirectionsResult.TransitTime.DateTime.ToString(dateTimeFormat, CultureInfo.InvariantCulture));

                // In this template {7} mapLayer carries the traffic flow value, {13} is the
                // optimize builder formatted through its ToString, and {14} is the avoid list.
                imageUrl = string.Format(
                    CultureInfo.InvariantCulture, 
                    "{0}/{1}/{2:0.#######},{3:0.#######}/{4}/Routes/Transit?mapSize={5},{6}&mapLayer={7}&timeType={8}&dateTime={9}&logo=no&o=xml&key={10}&{11}&{12}&{13}&{14}",
                    Helper.GetCurrentMarketUrl(MapServiceUrlType.StaticImagery),
                    mapStyle,
                    latitude,
                    longitude,
                    zoom,
                    imageWidth,
                    imageHeight,
                    this.GetTrafficFlowValue(),
                    timeOption,
                    dateTime,
                    App.Current.Model.SearchParameters.Key,
                    strPushpin,
                    Helper.GetCultureUrOdString(),
                    sbOptimize,
                    sbAvoid.ToString());
            }

            return imageUrl;
        }

        /// <summary>
        /// Returns html details of this instance of DirectionPackage.
        /// </summary>
        /// <returns>Html details string of this instance of DirectionPackage.</returns>
        public override string GetDetailsString()
        {
            // The body is built as an origin table, an optional step table, and a destination
            // table that also holds the disclaimer.
            StringBuilder bodyString = new StringBuilder();     
            
            // A null Itinerary, null Items or an empty list all count as no itinerary, and the
            // step table is then left out.
            bool hasItineraries = this.Itinerary != null && this.Itinerary.Items != null && this.Itinerary.Items.Count > 0;
            bool firstNavStepIsTransitWalkType = false;
            
            if (hasItineraries)
            {
                // When the first step is a walk, the origin rows switch to the three-column
                // 15/20/65 layout so that walk step can be shown in the same table.
                firstNavStepIsTransitWalkType = this.Itinerary.Items[0] is TransitWalkListItem;
            }

            string mapTitle;
            // This relies on the same precondition as the constructor: Detail must be a
            // DirectionsDataResult with a valid SelectedRoute.
            DirectionsDataResult directionsResult = this.Model.CurrentResults.Detail as DirectionsDataResult;       

            switch (directionsResult.Routes[directionsResult.SelectedRoute].RouteMode)
            {
                case DirectionRouteMode.Transit:
                    mapTitle = string.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.ShareSubjectForTransitDirection, this.DestinationName);
                    break;
                case DirectionRouteMode.Walking:
                    mapTitle = string.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.ShareSubjectForWalkingDirection, this.DestinationName);
                    break;
                default:
                    mapTitle = string.Format(CultureInfo.CurrentCulture, ResourceManager.Instance.ShareSubjectForDrivingDirection, this.DestinationName);
                    break;
            }

            // The heading links to the web URL from GetUriString with the market parameter
            // appended, and uses the same mode-based wording as the subject.
            bodyString.Append(ShareHtmlHelper.GetLargeHyperlink(AppendMktParameter(GetUriString()), mapTitle));
            
            // Origin name
            bodyString.Append("<table width='100%'>");
            if (firstNavStepIsTransitWalkType)
            {
                bodyString.Append(string.Format("<tr><td width='15%'><span class='semibold'>{0}</span></td><td width='20%'><span class='semibold'>{1}</span></td><td width='65%'><span class='semibold'>{2}</span></td></tr>", "A.", string.Empty, WebUtility.HtmlEncode(OriginName)));
            }
            else
            {
                bodyString.Append(string.Format("<tr><td width='5%'><span class='semibold'>{0}</span></td><td width='95%'><span class='semibold'>{1}</span></td></tr>", "A.", WebUtility.HtmlEncode(OriginName)));
            }

            // Origin info
            if (this.OriginAddress != null)
            {
                // Street and telephone rows are written only when non-empty, and their text is
                // HtmlEncoded like every other user-supplied value here.
                if (!this.OriginAddress.StreetAddress.IsNullOrEmpty())
                {
                    if (firstNavStepIsTransitWalkType)
                    {
                        bodyString.Append(string.Format("<tr><td width='15%'></td><td width='20%'></td><td width='65%'>{0}</td></tr>", WebUtility.HtmlEncode(this.OriginAddress.StreetAddress)));
                    }
                    else
                    {
                        bodyString.Append(string.Format("<tr><td width='5%'></td><td width='95%'>{0}</td></tr>", WebUtility.HtmlEncode(this.OriginAddress.StreetAddress)));
                    }
                }

                if (!this.OriginAddress.Telephone.IsNullOrEmpty())
                {
                    if (firstNavStepIsTransitWalkType)
                    {
                        bodyString.Append(string.Format("<tr><td width='15%'></td><td width='20%'></td><td width='65%'>{0}</td></tr>", WebUtility.HtmlEncode(this.OriginAddress.Telephone)));
                    }
                    else
                    {
                        bodyString.Append(string.Format("<tr><td width='5%'></td><td width='95%'>{0}</td></tr>", WebUtility.HtmlEncode(this.OriginAddress.Telephone)));
                    }
                }
            }

            // Add walking instructions to first naviagation step if there are walking instructions and busing instructions
            if (hasItineraries)
            {
                // A leading walk step is shown here, in the origin table, as distance/duration
                // plus instruction. The step loop skips it, so it appears only once.
                var firstNavStep = this.Itinerary.Items[0] as DirectionListItem;
                if (firstNavStep != null && firstNavStep is TransitWalkListItem)
                {
                    bodyString.Append(string.Format(CultureInfo.CurrentCulture, "<tr><td width='15%'>{0}</td><td width='20%'>{1}</td><td width='65%'>{2}</td></tr>", ResourceManager.Instance.WalkInstruction, WebUtility.HtmlEncode(firstNavStep.Distance + "/" + firstNavStep.Duration), WebUtility.HtmlEncode(firstNavStep.Instruction)));
                }
            }

            bodyString.Append("</table>");

            // directions list
            if (hasItineraries)
            {
                // currentPageChar counts processed items, including a skipped leading walk step,
                // and also supplies the number for driving-style steps.
                int currentPageChar = 0;

                bodyString.Append("<table width='100%'>");
                // The foreach casts each item to DirectionListItem.
                foreach (DirectionListItem item in this.Itinerary.Items)
                {
                    // Only the first item can be skipped, and only if it is a transit walk
                    // step; the counter still advances so driving numbers stay aligned.
                    if (currentPageChar == 0)
                    {
                        if (item is TransitWalkListItem)
                        {
                            currentPageChar++; //ignoring the first walk Step for first stop
                            continue;
                        }
                    }

                    // Walk steps show distance/duration. Bus steps expand into three rows: ride
                    // duration with the line name, then departure, then arrival with its
                    // instruction.
                    if (item is TransitWalkListItem)
                    {
                        bodyString.Append(string.Format(CultureInfo.CurrentCulture, "<tr><td width='15%'>{0}</td><td width='20%'>{1}</td><td width='65%'>{2}</td></tr>", ResourceManager.Instance.WalkInstruction, WebUtility.HtmlEncode(item.Distance + "/" + item.Duration), WebUtility.HtmlEncode(item.Instruction)));
                    }
                    else if (item is TransitBusListItem)
                    {
                        var busItem = item as TransitBusListItem;
                        bodyString.Append(string.Format(CultureInfo.CurrentCulture, "<tr><td width='15%' >{0}</td><td width='20%'>{1}</td><td width='65%'>{2}</td></tr>", ResourceManager.Instance.RideInstruction, busItem.Duration, WebUtility.HtmlEncode(busItem.Name)));
                        bodyString.Append(string.Format(CultureInfo.CurrentCulture, "<tr><td width='15%'>{0}</td><td width='20%'>{1}</td><td width='65%'>{2}</td></tr>", string.Empty, string.Empty, WebUtility.HtmlEncode(busItem.Departure + ", "  + ResourceManager.Instance.TransitDeparture)));
                        bodyString.Append(string.Format(CultureInfo.CurrentCulture, "<tr><td width='15%'>{0}</td><td width='20%'>{1}</td><td width='65%'>{2}</td></tr>", string.Empty, string.Empty, WebUtility.HtmlEncode(busItem.Arrival + ", " + ResourceManager.Instance.TransiteArrival + " - " + busItem.ArrivalInstruction)));
                    }
                    else
                    {
                        // Other steps are numbered counter + 1, so the first shown item gets 1.
                        // After a skipped leading walk step, the next driving-style item gets 2.
                        bodyString.Append(string.Format("<tr><td width='5%'>{0}.</td><td width='80%'>{1}</td><td width='15%' class='txtright'>{2}</td></tr>", currentPageChar + 1, WebUtility.HtmlEncode(item.Instruction), item.Distance));
                    }

                    currentPageChar++;

                    // The loop stops once the counter reaches Count - 1, so with 5 items and no
                    // skip, items 0 to 3 are written and item 4 is not. The skip path's continue
                    // bypasses this check: with 2 items where the first is a walk step, item 1 is
                    // still written.
                    if (currentPageChar == this.Itinerary.Items.Count - 1)
                    {
                        break;
                    }
                }

                bodyString.Append("</table>");
            }

            // Destination name
            bodyString.Append("<table width='100%'>");
            // The destination always uses the two-column layout, whichever layout the origin used.
            bodyString.Append(string.Format("<tr><td width='5%'><span class='semibold'>{0}</span></td><td width='95%'><span class='semibold'>{1}</span></td></tr>", "B.", WebUtility.HtmlEncode(this.DestinationName)));

            // Destination info
            if (this.DestinationAddress != null)
            {
                if (!this.DestinationAddress.StreetAddress.IsNullOrEmpty())
                {
                    bodyString.Append(string.Format("<tr><td width='5%'></td><td width='95%'>{0}</td></tr>", WebUtility.HtmlEncode(this.DestinationAddress.StreetAddress)));
                }

                if (!this.DestinationAddress.Telephone.IsNullOrEmpty())
                {
                    bodyString.Append(string.Format("<tr><td width='5%'></td><td width='95%'>{0}</td></tr>", WebUtility.HtmlEncode(this.DestinationAddress.Telephone)));
                }
            }

            // Print legal disclaimer
            string disclaimer = MapContainer.DirectionsManager.GetLegalDisclaimer();

            // The disclaimer row is appended without HtmlEncode, so its text goes in as markup,
            // and it sits in the destination table.
            if (!disclaimer.IsNullOrEmpty())
            {
                bodyString.Append(string.Format("<tr><td width='5%'></td><td width='95%'>{0}</td></tr>", disclaimer));
            }

            bodyString.Append("</table>");

            return bodyString.ToString();
        }

        /// <summary>
        /// Returns html content string of this instance of DirectionPackage.
        /// </summary>
        /// <returns>Html content string of this instance of DirectionPackage.</returns>
        public override string GetHtmlContent()
        {
            // The title comes from DataPackageTitle, which SetRequestData assigns.
            string title = ShareHtmlHelper.GetTitle(this.DataPackageTitle);

            StringBuilder bodyString = new StringBuilder();
            bodyString.Append(GetDetailsString());
            // The summary is added after the details as a bold paragraph whenever it is not null;
            // an empty string still adds an empty paragraph.
            if (this.Summary != null)
            {
                bodyString.Append(string.Format("<p><span class='semibold'>{0}</span></p>", WebUtility.HtmlEncode(this.Summary)));
            }   
            
            DirectionsDataResult directionsResult = this.Model.CurrentResults.Detail as DirectionsDataResult;
   
            // Both flags start false, so no images are added when Detail is not a
            // DirectionsDataResult.
            bool hideFirstMap = false;
            bool hideMaps = false;
            if (directionsResult != null)
            {
                Route route = null;
                if (directionsResult != null)
                {
                    route = directionsResult.Routes[directionsResult.SelectedRoute];
                }

                // hideFirstMap removes all images for a transit route other than the first one,
                // that is, when SelectedRoute is not 0.
                hideFirstMap = route != null && route.RouteMode == DirectionRouteMode.Transit && directionsResult.SelectedRoute != 0;
                // hideMaps is true, and images are included, when IsHideTransitStaticImagesEnabled
                // is off or the selected route is not transit. A transit route with that setting
                // on gets no images.
                hideMaps = !Helper.IsHideTransitStaticImagesEnabled.Value || !(directionsResult.Routes[directionsResult.SelectedRoute].RouteMode == DirectionRouteMode.Transit);
            }

            if (!hideFirstMap)
            {
                // send static images of the route and of origin and destination pushpins
                if (hideMaps)
                {
                    // The route overview is 558 by 550 at bestZoom, centered on Center. The A and
                    // B close-ups are 558 by 300 at zoom 14, each centered on its pushpin.
                    int zoom = 14;
                    double mapHeight = 550;
                    bodyString.Append(ShareHtmlHelper.GetMapImage(this.GetMapImageUrl(null, this.bestZoom, 558, (int)mapHeight), ResourceManager.Instance.ShareAppName));

                    bodyString.Append(string.Format("<p><span class='semibold'>{0} {1}</span></p>", "A.", WebUtility.HtmlEncode(this.OriginName)));
                    bodyString.Append(ShareHtmlHelper.GetMapImage(this.GetMapImageUrl(this.OriginPushpin, zoom, 558, 300), ResourceManager.Instance.ShareAppName));

                    bodyString.Append(string.Format("<p><span class='semibold'>{0} {1}</span></p>", "B.", WebUtility.HtmlEncode(this.DestinationName)));
                    bodyString.Append(ShareHtmlHelper.GetMapImage(this.GetMapImageUrl(this.DestinationPushpin, zoom, 558, 300), ResourceManager.Instance.ShareAppName));
                }
            }

            // The final content is concatenated in the order title, wrapped body, web link, then
            // bingmaps protocol link.
            string body = ShareHtmlHelper.GetHtmlBody(bodyString.ToString());
            string bingmapsUri = ShareHtmlHelper.GetHyperlink(AppendMktParameter(GetUriString()), ResourceManager.Instance.ShareBingMapsWebsite);
            string win8Uri = ShareHtmlHelper.GetWin8ShareHyperlink(GetProtocolString());

            return ShareHtmlHelper.GetHtmlContent(title + body + bingmapsUri + win8Uri);
        }

        /// <summary>
        /// Gets PushpinString.
        /// </summary>
        /// <param name="pushpin">StaticImageRequestPushpin.</param>
        /// <param name="index">Index number</param>
        /// <returns>List of locations and pushpin information for the static or dynamic image map.</returns>
        public string GetPushpinString(StaticImageRequestPushpin pushpin, int index)
        {
            // A null pushpin gives an empty string. For example, latitude 47.6 and longitude
            // -122.33 at index 0 give "wayPoint.0=47.6,-122.33".
            string pushpins = string.Empty;
            if (pushpin != null)
            {
                pushpins = string.Format(
                    CultureInfo.InvariantCulture,
                    "wayPoint.{0}={1:0.#######},{2:0.#######}",
                    index,
                    pushpin.Latitude,
                    pushpin.Longitude);
            }

            return pushpins;
        }

        /// <summary>
        /// Gets Alternative way points String.
        /// </summary>
        /// <param name="alternateVia">Alternate via point.</param>
        /// <param name="index">Index number</param>
        /// <returns>Via way point information for the static image map.</returns>
        public string GetAlternateVia(GeoPoint alternateVia, int index)
        {
            // Same shape as GetPushpinString but with the vwp prefix; index 1 at 47.61, -122.2
            // gives "vwp.1=47.61,-122.2".
            string pushpins = string.Empty;
            if (alternateVia != null)
            {
                pushpins = string.Format(
                    CultureInfo.InvariantCulture,
                    "vwp.{0}={1:0.#######},{2:0.#######}",
                    index,
                    alternateVia.Latitude,
                    alternateVia.Longitude);
            }

            return pushpins;
        }

        /// <summary>
        /// Gets bing maps win8 app protocol url of the object.
        /// </summary>
        /// <param name="forPinToStart">for pin to start</param>
        /// <returns>Bing maps win8 app protocol url of the object.</returns>
        public override string GetProtocolString(bool forPinToStart = false)
        {
            // Unlike GetUriString, the protocol link does not include the route's via point, uses
            // lowercase mode letters, and takes its style from GetMapStyleProtocolString instead
            // of the Style property.
            string cp = Helper.FormatLatLonString(this.Center.Latitude, this.Center.Longitude, "~");
            string origin = Helper.FormatLatLonString(this.OriginLocation.Latitude, this.OriginLocation.Longitude, "_");
            string destination = Helper.FormatLatLonString(this.DestinationLocation.Latitude, this.DestinationLocation.Longitude, "_");

            int traffic = this.Traffic ? 1 : 0;

            string mode = "d";
            // Modes other than Transit and Walking keep "d".
            switch (this.Model.DirectionsMode)
            {
                case DirectionRouteMode.Transit:
                    mode = "t";
                    break;
                case DirectionRouteMode.Walking:
                    mode = "w";
                    break;
            }

            string sty = Helper.GetMapStyleProtocolString(this.MapStyle);

            return "bingmaps://?" + string.Format(CultureInfo.InvariantCulture, "rtp=pos.{0}_{1}~pos.{2}_{3}&mode={4}&cp={5}&lvl={6}&sty={7}&trfc={8}", origin, WebUtility.UrlEncode(this.OriginName), destination, WebUtility.UrlEncode(this.DestinationName), mode, cp, this.ZoomLevel, sty, traffic);
        }
    }
}
