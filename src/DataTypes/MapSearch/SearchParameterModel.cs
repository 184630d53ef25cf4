using System.Collections.Generic;
using Utils;

namespace DataTypes.MapSearch
{
    /// <summary>
    /// The search settings of the app: service addresses and paths, key, search mode and user
    /// agent. Utils.Extensions.ResetWithPlatformValues fills them from the configuration (the
    /// paths below are its defaults) and copies them into Requests.MapSearch.SearchArguments.
    /// </summary>
    public class SearchParameterModel : Bindable
    {
        private string key;
        private string appId;
        private bool isOneBox;
        private bool isTwoBox;
        private bool showDragPreview;
        private bool useBDI;
        private int radius;
        private string rootAppexURL;
        private string secureRouteRoot;
        private string routeRoot;
        private string geoCoderRoot;
        private string geoCoderSecureRoot;
        private string fullParam = "search";
        private string whatParam = "search";
        private string whereParam = "geocode";
        private string mixedParam = "search";
        private string questionParam = "search";
        private string geoBlockParam = "mapcheck";
        private string busDetailsParam = "details";
        private List<KeyValuePair<string, string>> userAgentKeys;
        private string userAgentString;

        /// <summary>
        /// The application key the services are called with.
        /// </summary>
        public string Key
        {
            get { return this.key; }
            set { this.SetProperty(ref this.key, value); }
        }

        public string AppId
        {
            get { return this.appId; }
            set { this.SetProperty(ref this.appId, value); }
        }

        /// <summary>
        /// One search box: the query may name businesses or places (MapSearchFull).
        /// </summary>
        public bool IsOneBox
        {
            get { return this.isOneBox; }
            set { this.SetProperty(ref this.isOneBox, value); }
        }

        /// <summary>
        /// Two search boxes, what and where (MapSearchQuestion).
        /// </summary>
        public bool IsTwoBox
        {
            get { return this.isTwoBox; }
            set { this.SetProperty(ref this.isTwoBox, value); }
        }

        public bool ShowDragPreview
        {
            get { return this.showDragPreview; }
            set { this.SetProperty(ref this.showDragPreview, value); }
        }

        public bool UseBDI
        {
            get { return this.useBDI; }
            set { this.SetProperty(ref this.useBDI, value); }
        }

        /// <summary>
        /// Default radius of a nearby search around a place, in kilometres.
        /// </summary>
        public int Radius
        {
            get { return this.radius; }
            set { this.SetProperty(ref this.radius, value); }
        }

        /// <summary>
        /// Root address of the search services.
        /// </summary>
        public string RootAppexURL
        {
            get { return this.rootAppexURL; }
            set { this.SetProperty(ref this.rootAppexURL, value); }
        }

        public string SecureRouteRoot
        {
            get { return this.secureRouteRoot; }
            set { this.SetProperty(ref this.secureRouteRoot, value); }
        }

        public string RouteRoot
        {
            get { return this.routeRoot; }
            set { this.SetProperty(ref this.routeRoot, value); }
        }

        /// <summary>
        /// Address of the reverse geocoder.
        /// </summary>
        public string GeoCoderRoot
        {
            get { return this.geoCoderRoot; }
            set { this.SetProperty(ref this.geoCoderRoot, value); }
        }

        public string GeoCoderSecureRoot
        {
            get { return this.geoCoderSecureRoot; }
            set { this.SetProperty(ref this.geoCoderSecureRoot, value); }
        }

        /// <summary>
        /// Path of the one-box search under RootAppexURL.
        /// </summary>
        public string FullParam
        {
            get { return this.fullParam; }
            set { this.SetProperty(ref this.fullParam, value); }
        }

        public string WhatParam
        {
            get { return this.whatParam; }
            set { this.SetProperty(ref this.whatParam, value); }
        }

        /// <summary>
        /// Path of the geocoder (where search) under RootAppexURL.
        /// </summary>
        public string WhereParam
        {
            get { return this.whereParam; }
            set { this.SetProperty(ref this.whereParam, value); }
        }

        public string MixedParam
        {
            get { return this.mixedParam; }
            set { this.SetProperty(ref this.mixedParam, value); }
        }

        public string QuestionParam
        {
            get { return this.questionParam; }
            set { this.SetProperty(ref this.questionParam, value); }
        }

        /// <summary>
        /// Path of the geo-block check under RootAppexURL.
        /// </summary>
        public string GeoBlockParam
        {
            get { return this.geoBlockParam; }
            set { this.SetProperty(ref this.geoBlockParam, value); }
        }

        /// <summary>
        /// Path of the business details service under RootAppexURL.
        /// </summary>
        public string BusDetailsParam
        {
            get { return this.busDetailsParam; }
            set { this.SetProperty(ref this.busDetailsParam, value); }
        }

        /// <summary>
        /// Paths of the nearby category and suggestion services under RootAppexURL.
        /// </summary>
        public string CategoryParam
        {
            get { return "nearby"; }
        }

        public string SuggestsCatIdsParam
        {
            get { return "suggests/categories"; }
        }

        public string SuggestsOpenNowCatIdsParam
        {
            get { return "suggests/opennow"; }
        }

        public string SuggestsEventCatIdsParam
        {
            get { return "suggests/eventcategories"; }
        }

        /// <summary>
        /// Path of the event suggestions, which also gives an event's details.
        /// </summary>
        public string SuggestsEventIdsParam
        {
            get { return "suggests/events"; }
        }

        /// <summary>
        /// The form code the search requests carry to tell the service which client calls.
        /// </summary>
        public string AppExFORMCode
        {
            get { return "APPEX"; }
        }

        /// <summary>
        /// Address of the mixed (what at where) search, which tells a mixed query apart.
        /// </summary>
        public string MixedRoot
        {
            get { return (this.RootAppexURL ?? string.Empty) + this.MixedParam; }
        }

        /// <summary>
        /// Name and value pairs of the user agent: application, version and system.
        /// </summary>
        public List<KeyValuePair<string, string>> UserAgentKeys
        {
            get { return this.userAgentKeys; }
            set { this.SetProperty(ref this.userAgentKeys, value); }
        }

        public string UserAgentString
        {
            get { return this.userAgentString; }
            set { this.SetProperty(ref this.userAgentString, value); }
        }
    }
}
