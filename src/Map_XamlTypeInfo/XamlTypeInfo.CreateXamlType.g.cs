#pragma warning disable 108
#pragma warning disable 109
#pragma warning disable 0105

namespace Map.Map_XamlTypeInfo
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.Reflection;
    using global::System.Runtime.InteropServices;
    using global::System.Windows;
    using global::Windows.Foundation;
    using global::Windows.UI.Xaml;
    using global::Windows.UI.Xaml.Markup;
    using global::Windows.UI.Xaml.Controls;
    using global::Windows.UI.Xaml.Data;
    using global::Windows.UI.Xaml.Media;
    using global::Windows.UI.Xaml.Shapes;


    internal partial class XamlTypeInfoProvider
    {
        private IXamlType CreateXamlType(int typeIndex)
        {
            XamlSystemBaseType xamlType = null;
            XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            Type type = _typeTable[typeIndex];

            switch (typeIndex)
            {
                case 0:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_0_ContrastUriConverter;
                    userType.AddMemberName("ContrastType");
                    xamlType = userType;
                    break;		
                case 1:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 2:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("High", Map.Utils.Converters.ContrastUriConverterType.High);
                    userType.AddEnumValue("Default", Map.Utils.Converters.ContrastUriConverterType.Default);
                    xamlType = userType;
                    break;		
                case 3:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                    xamlType = userType;
                    break;		
                case 4:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    xamlType = userType;
                    break;		
                case 5:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_5_RegionalFontSelector;
                    xamlType = userType;
                    break;		
                case 6:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Button"));
                    userType.Activator = Activate_6_AutomationButton;
                    xamlType = userType;
                    break;		
                case 7:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 8:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 9:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_9_BoolToVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 10:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_10_AuthenticationConnectedButton;
                    xamlType = userType;
                    break;		
                case 11:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 12:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_12_ContentOverflow;
                    userType.AddMemberName("OverflowContent");
                    xamlType = userType;
                    break;		
                case 13:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 14:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    xamlType = userType;
                    break;		
                case 15:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Button"));
                    userType.Activator = Activate_15_AutomationListItemButton;
                    xamlType = userType;
                    break;		
                case 16:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_16_TeardropPin;
                    userType.AddMemberName("IsFlyoutVisible");
                    userType.AddMemberName("PinFaceTemplate");
                    userType.AddMemberName("FavoriteColor");
                    userType.AddMemberName("PoiNormalColor");
                    userType.AddMemberName("IsFavorite");
                    xamlType = userType;
                    break;		
                case 17:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 18:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 19:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 20:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ComboBox"));
                    userType.Activator = Activate_20_AutomationComboBox;
                    xamlType = userType;
                    break;		
                case 21:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 22:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 23:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_23_TransitOptionsJapan;
                    xamlType = userType;
                    break;		
                case 24:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_24_DatePicker;
                    userType.AddMemberName("SelectedDate");
                    xamlType = userType;
                    break;		
                case 25:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 26:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_26_DirectionsOptions;
                    userType.AddMemberName("IsOptimizeForTollEnabled");
                    userType.AddMemberName("IsOptimizeForHwayEnabled");
                    xamlType = userType;
                    break;		
                case 27:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_27_TextToVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 28:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ListView"));
                    userType.Activator = Activate_28_AutomationListView;
                    xamlType = userType;
                    break;		
                case 29:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 30:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_30_FilterResults;
                    userType.AddMemberName("AlwaysHideOnSelection");
                    userType.AddMemberName("CurrentLayoutState");
                    userType.AddMemberName("FilterVisible");
                    userType.AddMemberName("Results");
                    userType.AddMemberName("FilterItemTemplateSelector");
                    userType.AddMemberName("SelectedItem");
                    xamlType = userType;
                    break;		
                case 31:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("Wide", DataTypes.LayoutState.Wide);
                    userType.AddEnumValue("Narrow", DataTypes.LayoutState.Narrow);
                    xamlType = userType;
                    break;		
                case 32:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Utils.Bindable"));
                    userType.CollectionAdd = VectorAdd_32_ResultCollection;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 33:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_33_Bindable;
                    xamlType = userType;
                    break;		
                case 34:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Utils.Bindable"));
                    userType.Activator = Activate_34_Place;
                    userType.AddMemberName("Name");
                    userType.AddMemberName("OriginalName");
                    userType.AddMemberName("Index");
                    userType.AddMemberName("LatLong");
                    userType.AddMemberName("RoutableLatLong");
                    userType.AddMemberName("DirectionsCommand");
                    userType.AddMemberName("NearbyCommand");
                    userType.AddMemberName("SearchResultsFeedbackCommand");
                    userType.AddMemberName("Kind");
                    userType.AddMemberName("AutomationID");
                    userType.AddMemberName("AutomationName");
                    userType.AddMemberName("AutomationHelpText");
                    userType.AddMemberName("IsPinnedToMap");
                    userType.AddMemberName("IsAlreadyEnhanced");
                    xamlType = userType;
                    break;		
                case 35:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 36:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 37:
                    userType = new XamlUserType(this, typeName, type, null);
                    xamlType = userType;
                    break;		
                case 38:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("Pushpin", global::Utils.PlaceType.Pushpin);
                    userType.AddEnumValue("CustomPin", global::Utils.PlaceType.CustomPin);
                    userType.AddEnumValue("LocationPin", global::Utils.PlaceType.LocationPin);
                    userType.AddEnumValue("BusinessPin", global::Utils.PlaceType.BusinessPin);
                    userType.AddEnumValue("DrivingPin", global::Utils.PlaceType.DrivingPin);
                    userType.AddEnumValue("WalkingPin", global::Utils.PlaceType.WalkingPin);
                    userType.AddEnumValue("DisambiguationPin", global::Utils.PlaceType.DisambiguationPin);
                    userType.AddEnumValue("VenueSummaryPin", global::Utils.PlaceType.VenueSummaryPin);
                    userType.AddEnumValue("VenuePin", global::Utils.PlaceType.VenuePin);
                    userType.AddEnumValue("VenueItemPin", global::Utils.PlaceType.VenueItemPin);
                    userType.AddEnumValue("MePoiPin", global::Utils.PlaceType.MePoiPin);
                    userType.AddEnumValue("SummaryDrivingPin", global::Utils.PlaceType.SummaryDrivingPin);
                    userType.AddEnumValue("LegalInfoPin", global::Utils.PlaceType.LegalInfoPin);
                    userType.AddEnumValue("ReportProblem", global::Utils.PlaceType.ReportProblem);
                    userType.AddEnumValue("TransitWalkPin", global::Utils.PlaceType.TransitWalkPin);
                    userType.AddEnumValue("TransitBusPin", global::Utils.PlaceType.TransitBusPin);
                    userType.AddEnumValue("SummaryTransitPin", global::Utils.PlaceType.SummaryTransitPin);
                    userType.AddEnumValue("SummaryWalkingPin", global::Utils.PlaceType.SummaryWalkingPin);
                    userType.AddEnumValue("NearbyPivotPin", global::Utils.PlaceType.NearbyPivotPin);
                    userType.AddEnumValue("TrafficIncidentPin", global::Utils.PlaceType.TrafficIncidentPin);
                    userType.AddEnumValue("TransitLandmarkPin", global::Utils.PlaceType.TransitLandmarkPin);
                    userType.AddEnumValue("ContactPin", global::Utils.PlaceType.ContactPin);
                    xamlType = userType;
                    break;		
                case 39:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 40:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_40_Filter;
                    userType.AddMemberName("Args");
                    userType.AddMemberName("AuxDescription");
                    userType.AddMemberName("Description");
                    userType.AddMemberName("HideOnSelection");
                    userType.AddMemberName("IndexDescription");
                    userType.AddMemberName("AutomationName");
                    xamlType = userType;
                    break;		
                case 41:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                    userType.Activator = Activate_41_AutomationGrid;
                    xamlType = userType;
                    break;		
                case 42:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 43:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 44:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_44_Flyout;
                    userType.AddMemberName("IsFlyoutVisible");
                    userType.AddMemberName("FlyoutTemplate");
                    xamlType = userType;
                    break;		
                case 45:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_45_DragPin;
                    userType.AddMemberName("LocationToDrop");
                    userType.AddMemberName("IsDragging");
                    userType.AddMemberName("InitialOffset");
                    userType.AddMemberName("CurrentElementOffset");
                    userType.AddMemberName("DoDropAnimation");
                    userType.AddMemberName("InitialPoint");
                    userType.AddMemberName("PrecisionPoint");
                    userType.AddMemberName("CurrentFrame");
                    userType.AddMemberName("CurrentFrameIndex");
                    userType.AddMemberName("ChangeFrameIndex");
                    xamlType = userType;
                    break;		
                case 46:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("DataTypes.Favorites.FavoriteablePlace"));
                    userType.Activator = Activate_46_CustomLocation;
                    userType.AddMemberName("ClearFromList");
                    userType.AddMemberName("Directions");
                    userType.AddMemberName("DetailsCommand");
                    userType.AddMemberName("FlyoutTitle");
                    userType.AddMemberName("ImageUri");
                    userType.AddMemberName("NearbyAttractions");
                    userType.AddMemberName("IsLocating");
                    userType.AddMemberName("Kind");
                    userType.AddMemberName("IsPinnedToMap");
                    xamlType = userType;
                    break;		
                case 47:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Utils.Place"));
                    userType.Activator = Activate_47_FavoriteablePlace;
                    userType.AddMemberName("AutomationID");
                    userType.AddMemberName("EditCommand");
                    userType.AddMemberName("FavoriteEntity");
                    userType.AddMemberName("FavoritesCommand");
                    userType.AddMemberName("IsFavorite");
                    userType.AddMemberName("ShowFavorite");
                    userType.AddMemberName("IsPinnedToMap");
                    xamlType = userType;
                    break;		
                case 48:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 49:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 50:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                    userType.Activator = Activate_50_FlyoutPane;
                    userType.AddMemberName("PaneWidth");
                    userType.AddMemberName("Header");
                    xamlType = userType;
                    break;		
                case 51:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("Fixed346", Map.Controls.FlyoutPaneWidth.Fixed346);
                    userType.AddEnumValue("Fixed500", Map.Controls.FlyoutPaneWidth.Fixed500);
                    xamlType = userType;
                    break;		
                case 52:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_52_WatermarkConverter;
                    xamlType = userType;
                    break;		
                case 53:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.SearchBox"));
                    userType.Activator = Activate_53_AutomationSearchBox;
                    xamlType = userType;
                    break;		
                case 54:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 55:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Map.Controls.FlyoutPane"));
                    userType.Activator = Activate_55_FindInput;
                    userType.AddMemberName("HasFocus");
                    userType.AddMemberName("FindFieldHasFocus");
                    userType.AddMemberName("ActivateOnKeyboardInput");
                    userType.AddMemberName("FindQuery");
                    userType.AddMemberName("CategorySet");
                    userType.AddMemberName("Model");
                    userType.AddMemberName("NearbyTitle");
                    userType.AddMemberName("Location");
                    userType.AddMemberName("IsFindMode");
                    userType.AddMemberName("IsNearbyMode");
                    xamlType = userType;
                    break;		
                case 56:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<DataTypes.MapSearch.NearbyCategory>"));
                    userType.CollectionAdd = VectorAdd_56_ObservableCollection;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 57:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_57_Collection;
                    userType.CollectionAdd = VectorAdd_57_Collection;
                    xamlType = userType;
                    break;		
                case 58:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_58_NearbyCategory;
                    userType.AddMemberName("Caption");
                    userType.AddMemberName("SearchTerm");
                    userType.AddMemberName("AutomationName");
                    xamlType = userType;
                    break;		
                case 59:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Utils.Bindable"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 60:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    userType.Activator = Activate_60_Location;
                    userType.AddMemberName("Longitude");
                    userType.AddMemberName("Latitude");
                    xamlType = userType;
                    break;		
                case 61:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 62:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_62_MyLocationDragPin;
                    userType.AddMemberName("LocationToDrop");
                    userType.AddMemberName("IsDragging");
                    userType.AddMemberName("InitialOffset");
                    userType.AddMemberName("CurrentElementOffset");
                    userType.AddMemberName("InitialPoint");
                    userType.AddMemberName("PrecisionPoint");
                    userType.AddMemberName("CurrentFrame");
                    userType.AddMemberName("CurrentFrameIndex");
                    userType.AddMemberName("ChangeFrameIndex");
                    userType.AddMemberName("CurrentName");
                    userType.AddMemberName("IsAddressApproximate");
                    xamlType = userType;
                    break;		
                case 63:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_63_PinNoFlyout;
                    userType.AddMemberName("ShowPin");
                    userType.AddMemberName("PinFaceTemplate");
                    xamlType = userType;
                    break;		
                case 64:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_64_DisambigModeToTextConverter;
                    xamlType = userType;
                    break;		
                case 65:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_65_DisambiguationList;
                    userType.AddMemberName("DisambiguationSource");
                    userType.AddMemberName("IsLocationOnlyDisambig");
                    xamlType = userType;
                    break;		
                case 66:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Utils.Place>"));
                    userType.CollectionAdd = VectorAdd_66_ObservableCollection;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 67:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_67_Collection;
                    userType.CollectionAdd = VectorAdd_67_Collection;
                    xamlType = userType;
                    break;		
                case 68:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_68_MapStyleConverter;
                    xamlType = userType;
                    break;		
                case 69:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_69_BoolToOpacityConverter;
                    xamlType = userType;
                    break;		
                case 70:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Primitives.ToggleButton"));
                    userType.Activator = Activate_70_AutomationToggleButton;
                    xamlType = userType;
                    break;		
                case 71:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 72:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ListBox"));
                    userType.Activator = Activate_72_AutomationListBox;
                    xamlType = userType;
                    break;		
                case 73:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 74:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ListBoxItem"));
                    userType.Activator = Activate_74_AutomationListBoxItem;
                    xamlType = userType;
                    break;		
                case 75:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 76:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_76_MapStyleContextMenu;
                    xamlType = userType;
                    break;		
                case 77:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_77_PinWithFlag;
                    userType.AddMemberName("PinFaceTemplate");
                    userType.AddMemberName("ShowPin");
                    xamlType = userType;
                    break;		
                case 78:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_78_PinWithFlyout;
                    userType.AddMemberName("IsFlyoutVisible");
                    userType.AddMemberName("PinFaceTemplate");
                    userType.AddMemberName("PinType");
                    userType.AddMemberName("FavoriteColor");
                    userType.AddMemberName("PoiNormalColor");
                    userType.AddMemberName("IsFavorite");
                    userType.AddMemberName("LandmarkTemplate");
                    xamlType = userType;
                    break;		
                case 79:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_79_VisibleWhenNonZero;
                    xamlType = userType;
                    break;		
                case 80:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_80_DirectionModeConverter;
                    xamlType = userType;
                    break;		
                case 81:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_81_TransitModeTypeConverter;
                    xamlType = userType;
                    break;		
                case 82:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_82_TransitModeButtonsVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 83:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_83_DirectionsOptionsVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 84:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_84_TransitModeVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 85:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_85_JapanTransitOptionsVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 86:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_86_TimePickerVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 87:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_87_TimePicker;
                    xamlType = userType;
                    break;		
                case 88:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.TextBox"));
                    userType.Activator = Activate_88_AutomationTextBox;
                    xamlType = userType;
                    break;		
                case 89:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 90:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Map.Controls.FlyoutPane"));
                    userType.Activator = Activate_90_DirectionsInput;
                    userType.AddMemberName("Origin");
                    userType.AddMemberName("Destination");
                    userType.AddMemberName("LocationAvailable");
                    userType.AddMemberName("LocationAccurate");
                    userType.AddMemberName("DirectionsClick");
                    userType.AddMemberName("HasFocus");
                    userType.AddMemberName("OriginHasFocus");
                    userType.AddMemberName("DestinationHasFocus");
                    userType.AddMemberName("ShowOriginWatermark");
                    userType.AddMemberName("ShowDestinationWatermark");
                    userType.AddMemberName("ShowOriginCurLocButton");
                    userType.AddMemberName("ShowDestinationCurLocButton");
                    xamlType = userType;
                    break;		
                case 91:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 92:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_92_ResultFilterVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 93:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_93_ObjectToVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 94:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_94_IsPicsForYouResultsToVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 95:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_95_StringChooserConverter;
                    xamlType = userType;
                    break;		
                case 96:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ListViewItem"));
                    userType.Activator = Activate_96_AutomationListViewItem;
                    xamlType = userType;
                    break;		
                case 97:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 98:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_98_ResultSurface;
                    userType.AddMemberName("ResultBackStackSource");
                    userType.AddMemberName("FilterVisibility");
                    userType.AddMemberName("ResultForwardStackSource");
                    userType.AddMemberName("CurrentResults");
                    userType.AddMemberName("CurrentResult");
                    userType.AddMemberName("SelectedPlace");
                    userType.AddMemberName("SelectedPlaceName");
                    userType.AddMemberName("IsCollapsed");
                    userType.AddMemberName("IsShowingPlaceDetail");
                    userType.AddMemberName("IsShowingNearbyFilters");
                    userType.AddMemberName("IsTuneSuggestsMode");
                    userType.AddMemberName("ShowRefineSuggestButton");
                    userType.AddMemberName("DetailTemplateSelector");
                    userType.AddMemberName("ButtonTemplate");
                    userType.AddMemberName("ItemTemplateSelector");
                    userType.AddMemberName("PlaceDetailTemplateSelector");
                    userType.AddMemberName("CommandSet");
                    userType.AddMemberName("IsHideResults");
                    userType.AddMemberName("DetailChild");
                    userType.AddMemberName("CurrentName");
                    userType.AddMemberName("ShowPlaceDetails");
                    userType.AddMemberName("CurrentDetailsPlace");
                    xamlType = userType;
                    break;		
                case 99:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Utils.Bindable"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 100:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 101:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<System.Windows.Input.ICommand>"));
                    userType.CollectionAdd = VectorAdd_101_ObservableCollection;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 102:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_102_Collection;
                    userType.CollectionAdd = VectorAdd_102_Collection;
                    xamlType = userType;
                    break;		
                case 103:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_103_DebugControlList;
                    xamlType = userType;
                    break;		
                case 104:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_104_DebugData;
                    xamlType = userType;
                    break;		
                case 105:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_105_EndPointChanges;
                    xamlType = userType;
                    break;		
                case 106:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_106_DebugShortcuts;
                    xamlType = userType;
                    break;		
                case 107:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_107_Logger;
                    xamlType = userType;
                    break;		
                case 108:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userType.Activator = Activate_108_NearbySettings;
                    xamlType = userType;
                    break;		
                case 109:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 110:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Map.Controls.FlyoutPane"));
                    userType.Activator = Activate_110_DebugRoot;
                    xamlType = userType;
                    break;		
                case 111:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_111_PassiveErrorMessage;
                    userType.AddMemberName("IsRedColor");
                    userType.AddMemberName("Error");
                    xamlType = userType;
                    break;		
                case 112:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 113:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_113_FavoritesLandmarkConverter;
                    xamlType = userType;
                    break;		
                case 114:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_114_VisibleWhenNull;
                    xamlType = userType;
                    break;		
                case 115:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_115_VisibleWhenTextIsEmpty;
                    xamlType = userType;
                    break;		
                case 116:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Map.Controls.FlyoutPane"));
                    userType.Activator = Activate_116_FavoritesInputPanel;
                    userType.AddMemberName("ShowCurLocButton");
                    userType.AddMemberName("ShowName");
                    userType.AddMemberName("ShowAddressInput");
                    xamlType = userType;
                    break;		
                case 117:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userType.Activator = Activate_117_LayoutAwarePage;
                    xamlType = userType;
                    break;		
                case 118:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_118_FavoritesEditButtonVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 119:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_119_FavoritesRemoveButtonVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 120:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_120_FavoritesAddButtonVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 121:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_121_FavoritesSetHomeButtonVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 122:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                    userType.Activator = Activate_122_FavoriteTileTemplateSelector;
                    userType.AddMemberName("PlacesTileTemplate");
                    userType.AddMemberName("RoutesTileTemplate");
                    userType.AddMemberName("AddTileTemplate");
                    userType.AddMemberName("HomeTileTemplate");
                    xamlType = userType;
                    break;		
                case 123:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Button"));
                    userType.Activator = Activate_123_AutomationMenuButton;
                    xamlType = userType;
                    break;		
                case 124:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    userType.Activator = Activate_124_OpenCloseWithTransition;
                    userType.SetContentPropertyName("Map.Controls.OpenCloseWithTransition.Child");
                    userType.AddMemberName("Child");
                    userType.AddMemberName("TransitionKind");
                    userType.AddMemberName("IsOpen");
                    userType.AddMemberName("CurrentChild");
                    xamlType = userType;
                    break;		
                case 125:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 126:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 127:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("Left", Map.Controls.OpenCloseTransitionKind.Left);
                    userType.AddEnumValue("Top", Map.Controls.OpenCloseTransitionKind.Top);
                    userType.AddEnumValue("Right", Map.Controls.OpenCloseTransitionKind.Right);
                    userType.AddEnumValue("Bottom", Map.Controls.OpenCloseTransitionKind.Bottom);
                    userType.AddEnumValue("Popup", Map.Controls.OpenCloseTransitionKind.Popup);
                    userType.AddEnumValue("Content", Map.Controls.OpenCloseTransitionKind.Content);
                    userType.AddEnumValue("None", Map.Controls.OpenCloseTransitionKind.None);
                    xamlType = userType;
                    break;		
                case 128:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.GridView"));
                    userType.Activator = Activate_128_CustomGridView;
                    xamlType = userType;
                    break;		
                case 129:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 130:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Map.Controls.LayoutAwarePage"));
                    userType.Activator = Activate_130_FavoritesPage;
                    xamlType = userType;
                    break;		
                case 131:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                    userType.Activator = Activate_131_FeedbackAddressTypeTemplateSelector;
                    userType.AddMemberName("USAddressTemplate");
                    xamlType = userType;
                    break;		
                case 132:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                    userType.Activator = Activate_132_FeedbackTypeTemplateSelector;
                    userType.AddMemberName("BusinessDetailsFeedbackTemplate");
                    userType.AddMemberName("VenueItemDetailsFeedbackTemplate");
                    userType.AddMemberName("SearchResultsFeedbackTemplate");
                    userType.AddMemberName("DirectionsFeedbackTemplate");
                    userType.AddMemberName("BaseMapFeedbackTemplate");
                    userType.AddMemberName("MyLocationFeedbackTemplate");
                    xamlType = userType;
                    break;		
                case 133:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.HyperlinkButton"));
                    userType.Activator = Activate_133_AutomationHyperLink;
                    xamlType = userType;
                    break;		
                case 134:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 135:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_135_FeedbackMapContainer;
                    userType.AddMemberName("PinnedItem");
                    userType.AddMemberName("ZoomLevel");
                    userType.AddMemberName("CenterLocation");
                    xamlType = userType;
                    break;		
                case 136:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 137:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_137_VenueItemFeedbackTypeConverter;
                    xamlType = userType;
                    break;		
                case 138:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_138_NewVenueItemFeedbackVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 139:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_139_VenueItemFeedbackTypeToVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 140:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_140_SearchResultsFeedbackTypeToVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 141:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_141_SearchResultsSearchTypeToVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 142:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_142_SearchResultsPlaceTypeToVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 143:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_143_DirectionsFeedbackTypeToVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 144:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_144_BaseMapFeedbackTypeToVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 145:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_145_BaseMapProblemTypeToVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 146:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_146_BaseMapFeedbackButtonsVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 147:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_147_MyLocationFeedbackTypeToVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 148:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Map.Controls.LayoutAwarePage"));
                    userType.Activator = Activate_148_MapProxyPage;
                    xamlType = userType;
                    break;		
                case 149:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_149_RotationControl;
                    userType.AddMemberName("RotationAngle");
                    xamlType = userType;
                    break;		
                case 150:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_150_ThanksForFeedback;
                    xamlType = userType;
                    break;		
                case 151:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ComboBoxItem"));
                    userType.Activator = Activate_151_AutomationComboBoxItem;
                    xamlType = userType;
                    break;		
                case 152:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 153:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Map.Controls.FlyoutPane"));
                    userType.Activator = Activate_153_NearbyFiltersPanel;
                    userType.AddMemberName("NearbyTitle");
                    userType.AddMemberName("IsOpenNowEnabled");
                    userType.AddMemberName("IsSortByEnabled");
                    userType.AddMemberName("CategoryFiltersTitle");
                    xamlType = userType;
                    break;		
                case 154:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_154_ContactAddressTypeConverter;
                    xamlType = userType;
                    break;		
                case 155:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_155_PrintIndexConverter;
                    xamlType = userType;
                    break;		
                case 156:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_156_ContactDisplayNameConverter;
                    xamlType = userType;
                    break;		
                case 157:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_157_BingLogo;
                    userType.AddMemberName("LogoStyle");
                    userType.AddMemberName("LogoBrush");
                    xamlType = userType;
                    break;		
                case 158:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userType.AddMemberName("HeaderSize");
                    userType.AddMemberName("PageMargin");
                    xamlType = userType;
                    break;		
                case 159:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 160:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 161:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_161_PrintPushPinNameConverter;
                    xamlType = userType;
                    break;		
                case 162:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userType.Activator = Activate_162_PrintDirectionImages;
                    xamlType = userType;
                    break;		
                case 163:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userType.Activator = Activate_163_PrintMap;
                    xamlType = userType;
                    break;		
                case 164:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    xamlType = userType;
                    break;		
                case 165:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    xamlType = userType;
                    break;		
                case 166:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    xamlType = userType;
                    break;		
                case 167:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_167_PrintStateConverter;
                    xamlType = userType;
                    break;		
                case 168:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_168_DistanceValueConverter;
                    xamlType = userType;
                    break;		
                case 169:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_169_ManeuverNameConverter;
                    xamlType = userType;
                    break;		
                case 170:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_170_ManeuverPrintBrushConverter;
                    xamlType = userType;
                    break;		
                case 171:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userType.Activator = Activate_171_PrintDirectionDetails;
                    userType.AddMemberName("FooterSize");
                    userType.AddMemberName("HeaderSize");
                    userType.AddMemberName("PageMargin");
                    userType.AddMemberName("PrintItemTemplateSelector");
                    xamlType = userType;
                    break;		
                case 172:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_172_EnhancedPropertyVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 173:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_173_PrintEnhancedDataPropertyTextConverter;
                    xamlType = userType;
                    break;		
                case 174:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    userType.Activator = Activate_174_PrintRatings;
                    userType.AddMemberName("PrintRating");
                    xamlType = userType;
                    break;		
                case 175:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userType.Activator = Activate_175_PrintSearchDetails;
                    userType.AddMemberName("SelectedImage");
                    userType.AddMemberName("EnhancedPart");
                    userType.AddMemberName("CustomPinLocation");
                    userType.AddMemberName("FavoritesItemLocation");
                    userType.AddMemberName("SearchItem");
                    userType.AddMemberName("ContactItem");
                    xamlType = userType;
                    break;		
                case 176:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Utils.Bindable"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 177:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("DataTypes.Favorites.FavoriteablePlace"));
                    userType.Activator = Activate_177_LocationData;
                    userType.AddMemberName("Notes");
                    userType.AddMemberName("Kind");
                    userType.AddMemberName("Boundary");
                    userType.AddMemberName("EntityId");
                    userType.AddMemberName("SingleLineAddress");
                    userType.AddMemberName("MultiLineAddress");
                    userType.AddMemberName("NearbyAttractions");
                    userType.AddMemberName("DetailsCommand");
                    userType.AddMemberName("FeedbackCommand");
                    userType.AddMemberName("WeatherCommand");
                    userType.AddMemberName("IsGeoCoder");
                    userType.AddMemberName("IsLocationApproximate");
                    userType.AddMemberName("ImageUri");
                    userType.AddMemberName("WeatherInfo");
                    userType.AddMemberName("PinLabel");
                    xamlType = userType;
                    break;		
                case 178:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("DataTypes.Favorites.FavoriteablePlace"));
                    userType.Activator = Activate_178_BusinessData;
                    userType.AddMemberName("Kind");
                    userType.AddMemberName("EnhancedImageUrl");
                    userType.AddMemberName("SelectedImage");
                    userType.AddMemberName("AddressLine");
                    userType.AddMemberName("GetDefaultImageIfNoResultsReturnedFromEnhancedSearch");
                    userType.AddMemberName("PhotosInCurrentView");
                    userType.AddMemberName("MultiLineAddress");
                    userType.AddMemberName("RestaurantStructuredHoursOfOperations");
                    userType.AddMemberName("HelperListForMoreInfoTitle");
                    userType.AddMemberName("SingleLineAddress");
                    userType.AddMemberName("City");
                    userType.AddMemberName("Subdivision");
                    userType.AddMemberName("Postal");
                    userType.AddMemberName("Country");
                    userType.AddMemberName("AddressData");
                    userType.AddMemberName("Address");
                    userType.AddMemberName("ReservationUrl");
                    userType.AddMemberName("FacebookPage");
                    userType.AddMemberName("HotelPriceLevel");
                    userType.AddMemberName("IsHotel");
                    userType.AddMemberName("HotelClass");
                    userType.AddMemberName("TwitterPage");
                    userType.AddMemberName("FacebookCommand");
                    userType.AddMemberName("TwitterCommand");
                    userType.AddMemberName("ReserveATableCommand");
                    userType.AddMemberName("WebsiteCommand");
                    userType.AddMemberName("FeedbackCommand");
                    userType.AddMemberName("DetailsCommand");
                    userType.AddMemberName("RatingsCommand");
                    userType.AddMemberName("AttributionCommand");
                    userType.AddMemberName("PhoneCommand");
                    userType.AddMemberName("Phonenumber");
                    userType.AddMemberName("Culture");
                    userType.AddMemberName("URL");
                    userType.AddMemberName("DisplayURL");
                    userType.AddMemberName("HoursOfOperation");
                    userType.AddMemberName("CreditCards");
                    userType.AddMemberName("AttributionUrl");
                    userType.AddMemberName("AttributionImageUrl");
                    userType.AddMemberName("AggregrateRating");
                    userType.AddMemberName("ReviewCount");
                    userType.AddMemberName("Neighborhood");
                    userType.AddMemberName("RestaurantPrice");
                    userType.AddMemberName("CurrencySymbol");
                    userType.AddMemberName("RestaurantPriceEnum");
                    userType.AddMemberName("Cuisines");
                    userType.AddMemberName("Amenities");
                    userType.AddMemberName("CategoryDetails");
                    userType.AddMemberName("Distance");
                    userType.AddMemberName("EntityId");
                    userType.AddMemberName("Attributions");
                    userType.AddMemberName("DetailsAvailable");
                    userType.AddMemberName("K");
                    userType.AddMemberName("IsLocationApproximate");
                    userType.AddMemberName("PinLabel");
                    userType.AddMemberName("EnhancedPart");
                    xamlType = userType;
                    break;		
                case 179:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Utils.Place"));
                    userType.Activator = Activate_179_ContactPlace;
                    userType.AddMemberName("ContactName");
                    userType.AddMemberName("FirstName");
                    userType.AddMemberName("LastName");
                    userType.AddMemberName("ContactImage");
                    userType.AddMemberName("OriginalAddressString");
                    userType.AddMemberName("AddressType");
                    userType.AddMemberName("SingleLineAddress");
                    userType.AddMemberName("MultiLineAddress");
                    userType.AddMemberName("Boundary");
                    userType.AddMemberName("DetailsCommand");
                    xamlType = userType;
                    break;		
                case 180:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_180_SuggestBusinessDataPropertyTextConverter;
                    xamlType = userType;
                    break;		
                case 181:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_181_SuggestBusinessDataPropertyVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 182:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userType.AddMemberName("HeaderSize");
                    userType.AddMemberName("PageMargin");
                    xamlType = userType;
                    break;		
                case 183:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Map.Controls.FlyoutPane"));
                    userType.Activator = Activate_183_AppSettings;
                    xamlType = userType;
                    break;		
                case 184:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Map.Controls.FlyoutPane"));
                    userType.Activator = Activate_184_AppSettingsFeedback;
                    userType.AddMemberName("HasFocus");
                    xamlType = userType;
                    break;		
                case 185:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_185_DistanceUnitConverter;
                    xamlType = userType;
                    break;		
                case 186:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_186_TemperatureUnitConverter;
                    xamlType = userType;
                    break;		
                case 187:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Map.Controls.FlyoutPane"));
                    userType.Activator = Activate_187_AppSettingsOptions;
                    userType.AddMemberName("ShowClearHistoryConfirmation");
                    userType.AddMemberName("ShowClearLocationHistoryConfirmation");
                    xamlType = userType;
                    break;		
                case 188:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                    userType.Activator = Activate_188_FeedbackMapPlaceTemplateSelector;
                    userType.AddMemberName("TeardropPinTemplate");
                    xamlType = userType;
                    break;		
                case 189:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_189_FavoritesAddHomeWorkTextConverter;
                    xamlType = userType;
                    break;		
                case 190:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_190_FavoritesRoutesIconConverter;
                    xamlType = userType;
                    break;		
                case 191:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                    userType.Activator = Activate_191_FilterItemTemplateSelector;
                    userType.AddMemberName("DirectionsFilterItemTemplate");
                    userType.AddMemberName("VenueFilterItemTemplate");
                    userType.AddMemberName("TransitDirectionsFilterItemTemplate");
                    xamlType = userType;
                    break;		
                case 192:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Button"));
                    userType.Activator = Activate_192_FavoriteIconButton;
                    userType.AddMemberName("IsFavoritePlace");
                    xamlType = userType;
                    break;		
                case 193:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                    userType.Activator = Activate_193_ResultSurfaceTemplateSelector;
                    userType.AddMemberName("BackButtonTemplate");
                    xamlType = userType;
                    break;		
                case 194:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                    userType.Activator = Activate_194_LandmarkTemplateSelector;
                    userType.AddMemberName("BusinessLandmarkTemplate");
                    userType.AddMemberName("LocationLandmarkTemplate");
                    userType.AddMemberName("CustomLocationLandmarkTemplate");
                    userType.AddMemberName("HomeLandmarkTemplate");
                    userType.AddMemberName("RouteLandmarkTemplate");
                    xamlType = userType;
                    break;		
                case 195:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                    userType.Activator = Activate_195_PlaceTemplateSelector;
                    userType.AddMemberName("LocationPinTemplate");
                    userType.AddMemberName("BusinessPinTemplate");
                    userType.AddMemberName("VenueItemPinTemplate");
                    userType.AddMemberName("CustomPinTemplate");
                    userType.AddMemberName("TrafficIncidentPinTemplate");
                    userType.AddMemberName("TransitLandmarkPinTemplate");
                    userType.AddMemberName("ContactPinTemplate");
                    userType.AddMemberName("PushpinTemplate");
                    userType.AddMemberName("DirectionPinTemplate");
                    userType.AddMemberName("DrivingPinTemplate");
                    userType.AddMemberName("DisambiguationPinTemplate");
                    userType.AddMemberName("VenueSummaryTemplate");
                    userType.AddMemberName("SummaryDrivingPinTemplate");
                    userType.AddMemberName("LegalPinTemplate");
                    userType.AddMemberName("ReportProblemTemplate");
                    userType.AddMemberName("TransitBusPinTemplate");
                    userType.AddMemberName("TransitWalkPinTemplate");
                    userType.AddMemberName("SummaryTransitPinTemplate");
                    userType.AddMemberName("WalkingPinTemplate");
                    userType.AddMemberName("SummaryWalkingPinTemplate");
                    userType.AddMemberName("NearbyPivotPinTemplate");
                    xamlType = userType;
                    break;		
                case 196:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_196_VenueTypeToVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 197:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_197_TransitTypeToIconConverter;
                    xamlType = userType;
                    break;		
                case 198:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_198_TransitRoutesToDisplayTextConverter;
                    xamlType = userType;
                    break;		
                case 199:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                    userType.Activator = Activate_199_GenericTemplateSelector;
                    userType.AddMemberName("DefaultTemplate");
                    userType.AddMemberName("Templates");
                    xamlType = userType;
                    break;		
                case 200:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 201:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_201_VenueMapAddressConverter;
                    xamlType = userType;
                    break;		
                case 202:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_202_VenueMapPhoneNumberConverter;
                    xamlType = userType;
                    break;		
                case 203:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    userType.Activator = Activate_203_ParagraphTrimmer;
                    userType.AddMemberName("Content");
                    userType.AddMemberName("RichTextBlockTemplate");
                    xamlType = userType;
                    break;		
                case 204:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_204_WalkDistanceValueConverter;
                    xamlType = userType;
                    break;		
                case 205:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_205_ManeuverBrushConverter;
                    xamlType = userType;
                    break;		
                case 206:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_206_ManeuverVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 207:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_207_ManeuverEndPointsVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 208:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_208_ManeuverStartPointVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 209:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_209_ManeuverWayOrEndPointVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 210:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_210_DrivingWalkingSummaryConverter;
                    xamlType = userType;
                    break;		
                case 211:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_211_DrivingWalkingOverviewSummaryConverter;
                    xamlType = userType;
                    break;		
                case 212:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_212_DrivingWalkingOverviewSummaryVisibility;
                    xamlType = userType;
                    break;		
                case 213:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_213_RouteSummaryHeaderConverter;
                    xamlType = userType;
                    break;		
                case 214:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_214_TransitSummaryConverter;
                    xamlType = userType;
                    break;		
                case 215:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_215_TransitOverviewSummaryConverter;
                    xamlType = userType;
                    break;		
                case 216:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_216_TransitRouteOverviewVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 217:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_217_TransitRouteOutOfDateVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 218:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_218_TransitRouteCostConverter;
                    xamlType = userType;
                    break;		
                case 219:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_219_TransitWalkDistanceValueConverter;
                    xamlType = userType;
                    break;		
                case 220:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_220_WalkDurationValueConverter;
                    xamlType = userType;
                    break;		
                case 221:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_221_ManeuverStartNameConverter;
                    xamlType = userType;
                    break;		
                case 222:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_222_DistanceDurationInstructionVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 223:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_223_ManeuverEndPointVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 224:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_224_ManeuverStartWalkVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 225:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_225_RideDurationValueConverter;
                    xamlType = userType;
                    break;		
                case 226:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_226_TransitDirectionsStepConverter;
                    xamlType = userType;
                    break;		
                case 227:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_227_VenueSummaryStringConverter;
                    xamlType = userType;
                    break;		
                case 228:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_228_FloorLevelToVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 229:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_229_ReportProblemVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 230:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_230_PushPinIndexConverter;
                    xamlType = userType;
                    break;		
                case 231:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_231_NotSuggestBusinessDataPropertyVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 232:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                    userType.AddMemberName("A");
                    userType.AddMemberName("B");
                    userType.AddMemberName("G");
                    userType.AddMemberName("R");
                    xamlType = userType;
                    break;		
                case 233:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 234:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_234_AccuracyCircle;
                    userType.AddMemberName("Circle");
                    xamlType = userType;
                    break;		
                case 235:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 236:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                    userType.Activator = Activate_236_MultiPanel;
                    userType.AddMemberName("WhichChild");
                    xamlType = userType;
                    break;		
                case 237:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_237_MapLog;
                    xamlType = userType;
                    break;		
                case 238:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_238_MapGrid;
                    userType.AddMemberName("LineThickness");
                    userType.AddMemberName("LineSpacing");
                    userType.AddMemberName("LineColor");
                    xamlType = userType;
                    break;		
                case 239:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_239_ManeuverBorderBrushConverter;
                    xamlType = userType;
                    break;		
                case 240:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_240_ManeuverForegroundBrushConverter;
                    xamlType = userType;
                    break;		
                case 241:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_241_ManeuverPushPinNameConverter;
                    xamlType = userType;
                    break;		
                case 242:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_242_TransitIconDisplayIndex;
                    xamlType = userType;
                    break;		
                case 243:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_243_TransitNameDisplayIndex;
                    xamlType = userType;
                    break;		
                case 244:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_244_ListToStringConverter;
                    xamlType = userType;
                    break;		
                case 245:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_245_ListToMultiLineStringConverter;
                    xamlType = userType;
                    break;		
                case 246:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_246_BusinessDataPropertyVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 247:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_247_AttributionSectionVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 248:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_248_AttributionItemVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 249:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_249_EventsDataPropertyVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 250:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_250_HotelBusinessDataPropertyTextConverter;
                    xamlType = userType;
                    break;		
                case 251:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_251_DescriptionForOverflowDataPropertyTextConverter;
                    xamlType = userType;
                    break;		
                case 252:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_252_BusinessMultilineAddressPropertyVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 253:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_253_WeatherVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 254:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_254_WeatherTemperatureConverter;
                    xamlType = userType;
                    break;		
                case 255:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_255_WeatherUnitsConverter;
                    xamlType = userType;
                    break;		
                case 256:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_256_LocationDataPropertyVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 257:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_257_CategoryDetailListToStringConverter;
                    xamlType = userType;
                    break;		
                case 258:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                    userType.Activator = Activate_258_PrintPlaceTemplateSelector;
                    userType.AddMemberName("PrintTransitWalkPinTemplate");
                    userType.AddMemberName("PrintTransitBusPinTemplate");
                    userType.AddMemberName("PrintDirectionsTemplate");
                    xamlType = userType;
                    break;		
                case 259:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_259_EndPointsReverseVisibilityConverter;
                    xamlType = userType;
                    break;		
                case 260:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_260_PrintRatingToStarOpacity;
                    xamlType = userType;
                    break;		
                case 261:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    userType.Activator = Activate_261_Ratings;
                    userType.AddMemberName("Rating");
                    xamlType = userType;
                    break;		
                case 262:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_262_RatingToStarConverter;
                    xamlType = userType;
                    break;		
                case 263:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_263_StateConverter;
                    xamlType = userType;
                    break;		
                case 264:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    userType.Activator = Activate_264_SettingsFlyout;
                    userType.SetContentPropertyName("Map.Controls.SettingsFlyout.Content");
                    userType.AddMemberName("Content");
                    userType.AddMemberName("IsOpen");
                    xamlType = userType;
                    break;		
                case 265:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 266:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 267:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.CollectionAdd = VectorAdd_267_List;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 268:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.CollectionAdd = VectorAdd_268_List;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 269:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Utils.Bindable"));
                    userType.Activator = Activate_269_NearbyAttractionsData;
                    userType.AddMemberName("Categories");
                    userType.AddMemberName("Distance");
                    userType.AddMemberName("Name");
                    userType.AddMemberName("AttractionDetailCommand");
                    xamlType = userType;
                    break;		
                case 270:
                    userType = new XamlUserType(this, typeName, type, null);
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 271:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Utils.Bindable"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 272:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 273:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<DataTypes.MapSearch.PhotoItemData>"));
                    userType.CollectionAdd = VectorAdd_273_ObservableCollection;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 274:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_274_Collection;
                    userType.CollectionAdd = VectorAdd_274_Collection;
                    xamlType = userType;
                    break;		
                case 275:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Utils.Bindable"));
                    userType.Activator = Activate_275_PhotoItemData;
                    userType.AddMemberName("Domain");
                    userType.AddMemberName("Attribution");
                    userType.AddMemberName("EncodedUrl");
                    userType.AddMemberName("ImageUri");
                    xamlType = userType;
                    break;		
                case 276:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 277:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.DictionaryAdd = MapAdd_277_Dictionary;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 278:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 279:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.CollectionAdd = VectorAdd_279_List;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 280:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_280_CategoryDetail;
                    userType.AddMemberName("CategoryId");
                    userType.AddMemberName("CategoryName");
                    userType.AddMemberName("Role");
                    xamlType = userType;
                    break;		
                case 281:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.CollectionAdd = VectorAdd_281_List;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 282:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.AddMemberName("Name");
                    userType.AddMemberName("Text");
                    userType.AddMemberName("IsRequired");
                    userType.AddMemberName("Url");
                    userType.AddMemberName("AttributionCommand");
                    xamlType = userType;
                    break;		
                case 283:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Utils.Place"));
                    userType.Activator = Activate_283_DisambiguationData;
                    userType.AddMemberName("Kind");
                    userType.AddMemberName("Index");
                    userType.AddMemberName("AddressLine");
                    xamlType = userType;
                    break;		
                case 284:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("DataTypes.Venue.VenueItemData"));
                    userType.Activator = Activate_284_VenueItemData;
                    userType.AddMemberName("VenueEntity");
                    userType.AddMemberName("VenueParentName");
                    userType.AddMemberName("CountryRegionCode");
                    userType.AddMemberName("VenueItemType");
                    xamlType = userType;
                    break;		
                case 285:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("DataTypes.MapSearch.BusinessData"));
                    userType.Activator = Activate_285_VenueItemData;
                    userType.AddMemberName("PhoneNumber");
                    userType.AddMemberName("FloorIndex");
                    userType.AddMemberName("FloorCount");
                    userType.AddMemberName("GeometryId");
                    userType.AddMemberName("FloorName");
                    userType.AddMemberName("BusinessId");
                    userType.AddMemberName("CategoryName");
                    userType.AddMemberName("CategoryId");
                    userType.AddMemberName("VenueId");
                    userType.AddMemberName("Kind");
                    xamlType = userType;
                    break;		
                case 286:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.AddMemberName("Highlighted");
                    userType.AddMemberName("LineWidth");
                    userType.AddMemberName("HighlightColor");
                    userType.AddMemberName("FillColor");
                    userType.AddMemberName("LineColor");
                    userType.AddMemberName("Type");
                    userType.AddMemberName("PhoneNumber");
                    userType.AddMemberName("Name");
                    userType.AddMemberName("Outline");
                    userType.AddMemberName("Id");
                    userType.AddMemberName("FloorName");
                    userType.AddMemberName("Floor");
                    userType.AddMemberName("Location");
                    userType.AddMemberName("Description");
                    userType.AddMemberName("CategoryName");
                    userType.AddMemberName("CategoryId");
                    userType.AddMemberName("BusinessId");
                    userType.AddMemberName("Address");
                    userType.SetIsBindable();
                    xamlType = userType;
                    break;		
                case 287:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("EMPTY_VENUE_ITEM", Map.MapControl.VenueItemType.EMPTY_VENUE_ITEM);
                    userType.AddEnumValue("OCCUPIED_VENUE_ITEM", Map.MapControl.VenueItemType.OCCUPIED_VENUE_ITEM);
                    xamlType = userType;
                    break;		
                case 288:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("DataTypes.Favorites.FavoriteablePlace"));
                    userType.Activator = Activate_288_VenueData;
                    userType.AddMemberName("Address");
                    userType.AddMemberName("CategoryName");
                    userType.AddMemberName("Kind");
                    userType.AddMemberName("FloorCount");
                    userType.AddMemberName("PhoneNumber");
                    userType.AddMemberName("BusinessId");
                    userType.AddMemberName("MapId");
                    userType.AddMemberName("HasNoEntities");
                    userType.AddMemberName("PinLabel");
                    userType.AddMemberName("DetailsCommand");
                    userType.AddMemberName("PhoneCommand");
                    userType.AddMemberName("VenueTypeDescription");
                    userType.AddMemberName("VenueItems");
                    userType.AddMemberName("VenueMapAddress");
                    userType.AddMemberName("SingleLineAddress");
                    xamlType = userType;
                    break;		
                case 289:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Bing.Maps.MapAddress"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 290:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    xamlType = userType;
                    break;		
                case 291:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Utils.Place"));
                    userType.Activator = Activate_291_TransitLandmarkData;
                    userType.AddMemberName("Routes");
                    userType.AddMemberName("Kind");
                    userType.AddMemberName("TransitType");
                    userType.AddMemberName("AreCommandsSetup");
                    xamlType = userType;
                    break;		
                case 292:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("Restaurants", Bing.Maps.LandmarkType.Restaurants);
                    userType.AddEnumValue("BarsAndPubs", Bing.Maps.LandmarkType.BarsAndPubs);
                    userType.AddEnumValue("Hotels", Bing.Maps.LandmarkType.Hotels);
                    userType.AddEnumValue("Cafes", Bing.Maps.LandmarkType.Cafes);
                    userType.AddEnumValue("Banks", Bing.Maps.LandmarkType.Banks);
                    userType.AddEnumValue("ArtGalleries", Bing.Maps.LandmarkType.ArtGalleries);
                    userType.AddEnumValue("GasStations", Bing.Maps.LandmarkType.GasStations);
                    userType.AddEnumValue("CarRental", Bing.Maps.LandmarkType.CarRental);
                    userType.AddEnumValue("PostalServices", Bing.Maps.LandmarkType.PostalServices);
                    userType.AddEnumValue("Bowling", Bing.Maps.LandmarkType.Bowling);
                    userType.AddEnumValue("Pharmacies", Bing.Maps.LandmarkType.Pharmacies);
                    userType.AddEnumValue("ShoppingMalls", Bing.Maps.LandmarkType.ShoppingMalls);
                    userType.AddEnumValue("Museums", Bing.Maps.LandmarkType.Museums);
                    userType.AddEnumValue("Casinos", Bing.Maps.LandmarkType.Casinos);
                    userType.AddEnumValue("TheaterAndConcertHalls", Bing.Maps.LandmarkType.TheaterAndConcertHalls);
                    userType.AddEnumValue("ZoosAndAquariums", Bing.Maps.LandmarkType.ZoosAndAquariums);
                    userType.AddEnumValue("Supermarkets2557", Bing.Maps.LandmarkType.Supermarkets2557);
                    userType.AddEnumValue("Libraries", Bing.Maps.LandmarkType.Libraries);
                    userType.AddEnumValue("GolfCourses", Bing.Maps.LandmarkType.GolfCourses);
                    userType.AddEnumValue("Colleges", Bing.Maps.LandmarkType.Colleges);
                    userType.AddEnumValue("Schools", Bing.Maps.LandmarkType.Schools);
                    userType.AddEnumValue("VineyardsAndWineries", Bing.Maps.LandmarkType.VineyardsAndWineries);
                    userType.AddEnumValue("DepartmentStores", Bing.Maps.LandmarkType.DepartmentStores);
                    userType.AddEnumValue("TouristAttractions", Bing.Maps.LandmarkType.TouristAttractions);
                    userType.AddEnumValue("MovieTheaters", Bing.Maps.LandmarkType.MovieTheaters);
                    userType.AddEnumValue("ATM", Bing.Maps.LandmarkType.ATM);
                    userType.AddEnumValue("ParkingFacilities", Bing.Maps.LandmarkType.ParkingFacilities);
                    userType.AddEnumValue("AmusementPlaces", Bing.Maps.LandmarkType.AmusementPlaces);
                    userType.AddEnumValue("Supermarkets11151", Bing.Maps.LandmarkType.Supermarkets11151);
                    userType.AddEnumValue("Airport", Bing.Maps.LandmarkType.Airport);
                    userType.AddEnumValue("Stadium", Bing.Maps.LandmarkType.Stadium);
                    userType.AddEnumValue("TramStreetCarLightRail", Bing.Maps.LandmarkType.TramStreetCarLightRail);
                    userType.AddEnumValue("SubwayMetro", Bing.Maps.LandmarkType.SubwayMetro);
                    userType.AddEnumValue("Rail", Bing.Maps.LandmarkType.Rail);
                    userType.AddEnumValue("Bus", Bing.Maps.LandmarkType.Bus);
                    userType.AddEnumValue("Ferry", Bing.Maps.LandmarkType.Ferry);
                    userType.AddEnumValue("CableCar", Bing.Maps.LandmarkType.CableCar);
                    userType.AddEnumValue("Gondola", Bing.Maps.LandmarkType.Gondola);
                    userType.AddEnumValue("Funicular", Bing.Maps.LandmarkType.Funicular);
                    userType.AddEnumValue("MultiModalOther", Bing.Maps.LandmarkType.MultiModalOther);
                    userType.AddEnumValue("BusLightRail", Bing.Maps.LandmarkType.BusLightRail);
                    userType.AddEnumValue("BusSubway", Bing.Maps.LandmarkType.BusSubway);
                    userType.AddEnumValue("BusLightRailSubway", Bing.Maps.LandmarkType.BusLightRailSubway);
                    userType.AddEnumValue("BusRail", Bing.Maps.LandmarkType.BusRail);
                    userType.AddEnumValue("BusCableCar", Bing.Maps.LandmarkType.BusCableCar);
                    userType.AddEnumValue("SubwayRail", Bing.Maps.LandmarkType.SubwayRail);
                    userType.AddEnumValue("BusFerry", Bing.Maps.LandmarkType.BusFerry);
                    userType.AddEnumValue("UnknownType", Bing.Maps.LandmarkType.UnknownType);
                    xamlType = userType;
                    break;		
                case 293:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Map.Model.IndexFilter"));
                    userType.Activator = Activate_293_DirectionsFilter;
                    xamlType = userType;
                    break;		
                case 294:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("DataTypes.Filter"));
                    userType.Activator = Activate_294_IndexFilter;
                    userType.AddMemberName("Index");
                    xamlType = userType;
                    break;		
                case 295:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Map.Model.IndexFilter"));
                    userType.Activator = Activate_295_VenueFilter;
                    xamlType = userType;
                    break;		
                case 296:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Map.Model.DirectionsFilter"));
                    userType.Activator = Activate_296_TransitFilter;
                    xamlType = userType;
                    break;		
                case 297:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("DataTypes.MapSearch.BusinessData"));
                    userType.Activator = Activate_297_BusinessLandmarkData;
                    userType.AddMemberName("ShowDetails");
                    xamlType = userType;
                    break;		
                case 298:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("DataTypes.Directions.DirectionsBaseData"));
                    userType.Activator = Activate_298_DrivingData;
                    userType.AddMemberName("RoadInfo");
                    xamlType = userType;
                    break;		
                case 299:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Utils.Place"));
                    userType.AddMemberName("StepType");
                    userType.AddMemberName("Instruction");
                    userType.AddMemberName("Distance");
                    userType.AddMemberName("Duration");
                    userType.AddMemberName("Maneuver");
                    userType.AddMemberName("Hint");
                    userType.AddMemberName("Warning");
                    xamlType = userType;
                    break;		
                case 300:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.CollectionAdd = VectorAdd_300_List;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 301:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_301_RoadInfo;
                    userType.AddMemberName("Name");
                    userType.AddMemberName("Type");
                    xamlType = userType;
                    break;		
                case 302:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("origin", DataTypes.Directions.StepType.origin);
                    userType.AddEnumValue("destination", DataTypes.Directions.StepType.destination);
                    userType.AddEnumValue("waypoint", DataTypes.Directions.StepType.waypoint);
                    xamlType = userType;
                    break;		
                case 303:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("DataTypes.Directions.DirectionsBaseData"));
                    userType.Activator = Activate_303_WalkingData;
                    xamlType = userType;
                    break;		
                case 304:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("DataTypes.Directions.TransitData"));
                    userType.Activator = Activate_304_TransitBusData;
                    xamlType = userType;
                    break;		
                case 305:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("DataTypes.Directions.DirectionsBaseData"));
                    userType.AddMemberName("DepartureTime");
                    userType.AddMemberName("DepartInstruction");
                    userType.AddMemberName("DepartManeuver");
                    userType.AddMemberName("DepartTravelMode");
                    userType.AddMemberName("ArrivalTime");
                    userType.AddMemberName("ArrivalInstruction");
                    userType.AddMemberName("ArrivalManeuver");
                    userType.AddMemberName("ArriveTravelMode");
                    userType.AddMemberName("TransitStopId");
                    userType.AddMemberName("AbbreviatedName");
                    userType.AddMemberName("FlyoutString");
                    xamlType = userType;
                    break;		
                case 306:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("DataTypes.Directions.TransitData"));
                    userType.Activator = Activate_306_TransitWalkData;
                    xamlType = userType;
                    break;		
                case 307:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 308:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("Home", Map.Contacts.ContactPlace.ContactAddressType.Home);
                    userType.AddEnumValue("Work", Map.Contacts.ContactPlace.ContactAddressType.Work);
                    userType.AddEnumValue("Other", Map.Contacts.ContactPlace.ContactAddressType.Other);
                    userType.AddEnumValue("None", Map.Contacts.ContactPlace.ContactAddressType.None);
                    xamlType = userType;
                    break;		
                case 309:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("DataTypes.MapSearch.BusinessData"));
                    userType.Activator = Activate_309_SuggestsBusinessData;
                    userType.AddMemberName("LocationTemplate");
                    userType.AddMemberName("GeoFence");
                    userType.AddMemberName("ImageUrl");
                    userType.AddMemberName("ActionURI_K");
                    userType.AddMemberName("Annotations");
                    userType.AddMemberName("Description");
                    userType.AddMemberName("EntityType");
                    userType.AddMemberName("CheckedForTuneRemoval");
                    xamlType = userType;
                    break;		
                case 310:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userType.Activator = Activate_310_XamlTypeInfo;
                    xamlType = userType;
                    break;		
                case 311:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Primitives.ToggleButton"));
                    userType.Activator = Activate_311_AutomationToggleMenuButton;
                    xamlType = userType;
                    break;		
                case 312:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                    userType.Activator = Activate_312_AutomationCustomPinGrid;
                    xamlType = userType;
                    break;		
                case 313:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                    userType.Activator = Activate_313_AutomationWindow;
                    xamlType = userType;
                    break;		
                case 314:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_314_MapContainer;
                    userType.AddMemberName("MapViewState");
                    userType.AddMemberName("ShowTraffic");
                    userType.AddMemberName("RotationAngle");
                    userType.AddMemberName("PlaceCollectionSource");
                    userType.AddMemberName("SelectedPlace");
                    userType.AddMemberName("CustomCollectionSource");
                    userType.AddMemberName("DisambigCollectionSource");
                    userType.AddMemberName("FavoritesCollectionSource");
                    userType.AddMemberName("TrafficIncidentCollectionSource");
                    userType.AddMemberName("RouteSource");
                    userType.AddMemberName("ShowDisambigLayer");
                    userType.AddMemberName("LandmarkTemplateSelector");
                    userType.AddMemberName("PlaceTemplateSelector");
                    userType.AddMemberName("FlyoutTemplateSelector");
                    userType.AddMemberName("MePoi");
                    xamlType = userType;
                    break;		
                case 315:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("Road", Bing.Maps.MapType.Road);
                    userType.AddEnumValue("Aerial", Bing.Maps.MapType.Aerial);
                    userType.AddEnumValue("Birdseye", Bing.Maps.MapType.Birdseye);
                    userType.AddEnumValue("HighContrast", Bing.Maps.MapType.HighContrast);
                    userType.AddEnumValue("Empty", Bing.Maps.MapType.Empty);
                    xamlType = userType;
                    break;		
                case 316:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<DataTypes.Favorites.FavoriteablePlace>"));
                    userType.CollectionAdd = VectorAdd_316_ObservableCollection;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 317:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_317_Collection;
                    userType.CollectionAdd = VectorAdd_317_Collection;
                    xamlType = userType;
                    break;		
                case 318:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.CollectionAdd = VectorAdd_318_List;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 319:
                    userType = new XamlUserType(this, typeName, type, null);
                    userType.AddMemberName("Opacity");
                    xamlType = userType;
                    break;		
                case 320:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.AddMemberName("DirectionsCommand");
                    userType.AddMemberName("ToggleFavoriteCommand");
                    userType.AddMemberName("UpdateCommand");
                    userType.AddMemberName("EditCommand");
                    userType.AddMemberName("ReportProblemCommand");
                    userType.AddMemberName("NearbyCommand");
                    userType.AddMemberName("IsDirectionsEnabled");
                    userType.AddMemberName("ShowApproximateText");
                    userType.AddMemberName("ShowFixButton");
                    userType.AddMemberName("IsDragEnabled");
                    userType.AddMemberName("Location");
                    userType.AddMemberName("AlertAlreadyShown");
                    userType.AddMemberName("LocationName");
                    userType.AddMemberName("ApproximateText");
                    userType.AddMemberName("ReportProblemCaption");
                    userType.AddMemberName("CustomLocation");
                    userType.AddMemberName("IsNearbyEnabled");
                    userType.AddMemberName("FlyoutVisibility");
                    userType.AddMemberName("accuracyCircle");
                    userType.AddMemberName("IsFlyoutOrDialogVisible");
                    userType.AddMemberName("IsDialogVisible");
                    userType.AddMemberName("ModeOfTrustedLocation");
                    userType.AddMemberName("IsMePoiVisible");
                    xamlType = userType;
                    break;		
                case 321:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Map.Controls.LayoutAwarePage"));
                    userType.Activator = Activate_321_MainPage;
                    userType.AddMemberName("Map");
                    userType.AddMemberName("MapWidth");
                    userType.AddMemberName("MapHeight");
                    userType.AddMemberName("IsAppBarVisible");
                    xamlType = userType;
                    break;		
                case 322:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    userType.Activator = Activate_322_Map;
                    userType.SetContentPropertyName("Bing.Maps.Map.Children");
                    userType.AddMemberName("Children");
                    userType.AddMemberName("SearchManager");
                    userType.AddMemberName("TrafficManager");
                    userType.AddMemberName("DirectionsManager");
                    userType.AddMemberName("VenueManager");
                    userType.AddMemberName("LogoPosition");
                    userType.AddMemberName("CopyrightPosition");
                    userType.AddMemberName("ScaleBarPosition");
                    userType.AddMemberName("ShowNavigationBar");
                    userType.AddMemberName("SuppressNetworkRequests");
                    userType.AddMemberName("ShowScaleBar");
                    userType.AddMemberName("Credentials");
                    userType.AddMemberName("TileLayers");
                    userType.AddMemberName("ShapeLayers");
                    userType.AddMemberName("RotationEnabled");
                    userType.AddMemberName("TrafficIncidentPushpinOptions");
                    userType.AddMemberName("DirectionsUIEventManager");
                    userType.AddMemberName("DirectionsRenderOptions");
                    userType.AddMemberName("IsTransitDirectionsEnable");
                    userType.AddMemberName("MaxZoomLevel");
                    userType.AddMemberName("MinZoomLevel");
                    userType.AddMemberName("Culture");
                    userType.AddMemberName("HomeRegion");
                    userType.AddMemberName("TargetBounds");
                    userType.AddMemberName("Bounds");
                    userType.AddMemberName("ShowBreadcrumb");
                    userType.AddMemberName("ShowBuildings");
                    userType.AddMemberName("ShowTraffic");
                    userType.AddMemberName("PreloadArea");
                    userType.AddMemberName("ViewRestriction");
                    userType.AddMemberName("MapType");
                    userType.AddMemberName("TargetHeading");
                    userType.AddMemberName("TargetZoomLevel");
                    userType.AddMemberName("TargetCenter");
                    userType.AddMemberName("Heading");
                    userType.AddMemberName("ZoomLevel");
                    userType.AddMemberName("Center");
                    userType.AddMemberName("MetersPerPixel");
                    userType.SetIsBindable();
                    xamlType = userType;
                    break;		
                case 323:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.CollectionAdd = VectorAdd_323_MapUIElementCollection;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 324:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Utils.Bindable"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 325:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("UNINITIALIZED", TrustedLocationMode.UNINITIALIZED);
                    userType.AddEnumValue("EDITING_ADDRESS", TrustedLocationMode.EDITING_ADDRESS);
                    userType.AddEnumValue("EDITING_GOOD_ADDRESS", TrustedLocationMode.EDITING_GOOD_ADDRESS);
                    userType.AddEnumValue("EDITING_LOCATION", TrustedLocationMode.EDITING_LOCATION);
                    userType.AddEnumValue("TRUSTEDLOCATION", TrustedLocationMode.TRUSTEDLOCATION);
                    userType.AddEnumValue("UNKNOWN_LOCATION", TrustedLocationMode.UNKNOWN_LOCATION);
                    xamlType = userType;
                    break;		
                case 326:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    userType.Activator = Activate_326_DirectionsRenderOptions;
                    userType.AddMemberName("WalkingPolylineOptions");
                    userType.AddMemberName("TransitPolylineOptions");
                    userType.AddMemberName("DrivingPolylineOptions");
                    userType.AddMemberName("ActiveRoutePolylineOptions");
                    userType.AddMemberName("StepPushpinOptions");
                    userType.AddMemberName("DisambiguationPushpinOptions");
                    userType.AddMemberName("EndWaypointColorBrush");
                    userType.AddMemberName("MiddleWaypointColorBrush");
                    userType.AddMemberName("StartWaypointColorBrush");
                    userType.AddMemberName("WaypointPushpinOptions");
                    userType.AddMemberName("DisplayStepWarnings");
                    userType.AddMemberName("DisplayItineraryItemHints");
                    userType.AddMemberName("DisplayTransitIcons");
                    userType.AddMemberName("DisplayManeuverIcons");
                    userType.AddMemberName("DisplayDisclaimer");
                    userType.AddMemberName("AutoUpdateMapView");
                    userType.AddMemberName("AutoDisplayDisambiguation");
                    userType.AddMemberName("AutoSetActiveRoute");
                    userType.AddMemberName("UseDefaultPushpins");
                    userType.SetIsBindable();
                    xamlType = userType;
                    break;		
                case 327:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    userType.Activator = Activate_327_DirectionsPolylineRenderOptions;
                    userType.AddMemberName("Visible");
                    userType.AddMemberName("LineWidth");
                    userType.AddMemberName("LineColor");
                    userType.SetIsBindable();
                    xamlType = userType;
                    break;		
                case 328:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    userType.Activator = Activate_328_DirectionsPushpinRenderOptions;
                    userType.AddMemberName("Visible");
                    userType.AddMemberName("Offset");
                    userType.AddMemberName("PushpinTemplate");
                    userType.SetIsBindable();
                    xamlType = userType;
                    break;		
                case 329:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    userType.Activator = Activate_329_DirectionsUIEventManager;
                    userType.SetIsBindable();
                    xamlType = userType;
                    break;		
                case 330:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    userType.Activator = Activate_330_TrafficIncidentPushpinOptions;
                    userType.AddMemberName("WeatherPushpinTemplate");
                    userType.AddMemberName("AlertPushpinTemplate");
                    userType.AddMemberName("ConstructionPushpinTemplate");
                    userType.AddMemberName("RoadHazardPushpinTemplate");
                    userType.AddMemberName("PlannedEventPushpinTemplate");
                    userType.AddMemberName("OtherNewsPushpinTemplate");
                    userType.AddMemberName("MiscellaneousPushpinTemplate");
                    userType.AddMemberName("MassTransitPushpinTemplate");
                    userType.AddMemberName("DisabledVehiclePushpinTemplate");
                    userType.AddMemberName("CongestionPushpinTemplate");
                    userType.AddMemberName("AccidentPushpinTemplate");
                    userType.SetIsBindable();
                    xamlType = userType;
                    break;		
                case 331:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 332:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 333:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 334:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 335:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 336:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("TopRight", Bing.Maps.MapForegroundPosition.TopRight);
                    userType.AddEnumValue("TopLeft", Bing.Maps.MapForegroundPosition.TopLeft);
                    userType.AddEnumValue("BottomRight", Bing.Maps.MapForegroundPosition.BottomRight);
                    userType.AddEnumValue("BottomLeft", Bing.Maps.MapForegroundPosition.BottomLeft);
                    xamlType = userType;
                    break;		
                case 337:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.CollectionAdd = VectorAdd_337_MapTileLayerCollection;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 338:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    userType.Activator = Activate_338_MapTileLayer;
                    userType.AddMemberName("Bounds");
                    userType.AddMemberName("FillMissingTiles");
                    userType.AddMemberName("MaxZoomLevel");
                    userType.AddMemberName("MinZoomLevel");
                    userType.AddMemberName("Visible");
                    userType.AddMemberName("ZIndex");
                    userType.AddMemberName("TileSource");
                    userType.AddMemberName("Opacity");
                    xamlType = userType;
                    break;		
                case 339:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.CollectionAdd = VectorAdd_339_LocationRectCollection;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 340:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_340_LocationRect;
                    userType.AddMemberName("West");
                    userType.AddMemberName("Southeast");
                    userType.AddMemberName("South");
                    userType.AddMemberName("Northwest");
                    userType.AddMemberName("North");
                    userType.AddMemberName("East");
                    userType.AddMemberName("Height");
                    userType.AddMemberName("Width");
                    userType.AddMemberName("Center");
                    xamlType = userType;
                    break;		
                case 341:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.CollectionAdd = VectorAdd_341_MapShapeLayerCollection;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 342:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    userType.Activator = Activate_342_MapShapeLayer;
                    userType.AddMemberName("Visible");
                    userType.AddMemberName("ZIndex");
                    userType.AddMemberName("Shapes");
                    xamlType = userType;
                    break;		
                case 343:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.CollectionAdd = VectorAdd_343_MapShapeCollection;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 344:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    userType.AddMemberName("Visible");
                    xamlType = userType;
                    break;		
                case 345:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("None", Bing.Maps.PreloadArea.None);
                    userType.AddEnumValue("Small", Bing.Maps.PreloadArea.Small);
                    userType.AddEnumValue("Medium", Bing.Maps.PreloadArea.Medium);
                    userType.AddEnumValue("Large", Bing.Maps.PreloadArea.Large);
                    xamlType = userType;
                    break;		
                case 346:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("None", Bing.Maps.MapViewRestriction.None);
                    userType.AddEnumValue("ZoomOutToWholeWorld", Bing.Maps.MapViewRestriction.ZoomOutToWholeWorld);
                    userType.AddEnumValue("MapOnly", Bing.Maps.MapViewRestriction.MapOnly);
                    userType.AddEnumValue("OneWorldOnly", Bing.Maps.MapViewRestriction.OneWorldOnly);
                    xamlType = userType;
                    break;		
                case 347:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    userType.Activator = Activate_347_Pushpin;
                    userType.AddMemberName("AssociateObject");
                    userType.AddMemberName("Selected");
                    userType.AddMemberName("Text");
                    userType.SetIsBindable();
                    xamlType = userType;
                    break;		
                case 348:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                    userType.Activator = Activate_348_MapItemsControl;
                    userType.SetIsBindable();
                    xamlType = userType;
                    break;		
                case 349:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_349_VenueFloorDataSource;
                    userType.AddMemberName("Items");
                    userType.AddMemberName("Name");
                    userType.SetIsBindable();
                    xamlType = userType;
                    break;		
                case 350:
                    userType = new XamlUserType(this, typeName, type, null);
                    userType.CollectionAdd = VectorAdd_350_IObservableVector;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 351:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("Unknown", Bing.Maps.VenueMaps.VenueEntityType.Unknown);
                    userType.AddEnumValue("AccessibleEntrance", Bing.Maps.VenueMaps.VenueEntityType.AccessibleEntrance);
                    userType.AddEnumValue("AirportGroundTransportation", Bing.Maps.VenueMaps.VenueEntityType.AirportGroundTransportation);
                    userType.AddEnumValue("ATM", Bing.Maps.VenueMaps.VenueEntityType.ATM);
                    userType.AddEnumValue("BabyChangingFacilities", Bing.Maps.VenueMaps.VenueEntityType.BabyChangingFacilities);
                    userType.AddEnumValue("Ballroom", Bing.Maps.VenueMaps.VenueEntityType.Ballroom);
                    userType.AddEnumValue("BallroomDivision", Bing.Maps.VenueMaps.VenueEntityType.BallroomDivision);
                    userType.AddEnumValue("Concourse", Bing.Maps.VenueMaps.VenueEntityType.Concourse);
                    userType.AddEnumValue("Display", Bing.Maps.VenueMaps.VenueEntityType.Display);
                    userType.AddEnumValue("ElevatedTrain", Bing.Maps.VenueMaps.VenueEntityType.ElevatedTrain);
                    userType.AddEnumValue("Floor", Bing.Maps.VenueMaps.VenueEntityType.Floor);
                    userType.AddEnumValue("Footprint", Bing.Maps.VenueMaps.VenueEntityType.Footprint);
                    userType.AddEnumValue("Grass", Bing.Maps.VenueMaps.VenueEntityType.Grass);
                    userType.AddEnumValue("Object", Bing.Maps.VenueMaps.VenueEntityType.Object);
                    userType.AddEnumValue("LondonUndergroundEntrance", Bing.Maps.VenueMaps.VenueEntityType.LondonUndergroundEntrance);
                    userType.AddEnumValue("ParkingArea", Bing.Maps.VenueMaps.VenueEntityType.ParkingArea);
                    userType.AddEnumValue("PublicArea", Bing.Maps.VenueMaps.VenueEntityType.PublicArea);
                    userType.AddEnumValue("Railroad", Bing.Maps.VenueMaps.VenueEntityType.Railroad);
                    userType.AddEnumValue("Room", Bing.Maps.VenueMaps.VenueEntityType.Room);
                    userType.AddEnumValue("SecureArea", Bing.Maps.VenueMaps.VenueEntityType.SecureArea);
                    userType.AddEnumValue("SecurityLine", Bing.Maps.VenueMaps.VenueEntityType.SecurityLine);
                    userType.AddEnumValue("Shop", Bing.Maps.VenueMaps.VenueEntityType.Shop);
                    userType.AddEnumValue("ShopFood", Bing.Maps.VenueMaps.VenueEntityType.ShopFood);
                    userType.AddEnumValue("SpecialArea", Bing.Maps.VenueMaps.VenueEntityType.SpecialArea);
                    userType.AddEnumValue("SpecialRoom", Bing.Maps.VenueMaps.VenueEntityType.SpecialRoom);
                    userType.AddEnumValue("Subway", Bing.Maps.VenueMaps.VenueEntityType.Subway);
                    userType.AddEnumValue("Terminal", Bing.Maps.VenueMaps.VenueEntityType.Terminal);
                    userType.AddEnumValue("Text", Bing.Maps.VenueMaps.VenueEntityType.Text);
                    userType.AddEnumValue("TicketVendingMachine", Bing.Maps.VenueMaps.VenueEntityType.TicketVendingMachine);
                    userType.AddEnumValue("Transportation", Bing.Maps.VenueMaps.VenueEntityType.Transportation);
                    userType.AddEnumValue("VenuePatio", Bing.Maps.VenueMaps.VenueEntityType.VenuePatio);
                    xamlType = userType;
                    break;		
                case 352:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.CollectionAdd = VectorAdd_352_LocationCollection;
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 353:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.SetIsReturnTypeStub();
                    xamlType = userType;
                    break;		
                case 354:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("TopLeft", Bing.Maps.PushpinOffset.TopLeft);
                    userType.AddEnumValue("TopCenter", Bing.Maps.PushpinOffset.TopCenter);
                    userType.AddEnumValue("TopRight", Bing.Maps.PushpinOffset.TopRight);
                    userType.AddEnumValue("CenterLeft", Bing.Maps.PushpinOffset.CenterLeft);
                    userType.AddEnumValue("Center", Bing.Maps.PushpinOffset.Center);
                    userType.AddEnumValue("CenterRight", Bing.Maps.PushpinOffset.CenterRight);
                    userType.AddEnumValue("BottomLeft", Bing.Maps.PushpinOffset.BottomLeft);
                    userType.AddEnumValue("BottomCenter", Bing.Maps.PushpinOffset.BottomCenter);
                    userType.AddEnumValue("BottomRight", Bing.Maps.PushpinOffset.BottomRight);
                    xamlType = userType;
                    break;		
                case 355:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.AddMemberName("Warnings");
                    userType.AddMemberName("IconColor");
                    userType.AddMemberName("AutomationName");
                    userType.AddMemberName("Hint");
                    userType.AddMemberName("Icon");
                    userType.AddMemberName("Index");
                    userType.AddMemberName("RouteLegIndex");
                    userType.AddMemberName("TransitStop");
                    userType.AddMemberName("TransitDepartureTime");
                    userType.AddMemberName("TransitArrivalTime");
                    userType.AddMemberName("TransitArrivalInstructionHeader");
                    userType.AddMemberName("TransitArrivalInstruction");
                    userType.AddMemberName("TransitInstructionHeader");
                    userType.AddMemberName("DisplayIndex");
                    userType.AddMemberName("Instruction");
                    userType.AddMemberName("Distance");
                    userType.SetIsBindable();
                    xamlType = userType;
                    break;		
                case 356:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_356_RouteLegDataSource;
                    userType.AddMemberName("Items");
                    userType.AddMemberName("AutomationName");
                    userType.AddMemberName("Header");
                    userType.SetIsBindable();
                    xamlType = userType;
                    break;		
                case 357:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.Activator = Activate_357_TransitRouteDataSource;
                    userType.AddMemberName("AutomationName");
                    userType.AddMemberName("Icon");
                    userType.AddMemberName("Summary");
                    userType.SetIsBindable();
                    xamlType = userType;
                    break;		
                case 358:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                    userType.Activator = Activate_358_RouteLegDataTemplateSelector;
                    userType.AddMemberName("RouteLegHeaderItemTemplate");
                    userType.AddMemberName("GroupRouteLegHeaderItemTemplate");
                    userType.AddMemberName("WalkItineraryItemTemplate");
                    userType.AddMemberName("TransitWaypointTemplate");
                    userType.AddMemberName("TransitItineraryItemTemplate");
                    userType.AddMemberName("ItineraryItemTemplate");
                    userType.AddMemberName("WaypointTemplate");
                    userType.SetIsBindable();
                    xamlType = userType;
                    break;		
                case 359:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.StyleSelector"));
                    userType.Activator = Activate_359_DirectionsContainerSelector;
                    userType.AddMemberName("UnSelectableStyle");
                    userType.AddMemberName("SelectableStyle");
                    userType.SetIsBindable();
                    xamlType = userType;
                    break;		
                case 360:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 361:
                    xamlType = new XamlSystemBaseType(typeName, type);
                    break;		
                case 362:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                    userType.AddMemberName("Type");
                    userType.AddMemberName("Severity");
                    userType.AddMemberName("Message");
                    userType.SetIsBindable();
                    xamlType = userType;
                    break;		
                case 363:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("None", Bing.Maps.Directions.WarningType.None);
                    userType.AddEnumValue("Accident", Bing.Maps.Directions.WarningType.Accident);
                    userType.AddEnumValue("AdminDivisionChange", Bing.Maps.Directions.WarningType.AdminDivisionChange);
                    userType.AddEnumValue("BlockedRoad", Bing.Maps.Directions.WarningType.BlockedRoad);
                    userType.AddEnumValue("CheckTimetable", Bing.Maps.Directions.WarningType.CheckTimetable);
                    userType.AddEnumValue("Congestion", Bing.Maps.Directions.WarningType.Congestion);
                    userType.AddEnumValue("CountryChange", Bing.Maps.Directions.WarningType.CountryChange);
                    userType.AddEnumValue("DisabledVehicle", Bing.Maps.Directions.WarningType.DisabledVehicle);
                    userType.AddEnumValue("GateAccess", Bing.Maps.Directions.WarningType.GateAccess);
                    userType.AddEnumValue("GetOffTransit", Bing.Maps.Directions.WarningType.GetOffTransit);
                    userType.AddEnumValue("GetOnTransit", Bing.Maps.Directions.WarningType.GetOnTransit);
                    userType.AddEnumValue("IllegalUTurn", Bing.Maps.Directions.WarningType.IllegalUTurn);
                    userType.AddEnumValue("MassTransit", Bing.Maps.Directions.WarningType.MassTransit);
                    userType.AddEnumValue("Miscellaneous", Bing.Maps.Directions.WarningType.Miscellaneous);
                    userType.AddEnumValue("NoIncident", Bing.Maps.Directions.WarningType.NoIncident);
                    userType.AddEnumValue("Other", Bing.Maps.Directions.WarningType.Other);
                    userType.AddEnumValue("OtherNews", Bing.Maps.Directions.WarningType.OtherNews);
                    userType.AddEnumValue("OtherTrafficIncidents", Bing.Maps.Directions.WarningType.OtherTrafficIncidents);
                    userType.AddEnumValue("PlannedEvents", Bing.Maps.Directions.WarningType.PlannedEvents);
                    userType.AddEnumValue("PrivateRoad", Bing.Maps.Directions.WarningType.PrivateRoad);
                    userType.AddEnumValue("RestrictedTurn", Bing.Maps.Directions.WarningType.RestrictedTurn);
                    userType.AddEnumValue("RoadClosures", Bing.Maps.Directions.WarningType.RoadClosures);
                    userType.AddEnumValue("RoadHazard", Bing.Maps.Directions.WarningType.RoadHazard);
                    userType.AddEnumValue("ScheduledConstruction", Bing.Maps.Directions.WarningType.ScheduledConstruction);
                    userType.AddEnumValue("SeasonalClosures", Bing.Maps.Directions.WarningType.SeasonalClosures);
                    userType.AddEnumValue("Tollbooth", Bing.Maps.Directions.WarningType.Tollbooth);
                    userType.AddEnumValue("WarningTypeTollRoad", Bing.Maps.Directions.WarningType.WarningTypeTollRoad);
                    userType.AddEnumValue("TollZoneEnter", Bing.Maps.Directions.WarningType.TollZoneEnter);
                    userType.AddEnumValue("TollZoneExit", Bing.Maps.Directions.WarningType.TollZoneExit);
                    userType.AddEnumValue("TrafficFlow", Bing.Maps.Directions.WarningType.TrafficFlow);
                    userType.AddEnumValue("TransitLineChange", Bing.Maps.Directions.WarningType.TransitLineChange);
                    userType.AddEnumValue("UnpavedRoad", Bing.Maps.Directions.WarningType.UnpavedRoad);
                    userType.AddEnumValue("Weather", Bing.Maps.Directions.WarningType.Weather);
                    xamlType = userType;
                    break;		
                case 364:
                    userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                    userType.AddEnumValue("None", Bing.Maps.Directions.WarningSeverity.None);
                    userType.AddEnumValue("LowImpact", Bing.Maps.Directions.WarningSeverity.LowImpact);
                    userType.AddEnumValue("Minor", Bing.Maps.Directions.WarningSeverity.Minor);
                    userType.AddEnumValue("Moderate", Bing.Maps.Directions.WarningSeverity.Moderate);
                    userType.AddEnumValue("Serious", Bing.Maps.Directions.WarningSeverity.Serious);
                    xamlType = userType;
                    break;		
            }
            return xamlType;
        }
    }
}
