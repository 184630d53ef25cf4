namespace Map.Map_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private void set_297_BusinessData_Attributions(object instance, object Value) {
            global::DataTypes.MapSearch.BusinessData typedInstance = ((global::DataTypes.MapSearch.BusinessData)(instance));
            typedInstance.Attributions = ((global::System.Collections.Generic.List<global::DataTypes.MapSearch.AttributionItem>)(Value));
        }
        
        private object get_298_AttributionItem_Name(object instance) {
            global::DataTypes.MapSearch.AttributionItem typedInstance = ((global::DataTypes.MapSearch.AttributionItem)(instance));
            return typedInstance.Name;
        }
        
        private void set_298_AttributionItem_Name(object instance, object Value) {
            global::DataTypes.MapSearch.AttributionItem typedInstance = ((global::DataTypes.MapSearch.AttributionItem)(instance));
            typedInstance.Name = ((string)(Value));
        }
        
        private object get_299_AttributionItem_Text(object instance) {
            global::DataTypes.MapSearch.AttributionItem typedInstance = ((global::DataTypes.MapSearch.AttributionItem)(instance));
            return typedInstance.Text;
        }
        
        private void set_299_AttributionItem_Text(object instance, object Value) {
            global::DataTypes.MapSearch.AttributionItem typedInstance = ((global::DataTypes.MapSearch.AttributionItem)(instance));
            typedInstance.Text = ((string)(Value));
        }
        
        private object get_300_AttributionItem_IsRequired(object instance) {
            global::DataTypes.MapSearch.AttributionItem typedInstance = ((global::DataTypes.MapSearch.AttributionItem)(instance));
            return typedInstance.IsRequired;
        }
        
        private void set_300_AttributionItem_IsRequired(object instance, object Value) {
            global::DataTypes.MapSearch.AttributionItem typedInstance = ((global::DataTypes.MapSearch.AttributionItem)(instance));
            typedInstance.IsRequired = ((bool)(Value));
        }
        
        private object get_301_AttributionItem_Url(object instance) {
            global::DataTypes.MapSearch.AttributionItem typedInstance = ((global::DataTypes.MapSearch.AttributionItem)(instance));
            return typedInstance.Url;
        }
        
        private void set_301_AttributionItem_Url(object instance, object Value) {
            global::DataTypes.MapSearch.AttributionItem typedInstance = ((global::DataTypes.MapSearch.AttributionItem)(instance));
            typedInstance.Url = ((string)(Value));
        }
        
        private object get_302_AttributionItem_AttributionCommand(object instance) {
            global::DataTypes.MapSearch.AttributionItem typedInstance = ((global::DataTypes.MapSearch.AttributionItem)(instance));
            return typedInstance.AttributionCommand;
        }
        
        private void set_302_AttributionItem_AttributionCommand(object instance, object Value) {
            global::DataTypes.MapSearch.AttributionItem typedInstance = ((global::DataTypes.MapSearch.AttributionItem)(instance));
            typedInstance.AttributionCommand = ((global::System.Windows.Input.ICommand)(Value));
        }
        
        private object get_303_BusinessData_DetailsAvailable(object instance) {
            global::DataTypes.MapSearch.BusinessData typedInstance = ((global::DataTypes.MapSearch.BusinessData)(instance));
            return typedInstance.DetailsAvailable;
        }
        
        private void set_303_BusinessData_DetailsAvailable(object instance, object Value) {
            global::DataTypes.MapSearch.BusinessData typedInstance = ((global::DataTypes.MapSearch.BusinessData)(instance));
            typedInstance.DetailsAvailable = ((bool)(Value));
        }
        
        private object get_304_BusinessData_K(object instance) {
            global::DataTypes.MapSearch.BusinessData typedInstance = ((global::DataTypes.MapSearch.BusinessData)(instance));
            return typedInstance.K;
        }
        
        private void set_304_BusinessData_K(object instance, object Value) {
            global::DataTypes.MapSearch.BusinessData typedInstance = ((global::DataTypes.MapSearch.BusinessData)(instance));
            typedInstance.K = ((int)(Value));
        }
        
        private object get_305_BusinessData_IsLocationApproximate(object instance) {
            global::DataTypes.MapSearch.BusinessData typedInstance = ((global::DataTypes.MapSearch.BusinessData)(instance));
            return typedInstance.IsLocationApproximate;
        }
        
        private void set_305_BusinessData_IsLocationApproximate(object instance, object Value) {
            global::DataTypes.MapSearch.BusinessData typedInstance = ((global::DataTypes.MapSearch.BusinessData)(instance));
            typedInstance.IsLocationApproximate = ((bool)(Value));
        }
        
        private object get_306_BusinessData_PinLabel(object instance) {
            global::DataTypes.MapSearch.BusinessData typedInstance = ((global::DataTypes.MapSearch.BusinessData)(instance));
            return typedInstance.PinLabel;
        }
        
        private object get_307_BusinessData_EnhancedPart(object instance) {
            global::DataTypes.MapSearch.BusinessData typedInstance = ((global::DataTypes.MapSearch.BusinessData)(instance));
            return typedInstance.EnhancedPart;
        }
        
        private void set_307_BusinessData_EnhancedPart(object instance, object Value) {
            global::DataTypes.MapSearch.BusinessData typedInstance = ((global::DataTypes.MapSearch.BusinessData)(instance));
            typedInstance.EnhancedPart = ((global::DataTypes.MapSearch.EventDetailsData)(Value));
        }
        
        private object get_308_CustomLocation_ClearFromList(object instance) {
            global::Map.MapControl.CustomLocation typedInstance = ((global::Map.MapControl.CustomLocation)(instance));
            return typedInstance.ClearFromList;
        }
        
        private void set_308_CustomLocation_ClearFromList(object instance, object Value) {
            global::Map.MapControl.CustomLocation typedInstance = ((global::Map.MapControl.CustomLocation)(instance));
            typedInstance.ClearFromList = ((global::System.Windows.Input.ICommand)(Value));
        }
        
        private object get_309_CustomLocation_Directions(object instance) {
            global::Map.MapControl.CustomLocation typedInstance = ((global::Map.MapControl.CustomLocation)(instance));
            return typedInstance.Directions;
        }
        
        private void set_309_CustomLocation_Directions(object instance, object Value) {
            global::Map.MapControl.CustomLocation typedInstance = ((global::Map.MapControl.CustomLocation)(instance));
            typedInstance.Directions = ((global::System.Windows.Input.ICommand)(Value));
        }
        
        private object get_310_CustomLocation_DetailsCommand(object instance) {
            global::Map.MapControl.CustomLocation typedInstance = ((global::Map.MapControl.CustomLocation)(instance));
            return typedInstance.DetailsCommand;
        }
        
        private void set_310_CustomLocation_DetailsCommand(object instance, object Value) {
            global::Map.MapControl.CustomLocation typedInstance = ((global::Map.MapControl.CustomLocation)(instance));
            typedInstance.DetailsCommand = ((global::System.Windows.Input.ICommand)(Value));
        }
        
        private object get_311_CustomLocation_FlyoutTitle(object instance) {
            global::Map.MapControl.CustomLocation typedInstance = ((global::Map.MapControl.CustomLocation)(instance));
            return typedInstance.FlyoutTitle;
        }
        
        private void set_311_CustomLocation_FlyoutTitle(object instance, object Value) {
            global::Map.MapControl.CustomLocation typedInstance = ((global::Map.MapControl.CustomLocation)(instance));
            typedInstance.FlyoutTitle = ((string)(Value));
        }
        
        private object get_312_CustomLocation_ImageUri(object instance) {
            global::Map.MapControl.CustomLocation typedInstance = ((global::Map.MapControl.CustomLocation)(instance));
            return typedInstance.ImageUri;
        }
        
        private void set_312_CustomLocation_ImageUri(object instance, object Value) {
            global::Map.MapControl.CustomLocation typedInstance = ((global::Map.MapControl.CustomLocation)(instance));
            typedInstance.ImageUri = ((string)(Value));
        }
        
        private object get_313_CustomLocation_NearbyAttractions(object instance) {
            global::Map.MapControl.CustomLocation typedInstance = ((global::Map.MapControl.CustomLocation)(instance));
            return typedInstance.NearbyAttractions;
        }
        
        private void set_313_CustomLocation_NearbyAttractions(object instance, object Value) {
            global::Map.MapControl.CustomLocation typedInstance = ((global::Map.MapControl.CustomLocation)(instance));
            typedInstance.NearbyAttractions = ((global::System.Collections.Generic.List<global::DataTypes.MapSearch.NearbyAttractionsData>)(Value));
        }
        
        private object get_314_CustomLocation_IsLocating(object instance) {
            global::Map.MapControl.CustomLocation typedInstance = ((global::Map.MapControl.CustomLocation)(instance));
            return typedInstance.IsLocating;
        }
        
        private object get_315_CustomLocation_Kind(object instance) {
            global::Map.MapControl.CustomLocation typedInstance = ((global::Map.MapControl.CustomLocation)(instance));
            return ((global::Utils.Place)(typedInstance)).Kind;
        }
        
        private object get_316_CustomLocation_IsPinnedToMap(object instance) {
            global::Map.MapControl.CustomLocation typedInstance = ((global::Map.MapControl.CustomLocation)(instance));
            return ((global::Utils.Place)(typedInstance)).IsPinnedToMap;
        }
        
        private object get_317_DisambiguationData_Kind(object instance) {
            global::DataTypes.Directions.DisambiguationData typedInstance = ((global::DataTypes.Directions.DisambiguationData)(instance));
            return ((global::Utils.Place)(typedInstance)).Kind;
        }
        
        private object get_318_DisambiguationData_Index(object instance) {
            global::DataTypes.Directions.DisambiguationData typedInstance = ((global::DataTypes.Directions.DisambiguationData)(instance));
            return ((global::Utils.Place)(typedInstance)).Index;
        }
        
        private void set_318_DisambiguationData_Index(object instance, object Value) {
            global::DataTypes.Directions.DisambiguationData typedInstance = ((global::DataTypes.Directions.DisambiguationData)(instance));
            ((global::Utils.Place)(typedInstance)).Index = ((int)(Value));
        }
        
        private object get_319_DisambiguationData_AddressLine(object instance) {
            global::DataTypes.Directions.DisambiguationData typedInstance = ((global::DataTypes.Directions.DisambiguationData)(instance));
            return typedInstance.AddressLine;
        }
        
        private void set_319_DisambiguationData_AddressLine(object instance, object Value) {
            global::DataTypes.Directions.DisambiguationData typedInstance = ((global::DataTypes.Directions.DisambiguationData)(instance));
            typedInstance.AddressLine = ((string)(Value));
        }
        
        private object get_320_VenueItemData_VenueEntity(object instance) {
            global::Map.MapControl.VenueItemData typedInstance = ((global::Map.MapControl.VenueItemData)(instance));
            return typedInstance.VenueEntity;
        }
        
        private void set_320_VenueItemData_VenueEntity(object instance, object Value) {
            global::Map.MapControl.VenueItemData typedInstance = ((global::Map.MapControl.VenueItemData)(instance));
            typedInstance.VenueEntity = ((global::Bing.Maps.VenueMaps.VenueEntity)(Value));
        }
        
        private object get_321_VenueItemData_VenueParentName(object instance) {
            global::Map.MapControl.VenueItemData typedInstance = ((global::Map.MapControl.VenueItemData)(instance));
            return typedInstance.VenueParentName;
        }
        
        private void set_321_VenueItemData_VenueParentName(object instance, object Value) {
            global::Map.MapControl.VenueItemData typedInstance = ((global::Map.MapControl.VenueItemData)(instance));
            typedInstance.VenueParentName = ((string)(Value));
        }
        
        private object get_322_VenueItemData_CountryRegionCode(object instance) {
            global::Map.MapControl.VenueItemData typedInstance = ((global::Map.MapControl.VenueItemData)(instance));
            return typedInstance.CountryRegionCode;
        }
        
        private void set_322_VenueItemData_CountryRegionCode(object instance, object Value) {
            global::Map.MapControl.VenueItemData typedInstance = ((global::Map.MapControl.VenueItemData)(instance));
            typedInstance.CountryRegionCode = ((string)(Value));
        }
        
        private object get_323_VenueItemData_VenueItemType(object instance) {
            global::Map.MapControl.VenueItemData typedInstance = ((global::Map.MapControl.VenueItemData)(instance));
            return typedInstance.VenueItemType;
        }
        
        private void set_323_VenueItemData_VenueItemType(object instance, object Value) {
            global::Map.MapControl.VenueItemData typedInstance = ((global::Map.MapControl.VenueItemData)(instance));
            typedInstance.VenueItemType = ((global::Map.MapControl.VenueItemType)(Value));
        }
        
        private object get_324_VenueItemData_PhoneNumber(object instance) {
            global::DataTypes.Venue.VenueItemData typedInstance = ((global::DataTypes.Venue.VenueItemData)(instance));
            return typedInstance.PhoneNumber;
        }
        
        private void set_324_VenueItemData_PhoneNumber(object instance, object Value) {
            global::DataTypes.Venue.VenueItemData typedInstance = ((global::DataTypes.Venue.VenueItemData)(instance));
            typedInstance.PhoneNumber = ((string)(Value));
        }
        
        private object get_325_VenueItemData_FloorIndex(object instance) {
            global::DataTypes.Venue.VenueItemData typedInstance = ((global::DataTypes.Venue.VenueItemData)(instance));
            return typedInstance.FloorIndex;
        }
        
        private void set_325_VenueItemData_FloorIndex(object instance, object Value) {
            global::DataTypes.Venue.VenueItemData typedInstance = ((global::DataTypes.Venue.VenueItemData)(instance));
            typedInstance.FloorIndex = ((int)(Value));
        }
        
        private object get_326_VenueItemData_FloorCount(object instance) {
            global::DataTypes.Venue.VenueItemData typedInstance = ((global::DataTypes.Venue.VenueItemData)(instance));
            return typedInstance.FloorCount;
        }
        
        private void set_326_VenueItemData_FloorCount(object instance, object Value) {
            global::DataTypes.Venue.VenueItemData typedInstance = ((global::DataTypes.Venue.VenueItemData)(instance));
            typedInstance.FloorCount = ((int)(Value));
        }
        
        private object get_327_VenueItemData_GeometryId(object instance) {
            global::DataTypes.Venue.VenueItemData typedInstance = ((global::DataTypes.Venue.VenueItemData)(instance));
            return typedInstance.GeometryId;
        }
        
        private void set_327_VenueItemData_GeometryId(object instance, object Value) {
            global::DataTypes.Venue.VenueItemData typedInstance = ((global::DataTypes.Venue.VenueItemData)(instance));
            typedInstance.GeometryId = ((int)(Value));
        }
        
        private object get_328_VenueItemData_FloorName(object instance) {
            global::DataTypes.Venue.VenueItemData typedInstance = ((global::DataTypes.Venue.VenueItemData)(instance));
            return typedInstance.FloorName;
        }
        
        private void set_328_VenueItemData_FloorName(object instance, object Value) {
            global::DataTypes.Venue.VenueItemData typedInstance = ((global::DataTypes.Venue.VenueItemData)(instance));
            typedInstance.FloorName = ((string)(Value));
        }
        
        private object get_329_VenueItemData_BusinessId(object instance) {
            global::DataTypes.Venue.VenueItemData typedInstance = ((global::DataTypes.Venue.VenueItemData)(instance));
            return typedInstance.BusinessId;
        }
        
        private void set_329_VenueItemData_BusinessId(object instance, object Value) {
            global::DataTypes.Venue.VenueItemData typedInstance = ((global::DataTypes.Venue.VenueItemData)(instance));
            typedInstance.BusinessId = ((string)(Value));
        }
        
        private object get_330_VenueItemData_CategoryName(object instance) {
            global::DataTypes.Venue.VenueItemData typedInstance = ((global::DataTypes.Venue.VenueItemData)(instance));
            return typedInstance.CategoryName;
        }
        
        private void set_330_VenueItemData_CategoryName(object instance, object Value) {
            global::DataTypes.Venue.VenueItemData typedInstance = ((global::DataTypes.Venue.VenueItemData)(instance));
            typedInstance.CategoryName = ((string)(Value));
        }
        
        private object get_331_VenueItemData_CategoryId(object instance) {
            global::DataTypes.Venue.VenueItemData typedInstance = ((global::DataTypes.Venue.VenueItemData)(instance));
            return typedInstance.CategoryId;
        }
        
        private void set_331_VenueItemData_CategoryId(object instance, object Value) {
            global::DataTypes.Venue.VenueItemData typedInstance = ((global::DataTypes.Venue.VenueItemData)(instance));
            typedInstance.CategoryId = ((string)(Value));
        }
        
        private object get_332_VenueItemData_VenueId(object instance) {
            global::DataTypes.Venue.VenueItemData typedInstance = ((global::DataTypes.Venue.VenueItemData)(instance));
            return typedInstance.VenueId;
        }
        
        private void set_332_VenueItemData_VenueId(object instance, object Value) {
            global::DataTypes.Venue.VenueItemData typedInstance = ((global::DataTypes.Venue.VenueItemData)(instance));
            typedInstance.VenueId = ((string)(Value));
        }
        
        private object get_333_VenueItemData_Kind(object instance) {
            global::DataTypes.Venue.VenueItemData typedInstance = ((global::DataTypes.Venue.VenueItemData)(instance));
            return ((global::Utils.Place)(typedInstance)).Kind;
        }
        
        private object get_334_VenueData_Address(object instance) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            return typedInstance.Address;
        }
        
        private void set_334_VenueData_Address(object instance, object Value) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            typedInstance.Address = ((string)(Value));
        }
        
        private object get_335_VenueData_CategoryName(object instance) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            return typedInstance.CategoryName;
        }
        
        private void set_335_VenueData_CategoryName(object instance, object Value) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            typedInstance.CategoryName = ((string)(Value));
        }
        
        private object get_336_VenueData_Kind(object instance) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            return ((global::Utils.Place)(typedInstance)).Kind;
        }
        
        private object get_337_VenueData_FloorCount(object instance) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            return typedInstance.FloorCount;
        }
        
        private void set_337_VenueData_FloorCount(object instance, object Value) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            typedInstance.FloorCount = ((int)(Value));
        }
        
        private object get_338_VenueData_PhoneNumber(object instance) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            return typedInstance.PhoneNumber;
        }
        
        private void set_338_VenueData_PhoneNumber(object instance, object Value) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            typedInstance.PhoneNumber = ((string)(Value));
        }
        
        private object get_339_VenueData_BusinessId(object instance) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            return typedInstance.BusinessId;
        }
        
        private void set_339_VenueData_BusinessId(object instance, object Value) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            typedInstance.BusinessId = ((string)(Value));
        }
        
        private object get_340_VenueData_MapId(object instance) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            return typedInstance.MapId;
        }
        
        private void set_340_VenueData_MapId(object instance, object Value) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            typedInstance.MapId = ((string)(Value));
        }
        
        private object get_341_VenueData_HasNoEntities(object instance) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            return typedInstance.HasNoEntities;
        }
        
        private void set_341_VenueData_HasNoEntities(object instance, object Value) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            typedInstance.HasNoEntities = ((bool)(Value));
        }
        
        private object get_342_VenueData_PinLabel(object instance) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            return typedInstance.PinLabel;
        }
        
        private object get_343_VenueData_DetailsCommand(object instance) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            return typedInstance.DetailsCommand;
        }
        
        private void set_343_VenueData_DetailsCommand(object instance, object Value) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            typedInstance.DetailsCommand = ((global::System.Windows.Input.ICommand)(Value));
        }
        
        private object get_344_VenueData_PhoneCommand(object instance) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            return typedInstance.PhoneCommand;
        }
        
        private void set_344_VenueData_PhoneCommand(object instance, object Value) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            typedInstance.PhoneCommand = ((global::System.Windows.Input.ICommand)(Value));
        }
        
        private object get_345_VenueData_VenueTypeDescription(object instance) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            return typedInstance.VenueTypeDescription;
        }
        
        private object get_346_VenueData_VenueItems(object instance) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            return typedInstance.VenueItems;
        }
        
        private object get_347_VenueData_VenueMapAddress(object instance) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            return typedInstance.VenueMapAddress;
        }
        
        private object get_348_VenueData_SingleLineAddress(object instance) {
            global::Map.MapControl.VenueData typedInstance = ((global::Map.MapControl.VenueData)(instance));
            return typedInstance.SingleLineAddress;
        }
        
        private object get_349_TransitLandmarkData_Routes(object instance) {
            global::Map.Landmarks.TransitLandmarkData typedInstance = ((global::Map.Landmarks.TransitLandmarkData)(instance));
            return typedInstance.Routes;
        }
        
        private void set_349_TransitLandmarkData_Routes(object instance, object Value) {
            global::Map.Landmarks.TransitLandmarkData typedInstance = ((global::Map.Landmarks.TransitLandmarkData)(instance));
            typedInstance.Routes = ((global::System.Collections.Generic.List<string>)(Value));
        }
        
        private object get_350_TransitLandmarkData_Kind(object instance) {
            global::Map.Landmarks.TransitLandmarkData typedInstance = ((global::Map.Landmarks.TransitLandmarkData)(instance));
            return typedInstance.Kind;
        }
        
        private object get_351_TransitLandmarkData_TransitType(object instance) {
            global::Map.Landmarks.TransitLandmarkData typedInstance = ((global::Map.Landmarks.TransitLandmarkData)(instance));
            return typedInstance.TransitType;
        }
        
        private void set_351_TransitLandmarkData_TransitType(object instance, object Value) {
            global::Map.Landmarks.TransitLandmarkData typedInstance = ((global::Map.Landmarks.TransitLandmarkData)(instance));
            typedInstance.TransitType = ((global::Bing.Maps.LandmarkType)(Value));
        }
        
        private object get_352_TransitLandmarkData_AreCommandsSetup(object instance) {
            global::Map.Landmarks.TransitLandmarkData typedInstance = ((global::Map.Landmarks.TransitLandmarkData)(instance));
            return typedInstance.AreCommandsSetup;
        }
        
        private object get_353_IndexFilter_Index(object instance) {
            global::Map.Model.IndexFilter typedInstance = ((global::Map.Model.IndexFilter)(instance));
            return typedInstance.Index;
        }
        
        private void set_353_IndexFilter_Index(object instance, object Value) {
            global::Map.Model.IndexFilter typedInstance = ((global::Map.Model.IndexFilter)(instance));
            typedInstance.Index = ((int)(Value));
        }
        
        private object get_354_Filter_Args(object instance) {
            global::DataTypes.Filter typedInstance = ((global::DataTypes.Filter)(instance));
            return typedInstance.Args;
        }
        
        private void set_354_Filter_Args(object instance, object Value) {
            global::DataTypes.Filter typedInstance = ((global::DataTypes.Filter)(instance));
            typedInstance.Args = Value;
        }
        
        private object get_355_Filter_AuxDescription(object instance) {
            global::DataTypes.Filter typedInstance = ((global::DataTypes.Filter)(instance));
            return typedInstance.AuxDescription;
        }
        
        private void set_355_Filter_AuxDescription(object instance, object Value) {
            global::DataTypes.Filter typedInstance = ((global::DataTypes.Filter)(instance));
            typedInstance.AuxDescription = ((string)(Value));
        }
        
        private object get_356_Filter_Description(object instance) {
            global::DataTypes.Filter typedInstance = ((global::DataTypes.Filter)(instance));
            return typedInstance.Description;
        }
        
        private void set_356_Filter_Description(object instance, object Value) {
            global::DataTypes.Filter typedInstance = ((global::DataTypes.Filter)(instance));
            typedInstance.Description = ((string)(Value));
        }
        
        private object get_357_Filter_HideOnSelection(object instance) {
            global::DataTypes.Filter typedInstance = ((global::DataTypes.Filter)(instance));
            return typedInstance.HideOnSelection;
        }
        
        private void set_357_Filter_HideOnSelection(object instance, object Value) {
            global::DataTypes.Filter typedInstance = ((global::DataTypes.Filter)(instance));
            typedInstance.HideOnSelection = ((bool)(Value));
        }
        
        private object get_358_Filter_IndexDescription(object instance) {
            global::DataTypes.Filter typedInstance = ((global::DataTypes.Filter)(instance));
            return typedInstance.IndexDescription;
        }
        
        private void set_358_Filter_IndexDescription(object instance, object Value) {
            global::DataTypes.Filter typedInstance = ((global::DataTypes.Filter)(instance));
            typedInstance.IndexDescription = ((string)(Value));
        }
        
        private object get_359_Filter_AutomationName(object instance) {
            global::DataTypes.Filter typedInstance = ((global::DataTypes.Filter)(instance));
            return typedInstance.AutomationName;
        }
        
        private void set_359_Filter_AutomationName(object instance, object Value) {
            global::DataTypes.Filter typedInstance = ((global::DataTypes.Filter)(instance));
            typedInstance.AutomationName = ((string)(Value));
        }
        
        private object get_360_BusinessLandmarkData_ShowDetails(object instance) {
            global::Map.Landmarks.BusinessLandmarkData typedInstance = ((global::Map.Landmarks.BusinessLandmarkData)(instance));
            return typedInstance.ShowDetails;
        }
        
        private void set_360_BusinessLandmarkData_ShowDetails(object instance, object Value) {
            global::Map.Landmarks.BusinessLandmarkData typedInstance = ((global::Map.Landmarks.BusinessLandmarkData)(instance));
            typedInstance.ShowDetails = ((bool)(Value));
        }
        
        private object get_361_DrivingData_RoadInfo(object instance) {
            global::DataTypes.Directions.DrivingData typedInstance = ((global::DataTypes.Directions.DrivingData)(instance));
            return typedInstance.RoadInfo;
        }
        
        private void set_361_DrivingData_RoadInfo(object instance, object Value) {
            global::DataTypes.Directions.DrivingData typedInstance = ((global::DataTypes.Directions.DrivingData)(instance));
            typedInstance.RoadInfo = ((global::System.Collections.Generic.List<global::DataTypes.Directions.RoadInfo>)(Value));
        }
        
        private object get_362_RoadInfo_Name(object instance) {
            global::DataTypes.Directions.RoadInfo typedInstance = ((global::DataTypes.Directions.RoadInfo)(instance));
            return typedInstance.Name;
        }
        
        private void set_362_RoadInfo_Name(object instance, object Value) {
            global::DataTypes.Directions.RoadInfo typedInstance = ((global::DataTypes.Directions.RoadInfo)(instance));
            typedInstance.Name = ((global::System.Collections.Generic.List<string>)(Value));
        }
        
        private object get_363_RoadInfo_Type(object instance) {
            global::DataTypes.Directions.RoadInfo typedInstance = ((global::DataTypes.Directions.RoadInfo)(instance));
            return typedInstance.Type;
        }
        
        private void set_363_RoadInfo_Type(object instance, object Value) {
            global::DataTypes.Directions.RoadInfo typedInstance = ((global::DataTypes.Directions.RoadInfo)(instance));
            typedInstance.Type = ((string)(Value));
        }
        
        private object get_364_DirectionsBaseData_StepType(object instance) {
            global::DataTypes.Directions.DirectionsBaseData typedInstance = ((global::DataTypes.Directions.DirectionsBaseData)(instance));
            return typedInstance.StepType;
        }
        
        private void set_364_DirectionsBaseData_StepType(object instance, object Value) {
            global::DataTypes.Directions.DirectionsBaseData typedInstance = ((global::DataTypes.Directions.DirectionsBaseData)(instance));
            typedInstance.StepType = ((global::DataTypes.Directions.StepType)(Value));
        }
        
        private object get_365_DirectionsBaseData_Instruction(object instance) {
            global::DataTypes.Directions.DirectionsBaseData typedInstance = ((global::DataTypes.Directions.DirectionsBaseData)(instance));
            return typedInstance.Instruction;
        }
        
        private void set_365_DirectionsBaseData_Instruction(object instance, object Value) {
            global::DataTypes.Directions.DirectionsBaseData typedInstance = ((global::DataTypes.Directions.DirectionsBaseData)(instance));
            typedInstance.Instruction = ((string)(Value));
        }
        
        private object get_366_DirectionsBaseData_Distance(object instance) {
            global::DataTypes.Directions.DirectionsBaseData typedInstance = ((global::DataTypes.Directions.DirectionsBaseData)(instance));
            return typedInstance.Distance;
        }
        
        private void set_366_DirectionsBaseData_Distance(object instance, object Value) {
            global::DataTypes.Directions.DirectionsBaseData typedInstance = ((global::DataTypes.Directions.DirectionsBaseData)(instance));
            typedInstance.Distance = ((double)(Value));
        }
        
        private object get_367_DirectionsBaseData_Duration(object instance) {
            global::DataTypes.Directions.DirectionsBaseData typedInstance = ((global::DataTypes.Directions.DirectionsBaseData)(instance));
            return typedInstance.Duration;
        }
        
        private void set_367_DirectionsBaseData_Duration(object instance, object Value) {
            global::DataTypes.Directions.DirectionsBaseData typedInstance = ((global::DataTypes.Directions.DirectionsBaseData)(instance));
            typedInstance.Duration = ((double)(Value));
        }
        
        private object get_368_DirectionsBaseData_Maneuver(object instance) {
            global::DataTypes.Directions.DirectionsBaseData typedInstance = ((global::DataTypes.Directions.DirectionsBaseData)(instance));
            return typedInstance.Maneuver;
        }
        
        private void set_368_DirectionsBaseData_Maneuver(object instance, object Value) {
            global::DataTypes.Directions.DirectionsBaseData typedInstance = ((global::DataTypes.Directions.DirectionsBaseData)(instance));
            typedInstance.Maneuver = ((string)(Value));
        }
        
        private object get_369_DirectionsBaseData_Hint(object instance) {
            global::DataTypes.Directions.DirectionsBaseData typedInstance = ((global::DataTypes.Directions.DirectionsBaseData)(instance));
            return typedInstance.Hint;
        }
        
        private void set_369_DirectionsBaseData_Hint(object instance, object Value) {
            global::DataTypes.Directions.DirectionsBaseData typedInstance = ((global::DataTypes.Directions.DirectionsBaseData)(instance));
            typedInstance.Hint = ((string)(Value));
        }
        
        private object get_370_DirectionsBaseData_Warning(object instance) {
            global::DataTypes.Directions.DirectionsBaseData typedInstance = ((global::DataTypes.Directions.DirectionsBaseData)(instance));
            return typedInstance.Warning;
        }
        
        private void set_370_DirectionsBaseData_Warning(object instance, object Value) {
            global::DataTypes.Directions.DirectionsBaseData typedInstance = ((global::DataTypes.Directions.DirectionsBaseData)(instance));
            typedInstance.Warning = ((string)(Value));
        }
        
        private object get_371_TransitData_DepartureTime(object instance) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            return typedInstance.DepartureTime;
        }
        
        private void set_371_TransitData_DepartureTime(object instance, object Value) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            typedInstance.DepartureTime = ((string)(Value));
        }
        
        private object get_372_TransitData_DepartInstruction(object instance) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            return typedInstance.DepartInstruction;
        }
        
        private void set_372_TransitData_DepartInstruction(object instance, object Value) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            typedInstance.DepartInstruction = ((string)(Value));
        }
        
        private object get_373_TransitData_DepartManeuver(object instance) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            return typedInstance.DepartManeuver;
        }
        
        private void set_373_TransitData_DepartManeuver(object instance, object Value) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            typedInstance.DepartManeuver = ((string)(Value));
        }
        
        private object get_374_TransitData_DepartTravelMode(object instance) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            return typedInstance.DepartTravelMode;
        }
        
        private void set_374_TransitData_DepartTravelMode(object instance, object Value) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            typedInstance.DepartTravelMode = ((string)(Value));
        }
        
        private object get_375_TransitData_ArrivalTime(object instance) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            return typedInstance.ArrivalTime;
        }
        
        private void set_375_TransitData_ArrivalTime(object instance, object Value) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            typedInstance.ArrivalTime = ((string)(Value));
        }
        
        private object get_376_TransitData_ArrivalInstruction(object instance) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            return typedInstance.ArrivalInstruction;
        }
        
        private void set_376_TransitData_ArrivalInstruction(object instance, object Value) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            typedInstance.ArrivalInstruction = ((string)(Value));
        }
        
        private object get_377_TransitData_ArrivalManeuver(object instance) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            return typedInstance.ArrivalManeuver;
        }
        
        private void set_377_TransitData_ArrivalManeuver(object instance, object Value) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            typedInstance.ArrivalManeuver = ((string)(Value));
        }
        
        private object get_378_TransitData_ArriveTravelMode(object instance) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            return typedInstance.ArriveTravelMode;
        }
        
        private void set_378_TransitData_ArriveTravelMode(object instance, object Value) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            typedInstance.ArriveTravelMode = ((string)(Value));
        }
        
        private object get_379_TransitData_TransitStopId(object instance) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            return typedInstance.TransitStopId;
        }
        
        private void set_379_TransitData_TransitStopId(object instance, object Value) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            typedInstance.TransitStopId = ((string)(Value));
        }
        
        private object get_380_TransitData_AbbreviatedName(object instance) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            return typedInstance.AbbreviatedName;
        }
        
        private void set_380_TransitData_AbbreviatedName(object instance, object Value) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            typedInstance.AbbreviatedName = ((string)(Value));
        }
        
        private object get_381_TransitData_FlyoutString(object instance) {
            global::DataTypes.Directions.TransitData typedInstance = ((global::DataTypes.Directions.TransitData)(instance));
            return typedInstance.FlyoutString;
        }
    }
}
