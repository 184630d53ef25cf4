namespace Map.Map_XamlTypeInfo
{
    using System;
    using Bing.Maps.Directions;
    using Bing.Maps.Traffic;
    using Windows.UI.Core;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Media;
    using System.CodeDom.Compiler;
    
    
    internal partial class XamlTypeInfoProvider
    {
        private object get_463_TrafficIncidentPushpinOptions_WeatherPushpinTemplate(object instance) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            return that.WeatherPushpinTemplate;
        }
        private void set_463_TrafficIncidentPushpinOptions_WeatherPushpinTemplate(object instance, object Value) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            that.WeatherPushpinTemplate = ((global::Windows.UI.Xaml.Controls.ControlTemplate)(Value));
        }
        private object get_464_TrafficIncidentPushpinOptions_AlertPushpinTemplate(object instance) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            return that.AlertPushpinTemplate;
        }
        private void set_464_TrafficIncidentPushpinOptions_AlertPushpinTemplate(object instance, object Value) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            that.AlertPushpinTemplate = ((global::Windows.UI.Xaml.Controls.ControlTemplate)(Value));
        }
        private object get_465_TrafficIncidentPushpinOptions_ConstructionPushpinTemplate(object instance) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            return that.ConstructionPushpinTemplate;
        }
        private void set_465_TrafficIncidentPushpinOptions_ConstructionPushpinTemplate(object instance, object Value) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            that.ConstructionPushpinTemplate = ((global::Windows.UI.Xaml.Controls.ControlTemplate)(Value));
        }
        private object get_466_TrafficIncidentPushpinOptions_RoadHazardPushpinTemplate(object instance) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            return that.RoadHazardPushpinTemplate;
        }
        private void set_466_TrafficIncidentPushpinOptions_RoadHazardPushpinTemplate(object instance, object Value) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            that.RoadHazardPushpinTemplate = ((global::Windows.UI.Xaml.Controls.ControlTemplate)(Value));
        }
        private object get_467_TrafficIncidentPushpinOptions_PlannedEventPushpinTemplate(object instance) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            return that.PlannedEventPushpinTemplate;
        }
        private void set_467_TrafficIncidentPushpinOptions_PlannedEventPushpinTemplate(object instance, object Value) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            that.PlannedEventPushpinTemplate = ((global::Windows.UI.Xaml.Controls.ControlTemplate)(Value));
        }
        private object get_468_TrafficIncidentPushpinOptions_OtherNewsPushpinTemplate(object instance) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            return that.OtherNewsPushpinTemplate;
        }
        private void set_468_TrafficIncidentPushpinOptions_OtherNewsPushpinTemplate(object instance, object Value) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            that.OtherNewsPushpinTemplate = ((global::Windows.UI.Xaml.Controls.ControlTemplate)(Value));
        }
        private object get_469_TrafficIncidentPushpinOptions_MiscellaneousPushpinTemplate(object instance) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            return that.MiscellaneousPushpinTemplate;
        }
        private void set_469_TrafficIncidentPushpinOptions_MiscellaneousPushpinTemplate(object instance, object Value) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            that.MiscellaneousPushpinTemplate = ((global::Windows.UI.Xaml.Controls.ControlTemplate)(Value));
        }
        private object get_470_TrafficIncidentPushpinOptions_MassTransitPushpinTemplate(object instance) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            return that.MassTransitPushpinTemplate;
        }
        private void set_470_TrafficIncidentPushpinOptions_MassTransitPushpinTemplate(object instance, object Value) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            that.MassTransitPushpinTemplate = ((global::Windows.UI.Xaml.Controls.ControlTemplate)(Value));
        }
        private object get_471_TrafficIncidentPushpinOptions_DisabledVehiclePushpinTemplate(object instance) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            return that.DisabledVehiclePushpinTemplate;
        }
        private void set_471_TrafficIncidentPushpinOptions_DisabledVehiclePushpinTemplate(object instance, object Value) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            that.DisabledVehiclePushpinTemplate = ((global::Windows.UI.Xaml.Controls.ControlTemplate)(Value));
        }
        private object get_472_TrafficIncidentPushpinOptions_CongestionPushpinTemplate(object instance) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            return that.CongestionPushpinTemplate;
        }
        private void set_472_TrafficIncidentPushpinOptions_CongestionPushpinTemplate(object instance, object Value) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            that.CongestionPushpinTemplate = ((global::Windows.UI.Xaml.Controls.ControlTemplate)(Value));
        }
        private object get_473_TrafficIncidentPushpinOptions_AccidentPushpinTemplate(object instance) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            return that.AccidentPushpinTemplate;
        }
        private void set_473_TrafficIncidentPushpinOptions_AccidentPushpinTemplate(object instance, object Value) {
            global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions that = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(instance));
            that.AccidentPushpinTemplate = ((global::Windows.UI.Xaml.Controls.ControlTemplate)(Value));
        }
        private object get_474_Map_SearchManager(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.SearchManager;
        }
        private object get_475_Map_TrafficManager(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.TrafficManager;
        }
        private object get_476_Map_DirectionsManager(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.DirectionsManager;
        }
        private object get_477_Map_VenueManager(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.VenueManager;
        }
        private object get_478_Map_LogoPosition(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.LogoPosition;
        }
        private void set_478_Map_LogoPosition(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.LogoPosition = ((global::Bing.Maps.MapForegroundPosition)(Value));
        }
        private object get_479_Map_CopyrightPosition(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.CopyrightPosition;
        }
        private void set_479_Map_CopyrightPosition(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.CopyrightPosition = ((global::Bing.Maps.MapForegroundPosition)(Value));
        }
        private object get_480_Map_ScaleBarPosition(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.ScaleBarPosition;
        }
        private void set_480_Map_ScaleBarPosition(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.ScaleBarPosition = ((global::Bing.Maps.MapForegroundPosition)(Value));
        }
        private object get_481_Map_ShowNavigationBar(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.ShowNavigationBar;
        }
        private void set_481_Map_ShowNavigationBar(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.ShowNavigationBar = ((bool)(Value));
        }
        private object get_482_Map_SuppressNetworkRequests(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.SuppressNetworkRequests;
        }
        private void set_482_Map_SuppressNetworkRequests(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.SuppressNetworkRequests = ((bool)(Value));
        }
        private object get_483_Map_ShowScaleBar(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.ShowScaleBar;
        }
        private void set_483_Map_ShowScaleBar(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.ShowScaleBar = ((bool)(Value));
        }
        private object get_484_Map_Credentials(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.Credentials;
        }
        private void set_484_Map_Credentials(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.Credentials = ((string)(Value));
        }
        private object get_485_Map_TileLayers(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.TileLayers;
        }
        private object get_486_MapTileLayer_Bounds(object instance) {
            global::Bing.Maps.MapTileLayer that = ((global::Bing.Maps.MapTileLayer)(instance));
            return that.Bounds;
        }
        private void set_486_MapTileLayer_Bounds(object instance, object Value) {
            global::Bing.Maps.MapTileLayer that = ((global::Bing.Maps.MapTileLayer)(instance));
            that.Bounds = ((global::Bing.Maps.LocationRectCollection)(Value));
        }
        private object get_487_LocationRect_West(object instance) {
            global::Bing.Maps.LocationRect that = ((global::Bing.Maps.LocationRect)(instance));
            return that.West;
        }
        private object get_488_LocationRect_Southeast(object instance) {
            global::Bing.Maps.LocationRect that = ((global::Bing.Maps.LocationRect)(instance));
            return that.Southeast;
        }
        private object get_489_LocationRect_South(object instance) {
            global::Bing.Maps.LocationRect that = ((global::Bing.Maps.LocationRect)(instance));
            return that.South;
        }
        private object get_490_LocationRect_Northwest(object instance) {
            global::Bing.Maps.LocationRect that = ((global::Bing.Maps.LocationRect)(instance));
            return that.Northwest;
        }
        private object get_491_LocationRect_North(object instance) {
            global::Bing.Maps.LocationRect that = ((global::Bing.Maps.LocationRect)(instance));
            return that.North;
        }
        private object get_492_LocationRect_East(object instance) {
            global::Bing.Maps.LocationRect that = ((global::Bing.Maps.LocationRect)(instance));
            return that.East;
        }
        private object get_493_LocationRect_Height(object instance) {
            global::Bing.Maps.LocationRect that = ((global::Bing.Maps.LocationRect)(instance));
            return that.Height;
        }
        private void set_493_LocationRect_Height(object instance, object Value) {
            global::Bing.Maps.LocationRect that = ((global::Bing.Maps.LocationRect)(instance));
            that.Height = ((double)(Value));
        }
        private object get_494_LocationRect_Width(object instance) {
            global::Bing.Maps.LocationRect that = ((global::Bing.Maps.LocationRect)(instance));
            return that.Width;
        }
        private void set_494_LocationRect_Width(object instance, object Value) {
            global::Bing.Maps.LocationRect that = ((global::Bing.Maps.LocationRect)(instance));
            that.Width = ((double)(Value));
        }
        private object get_495_LocationRect_Center(object instance) {
            global::Bing.Maps.LocationRect that = ((global::Bing.Maps.LocationRect)(instance));
            return that.Center;
        }
        private void set_495_LocationRect_Center(object instance, object Value) {
            global::Bing.Maps.LocationRect that = ((global::Bing.Maps.LocationRect)(instance));
            that.Center = ((global::Bing.Maps.Location)(Value));
        }
        private object get_496_MapTileLayer_FillMissingTiles(object instance) {
            global::Bing.Maps.MapTileLayer that = ((global::Bing.Maps.MapTileLayer)(instance));
            return that.FillMissingTiles;
        }
        private void set_496_MapTileLayer_FillMissingTiles(object instance, object Value) {
            global::Bing.Maps.MapTileLayer that = ((global::Bing.Maps.MapTileLayer)(instance));
            that.FillMissingTiles = ((bool)(Value));
        }
        private object get_497_MapTileLayer_MaxZoomLevel(object instance) {
            global::Bing.Maps.MapTileLayer that = ((global::Bing.Maps.MapTileLayer)(instance));
            return that.MaxZoomLevel;
        }
        private void set_497_MapTileLayer_MaxZoomLevel(object instance, object Value) {
            global::Bing.Maps.MapTileLayer that = ((global::Bing.Maps.MapTileLayer)(instance));
            that.MaxZoomLevel = ((double)(Value));
        }
        private object get_498_MapTileLayer_MinZoomLevel(object instance) {
            global::Bing.Maps.MapTileLayer that = ((global::Bing.Maps.MapTileLayer)(instance));
            return that.MinZoomLevel;
        }
        private void set_498_MapTileLayer_MinZoomLevel(object instance, object Value) {
            global::Bing.Maps.MapTileLayer that = ((global::Bing.Maps.MapTileLayer)(instance));
            that.MinZoomLevel = ((double)(Value));
        }
        private object get_499_MapTileLayer_Visible(object instance) {
            global::Bing.Maps.MapTileLayer that = ((global::Bing.Maps.MapTileLayer)(instance));
            return that.Visible;
        }
        private void set_499_MapTileLayer_Visible(object instance, object Value) {
            global::Bing.Maps.MapTileLayer that = ((global::Bing.Maps.MapTileLayer)(instance));
            that.Visible = ((bool)(Value));
        }
        private object get_500_MapTileLayer_ZIndex(object instance) {
            global::Bing.Maps.MapTileLayer that = ((global::Bing.Maps.MapTileLayer)(instance));
            return that.ZIndex;
        }
        private void set_500_MapTileLayer_ZIndex(object instance, object Value) {
            global::Bing.Maps.MapTileLayer that = ((global::Bing.Maps.MapTileLayer)(instance));
            that.ZIndex = ((int)(Value));
        }
        private object get_501_MapTileLayer_TileSource(object instance) {
            global::Bing.Maps.MapTileLayer that = ((global::Bing.Maps.MapTileLayer)(instance));
            return that.TileSource;
        }
        private void set_501_MapTileLayer_TileSource(object instance, object Value) {
            global::Bing.Maps.MapTileLayer that = ((global::Bing.Maps.MapTileLayer)(instance));
            that.TileSource = ((string)(Value));
        }
        private object get_502_MapTileLayer_Opacity(object instance) {
            global::Bing.Maps.MapTileLayer that = ((global::Bing.Maps.MapTileLayer)(instance));
            return that.Opacity;
        }
        private void set_502_MapTileLayer_Opacity(object instance, object Value) {
            global::Bing.Maps.MapTileLayer that = ((global::Bing.Maps.MapTileLayer)(instance));
            that.Opacity = ((double)(Value));
        }
        private object get_503_Map_ShapeLayers(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.ShapeLayers;
        }
        private object get_504_MapShapeLayer_Visible(object instance) {
            global::Bing.Maps.MapShapeLayer that = ((global::Bing.Maps.MapShapeLayer)(instance));
            return that.Visible;
        }
        private void set_504_MapShapeLayer_Visible(object instance, object Value) {
            global::Bing.Maps.MapShapeLayer that = ((global::Bing.Maps.MapShapeLayer)(instance));
            that.Visible = ((bool)(Value));
        }
        private object get_505_MapShapeLayer_ZIndex(object instance) {
            global::Bing.Maps.MapShapeLayer that = ((global::Bing.Maps.MapShapeLayer)(instance));
            return that.ZIndex;
        }
        private void set_505_MapShapeLayer_ZIndex(object instance, object Value) {
            global::Bing.Maps.MapShapeLayer that = ((global::Bing.Maps.MapShapeLayer)(instance));
            that.ZIndex = ((int)(Value));
        }
        private object get_506_MapShapeLayer_Shapes(object instance) {
            global::Bing.Maps.MapShapeLayer that = ((global::Bing.Maps.MapShapeLayer)(instance));
            return that.Shapes;
        }
        private void set_506_MapShapeLayer_Shapes(object instance, object Value) {
            global::Bing.Maps.MapShapeLayer that = ((global::Bing.Maps.MapShapeLayer)(instance));
            that.Shapes = ((global::Bing.Maps.MapShapeCollection)(Value));
        }
        private object get_507_MapShape_Visible(object instance) {
            global::Bing.Maps.MapShape that = ((global::Bing.Maps.MapShape)(instance));
            return that.Visible;
        }
        private void set_507_MapShape_Visible(object instance, object Value) {
            global::Bing.Maps.MapShape that = ((global::Bing.Maps.MapShape)(instance));
            that.Visible = ((bool)(Value));
        }
        private object get_508_Map_RotationEnabled(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.RotationEnabled;
        }
        private object get_509_Map_TrafficIncidentPushpinOptions(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.TrafficIncidentPushpinOptions;
        }
        private void set_509_Map_TrafficIncidentPushpinOptions(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.TrafficIncidentPushpinOptions = ((global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions)(Value));
        }
        private object get_510_Map_DirectionsUIEventManager(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.DirectionsUIEventManager;
        }
        private void set_510_Map_DirectionsUIEventManager(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.DirectionsUIEventManager = ((global::Bing.Maps.Directions.DirectionsUIEventManager)(Value));
        }
        private object get_511_Map_DirectionsRenderOptions(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.DirectionsRenderOptions;
        }
        private void set_511_Map_DirectionsRenderOptions(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.DirectionsRenderOptions = ((global::Bing.Maps.Directions.DirectionsRenderOptions)(Value));
        }
        private object get_512_Map_IsTransitDirectionsEnable(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.IsTransitDirectionsEnable;
        }
        private object get_513_Map_MaxZoomLevel(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.MaxZoomLevel;
        }
        private object get_514_Map_MinZoomLevel(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.MinZoomLevel;
        }
        private object get_515_Map_Culture(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.Culture;
        }
        private void set_515_Map_Culture(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.Culture = ((string)(Value));
        }
        private object get_516_Map_HomeRegion(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.HomeRegion;
        }
        private void set_516_Map_HomeRegion(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.HomeRegion = ((string)(Value));
        }
        private object get_517_Map_TargetBounds(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.TargetBounds;
        }
        private object get_518_Map_Bounds(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.Bounds;
        }
        private object get_519_Map_ShowBreadcrumb(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.ShowBreadcrumb;
        }
        private void set_519_Map_ShowBreadcrumb(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.ShowBreadcrumb = ((bool)(Value));
        }
        private object get_520_Map_ShowBuildings(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.ShowBuildings;
        }
        private void set_520_Map_ShowBuildings(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.ShowBuildings = ((bool)(Value));
        }
        private object get_521_Map_ShowTraffic(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.ShowTraffic;
        }
        private void set_521_Map_ShowTraffic(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.ShowTraffic = ((bool)(Value));
        }
        private object get_522_Map_PreloadArea(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.PreloadArea;
        }
        private void set_522_Map_PreloadArea(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.PreloadArea = ((global::Bing.Maps.PreloadArea)(Value));
        }
        private object get_523_Map_ViewRestriction(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.ViewRestriction;
        }
        private void set_523_Map_ViewRestriction(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.ViewRestriction = ((global::Bing.Maps.MapViewRestriction)(Value));
        }
        private object get_524_Map_MapType(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.MapType;
        }
        private void set_524_Map_MapType(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.MapType = ((global::Bing.Maps.MapType)(Value));
        }
        private object get_525_Map_TargetHeading(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.TargetHeading;
        }
        private object get_526_Map_TargetZoomLevel(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.TargetZoomLevel;
        }
        private object get_527_Map_TargetCenter(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.TargetCenter;
        }
        private object get_528_Map_Heading(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.Heading;
        }
        private void set_528_Map_Heading(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.Heading = ((double)(Value));
        }
        private object get_529_Map_ZoomLevel(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.ZoomLevel;
        }
        private void set_529_Map_ZoomLevel(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.ZoomLevel = ((double)(Value));
        }
        private object get_530_Map_Center(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.Center;
        }
        private void set_530_Map_Center(object instance, object Value) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            that.Center = ((global::Bing.Maps.Location)(Value));
        }
        private object get_531_Map_MetersPerPixel(object instance) {
            global::Bing.Maps.Map that = ((global::Bing.Maps.Map)(instance));
            return that.MetersPerPixel;
        }
        private object get_532_Pushpin_AssociateObject(object instance) {
            global::Bing.Maps.Pushpin that = ((global::Bing.Maps.Pushpin)(instance));
            return that.AssociateObject;
        }
        private object get_533_Pushpin_Selected(object instance) {
            global::Bing.Maps.Pushpin that = ((global::Bing.Maps.Pushpin)(instance));
            return that.Selected;
        }
        private void set_533_Pushpin_Selected(object instance, object Value) {
            global::Bing.Maps.Pushpin that = ((global::Bing.Maps.Pushpin)(instance));
            that.Selected = ((bool)(Value));
        }
        private object get_534_Pushpin_Text(object instance) {
            global::Bing.Maps.Pushpin that = ((global::Bing.Maps.Pushpin)(instance));
            return that.Text;
        }
        private void set_534_Pushpin_Text(object instance, object Value) {
            global::Bing.Maps.Pushpin that = ((global::Bing.Maps.Pushpin)(instance));
            that.Text = ((string)(Value));
        }
        private object get_535_VenueFloorDataSource_Items(object instance) {
            global::Bing.Maps.VenueMaps.VenueFloorDataSource that = ((global::Bing.Maps.VenueMaps.VenueFloorDataSource)(instance));
            return ((global::Windows.Foundation.Collections.IObservableVector<object>)(that.Items));
        }
        private object get_536_VenueFloorDataSource_Name(object instance) {
            global::Bing.Maps.VenueMaps.VenueFloorDataSource that = ((global::Bing.Maps.VenueMaps.VenueFloorDataSource)(instance));
            return that.Name;
        }
        private void set_536_VenueFloorDataSource_Name(object instance, object Value) {
            global::Bing.Maps.VenueMaps.VenueFloorDataSource that = ((global::Bing.Maps.VenueMaps.VenueFloorDataSource)(instance));
            that.Name = ((string)(Value));
        }
        private object get_537_VenueEntity_Highlighted(object instance) {
            global::Bing.Maps.VenueMaps.VenueEntity that = ((global::Bing.Maps.VenueMaps.VenueEntity)(instance));
            return that.Highlighted;
        }
        private object get_538_VenueEntity_LineWidth(object instance) {
            global::Bing.Maps.VenueMaps.VenueEntity that = ((global::Bing.Maps.VenueMaps.VenueEntity)(instance));
            return that.LineWidth;
        }
        private void set_538_VenueEntity_LineWidth(object instance, object Value) {
            global::Bing.Maps.VenueMaps.VenueEntity that = ((global::Bing.Maps.VenueMaps.VenueEntity)(instance));
            that.LineWidth = ((double)(Value));
        }
        private object get_539_VenueEntity_HighlightColor(object instance) {
            global::Bing.Maps.VenueMaps.VenueEntity that = ((global::Bing.Maps.VenueMaps.VenueEntity)(instance));
            return that.HighlightColor;
        }
        private void set_539_VenueEntity_HighlightColor(object instance, object Value) {
            global::Bing.Maps.VenueMaps.VenueEntity that = ((global::Bing.Maps.VenueMaps.VenueEntity)(instance));
            that.HighlightColor = ((global::Windows.UI.Color)(Value));
        }
        private object get_540_VenueEntity_FillColor(object instance) {
            global::Bing.Maps.VenueMaps.VenueEntity that = ((global::Bing.Maps.VenueMaps.VenueEntity)(instance));
            return that.FillColor;
        }
        private void set_540_VenueEntity_FillColor(object instance, object Value) {
            global::Bing.Maps.VenueMaps.VenueEntity that = ((global::Bing.Maps.VenueMaps.VenueEntity)(instance));
            that.FillColor = ((global::Windows.UI.Color)(Value));
        }
        private object get_541_VenueEntity_LineColor(object instance) {
            global::Bing.Maps.VenueMaps.VenueEntity that = ((global::Bing.Maps.VenueMaps.VenueEntity)(instance));
            return that.LineColor;
        }
        private void set_541_VenueEntity_LineColor(object instance, object Value) {
            global::Bing.Maps.VenueMaps.VenueEntity that = ((global::Bing.Maps.VenueMaps.VenueEntity)(instance));
            that.LineColor = ((global::Windows.UI.Color)(Value));
        }
        private object get_542_VenueEntity_Type(object instance) {
            global::Bing.Maps.VenueMaps.VenueEntity that = ((global::Bing.Maps.VenueMaps.VenueEntity)(instance));
            return that.Type;
        }
        private object get_543_VenueEntity_PhoneNumber(object instance) {
            global::Bing.Maps.VenueMaps.VenueEntity that = ((global::Bing.Maps.VenueMaps.VenueEntity)(instance));
            return that.PhoneNumber;
        }
        private object get_544_VenueEntity_Name(object instance) {
            global::Bing.Maps.VenueMaps.VenueEntity that = ((global::Bing.Maps.VenueMaps.VenueEntity)(instance));
            return that.Name;
        }
        private object get_545_VenueEntity_Outline(object instance) {
            global::Bing.Maps.VenueMaps.VenueEntity that = ((global::Bing.Maps.VenueMaps.VenueEntity)(instance));
            return that.Outline;
        }
        private object get_546_Location_Longitude(object instance) {
            global::Bing.Maps.Location that = ((global::Bing.Maps.Location)(instance));
            return that.Longitude;
        }
        private void set_546_Location_Longitude(object instance, object Value) {
            global::Bing.Maps.Location that = ((global::Bing.Maps.Location)(instance));
            that.Longitude = ((double)(Value));
        }
        private object get_547_Location_Latitude(object instance) {
            global::Bing.Maps.Location that = ((global::Bing.Maps.Location)(instance));
            return that.Latitude;
        }
        private void set_547_Location_Latitude(object instance, object Value) {
            global::Bing.Maps.Location that = ((global::Bing.Maps.Location)(instance));
            that.Latitude = ((double)(Value));
        }
        private object get_548_VenueEntity_Id(object instance) {
            global::Bing.Maps.VenueMaps.VenueEntity that = ((global::Bing.Maps.VenueMaps.VenueEntity)(instance));
            return that.Id;
        }
        private object get_549_VenueEntity_FloorName(object instance) {
            global::Bing.Maps.VenueMaps.VenueEntity that = ((global::Bing.Maps.VenueMaps.VenueEntity)(instance));
            return that.FloorName;
        }
        private object get_550_VenueEntity_Floor(object instance) {
            global::Bing.Maps.VenueMaps.VenueEntity that = ((global::Bing.Maps.VenueMaps.VenueEntity)(instance));
            return that.Floor;
        }
        private object get_551_VenueEntity_Location(object instance) {
            global::Bing.Maps.VenueMaps.VenueEntity that = ((global::Bing.Maps.VenueMaps.VenueEntity)(instance));
            return that.Location;
        }
        private object get_552_VenueEntity_Description(object instance) {
            global::Bing.Maps.VenueMaps.VenueEntity that = ((global::Bing.Maps.VenueMaps.VenueEntity)(instance));
            return that.Description;
        }
    }
}
