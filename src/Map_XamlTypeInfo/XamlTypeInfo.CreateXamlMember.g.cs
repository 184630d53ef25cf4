#pragma warning disable 1591

namespace Map.Map_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::Windows.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            global::Map.Map_XamlTypeInfo.XamlMember xamlMember = null;
            global::Map.Map_XamlTypeInfo.XamlUserType userType;

            switch (longMemberName)
            {
                case "Map.Utils.Converters.ContrastUriConverter.ContrastType":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Utils.Converters.ContrastUriConverter");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ContrastType", "Map.Utils.Converters.ContrastUriConverterType");
                    xamlMember.Getter = get_0_ContrastUriConverter_ContrastType;
                    xamlMember.Setter = set_0_ContrastUriConverter_ContrastType;
                    break;
                case "Map.Controls.ContentOverflow.OverflowContent":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ContentOverflow");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "OverflowContent", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_1_ContentOverflow_OverflowContent;
                    xamlMember.Setter = set_1_ContentOverflow_OverflowContent;
                    break;
                case "Map.Controls.TeardropPin.IsFlyoutVisible":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.TeardropPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsFlyoutVisible", "Boolean");
                    xamlMember.Getter = get_2_TeardropPin_IsFlyoutVisible;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.TeardropPin.PinFaceTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.TeardropPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PinFaceTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_3_TeardropPin_PinFaceTemplate;
                    xamlMember.Setter = set_3_TeardropPin_PinFaceTemplate;
                    break;
                case "Map.Controls.TeardropPin.FavoriteColor":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.TeardropPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FavoriteColor", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_4_TeardropPin_FavoriteColor;
                    xamlMember.Setter = set_4_TeardropPin_FavoriteColor;
                    break;
                case "Map.Controls.TeardropPin.PoiNormalColor":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.TeardropPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PoiNormalColor", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_5_TeardropPin_PoiNormalColor;
                    xamlMember.Setter = set_5_TeardropPin_PoiNormalColor;
                    break;
                case "Map.Controls.TeardropPin.IsFavorite":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.TeardropPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsFavorite", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_6_TeardropPin_IsFavorite;
                    xamlMember.Setter = set_6_TeardropPin_IsFavorite;
                    break;
                case "Map.Controls.DatePicker.SelectedDate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DatePicker");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SelectedDate", "System.DateTime");
                    xamlMember.Getter = get_7_DatePicker_SelectedDate;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.DirectionsOptions.IsOptimizeForTollEnabled":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DirectionsOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsOptimizeForTollEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_8_DirectionsOptions_IsOptimizeForTollEnabled;
                    xamlMember.Setter = set_8_DirectionsOptions_IsOptimizeForTollEnabled;
                    break;
                case "Map.Controls.DirectionsOptions.IsOptimizeForHwayEnabled":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DirectionsOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsOptimizeForHwayEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_9_DirectionsOptions_IsOptimizeForHwayEnabled;
                    xamlMember.Setter = set_9_DirectionsOptions_IsOptimizeForHwayEnabled;
                    break;
                case "Map.Controls.FilterResults.AlwaysHideOnSelection":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FilterResults");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AlwaysHideOnSelection", "Boolean");
                    xamlMember.Getter = get_10_FilterResults_AlwaysHideOnSelection;
                    xamlMember.Setter = set_10_FilterResults_AlwaysHideOnSelection;
                    break;
                case "Map.Controls.FilterResults.CurrentLayoutState":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FilterResults");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CurrentLayoutState", "DataTypes.LayoutState");
                    xamlMember.Getter = get_11_FilterResults_CurrentLayoutState;
                    xamlMember.Setter = set_11_FilterResults_CurrentLayoutState;
                    break;
                case "Map.Controls.FilterResults.FilterVisible":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FilterResults");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FilterVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_12_FilterResults_FilterVisible;
                    xamlMember.Setter = set_12_FilterResults_FilterVisible;
                    break;
                case "Map.Controls.FilterResults.Results":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FilterResults");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Results", "Map.Model.ResultCollection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_13_FilterResults_Results;
                    xamlMember.Setter = set_13_FilterResults_Results;
                    break;
                case "Map.Controls.FilterResults.FilterItemTemplateSelector":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FilterResults");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FilterItemTemplateSelector", "Windows.UI.Xaml.Controls.DataTemplateSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_14_FilterResults_FilterItemTemplateSelector;
                    xamlMember.Setter = set_14_FilterResults_FilterItemTemplateSelector;
                    break;
                case "Map.Controls.FilterResults.SelectedItem":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FilterResults");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SelectedItem", "DataTypes.Filter");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_15_FilterResults_SelectedItem;
                    xamlMember.Setter = set_15_FilterResults_SelectedItem;
                    break;
                case "Utils.Place.Name":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Utils.Place");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Name", "String");
                    xamlMember.Getter = get_16_Place_Name;
                    xamlMember.Setter = set_16_Place_Name;
                    break;
                case "Utils.Place.OriginalName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Utils.Place");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "OriginalName", "String");
                    xamlMember.Getter = get_17_Place_OriginalName;
                    xamlMember.Setter = set_17_Place_OriginalName;
                    break;
                case "Utils.Place.Index":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Utils.Place");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Index", "Int32");
                    xamlMember.Getter = get_18_Place_Index;
                    xamlMember.Setter = set_18_Place_Index;
                    break;
                case "Utils.Place.LatLong":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Utils.Place");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LatLong", "Utils.GeoPoint");
                    xamlMember.Getter = get_19_Place_LatLong;
                    xamlMember.Setter = set_19_Place_LatLong;
                    break;
                case "Utils.Place.RoutableLatLong":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Utils.Place");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "RoutableLatLong", "Utils.GeoPoint");
                    xamlMember.Getter = get_20_Place_RoutableLatLong;
                    xamlMember.Setter = set_20_Place_RoutableLatLong;
                    break;
                case "Utils.Place.DirectionsCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Utils.Place");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DirectionsCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_21_Place_DirectionsCommand;
                    xamlMember.Setter = set_21_Place_DirectionsCommand;
                    break;
                case "Utils.Place.NearbyCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Utils.Place");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "NearbyCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_22_Place_NearbyCommand;
                    xamlMember.Setter = set_22_Place_NearbyCommand;
                    break;
                case "Utils.Place.SearchResultsFeedbackCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Utils.Place");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SearchResultsFeedbackCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_23_Place_SearchResultsFeedbackCommand;
                    xamlMember.Setter = set_23_Place_SearchResultsFeedbackCommand;
                    break;
                case "Utils.Place.Kind":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Utils.Place");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Kind", "Utils.PlaceType");
                    xamlMember.Getter = get_24_Place_Kind;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Utils.Place.AutomationID":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Utils.Place");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AutomationID", "String");
                    xamlMember.Getter = get_25_Place_AutomationID;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Utils.Place.AutomationName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Utils.Place");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AutomationName", "String");
                    xamlMember.Getter = get_26_Place_AutomationName;
                    xamlMember.Setter = set_26_Place_AutomationName;
                    break;
                case "Utils.Place.AutomationHelpText":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Utils.Place");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AutomationHelpText", "String");
                    xamlMember.Getter = get_27_Place_AutomationHelpText;
                    xamlMember.Setter = set_27_Place_AutomationHelpText;
                    break;
                case "Utils.Place.IsPinnedToMap":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Utils.Place");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsPinnedToMap", "Boolean");
                    xamlMember.Getter = get_28_Place_IsPinnedToMap;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Utils.Place.IsAlreadyEnhanced":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Utils.Place");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsAlreadyEnhanced", "Boolean");
                    xamlMember.Getter = get_29_Place_IsAlreadyEnhanced;
                    xamlMember.Setter = set_29_Place_IsAlreadyEnhanced;
                    break;
                case "Map.Controls.Flyout.IsFlyoutVisible":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.Flyout");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsFlyoutVisible", "Boolean");
                    xamlMember.Getter = get_30_Flyout_IsFlyoutVisible;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.Flyout.FlyoutTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.Flyout");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FlyoutTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_31_Flyout_FlyoutTemplate;
                    xamlMember.Setter = set_31_Flyout_FlyoutTemplate;
                    break;
                case "Map.Controls.DragPin.LocationToDrop":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LocationToDrop", "Map.MapControl.CustomLocation");
                    xamlMember.Getter = get_32_DragPin_LocationToDrop;
                    xamlMember.Setter = set_32_DragPin_LocationToDrop;
                    break;
                case "Map.Controls.DragPin.IsDragging":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsDragging", "Boolean");
                    xamlMember.Getter = get_33_DragPin_IsDragging;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.DragPin.InitialOffset":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "InitialOffset", "Windows.Foundation.Point");
                    xamlMember.Getter = get_34_DragPin_InitialOffset;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.DragPin.CurrentElementOffset":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CurrentElementOffset", "Windows.Foundation.Point");
                    xamlMember.Getter = get_35_DragPin_CurrentElementOffset;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.DragPin.DoDropAnimation":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DoDropAnimation", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_36_DragPin_DoDropAnimation;
                    xamlMember.Setter = set_36_DragPin_DoDropAnimation;
                    break;
                case "Map.Controls.DragPin.InitialPoint":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "InitialPoint", "Windows.Foundation.Point");
                    xamlMember.Getter = get_37_DragPin_InitialPoint;
                    xamlMember.Setter = set_37_DragPin_InitialPoint;
                    break;
                case "Map.Controls.DragPin.PrecisionPoint":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PrecisionPoint", "Windows.Foundation.Point");
                    xamlMember.Getter = get_38_DragPin_PrecisionPoint;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.DragPin.CurrentFrame":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CurrentFrame", "Windows.UI.Xaml.UIElement");
                    xamlMember.Getter = get_39_DragPin_CurrentFrame;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.DragPin.CurrentFrameIndex":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CurrentFrameIndex", "Int32");
                    xamlMember.Getter = get_40_DragPin_CurrentFrameIndex;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.DragPin.ChangeFrameIndex":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ChangeFrameIndex", "Int32");
                    xamlMember.Setter = set_41_DragPin_ChangeFrameIndex;
                    break;
                case "Map.Controls.FlyoutPane.PaneWidth":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FlyoutPane");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PaneWidth", "Map.Controls.FlyoutPaneWidth");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_42_FlyoutPane_PaneWidth;
                    xamlMember.Setter = set_42_FlyoutPane_PaneWidth;
                    break;
                case "Map.Controls.FlyoutPane.Header":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FlyoutPane");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Header", "String");
                    xamlMember.Getter = get_43_FlyoutPane_Header;
                    xamlMember.Setter = set_43_FlyoutPane_Header;
                    break;
                case "Map.Controls.FindInput.HasFocus":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FindInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "HasFocus", "Boolean");
                    xamlMember.Getter = get_44_FindInput_HasFocus;
                    xamlMember.Setter = set_44_FindInput_HasFocus;
                    break;
                case "Map.Controls.FindInput.FindFieldHasFocus":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FindInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FindFieldHasFocus", "Boolean");
                    xamlMember.Getter = get_45_FindInput_FindFieldHasFocus;
                    xamlMember.Setter = set_45_FindInput_FindFieldHasFocus;
                    break;
                case "Map.Controls.FindInput.ActivateOnKeyboardInput":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FindInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ActivateOnKeyboardInput", "Boolean");
                    xamlMember.Getter = get_46_FindInput_ActivateOnKeyboardInput;
                    xamlMember.Setter = set_46_FindInput_ActivateOnKeyboardInput;
                    break;
                case "Map.Controls.FindInput.FindQuery":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FindInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FindQuery", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_47_FindInput_FindQuery;
                    xamlMember.Setter = set_47_FindInput_FindQuery;
                    break;
                case "Map.Controls.FindInput.CategorySet":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FindInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CategorySet", "System.Collections.ObjectModel.ObservableCollection`1<DataTypes.MapSearch.NearbyCategory>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_48_FindInput_CategorySet;
                    xamlMember.Setter = set_48_FindInput_CategorySet;
                    break;
                case "Map.Controls.FindInput.Model":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FindInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Model", "DataTypes.AppPageModel");
                    xamlMember.Getter = get_49_FindInput_Model;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.FindInput.NearbyTitle":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FindInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "NearbyTitle", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_50_FindInput_NearbyTitle;
                    xamlMember.Setter = set_50_FindInput_NearbyTitle;
                    break;
                case "Map.Controls.FindInput.Location":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FindInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Location", "Bing.Maps.Location");
                    xamlMember.Getter = get_51_FindInput_Location;
                    xamlMember.Setter = set_51_FindInput_Location;
                    break;
                case "Map.Controls.FindInput.IsFindMode":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FindInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsFindMode", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_52_FindInput_IsFindMode;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.FindInput.IsNearbyMode":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FindInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsNearbyMode", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_53_FindInput_IsNearbyMode;
                    xamlMember.Setter = set_53_FindInput_IsNearbyMode;
                    break;
                case "DataTypes.MapSearch.NearbyCategory.Caption":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.NearbyCategory");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Caption", "String");
                    xamlMember.Getter = get_54_NearbyCategory_Caption;
                    xamlMember.Setter = set_54_NearbyCategory_Caption;
                    break;
                case "DataTypes.MapSearch.NearbyCategory.SearchTerm":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.NearbyCategory");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SearchTerm", "String");
                    xamlMember.Getter = get_55_NearbyCategory_SearchTerm;
                    xamlMember.Setter = set_55_NearbyCategory_SearchTerm;
                    break;
                case "DataTypes.MapSearch.NearbyCategory.AutomationName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.NearbyCategory");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AutomationName", "String");
                    xamlMember.Getter = get_56_NearbyCategory_AutomationName;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.MyLocationDragPin.LocationToDrop":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.MyLocationDragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LocationToDrop", "Map.MapControl.CustomLocation");
                    xamlMember.Getter = get_57_MyLocationDragPin_LocationToDrop;
                    xamlMember.Setter = set_57_MyLocationDragPin_LocationToDrop;
                    break;
                case "Map.Controls.MyLocationDragPin.IsDragging":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.MyLocationDragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsDragging", "Boolean");
                    xamlMember.Getter = get_58_MyLocationDragPin_IsDragging;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.MyLocationDragPin.InitialOffset":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.MyLocationDragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "InitialOffset", "Windows.Foundation.Point");
                    xamlMember.Getter = get_59_MyLocationDragPin_InitialOffset;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.MyLocationDragPin.CurrentElementOffset":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.MyLocationDragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CurrentElementOffset", "Windows.Foundation.Point");
                    xamlMember.Getter = get_60_MyLocationDragPin_CurrentElementOffset;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.MyLocationDragPin.InitialPoint":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.MyLocationDragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "InitialPoint", "Windows.Foundation.Point");
                    xamlMember.Getter = get_61_MyLocationDragPin_InitialPoint;
                    xamlMember.Setter = set_61_MyLocationDragPin_InitialPoint;
                    break;
                case "Map.Controls.MyLocationDragPin.PrecisionPoint":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.MyLocationDragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PrecisionPoint", "Windows.Foundation.Point");
                    xamlMember.Getter = get_62_MyLocationDragPin_PrecisionPoint;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.MyLocationDragPin.CurrentFrame":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.MyLocationDragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CurrentFrame", "Windows.UI.Xaml.UIElement");
                    xamlMember.Getter = get_63_MyLocationDragPin_CurrentFrame;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.MyLocationDragPin.CurrentFrameIndex":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.MyLocationDragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CurrentFrameIndex", "Int32");
                    xamlMember.Getter = get_64_MyLocationDragPin_CurrentFrameIndex;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.MyLocationDragPin.ChangeFrameIndex":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.MyLocationDragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ChangeFrameIndex", "Int32");
                    xamlMember.Setter = set_65_MyLocationDragPin_ChangeFrameIndex;
                    break;
                case "Map.Controls.MyLocationDragPin.CurrentName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.MyLocationDragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CurrentName", "String");
                    xamlMember.Getter = get_66_MyLocationDragPin_CurrentName;
                    xamlMember.Setter = set_66_MyLocationDragPin_CurrentName;
                    break;
                case "Map.Controls.MyLocationDragPin.IsAddressApproximate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.MyLocationDragPin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsAddressApproximate", "Boolean");
                    xamlMember.Getter = get_67_MyLocationDragPin_IsAddressApproximate;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.PinNoFlyout.ShowPin":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PinNoFlyout");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowPin", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_68_PinNoFlyout_ShowPin;
                    xamlMember.Setter = set_68_PinNoFlyout_ShowPin;
                    break;
                case "Map.Controls.PinNoFlyout.PinFaceTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PinNoFlyout");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PinFaceTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_69_PinNoFlyout_PinFaceTemplate;
                    xamlMember.Setter = set_69_PinNoFlyout_PinFaceTemplate;
                    break;
                case "Map.Controls.DisambiguationList.DisambiguationSource":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DisambiguationList");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DisambiguationSource", "System.Collections.ObjectModel.ObservableCollection`1<Utils.Place>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_70_DisambiguationList_DisambiguationSource;
                    xamlMember.Setter = set_70_DisambiguationList_DisambiguationSource;
                    break;
                case "Map.Controls.DisambiguationList.IsLocationOnlyDisambig":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DisambiguationList");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsLocationOnlyDisambig", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_71_DisambiguationList_IsLocationOnlyDisambig;
                    xamlMember.Setter = set_71_DisambiguationList_IsLocationOnlyDisambig;
                    break;
                case "Map.Controls.PinWithFlag.PinFaceTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PinWithFlag");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PinFaceTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_72_PinWithFlag_PinFaceTemplate;
                    xamlMember.Setter = set_72_PinWithFlag_PinFaceTemplate;
                    break;
                case "Map.Controls.PinWithFlag.ShowPin":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PinWithFlag");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowPin", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_73_PinWithFlag_ShowPin;
                    xamlMember.Setter = set_73_PinWithFlag_ShowPin;
                    break;
                case "Map.Controls.PinWithFlyout.IsFlyoutVisible":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PinWithFlyout");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsFlyoutVisible", "Boolean");
                    xamlMember.Getter = get_74_PinWithFlyout_IsFlyoutVisible;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.PinWithFlyout.PinFaceTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PinWithFlyout");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PinFaceTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_75_PinWithFlyout_PinFaceTemplate;
                    xamlMember.Setter = set_75_PinWithFlyout_PinFaceTemplate;
                    break;
                case "Map.Controls.PinWithFlyout.PinType":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PinWithFlyout");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PinType", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_76_PinWithFlyout_PinType;
                    xamlMember.Setter = set_76_PinWithFlyout_PinType;
                    break;
                case "Map.Controls.PinWithFlyout.FavoriteColor":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PinWithFlyout");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FavoriteColor", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_77_PinWithFlyout_FavoriteColor;
                    xamlMember.Setter = set_77_PinWithFlyout_FavoriteColor;
                    break;
                case "Map.Controls.PinWithFlyout.PoiNormalColor":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PinWithFlyout");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PoiNormalColor", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_78_PinWithFlyout_PoiNormalColor;
                    xamlMember.Setter = set_78_PinWithFlyout_PoiNormalColor;
                    break;
                case "Map.Controls.PinWithFlyout.IsFavorite":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PinWithFlyout");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsFavorite", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_79_PinWithFlyout_IsFavorite;
                    xamlMember.Setter = set_79_PinWithFlyout_IsFavorite;
                    break;
                case "Map.Controls.PinWithFlyout.LandmarkTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PinWithFlyout");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LandmarkTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_80_PinWithFlyout_LandmarkTemplate;
                    xamlMember.Setter = set_80_PinWithFlyout_LandmarkTemplate;
                    break;
                case "Map.Controls.DirectionsInput.Origin":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DirectionsInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Origin", "DataTypes.Directions.RouteLocation");
                    xamlMember.Getter = get_81_DirectionsInput_Origin;
                    xamlMember.Setter = set_81_DirectionsInput_Origin;
                    break;
                case "Map.Controls.DirectionsInput.Destination":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DirectionsInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Destination", "DataTypes.Directions.RouteLocation");
                    xamlMember.Getter = get_82_DirectionsInput_Destination;
                    xamlMember.Setter = set_82_DirectionsInput_Destination;
                    break;
                case "Map.Controls.DirectionsInput.LocationAvailable":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DirectionsInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LocationAvailable", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_83_DirectionsInput_LocationAvailable;
                    xamlMember.Setter = set_83_DirectionsInput_LocationAvailable;
                    break;
                case "Map.Controls.DirectionsInput.LocationAccurate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DirectionsInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LocationAccurate", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_84_DirectionsInput_LocationAccurate;
                    xamlMember.Setter = set_84_DirectionsInput_LocationAccurate;
                    break;
                case "Map.Controls.DirectionsInput.DirectionsClick":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DirectionsInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DirectionsClick", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_85_DirectionsInput_DirectionsClick;
                    xamlMember.Setter = set_85_DirectionsInput_DirectionsClick;
                    break;
                case "Map.Controls.DirectionsInput.HasFocus":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DirectionsInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "HasFocus", "Boolean");
                    xamlMember.Getter = get_86_DirectionsInput_HasFocus;
                    xamlMember.Setter = set_86_DirectionsInput_HasFocus;
                    break;
                case "Map.Controls.DirectionsInput.OriginHasFocus":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DirectionsInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "OriginHasFocus", "Boolean");
                    xamlMember.Getter = get_87_DirectionsInput_OriginHasFocus;
                    xamlMember.Setter = set_87_DirectionsInput_OriginHasFocus;
                    break;
                case "Map.Controls.DirectionsInput.DestinationHasFocus":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DirectionsInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DestinationHasFocus", "Boolean");
                    xamlMember.Getter = get_88_DirectionsInput_DestinationHasFocus;
                    xamlMember.Setter = set_88_DirectionsInput_DestinationHasFocus;
                    break;
                case "Map.Controls.DirectionsInput.ShowOriginWatermark":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DirectionsInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowOriginWatermark", "Boolean");
                    xamlMember.Getter = get_89_DirectionsInput_ShowOriginWatermark;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.DirectionsInput.ShowDestinationWatermark":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DirectionsInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowDestinationWatermark", "Boolean");
                    xamlMember.Getter = get_90_DirectionsInput_ShowDestinationWatermark;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.DirectionsInput.ShowOriginCurLocButton":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DirectionsInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowOriginCurLocButton", "Boolean");
                    xamlMember.Getter = get_91_DirectionsInput_ShowOriginCurLocButton;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.DirectionsInput.ShowDestinationCurLocButton":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.DirectionsInput");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowDestinationCurLocButton", "Boolean");
                    xamlMember.Getter = get_92_DirectionsInput_ShowDestinationCurLocButton;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.ResultSurface.ResultBackStackSource":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ResultBackStackSource", "Utils.ObservableStack`1<DataTypes.IResultCollection>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_93_ResultSurface_ResultBackStackSource;
                    xamlMember.Setter = set_93_ResultSurface_ResultBackStackSource;
                    break;
                case "Map.Controls.ResultSurface.FilterVisibility":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FilterVisibility", "Windows.UI.Xaml.Visibility");
                    xamlMember.Getter = get_94_ResultSurface_FilterVisibility;
                    xamlMember.Setter = set_94_ResultSurface_FilterVisibility;
                    break;
                case "Map.Controls.ResultSurface.ResultForwardStackSource":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ResultForwardStackSource", "Utils.ObservableStack`1<DataTypes.IResultCollection>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_95_ResultSurface_ResultForwardStackSource;
                    xamlMember.Setter = set_95_ResultSurface_ResultForwardStackSource;
                    break;
                case "Map.Controls.ResultSurface.CurrentResults":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CurrentResults", "Map.Model.ResultCollection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_96_ResultSurface_CurrentResults;
                    xamlMember.Setter = set_96_ResultSurface_CurrentResults;
                    break;
                case "Map.Controls.ResultSurface.CurrentResult":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CurrentResult", "Map.Model.ResultCollection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_97_ResultSurface_CurrentResult;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.ResultSurface.SelectedPlace":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SelectedPlace", "Utils.Place");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_98_ResultSurface_SelectedPlace;
                    xamlMember.Setter = set_98_ResultSurface_SelectedPlace;
                    break;
                case "Map.Controls.ResultSurface.SelectedPlaceName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SelectedPlaceName", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_99_ResultSurface_SelectedPlaceName;
                    xamlMember.Setter = set_99_ResultSurface_SelectedPlaceName;
                    break;
                case "Map.Controls.ResultSurface.IsCollapsed":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsCollapsed", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_100_ResultSurface_IsCollapsed;
                    xamlMember.Setter = set_100_ResultSurface_IsCollapsed;
                    break;
                case "Map.Controls.ResultSurface.IsShowingPlaceDetail":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsShowingPlaceDetail", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_101_ResultSurface_IsShowingPlaceDetail;
                    xamlMember.Setter = set_101_ResultSurface_IsShowingPlaceDetail;
                    break;
                case "Map.Controls.ResultSurface.IsShowingNearbyFilters":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsShowingNearbyFilters", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_102_ResultSurface_IsShowingNearbyFilters;
                    xamlMember.Setter = set_102_ResultSurface_IsShowingNearbyFilters;
                    break;
                case "Map.Controls.ResultSurface.IsTuneSuggestsMode":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsTuneSuggestsMode", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_103_ResultSurface_IsTuneSuggestsMode;
                    xamlMember.Setter = set_103_ResultSurface_IsTuneSuggestsMode;
                    break;
                case "Map.Controls.ResultSurface.ShowRefineSuggestButton":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowRefineSuggestButton", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_104_ResultSurface_ShowRefineSuggestButton;
                    xamlMember.Setter = set_104_ResultSurface_ShowRefineSuggestButton;
                    break;
                case "Map.Controls.ResultSurface.DetailTemplateSelector":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DetailTemplateSelector", "Windows.UI.Xaml.Controls.DataTemplateSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_105_ResultSurface_DetailTemplateSelector;
                    xamlMember.Setter = set_105_ResultSurface_DetailTemplateSelector;
                    break;
                case "Map.Controls.ResultSurface.ButtonTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ButtonTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_106_ResultSurface_ButtonTemplate;
                    xamlMember.Setter = set_106_ResultSurface_ButtonTemplate;
                    break;
                case "Map.Controls.ResultSurface.ItemTemplateSelector":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ItemTemplateSelector", "Windows.UI.Xaml.Controls.DataTemplateSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_107_ResultSurface_ItemTemplateSelector;
                    xamlMember.Setter = set_107_ResultSurface_ItemTemplateSelector;
                    break;
                case "Map.Controls.ResultSurface.PlaceDetailTemplateSelector":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PlaceDetailTemplateSelector", "Windows.UI.Xaml.Controls.DataTemplateSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_108_ResultSurface_PlaceDetailTemplateSelector;
                    xamlMember.Setter = set_108_ResultSurface_PlaceDetailTemplateSelector;
                    break;
                case "Map.Controls.ResultSurface.CommandSet":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CommandSet", "System.Collections.ObjectModel.ObservableCollection`1<System.Windows.Input.ICommand>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_109_ResultSurface_CommandSet;
                    xamlMember.Setter = set_109_ResultSurface_CommandSet;
                    break;
                case "Map.Controls.ResultSurface.IsHideResults":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsHideResults", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_110_ResultSurface_IsHideResults;
                    xamlMember.Setter = set_110_ResultSurface_IsHideResults;
                    break;
                case "Map.Controls.ResultSurface.DetailChild":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DetailChild", "Windows.UI.Xaml.UIElement");
                    xamlMember.Getter = get_111_ResultSurface_DetailChild;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.ResultSurface.CurrentName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CurrentName", "String");
                    xamlMember.Getter = get_112_ResultSurface_CurrentName;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.ResultSurface.ShowPlaceDetails":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowPlaceDetails", "Boolean");
                    xamlMember.Getter = get_113_ResultSurface_ShowPlaceDetails;
                    xamlMember.Setter = set_113_ResultSurface_ShowPlaceDetails;
                    break;
                case "Map.Controls.ResultSurface.CurrentDetailsPlace":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurface");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CurrentDetailsPlace", "Utils.Place");
                    xamlMember.Getter = get_114_ResultSurface_CurrentDetailsPlace;
                    xamlMember.Setter = set_114_ResultSurface_CurrentDetailsPlace;
                    break;
                case "Map.PassiveErrorMessage.IsRedColor":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.PassiveErrorMessage");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsRedColor", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_115_PassiveErrorMessage_IsRedColor;
                    xamlMember.Setter = set_115_PassiveErrorMessage_IsRedColor;
                    break;
                case "Map.PassiveErrorMessage.Error":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.PassiveErrorMessage");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Error", "Utils.ErrorEvent");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_116_PassiveErrorMessage_Error;
                    xamlMember.Setter = set_116_PassiveErrorMessage_Error;
                    break;
                case "Map.FavoritesInputPanel.ShowCurLocButton":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.FavoritesInputPanel");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowCurLocButton", "Boolean");
                    xamlMember.Getter = get_117_FavoritesInputPanel_ShowCurLocButton;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.FavoritesInputPanel.ShowName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.FavoritesInputPanel");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowName", "Boolean");
                    xamlMember.Getter = get_118_FavoritesInputPanel_ShowName;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.FavoritesInputPanel.ShowAddressInput":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.FavoritesInputPanel");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowAddressInput", "Boolean");
                    xamlMember.Getter = get_119_FavoritesInputPanel_ShowAddressInput;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.FavoriteTileTemplateSelector.PlacesTileTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FavoriteTileTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PlacesTileTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_120_FavoriteTileTemplateSelector_PlacesTileTemplate;
                    xamlMember.Setter = set_120_FavoriteTileTemplateSelector_PlacesTileTemplate;
                    break;
                case "Map.Controls.FavoriteTileTemplateSelector.RoutesTileTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FavoriteTileTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "RoutesTileTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_121_FavoriteTileTemplateSelector_RoutesTileTemplate;
                    xamlMember.Setter = set_121_FavoriteTileTemplateSelector_RoutesTileTemplate;
                    break;
                case "Map.Controls.FavoriteTileTemplateSelector.AddTileTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FavoriteTileTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AddTileTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_122_FavoriteTileTemplateSelector_AddTileTemplate;
                    xamlMember.Setter = set_122_FavoriteTileTemplateSelector_AddTileTemplate;
                    break;
                case "Map.Controls.FavoriteTileTemplateSelector.HomeTileTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FavoriteTileTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "HomeTileTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_123_FavoriteTileTemplateSelector_HomeTileTemplate;
                    xamlMember.Setter = set_123_FavoriteTileTemplateSelector_HomeTileTemplate;
                    break;
                case "Map.Controls.OpenCloseWithTransition.Child":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.OpenCloseWithTransition");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Child", "Windows.UI.Xaml.FrameworkElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_124_OpenCloseWithTransition_Child;
                    xamlMember.Setter = set_124_OpenCloseWithTransition_Child;
                    break;
                case "Map.Controls.OpenCloseWithTransition.TransitionKind":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.OpenCloseWithTransition");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TransitionKind", "Map.Controls.OpenCloseTransitionKind");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_125_OpenCloseWithTransition_TransitionKind;
                    xamlMember.Setter = set_125_OpenCloseWithTransition_TransitionKind;
                    break;
                case "Map.Controls.OpenCloseWithTransition.IsOpen":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.OpenCloseWithTransition");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsOpen", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_126_OpenCloseWithTransition_IsOpen;
                    xamlMember.Setter = set_126_OpenCloseWithTransition_IsOpen;
                    break;
                case "Map.Controls.OpenCloseWithTransition.CurrentChild":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.OpenCloseWithTransition");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CurrentChild", "Windows.UI.Xaml.FrameworkElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_127_OpenCloseWithTransition_CurrentChild;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Feedback.FeedbackAddressTypeTemplateSelector.USAddressTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Feedback.FeedbackAddressTypeTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "USAddressTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_128_FeedbackAddressTypeTemplateSelector_USAddressTemplate;
                    xamlMember.Setter = set_128_FeedbackAddressTypeTemplateSelector_USAddressTemplate;
                    break;
                case "Map.Feedback.FeedbackTypeTemplateSelector.BusinessDetailsFeedbackTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Feedback.FeedbackTypeTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "BusinessDetailsFeedbackTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_129_FeedbackTypeTemplateSelector_BusinessDetailsFeedbackTemplate;
                    xamlMember.Setter = set_129_FeedbackTypeTemplateSelector_BusinessDetailsFeedbackTemplate;
                    break;
                case "Map.Feedback.FeedbackTypeTemplateSelector.VenueItemDetailsFeedbackTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Feedback.FeedbackTypeTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "VenueItemDetailsFeedbackTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_130_FeedbackTypeTemplateSelector_VenueItemDetailsFeedbackTemplate;
                    xamlMember.Setter = set_130_FeedbackTypeTemplateSelector_VenueItemDetailsFeedbackTemplate;
                    break;
                case "Map.Feedback.FeedbackTypeTemplateSelector.SearchResultsFeedbackTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Feedback.FeedbackTypeTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SearchResultsFeedbackTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_131_FeedbackTypeTemplateSelector_SearchResultsFeedbackTemplate;
                    xamlMember.Setter = set_131_FeedbackTypeTemplateSelector_SearchResultsFeedbackTemplate;
                    break;
                case "Map.Feedback.FeedbackTypeTemplateSelector.DirectionsFeedbackTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Feedback.FeedbackTypeTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DirectionsFeedbackTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_132_FeedbackTypeTemplateSelector_DirectionsFeedbackTemplate;
                    xamlMember.Setter = set_132_FeedbackTypeTemplateSelector_DirectionsFeedbackTemplate;
                    break;
                case "Map.Feedback.FeedbackTypeTemplateSelector.BaseMapFeedbackTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Feedback.FeedbackTypeTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "BaseMapFeedbackTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_133_FeedbackTypeTemplateSelector_BaseMapFeedbackTemplate;
                    xamlMember.Setter = set_133_FeedbackTypeTemplateSelector_BaseMapFeedbackTemplate;
                    break;
                case "Map.Feedback.FeedbackTypeTemplateSelector.MyLocationFeedbackTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Feedback.FeedbackTypeTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "MyLocationFeedbackTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_134_FeedbackTypeTemplateSelector_MyLocationFeedbackTemplate;
                    xamlMember.Setter = set_134_FeedbackTypeTemplateSelector_MyLocationFeedbackTemplate;
                    break;
                case "Map.FeedbackMapContainer.PinnedItem":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.FeedbackMapContainer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PinnedItem", "Utils.Place");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_135_FeedbackMapContainer_PinnedItem;
                    xamlMember.Setter = set_135_FeedbackMapContainer_PinnedItem;
                    break;
                case "Map.FeedbackMapContainer.ZoomLevel":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.FeedbackMapContainer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ZoomLevel", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_136_FeedbackMapContainer_ZoomLevel;
                    xamlMember.Setter = set_136_FeedbackMapContainer_ZoomLevel;
                    break;
                case "Map.FeedbackMapContainer.CenterLocation":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.FeedbackMapContainer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CenterLocation", "Bing.Maps.Location");
                    xamlMember.Getter = get_137_FeedbackMapContainer_CenterLocation;
                    xamlMember.Setter = set_137_FeedbackMapContainer_CenterLocation;
                    break;
                case "Map.RotationControl.RotationAngle":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.RotationControl");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "RotationAngle", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_138_RotationControl_RotationAngle;
                    xamlMember.Setter = set_138_RotationControl_RotationAngle;
                    break;
                case "Map.Nearby.NearbyFiltersPanel.NearbyTitle":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Nearby.NearbyFiltersPanel");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "NearbyTitle", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_139_NearbyFiltersPanel_NearbyTitle;
                    xamlMember.Setter = set_139_NearbyFiltersPanel_NearbyTitle;
                    break;
                case "Map.Nearby.NearbyFiltersPanel.IsOpenNowEnabled":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Nearby.NearbyFiltersPanel");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsOpenNowEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_140_NearbyFiltersPanel_IsOpenNowEnabled;
                    xamlMember.Setter = set_140_NearbyFiltersPanel_IsOpenNowEnabled;
                    break;
                case "Map.Nearby.NearbyFiltersPanel.IsSortByEnabled":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Nearby.NearbyFiltersPanel");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsSortByEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_141_NearbyFiltersPanel_IsSortByEnabled;
                    xamlMember.Setter = set_141_NearbyFiltersPanel_IsSortByEnabled;
                    break;
                case "Map.Nearby.NearbyFiltersPanel.CategoryFiltersTitle":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Nearby.NearbyFiltersPanel");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CategoryFiltersTitle", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_142_NearbyFiltersPanel_CategoryFiltersTitle;
                    xamlMember.Setter = set_142_NearbyFiltersPanel_CategoryFiltersTitle;
                    break;
                case "Map.BingLogo.LogoStyle":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.BingLogo");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LogoStyle", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_143_BingLogo_LogoStyle;
                    xamlMember.Setter = set_143_BingLogo_LogoStyle;
                    break;
                case "Map.BingLogo.LogoBrush":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.BingLogo");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LogoBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_144_BingLogo_LogoBrush;
                    xamlMember.Setter = set_144_BingLogo_LogoBrush;
                    break;
                case "Map.Print.PrintContactResults.HeaderSize":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Print.PrintContactResults");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "HeaderSize", "Windows.Foundation.Size");
                    xamlMember.Getter = get_145_PrintContactResults_HeaderSize;
                    xamlMember.Setter = set_145_PrintContactResults_HeaderSize;
                    break;
                case "Map.Print.PrintContactResults.PageMargin":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Print.PrintContactResults");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PageMargin", "Windows.UI.Xaml.Thickness");
                    xamlMember.Getter = get_146_PrintContactResults_PageMargin;
                    xamlMember.Setter = set_146_PrintContactResults_PageMargin;
                    break;
                case "Map.Print.PrintDirectionDetails.FooterSize":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Print.PrintDirectionDetails");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FooterSize", "Windows.Foundation.Size");
                    xamlMember.Getter = get_147_PrintDirectionDetails_FooterSize;
                    xamlMember.Setter = set_147_PrintDirectionDetails_FooterSize;
                    break;
                case "Map.Print.PrintDirectionDetails.HeaderSize":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Print.PrintDirectionDetails");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "HeaderSize", "Windows.Foundation.Size");
                    xamlMember.Getter = get_148_PrintDirectionDetails_HeaderSize;
                    xamlMember.Setter = set_148_PrintDirectionDetails_HeaderSize;
                    break;
                case "Map.Print.PrintDirectionDetails.PageMargin":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Print.PrintDirectionDetails");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PageMargin", "Windows.UI.Xaml.Thickness");
                    xamlMember.Getter = get_149_PrintDirectionDetails_PageMargin;
                    xamlMember.Setter = set_149_PrintDirectionDetails_PageMargin;
                    break;
                case "Map.Print.PrintDirectionDetails.PrintItemTemplateSelector":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Print.PrintDirectionDetails");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PrintItemTemplateSelector", "Windows.UI.Xaml.Controls.DataTemplateSelector");
                    xamlMember.Getter = get_150_PrintDirectionDetails_PrintItemTemplateSelector;
                    xamlMember.Setter = set_150_PrintDirectionDetails_PrintItemTemplateSelector;
                    break;
                case "Map.Controls.PrintRatings.PrintRating":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PrintRatings");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PrintRating", "Double");
                    xamlMember.Getter = get_151_PrintRatings_PrintRating;
                    xamlMember.Setter = set_151_PrintRatings_PrintRating;
                    break;
                case "Map.Print.PrintSearchDetails.SelectedImage":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Print.PrintSearchDetails");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SelectedImage", "String");
                    xamlMember.Getter = get_152_PrintSearchDetails_SelectedImage;
                    xamlMember.Setter = set_152_PrintSearchDetails_SelectedImage;
                    break;
                case "Map.Print.PrintSearchDetails.EnhancedPart":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Print.PrintSearchDetails");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "EnhancedPart", "DataTypes.MapSearch.EventDetailsData");
                    xamlMember.Getter = get_153_PrintSearchDetails_EnhancedPart;
                    xamlMember.Setter = set_153_PrintSearchDetails_EnhancedPart;
                    break;
                case "Map.Print.PrintSearchDetails.CustomPinLocation":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Print.PrintSearchDetails");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CustomPinLocation", "Map.MapControl.CustomLocation");
                    xamlMember.Getter = get_154_PrintSearchDetails_CustomPinLocation;
                    xamlMember.Setter = set_154_PrintSearchDetails_CustomPinLocation;
                    break;
                case "Map.Print.PrintSearchDetails.FavoritesItemLocation":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Print.PrintSearchDetails");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FavoritesItemLocation", "DataTypes.MapSearch.LocationData");
                    xamlMember.Getter = get_155_PrintSearchDetails_FavoritesItemLocation;
                    xamlMember.Setter = set_155_PrintSearchDetails_FavoritesItemLocation;
                    break;
                case "Map.Print.PrintSearchDetails.SearchItem":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Print.PrintSearchDetails");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SearchItem", "DataTypes.MapSearch.BusinessData");
                    xamlMember.Getter = get_156_PrintSearchDetails_SearchItem;
                    xamlMember.Setter = set_156_PrintSearchDetails_SearchItem;
                    break;
                case "Map.Print.PrintSearchDetails.ContactItem":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Print.PrintSearchDetails");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ContactItem", "Map.Contacts.ContactPlace");
                    xamlMember.Getter = get_157_PrintSearchDetails_ContactItem;
                    xamlMember.Setter = set_157_PrintSearchDetails_ContactItem;
                    break;
                case "DataTypes.MapSearch.LocationData.Notes":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.LocationData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Notes", "DataTypes.MapSearch.Annotations");
                    xamlMember.Getter = get_158_LocationData_Notes;
                    xamlMember.Setter = set_158_LocationData_Notes;
                    break;
                case "DataTypes.MapSearch.LocationData.Kind":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.LocationData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Kind", "Utils.PlaceType");
                    xamlMember.Getter = get_159_LocationData_Kind;
                    xamlMember.SetIsReadOnly();
                    break;
                case "DataTypes.MapSearch.LocationData.Boundary":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.LocationData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Boundary", "DataTypes.BoundBox");
                    xamlMember.Getter = get_160_LocationData_Boundary;
                    xamlMember.Setter = set_160_LocationData_Boundary;
                    break;
                case "DataTypes.MapSearch.LocationData.EntityId":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.LocationData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "EntityId", "String");
                    xamlMember.Getter = get_161_LocationData_EntityId;
                    xamlMember.Setter = set_161_LocationData_EntityId;
                    break;
                case "DataTypes.MapSearch.LocationData.SingleLineAddress":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.LocationData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SingleLineAddress", "String");
                    xamlMember.Getter = get_162_LocationData_SingleLineAddress;
                    xamlMember.Setter = set_162_LocationData_SingleLineAddress;
                    break;
                case "DataTypes.MapSearch.LocationData.MultiLineAddress":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.LocationData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "MultiLineAddress", "System.Collections.Generic.List`1<String>");
                    xamlMember.Getter = get_163_LocationData_MultiLineAddress;
                    xamlMember.Setter = set_163_LocationData_MultiLineAddress;
                    break;
                case "DataTypes.MapSearch.LocationData.NearbyAttractions":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.LocationData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "NearbyAttractions", "System.Collections.Generic.List`1<DataTypes.MapSearch.NearbyAttractionsData>");
                    xamlMember.Getter = get_164_LocationData_NearbyAttractions;
                    xamlMember.Setter = set_164_LocationData_NearbyAttractions;
                    break;
                case "Map.Contacts.ContactPlace.ContactName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Contacts.ContactPlace");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ContactName", "String");
                    xamlMember.Getter = get_165_ContactPlace_ContactName;
                    xamlMember.Setter = set_165_ContactPlace_ContactName;
                    break;
                case "Map.Contacts.ContactPlace.FirstName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Contacts.ContactPlace");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FirstName", "String");
                    xamlMember.Getter = get_166_ContactPlace_FirstName;
                    xamlMember.Setter = set_166_ContactPlace_FirstName;
                    break;
                case "Map.Contacts.ContactPlace.LastName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Contacts.ContactPlace");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LastName", "String");
                    xamlMember.Getter = get_167_ContactPlace_LastName;
                    xamlMember.Setter = set_167_ContactPlace_LastName;
                    break;
                case "Map.Contacts.ContactPlace.ContactImage":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Contacts.ContactPlace");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ContactImage", "Windows.UI.Xaml.Media.Imaging.BitmapImage");
                    xamlMember.Getter = get_168_ContactPlace_ContactImage;
                    xamlMember.Setter = set_168_ContactPlace_ContactImage;
                    break;
                case "Map.Contacts.ContactPlace.OriginalAddressString":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Contacts.ContactPlace");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "OriginalAddressString", "String");
                    xamlMember.Getter = get_169_ContactPlace_OriginalAddressString;
                    xamlMember.Setter = set_169_ContactPlace_OriginalAddressString;
                    break;
                case "Map.Contacts.ContactPlace.AddressType":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Contacts.ContactPlace");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AddressType", "Map.Contacts.ContactPlace.ContactAddressType");
                    xamlMember.Getter = get_170_ContactPlace_AddressType;
                    xamlMember.Setter = set_170_ContactPlace_AddressType;
                    break;
                case "Map.Contacts.ContactPlace.SingleLineAddress":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Contacts.ContactPlace");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SingleLineAddress", "String");
                    xamlMember.Getter = get_171_ContactPlace_SingleLineAddress;
                    xamlMember.Setter = set_171_ContactPlace_SingleLineAddress;
                    break;
                case "Map.Contacts.ContactPlace.MultiLineAddress":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Contacts.ContactPlace");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "MultiLineAddress", "System.Collections.Generic.List`1<String>");
                    xamlMember.Getter = get_172_ContactPlace_MultiLineAddress;
                    xamlMember.Setter = set_172_ContactPlace_MultiLineAddress;
                    break;
                case "Map.Contacts.ContactPlace.Boundary":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Contacts.ContactPlace");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Boundary", "DataTypes.BoundBox");
                    xamlMember.Getter = get_173_ContactPlace_Boundary;
                    xamlMember.Setter = set_173_ContactPlace_Boundary;
                    break;
                case "Map.Contacts.ContactPlace.DetailsCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Contacts.ContactPlace");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DetailsCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_174_ContactPlace_DetailsCommand;
                    xamlMember.Setter = set_174_ContactPlace_DetailsCommand;
                    break;
                case "Map.Print.PrintSearchResults.HeaderSize":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Print.PrintSearchResults");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "HeaderSize", "Windows.Foundation.Size");
                    xamlMember.Getter = get_175_PrintSearchResults_HeaderSize;
                    xamlMember.Setter = set_175_PrintSearchResults_HeaderSize;
                    break;
                case "Map.Print.PrintSearchResults.PageMargin":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Print.PrintSearchResults");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PageMargin", "Windows.UI.Xaml.Thickness");
                    xamlMember.Getter = get_176_PrintSearchResults_PageMargin;
                    xamlMember.Setter = set_176_PrintSearchResults_PageMargin;
                    break;
                case "Map.AppSettingsFeedback.HasFocus":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.AppSettingsFeedback");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "HasFocus", "Boolean");
                    xamlMember.Getter = get_177_AppSettingsFeedback_HasFocus;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.AppSettingsOptions.ShowClearHistoryConfirmation":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.AppSettingsOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowClearHistoryConfirmation", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_178_AppSettingsOptions_ShowClearHistoryConfirmation;
                    xamlMember.Setter = set_178_AppSettingsOptions_ShowClearHistoryConfirmation;
                    break;
                case "Map.AppSettingsOptions.ShowClearLocationHistoryConfirmation":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.AppSettingsOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowClearLocationHistoryConfirmation", "Boolean");
                    xamlMember.Getter = get_179_AppSettingsOptions_ShowClearLocationHistoryConfirmation;
                    xamlMember.Setter = set_179_AppSettingsOptions_ShowClearLocationHistoryConfirmation;
                    break;
                case "Map.Controls.FeedbackMapPlaceTemplateSelector.TeardropPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FeedbackMapPlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TeardropPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_180_FeedbackMapPlaceTemplateSelector_TeardropPinTemplate;
                    xamlMember.Setter = set_180_FeedbackMapPlaceTemplateSelector_TeardropPinTemplate;
                    break;
                case "Map.Controls.FilterItemTemplateSelector.DirectionsFilterItemTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FilterItemTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DirectionsFilterItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_181_FilterItemTemplateSelector_DirectionsFilterItemTemplate;
                    xamlMember.Setter = set_181_FilterItemTemplateSelector_DirectionsFilterItemTemplate;
                    break;
                case "Map.Controls.FilterItemTemplateSelector.VenueFilterItemTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FilterItemTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "VenueFilterItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_182_FilterItemTemplateSelector_VenueFilterItemTemplate;
                    xamlMember.Setter = set_182_FilterItemTemplateSelector_VenueFilterItemTemplate;
                    break;
                case "Map.Controls.FilterItemTemplateSelector.TransitDirectionsFilterItemTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FilterItemTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TransitDirectionsFilterItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_183_FilterItemTemplateSelector_TransitDirectionsFilterItemTemplate;
                    xamlMember.Setter = set_183_FilterItemTemplateSelector_TransitDirectionsFilterItemTemplate;
                    break;
                case "Map.Controls.FavoriteIconButton.IsFavoritePlace":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.FavoriteIconButton");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsFavoritePlace", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_184_FavoriteIconButton_IsFavoritePlace;
                    xamlMember.Setter = set_184_FavoriteIconButton_IsFavoritePlace;
                    break;
                case "Map.Controls.ResultSurfaceTemplateSelector.BackButtonTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.ResultSurfaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "BackButtonTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_185_ResultSurfaceTemplateSelector_BackButtonTemplate;
                    xamlMember.Setter = set_185_ResultSurfaceTemplateSelector_BackButtonTemplate;
                    break;
                case "Map.Controls.LandmarkTemplateSelector.BusinessLandmarkTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.LandmarkTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "BusinessLandmarkTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_186_LandmarkTemplateSelector_BusinessLandmarkTemplate;
                    xamlMember.Setter = set_186_LandmarkTemplateSelector_BusinessLandmarkTemplate;
                    break;
                case "Map.Controls.LandmarkTemplateSelector.LocationLandmarkTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.LandmarkTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LocationLandmarkTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_187_LandmarkTemplateSelector_LocationLandmarkTemplate;
                    xamlMember.Setter = set_187_LandmarkTemplateSelector_LocationLandmarkTemplate;
                    break;
                case "Map.Controls.LandmarkTemplateSelector.CustomLocationLandmarkTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.LandmarkTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CustomLocationLandmarkTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_188_LandmarkTemplateSelector_CustomLocationLandmarkTemplate;
                    xamlMember.Setter = set_188_LandmarkTemplateSelector_CustomLocationLandmarkTemplate;
                    break;
                case "Map.Controls.LandmarkTemplateSelector.HomeLandmarkTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.LandmarkTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "HomeLandmarkTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_189_LandmarkTemplateSelector_HomeLandmarkTemplate;
                    xamlMember.Setter = set_189_LandmarkTemplateSelector_HomeLandmarkTemplate;
                    break;
                case "Map.Controls.LandmarkTemplateSelector.RouteLandmarkTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.LandmarkTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "RouteLandmarkTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_190_LandmarkTemplateSelector_RouteLandmarkTemplate;
                    xamlMember.Setter = set_190_LandmarkTemplateSelector_RouteLandmarkTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.LocationPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LocationPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_191_PlaceTemplateSelector_LocationPinTemplate;
                    xamlMember.Setter = set_191_PlaceTemplateSelector_LocationPinTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.BusinessPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "BusinessPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_192_PlaceTemplateSelector_BusinessPinTemplate;
                    xamlMember.Setter = set_192_PlaceTemplateSelector_BusinessPinTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.VenueItemPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "VenueItemPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_193_PlaceTemplateSelector_VenueItemPinTemplate;
                    xamlMember.Setter = set_193_PlaceTemplateSelector_VenueItemPinTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.CustomPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CustomPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_194_PlaceTemplateSelector_CustomPinTemplate;
                    xamlMember.Setter = set_194_PlaceTemplateSelector_CustomPinTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.TrafficIncidentPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TrafficIncidentPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_195_PlaceTemplateSelector_TrafficIncidentPinTemplate;
                    xamlMember.Setter = set_195_PlaceTemplateSelector_TrafficIncidentPinTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.TransitLandmarkPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TransitLandmarkPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_196_PlaceTemplateSelector_TransitLandmarkPinTemplate;
                    xamlMember.Setter = set_196_PlaceTemplateSelector_TransitLandmarkPinTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.ContactPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ContactPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_197_PlaceTemplateSelector_ContactPinTemplate;
                    xamlMember.Setter = set_197_PlaceTemplateSelector_ContactPinTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.PushpinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PushpinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_198_PlaceTemplateSelector_PushpinTemplate;
                    xamlMember.Setter = set_198_PlaceTemplateSelector_PushpinTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.DirectionPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DirectionPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_199_PlaceTemplateSelector_DirectionPinTemplate;
                    xamlMember.Setter = set_199_PlaceTemplateSelector_DirectionPinTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.DrivingPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DrivingPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_200_PlaceTemplateSelector_DrivingPinTemplate;
                    xamlMember.Setter = set_200_PlaceTemplateSelector_DrivingPinTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.DisambiguationPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DisambiguationPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_201_PlaceTemplateSelector_DisambiguationPinTemplate;
                    xamlMember.Setter = set_201_PlaceTemplateSelector_DisambiguationPinTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.VenueSummaryTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "VenueSummaryTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_202_PlaceTemplateSelector_VenueSummaryTemplate;
                    xamlMember.Setter = set_202_PlaceTemplateSelector_VenueSummaryTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.SummaryDrivingPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SummaryDrivingPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_203_PlaceTemplateSelector_SummaryDrivingPinTemplate;
                    xamlMember.Setter = set_203_PlaceTemplateSelector_SummaryDrivingPinTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.LegalPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LegalPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_204_PlaceTemplateSelector_LegalPinTemplate;
                    xamlMember.Setter = set_204_PlaceTemplateSelector_LegalPinTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.ReportProblemTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ReportProblemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_205_PlaceTemplateSelector_ReportProblemTemplate;
                    xamlMember.Setter = set_205_PlaceTemplateSelector_ReportProblemTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.TransitBusPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TransitBusPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_206_PlaceTemplateSelector_TransitBusPinTemplate;
                    xamlMember.Setter = set_206_PlaceTemplateSelector_TransitBusPinTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.TransitWalkPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TransitWalkPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_207_PlaceTemplateSelector_TransitWalkPinTemplate;
                    xamlMember.Setter = set_207_PlaceTemplateSelector_TransitWalkPinTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.SummaryTransitPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SummaryTransitPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_208_PlaceTemplateSelector_SummaryTransitPinTemplate;
                    xamlMember.Setter = set_208_PlaceTemplateSelector_SummaryTransitPinTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.WalkingPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "WalkingPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_209_PlaceTemplateSelector_WalkingPinTemplate;
                    xamlMember.Setter = set_209_PlaceTemplateSelector_WalkingPinTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.SummaryWalkingPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SummaryWalkingPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_210_PlaceTemplateSelector_SummaryWalkingPinTemplate;
                    xamlMember.Setter = set_210_PlaceTemplateSelector_SummaryWalkingPinTemplate;
                    break;
                case "Map.Controls.PlaceTemplateSelector.NearbyPivotPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "NearbyPivotPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_211_PlaceTemplateSelector_NearbyPivotPinTemplate;
                    xamlMember.Setter = set_211_PlaceTemplateSelector_NearbyPivotPinTemplate;
                    break;
                case "Map.Controls.GenericTemplateSelector.DefaultTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.GenericTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DefaultTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_212_GenericTemplateSelector_DefaultTemplate;
                    xamlMember.Setter = set_212_GenericTemplateSelector_DefaultTemplate;
                    break;
                case "Map.Controls.GenericTemplateSelector.Templates":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.GenericTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Templates", "Windows.UI.Xaml.ResourceDictionary");
                    xamlMember.Getter = get_213_GenericTemplateSelector_Templates;
                    xamlMember.Setter = set_213_GenericTemplateSelector_Templates;
                    break;
                case "Map.ParagraphTrimmer.Content":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.ParagraphTrimmer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Content", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_214_ParagraphTrimmer_Content;
                    xamlMember.Setter = set_214_ParagraphTrimmer_Content;
                    break;
                case "Map.ParagraphTrimmer.RichTextBlockTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.ParagraphTrimmer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "RichTextBlockTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_215_ParagraphTrimmer_RichTextBlockTemplate;
                    xamlMember.Setter = set_215_ParagraphTrimmer_RichTextBlockTemplate;
                    break;
                case "Windows.UI.Color.A":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "A", "Byte");
                    xamlMember.Getter = get_216_Color_A;
                    xamlMember.Setter = set_216_Color_A;
                    break;
                case "Windows.UI.Color.B":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "B", "Byte");
                    xamlMember.Getter = get_217_Color_B;
                    xamlMember.Setter = set_217_Color_B;
                    break;
                case "Windows.UI.Color.G":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "G", "Byte");
                    xamlMember.Getter = get_218_Color_G;
                    xamlMember.Setter = set_218_Color_G;
                    break;
                case "Windows.UI.Color.R":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "R", "Byte");
                    xamlMember.Getter = get_219_Color_R;
                    xamlMember.Setter = set_219_Color_R;
                    break;
                case "Map.AccuracyCircle.Circle":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.AccuracyCircle");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Circle", "Windows.UI.Xaml.Shapes.Ellipse");
                    xamlMember.Getter = get_220_AccuracyCircle_Circle;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Controls.MultiPanel.WhichChild":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.MultiPanel");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "WhichChild", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_221_MultiPanel_WhichChild;
                    xamlMember.Setter = set_221_MultiPanel_WhichChild;
                    break;
                case "Map.MapGrid.LineThickness":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapGrid");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LineThickness", "Int32");
                    xamlMember.Getter = get_222_MapGrid_LineThickness;
                    xamlMember.Setter = set_222_MapGrid_LineThickness;
                    break;
                case "DataTypes.MapSearch.NearbyAttractionsData.Name":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.NearbyAttractionsData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Name", "String");
                    xamlMember.Getter = get_223_NearbyAttractionsData_Name;
                    xamlMember.Setter = set_223_NearbyAttractionsData_Name;
                    break;
                case "DataTypes.MapSearch.NearbyAttractionsData.AttractionDetailCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.NearbyAttractionsData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AttractionDetailCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_224_NearbyAttractionsData_AttractionDetailCommand;
                    xamlMember.Setter = set_224_NearbyAttractionsData_AttractionDetailCommand;
                    break;
                case "DataTypes.MapSearch.LocationData.DetailsCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.LocationData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DetailsCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_225_LocationData_DetailsCommand;
                    xamlMember.Setter = set_225_LocationData_DetailsCommand;
                    break;
                case "DataTypes.MapSearch.LocationData.FeedbackCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.LocationData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FeedbackCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_226_LocationData_FeedbackCommand;
                    xamlMember.Setter = set_226_LocationData_FeedbackCommand;
                    break;
                case "DataTypes.MapSearch.LocationData.WeatherCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.LocationData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "WeatherCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_227_LocationData_WeatherCommand;
                    xamlMember.Setter = set_227_LocationData_WeatherCommand;
                    break;
                case "DataTypes.MapSearch.LocationData.IsGeoCoder":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.LocationData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsGeoCoder", "Boolean");
                    xamlMember.Getter = get_228_LocationData_IsGeoCoder;
                    xamlMember.Setter = set_228_LocationData_IsGeoCoder;
                    break;
                case "DataTypes.MapSearch.LocationData.IsLocationApproximate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.LocationData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsLocationApproximate", "Boolean");
                    xamlMember.Getter = get_229_LocationData_IsLocationApproximate;
                    xamlMember.Setter = set_229_LocationData_IsLocationApproximate;
                    break;
                case "DataTypes.MapSearch.LocationData.ImageUri":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.LocationData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ImageUri", "String");
                    xamlMember.Getter = get_230_LocationData_ImageUri;
                    xamlMember.Setter = set_230_LocationData_ImageUri;
                    break;
                case "DataTypes.MapSearch.LocationData.WeatherInfo":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.LocationData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "WeatherInfo", "DataTypes.MapSearch.WeatherItemData");
                    xamlMember.Getter = get_231_LocationData_WeatherInfo;
                    xamlMember.Setter = set_231_LocationData_WeatherInfo;
                    break;
                case "DataTypes.MapSearch.LocationData.PinLabel":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.LocationData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PinLabel", "String");
                    xamlMember.Getter = get_232_LocationData_PinLabel;
                    xamlMember.SetIsReadOnly();
                    break;
                case "DataTypes.Favorites.FavoriteablePlace.AutomationID":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Favorites.FavoriteablePlace");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AutomationID", "String");
                    xamlMember.Getter = get_233_FavoriteablePlace_AutomationID;
                    xamlMember.SetIsReadOnly();
                    break;
                case "DataTypes.Favorites.FavoriteablePlace.EditCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Favorites.FavoriteablePlace");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "EditCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_234_FavoriteablePlace_EditCommand;
                    xamlMember.Setter = set_234_FavoriteablePlace_EditCommand;
                    break;
                case "DataTypes.Favorites.FavoriteablePlace.FavoriteEntity":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Favorites.FavoriteablePlace");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FavoriteEntity", "DataTypes.Favorites.FavoriteEntityDetails");
                    xamlMember.Getter = get_235_FavoriteablePlace_FavoriteEntity;
                    xamlMember.Setter = set_235_FavoriteablePlace_FavoriteEntity;
                    break;
                case "DataTypes.Favorites.FavoriteablePlace.FavoritesCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Favorites.FavoriteablePlace");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FavoritesCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_236_FavoriteablePlace_FavoritesCommand;
                    xamlMember.Setter = set_236_FavoriteablePlace_FavoritesCommand;
                    break;
                case "DataTypes.Favorites.FavoriteablePlace.IsFavorite":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Favorites.FavoriteablePlace");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsFavorite", "Boolean");
                    xamlMember.Getter = get_237_FavoriteablePlace_IsFavorite;
                    xamlMember.Setter = set_237_FavoriteablePlace_IsFavorite;
                    break;
                case "DataTypes.Favorites.FavoriteablePlace.ShowFavorite":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Favorites.FavoriteablePlace");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowFavorite", "Boolean");
                    xamlMember.Getter = get_238_FavoriteablePlace_ShowFavorite;
                    xamlMember.Setter = set_238_FavoriteablePlace_ShowFavorite;
                    break;
                case "DataTypes.Favorites.FavoriteablePlace.IsPinnedToMap":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Favorites.FavoriteablePlace");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsPinnedToMap", "Boolean");
                    xamlMember.Getter = get_239_FavoriteablePlace_IsPinnedToMap;
                    xamlMember.SetIsReadOnly();
                    break;
                case "DataTypes.MapSearch.BusinessData.Kind":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Kind", "Utils.PlaceType");
                    xamlMember.Getter = get_240_BusinessData_Kind;
                    xamlMember.SetIsReadOnly();
                    break;
                case "DataTypes.MapSearch.BusinessData.EnhancedImageUrl":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "EnhancedImageUrl", "String");
                    xamlMember.Getter = get_241_BusinessData_EnhancedImageUrl;
                    xamlMember.Setter = set_241_BusinessData_EnhancedImageUrl;
                    break;
                case "DataTypes.MapSearch.BusinessData.SelectedImage":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SelectedImage", "String");
                    xamlMember.Getter = get_242_BusinessData_SelectedImage;
                    xamlMember.Setter = set_242_BusinessData_SelectedImage;
                    break;
                case "DataTypes.MapSearch.BusinessData.AddressLine":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AddressLine", "String");
                    xamlMember.Getter = get_243_BusinessData_AddressLine;
                    xamlMember.Setter = set_243_BusinessData_AddressLine;
                    break;
                case "DataTypes.MapSearch.BusinessData.GetDefaultImageIfNoResultsReturnedFromEnhancedSearch":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "GetDefaultImageIfNoResultsReturnedFromEnhancedSearch", "String");
                    xamlMember.Getter = get_244_BusinessData_GetDefaultImageIfNoResultsReturnedFromEnhancedSearch;
                    xamlMember.SetIsReadOnly();
                    break;
                case "DataTypes.MapSearch.BusinessData.PhotosInCurrentView":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PhotosInCurrentView", "System.Collections.ObjectModel.ObservableCollection`1<DataTypes.MapSearch.PhotoItemData>");
                    xamlMember.Getter = get_245_BusinessData_PhotosInCurrentView;
                    xamlMember.Setter = set_245_BusinessData_PhotosInCurrentView;
                    break;
                case "DataTypes.MapSearch.PhotoItemData.Domain":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.PhotoItemData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Domain", "String");
                    xamlMember.Getter = get_246_PhotoItemData_Domain;
                    xamlMember.Setter = set_246_PhotoItemData_Domain;
                    break;
                case "DataTypes.MapSearch.PhotoItemData.Attribution":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.PhotoItemData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Attribution", "String");
                    xamlMember.Getter = get_247_PhotoItemData_Attribution;
                    xamlMember.Setter = set_247_PhotoItemData_Attribution;
                    break;
                case "DataTypes.MapSearch.PhotoItemData.EncodedUrl":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.PhotoItemData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "EncodedUrl", "String");
                    xamlMember.Getter = get_248_PhotoItemData_EncodedUrl;
                    xamlMember.Setter = set_248_PhotoItemData_EncodedUrl;
                    break;
                case "DataTypes.MapSearch.PhotoItemData.ImageUri":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.PhotoItemData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ImageUri", "System.Uri");
                    xamlMember.Getter = get_249_PhotoItemData_ImageUri;
                    xamlMember.Setter = set_249_PhotoItemData_ImageUri;
                    break;
                case "DataTypes.MapSearch.BusinessData.MultiLineAddress":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "MultiLineAddress", "System.Collections.Generic.List`1<String>");
                    xamlMember.Getter = get_250_BusinessData_MultiLineAddress;
                    xamlMember.Setter = set_250_BusinessData_MultiLineAddress;
                    break;
                case "DataTypes.MapSearch.BusinessData.RestaurantStructuredHoursOfOperations":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "RestaurantStructuredHoursOfOperations", "System.Collections.Generic.List`1<String>");
                    xamlMember.Getter = get_251_BusinessData_RestaurantStructuredHoursOfOperations;
                    xamlMember.Setter = set_251_BusinessData_RestaurantStructuredHoursOfOperations;
                    break;
                case "DataTypes.MapSearch.BusinessData.HelperListForMoreInfoTitle":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "HelperListForMoreInfoTitle", "System.Collections.Generic.List`1<String>");
                    xamlMember.Getter = get_252_BusinessData_HelperListForMoreInfoTitle;
                    xamlMember.Setter = set_252_BusinessData_HelperListForMoreInfoTitle;
                    break;
                case "DataTypes.MapSearch.BusinessData.SingleLineAddress":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SingleLineAddress", "String");
                    xamlMember.Getter = get_253_BusinessData_SingleLineAddress;
                    xamlMember.Setter = set_253_BusinessData_SingleLineAddress;
                    break;
                case "DataTypes.MapSearch.BusinessData.City":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "City", "String");
                    xamlMember.Getter = get_254_BusinessData_City;
                    xamlMember.Setter = set_254_BusinessData_City;
                    break;
                case "DataTypes.MapSearch.BusinessData.Subdivision":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Subdivision", "String");
                    xamlMember.Getter = get_255_BusinessData_Subdivision;
                    xamlMember.SetIsReadOnly();
                    break;
                case "DataTypes.MapSearch.BusinessData.Postal":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Postal", "String");
                    xamlMember.Getter = get_256_BusinessData_Postal;
                    xamlMember.SetIsReadOnly();
                    break;
                case "DataTypes.MapSearch.BusinessData.Country":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Country", "String");
                    xamlMember.Getter = get_257_BusinessData_Country;
                    xamlMember.SetIsReadOnly();
                    break;
                case "DataTypes.MapSearch.BusinessData.AddressData":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AddressData", "System.Collections.Generic.Dictionary`2<String, String>");
                    xamlMember.Getter = get_258_BusinessData_AddressData;
                    xamlMember.SetIsReadOnly();
                    break;
                case "DataTypes.MapSearch.BusinessData.Address":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Address", "String");
                    xamlMember.Getter = get_259_BusinessData_Address;
                    xamlMember.SetIsReadOnly();
                    break;
                case "DataTypes.MapSearch.BusinessData.ReservationUrl":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ReservationUrl", "String");
                    xamlMember.Getter = get_260_BusinessData_ReservationUrl;
                    xamlMember.Setter = set_260_BusinessData_ReservationUrl;
                    break;
                case "DataTypes.MapSearch.BusinessData.FacebookPage":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FacebookPage", "String");
                    xamlMember.Getter = get_261_BusinessData_FacebookPage;
                    xamlMember.Setter = set_261_BusinessData_FacebookPage;
                    break;
                case "DataTypes.MapSearch.BusinessData.HotelPriceLevel":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "HotelPriceLevel", "String");
                    xamlMember.Getter = get_262_BusinessData_HotelPriceLevel;
                    xamlMember.Setter = set_262_BusinessData_HotelPriceLevel;
                    break;
                case "DataTypes.MapSearch.BusinessData.IsHotel":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsHotel", "Boolean");
                    xamlMember.Getter = get_263_BusinessData_IsHotel;
                    xamlMember.Setter = set_263_BusinessData_IsHotel;
                    break;
                case "DataTypes.MapSearch.BusinessData.HotelClass":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "HotelClass", "String");
                    xamlMember.Getter = get_264_BusinessData_HotelClass;
                    xamlMember.Setter = set_264_BusinessData_HotelClass;
                    break;
                case "DataTypes.MapSearch.BusinessData.TwitterPage":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TwitterPage", "String");
                    xamlMember.Getter = get_265_BusinessData_TwitterPage;
                    xamlMember.Setter = set_265_BusinessData_TwitterPage;
                    break;
                case "DataTypes.MapSearch.BusinessData.FacebookCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FacebookCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_266_BusinessData_FacebookCommand;
                    xamlMember.Setter = set_266_BusinessData_FacebookCommand;
                    break;
                case "DataTypes.MapSearch.BusinessData.TwitterCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TwitterCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_267_BusinessData_TwitterCommand;
                    xamlMember.Setter = set_267_BusinessData_TwitterCommand;
                    break;
                case "DataTypes.MapSearch.BusinessData.ReserveATableCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ReserveATableCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_268_BusinessData_ReserveATableCommand;
                    xamlMember.Setter = set_268_BusinessData_ReserveATableCommand;
                    break;
                case "DataTypes.MapSearch.BusinessData.WebsiteCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "WebsiteCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_269_BusinessData_WebsiteCommand;
                    xamlMember.Setter = set_269_BusinessData_WebsiteCommand;
                    break;
                case "DataTypes.MapSearch.BusinessData.FeedbackCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FeedbackCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_270_BusinessData_FeedbackCommand;
                    xamlMember.Setter = set_270_BusinessData_FeedbackCommand;
                    break;
                case "DataTypes.MapSearch.BusinessData.DetailsCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DetailsCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_271_BusinessData_DetailsCommand;
                    xamlMember.Setter = set_271_BusinessData_DetailsCommand;
                    break;
                case "DataTypes.MapSearch.BusinessData.RatingsCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "RatingsCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_272_BusinessData_RatingsCommand;
                    xamlMember.Setter = set_272_BusinessData_RatingsCommand;
                    break;
                case "DataTypes.MapSearch.BusinessData.AttributionCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AttributionCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_273_BusinessData_AttributionCommand;
                    xamlMember.Setter = set_273_BusinessData_AttributionCommand;
                    break;
                case "DataTypes.MapSearch.BusinessData.PhoneCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PhoneCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_274_BusinessData_PhoneCommand;
                    xamlMember.Setter = set_274_BusinessData_PhoneCommand;
                    break;
                case "DataTypes.MapSearch.BusinessData.Phonenumber":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Phonenumber", "String");
                    xamlMember.Getter = get_275_BusinessData_Phonenumber;
                    xamlMember.Setter = set_275_BusinessData_Phonenumber;
                    break;
                case "DataTypes.MapSearch.BusinessData.Culture":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Culture", "String");
                    xamlMember.Getter = get_276_BusinessData_Culture;
                    xamlMember.Setter = set_276_BusinessData_Culture;
                    break;
                case "DataTypes.MapSearch.BusinessData.URL":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "URL", "String");
                    xamlMember.Getter = get_277_BusinessData_URL;
                    xamlMember.Setter = set_277_BusinessData_URL;
                    break;
                case "DataTypes.MapSearch.BusinessData.DisplayURL":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DisplayURL", "String");
                    xamlMember.Getter = get_278_BusinessData_DisplayURL;
                    xamlMember.Setter = set_278_BusinessData_DisplayURL;
                    break;
                case "DataTypes.MapSearch.BusinessData.HoursOfOperation":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "HoursOfOperation", "String");
                    xamlMember.Getter = get_279_BusinessData_HoursOfOperation;
                    xamlMember.Setter = set_279_BusinessData_HoursOfOperation;
                    break;
                case "DataTypes.MapSearch.BusinessData.CreditCards":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CreditCards", "String");
                    xamlMember.Getter = get_280_BusinessData_CreditCards;
                    xamlMember.Setter = set_280_BusinessData_CreditCards;
                    break;
                case "DataTypes.MapSearch.BusinessData.AttributionUrl":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AttributionUrl", "String");
                    xamlMember.Getter = get_281_BusinessData_AttributionUrl;
                    xamlMember.Setter = set_281_BusinessData_AttributionUrl;
                    break;
                case "DataTypes.MapSearch.BusinessData.AttributionImageUrl":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AttributionImageUrl", "String");
                    xamlMember.Getter = get_282_BusinessData_AttributionImageUrl;
                    xamlMember.Setter = set_282_BusinessData_AttributionImageUrl;
                    break;
                case "DataTypes.MapSearch.BusinessData.AggregrateRating":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AggregrateRating", "Double");
                    xamlMember.Getter = get_283_BusinessData_AggregrateRating;
                    xamlMember.Setter = set_283_BusinessData_AggregrateRating;
                    break;
                case "DataTypes.MapSearch.BusinessData.ReviewCount":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ReviewCount", "UInt32");
                    xamlMember.Getter = get_284_BusinessData_ReviewCount;
                    xamlMember.Setter = set_284_BusinessData_ReviewCount;
                    break;
                case "DataTypes.MapSearch.BusinessData.Neighborhood":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Neighborhood", "String");
                    xamlMember.Getter = get_285_BusinessData_Neighborhood;
                    xamlMember.Setter = set_285_BusinessData_Neighborhood;
                    break;
                case "DataTypes.MapSearch.BusinessData.RestaurantPrice":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "RestaurantPrice", "String");
                    xamlMember.Getter = get_286_BusinessData_RestaurantPrice;
                    xamlMember.Setter = set_286_BusinessData_RestaurantPrice;
                    break;
                case "DataTypes.MapSearch.BusinessData.CurrencySymbol":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CurrencySymbol", "String");
                    xamlMember.Getter = get_287_BusinessData_CurrencySymbol;
                    xamlMember.Setter = set_287_BusinessData_CurrencySymbol;
                    break;
                case "DataTypes.MapSearch.BusinessData.RestaurantPriceEnum":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "RestaurantPriceEnum", "Int32");
                    xamlMember.Getter = get_288_BusinessData_RestaurantPriceEnum;
                    xamlMember.Setter = set_288_BusinessData_RestaurantPriceEnum;
                    break;
                case "DataTypes.MapSearch.BusinessData.Cuisines":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Cuisines", "System.Collections.Generic.List`1<String>");
                    xamlMember.Getter = get_289_BusinessData_Cuisines;
                    xamlMember.Setter = set_289_BusinessData_Cuisines;
                    break;
                case "DataTypes.MapSearch.BusinessData.Amenities":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Amenities", "System.Collections.Generic.List`1<String>");
                    xamlMember.Getter = get_290_BusinessData_Amenities;
                    xamlMember.Setter = set_290_BusinessData_Amenities;
                    break;
                case "DataTypes.MapSearch.BusinessData.CategoryDetails":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CategoryDetails", "System.Collections.Generic.List`1<DataTypes.MapSearch.CategoryDetail>");
                    xamlMember.Getter = get_291_BusinessData_CategoryDetails;
                    xamlMember.Setter = set_291_BusinessData_CategoryDetails;
                    break;
                case "DataTypes.MapSearch.CategoryDetail.CategoryId":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.CategoryDetail");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CategoryId", "String");
                    xamlMember.Getter = get_292_CategoryDetail_CategoryId;
                    xamlMember.Setter = set_292_CategoryDetail_CategoryId;
                    break;
                case "DataTypes.MapSearch.CategoryDetail.CategoryName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.CategoryDetail");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CategoryName", "String");
                    xamlMember.Getter = get_293_CategoryDetail_CategoryName;
                    xamlMember.Setter = set_293_CategoryDetail_CategoryName;
                    break;
                case "DataTypes.MapSearch.CategoryDetail.Role":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.CategoryDetail");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Role", "String");
                    xamlMember.Getter = get_294_CategoryDetail_Role;
                    xamlMember.Setter = set_294_CategoryDetail_Role;
                    break;
                case "DataTypes.MapSearch.BusinessData.Distance":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Distance", "Double");
                    xamlMember.Getter = get_295_BusinessData_Distance;
                    xamlMember.Setter = set_295_BusinessData_Distance;
                    break;
                case "DataTypes.MapSearch.BusinessData.EntityId":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "EntityId", "String");
                    xamlMember.Getter = get_296_BusinessData_EntityId;
                    xamlMember.Setter = set_296_BusinessData_EntityId;
                    break;
                case "DataTypes.MapSearch.BusinessData.Attributions":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Attributions", "System.Collections.Generic.List`1<DataTypes.MapSearch.AttributionItem>");
                    xamlMember.Getter = get_297_BusinessData_Attributions;
                    xamlMember.Setter = set_297_BusinessData_Attributions;
                    break;
                case "DataTypes.MapSearch.AttributionItem.Name":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.AttributionItem");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Name", "String");
                    xamlMember.Getter = get_298_AttributionItem_Name;
                    xamlMember.Setter = set_298_AttributionItem_Name;
                    break;
                case "DataTypes.MapSearch.AttributionItem.Text":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.AttributionItem");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Text", "String");
                    xamlMember.Getter = get_299_AttributionItem_Text;
                    xamlMember.Setter = set_299_AttributionItem_Text;
                    break;
                case "DataTypes.MapSearch.AttributionItem.IsRequired":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.AttributionItem");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsRequired", "Boolean");
                    xamlMember.Getter = get_300_AttributionItem_IsRequired;
                    xamlMember.Setter = set_300_AttributionItem_IsRequired;
                    break;
                case "DataTypes.MapSearch.AttributionItem.Url":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.AttributionItem");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Url", "String");
                    xamlMember.Getter = get_301_AttributionItem_Url;
                    xamlMember.Setter = set_301_AttributionItem_Url;
                    break;
                case "DataTypes.MapSearch.AttributionItem.AttributionCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.AttributionItem");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AttributionCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_302_AttributionItem_AttributionCommand;
                    xamlMember.Setter = set_302_AttributionItem_AttributionCommand;
                    break;
                case "DataTypes.MapSearch.BusinessData.DetailsAvailable":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DetailsAvailable", "Boolean");
                    xamlMember.Getter = get_303_BusinessData_DetailsAvailable;
                    xamlMember.Setter = set_303_BusinessData_DetailsAvailable;
                    break;
                case "DataTypes.MapSearch.BusinessData.K":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "K", "Int32");
                    xamlMember.Getter = get_304_BusinessData_K;
                    xamlMember.Setter = set_304_BusinessData_K;
                    break;
                case "DataTypes.MapSearch.BusinessData.IsLocationApproximate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsLocationApproximate", "Boolean");
                    xamlMember.Getter = get_305_BusinessData_IsLocationApproximate;
                    xamlMember.Setter = set_305_BusinessData_IsLocationApproximate;
                    break;
                case "DataTypes.MapSearch.BusinessData.PinLabel":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PinLabel", "String");
                    xamlMember.Getter = get_306_BusinessData_PinLabel;
                    xamlMember.SetIsReadOnly();
                    break;
                case "DataTypes.MapSearch.BusinessData.EnhancedPart":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.BusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "EnhancedPart", "DataTypes.MapSearch.EventDetailsData");
                    xamlMember.Getter = get_307_BusinessData_EnhancedPart;
                    xamlMember.Setter = set_307_BusinessData_EnhancedPart;
                    break;
                case "Map.MapControl.CustomLocation.ClearFromList":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.CustomLocation");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ClearFromList", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_308_CustomLocation_ClearFromList;
                    xamlMember.Setter = set_308_CustomLocation_ClearFromList;
                    break;
                case "Map.MapControl.CustomLocation.Directions":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.CustomLocation");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Directions", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_309_CustomLocation_Directions;
                    xamlMember.Setter = set_309_CustomLocation_Directions;
                    break;
                case "Map.MapControl.CustomLocation.DetailsCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.CustomLocation");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DetailsCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_310_CustomLocation_DetailsCommand;
                    xamlMember.Setter = set_310_CustomLocation_DetailsCommand;
                    break;
                case "Map.MapControl.CustomLocation.FlyoutTitle":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.CustomLocation");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FlyoutTitle", "String");
                    xamlMember.Getter = get_311_CustomLocation_FlyoutTitle;
                    xamlMember.Setter = set_311_CustomLocation_FlyoutTitle;
                    break;
                case "Map.MapControl.CustomLocation.ImageUri":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.CustomLocation");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ImageUri", "String");
                    xamlMember.Getter = get_312_CustomLocation_ImageUri;
                    xamlMember.Setter = set_312_CustomLocation_ImageUri;
                    break;
                case "Map.MapControl.CustomLocation.NearbyAttractions":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.CustomLocation");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "NearbyAttractions", "System.Collections.Generic.List`1<DataTypes.MapSearch.NearbyAttractionsData>");
                    xamlMember.Getter = get_313_CustomLocation_NearbyAttractions;
                    xamlMember.Setter = set_313_CustomLocation_NearbyAttractions;
                    break;
                case "Map.MapControl.CustomLocation.IsLocating":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.CustomLocation");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsLocating", "Boolean");
                    xamlMember.Getter = get_314_CustomLocation_IsLocating;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MapControl.CustomLocation.Kind":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.CustomLocation");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Kind", "Utils.PlaceType");
                    xamlMember.Getter = get_315_CustomLocation_Kind;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MapControl.CustomLocation.IsPinnedToMap":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.CustomLocation");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsPinnedToMap", "Boolean");
                    xamlMember.Getter = get_316_CustomLocation_IsPinnedToMap;
                    xamlMember.SetIsReadOnly();
                    break;
                case "DataTypes.Directions.DisambiguationData.Kind":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.DisambiguationData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Kind", "Utils.PlaceType");
                    xamlMember.Getter = get_317_DisambiguationData_Kind;
                    xamlMember.SetIsReadOnly();
                    break;
                case "DataTypes.Directions.DisambiguationData.Index":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.DisambiguationData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Index", "Int32");
                    xamlMember.Getter = get_318_DisambiguationData_Index;
                    xamlMember.Setter = set_318_DisambiguationData_Index;
                    break;
                case "DataTypes.Directions.DisambiguationData.AddressLine":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.DisambiguationData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AddressLine", "String");
                    xamlMember.Getter = get_319_DisambiguationData_AddressLine;
                    xamlMember.Setter = set_319_DisambiguationData_AddressLine;
                    break;
                case "Map.MapControl.VenueItemData.VenueEntity":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.VenueItemData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "VenueEntity", "Bing.Maps.VenueMaps.VenueEntity");
                    xamlMember.Getter = get_320_VenueItemData_VenueEntity;
                    xamlMember.Setter = set_320_VenueItemData_VenueEntity;
                    break;
                case "Map.MapControl.VenueItemData.VenueParentName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.VenueItemData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "VenueParentName", "String");
                    xamlMember.Getter = get_321_VenueItemData_VenueParentName;
                    xamlMember.Setter = set_321_VenueItemData_VenueParentName;
                    break;
                case "Map.MapControl.VenueItemData.CountryRegionCode":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.VenueItemData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CountryRegionCode", "String");
                    xamlMember.Getter = get_322_VenueItemData_CountryRegionCode;
                    xamlMember.Setter = set_322_VenueItemData_CountryRegionCode;
                    break;
                case "Map.MapControl.VenueItemData.VenueItemType":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.VenueItemData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "VenueItemType", "Map.MapControl.VenueItemType");
                    xamlMember.Getter = get_323_VenueItemData_VenueItemType;
                    xamlMember.Setter = set_323_VenueItemData_VenueItemType;
                    break;
                case "DataTypes.Venue.VenueItemData.PhoneNumber":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Venue.VenueItemData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PhoneNumber", "String");
                    xamlMember.Getter = get_324_VenueItemData_PhoneNumber;
                    xamlMember.Setter = set_324_VenueItemData_PhoneNumber;
                    break;
                case "DataTypes.Venue.VenueItemData.FloorIndex":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Venue.VenueItemData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FloorIndex", "Int32");
                    xamlMember.Getter = get_325_VenueItemData_FloorIndex;
                    xamlMember.Setter = set_325_VenueItemData_FloorIndex;
                    break;
                case "DataTypes.Venue.VenueItemData.FloorCount":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Venue.VenueItemData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FloorCount", "Int32");
                    xamlMember.Getter = get_326_VenueItemData_FloorCount;
                    xamlMember.Setter = set_326_VenueItemData_FloorCount;
                    break;
                case "DataTypes.Venue.VenueItemData.GeometryId":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Venue.VenueItemData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "GeometryId", "Int32");
                    xamlMember.Getter = get_327_VenueItemData_GeometryId;
                    xamlMember.Setter = set_327_VenueItemData_GeometryId;
                    break;
                case "DataTypes.Venue.VenueItemData.FloorName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Venue.VenueItemData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FloorName", "String");
                    xamlMember.Getter = get_328_VenueItemData_FloorName;
                    xamlMember.Setter = set_328_VenueItemData_FloorName;
                    break;
                case "DataTypes.Venue.VenueItemData.BusinessId":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Venue.VenueItemData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "BusinessId", "String");
                    xamlMember.Getter = get_329_VenueItemData_BusinessId;
                    xamlMember.Setter = set_329_VenueItemData_BusinessId;
                    break;
                case "DataTypes.Venue.VenueItemData.CategoryName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Venue.VenueItemData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CategoryName", "String");
                    xamlMember.Getter = get_330_VenueItemData_CategoryName;
                    xamlMember.Setter = set_330_VenueItemData_CategoryName;
                    break;
                case "DataTypes.Venue.VenueItemData.CategoryId":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Venue.VenueItemData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CategoryId", "String");
                    xamlMember.Getter = get_331_VenueItemData_CategoryId;
                    xamlMember.Setter = set_331_VenueItemData_CategoryId;
                    break;
                case "DataTypes.Venue.VenueItemData.VenueId":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Venue.VenueItemData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "VenueId", "String");
                    xamlMember.Getter = get_332_VenueItemData_VenueId;
                    xamlMember.Setter = set_332_VenueItemData_VenueId;
                    break;
                case "DataTypes.Venue.VenueItemData.Kind":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Venue.VenueItemData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Kind", "Utils.PlaceType");
                    xamlMember.Getter = get_333_VenueItemData_Kind;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MapControl.VenueData.Address":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.VenueData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Address", "String");
                    xamlMember.Getter = get_334_VenueData_Address;
                    xamlMember.Setter = set_334_VenueData_Address;
                    break;
                case "Map.MapControl.VenueData.CategoryName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.VenueData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CategoryName", "String");
                    xamlMember.Getter = get_335_VenueData_CategoryName;
                    xamlMember.Setter = set_335_VenueData_CategoryName;
                    break;
                case "Map.MapControl.VenueData.Kind":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.VenueData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Kind", "Utils.PlaceType");
                    xamlMember.Getter = get_336_VenueData_Kind;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MapControl.VenueData.FloorCount":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.VenueData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FloorCount", "Int32");
                    xamlMember.Getter = get_337_VenueData_FloorCount;
                    xamlMember.Setter = set_337_VenueData_FloorCount;
                    break;
                case "Map.MapControl.VenueData.PhoneNumber":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.VenueData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PhoneNumber", "String");
                    xamlMember.Getter = get_338_VenueData_PhoneNumber;
                    xamlMember.Setter = set_338_VenueData_PhoneNumber;
                    break;
                case "Map.MapControl.VenueData.BusinessId":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.VenueData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "BusinessId", "String");
                    xamlMember.Getter = get_339_VenueData_BusinessId;
                    xamlMember.Setter = set_339_VenueData_BusinessId;
                    break;
                case "Map.MapControl.VenueData.MapId":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.VenueData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "MapId", "String");
                    xamlMember.Getter = get_340_VenueData_MapId;
                    xamlMember.Setter = set_340_VenueData_MapId;
                    break;
                case "Map.MapControl.VenueData.HasNoEntities":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.VenueData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "HasNoEntities", "Boolean");
                    xamlMember.Getter = get_341_VenueData_HasNoEntities;
                    xamlMember.Setter = set_341_VenueData_HasNoEntities;
                    break;
                case "Map.MapControl.VenueData.PinLabel":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.VenueData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PinLabel", "String");
                    xamlMember.Getter = get_342_VenueData_PinLabel;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MapControl.VenueData.DetailsCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.VenueData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DetailsCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_343_VenueData_DetailsCommand;
                    xamlMember.Setter = set_343_VenueData_DetailsCommand;
                    break;
                case "Map.MapControl.VenueData.PhoneCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.VenueData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PhoneCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_344_VenueData_PhoneCommand;
                    xamlMember.Setter = set_344_VenueData_PhoneCommand;
                    break;
                case "Map.MapControl.VenueData.VenueTypeDescription":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.VenueData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "VenueTypeDescription", "String");
                    xamlMember.Getter = get_345_VenueData_VenueTypeDescription;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MapControl.VenueData.VenueItems":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.VenueData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "VenueItems", "Map.Model.ResultCollection");
                    xamlMember.Getter = get_346_VenueData_VenueItems;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MapControl.VenueData.VenueMapAddress":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.VenueData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "VenueMapAddress", "Bing.Maps.VenueMaps.VenueAddress");
                    xamlMember.Getter = get_347_VenueData_VenueMapAddress;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MapControl.VenueData.SingleLineAddress":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapControl.VenueData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SingleLineAddress", "String");
                    xamlMember.Getter = get_348_VenueData_SingleLineAddress;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Landmarks.TransitLandmarkData.Routes":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Landmarks.TransitLandmarkData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Routes", "System.Collections.Generic.List`1<String>");
                    xamlMember.Getter = get_349_TransitLandmarkData_Routes;
                    xamlMember.Setter = set_349_TransitLandmarkData_Routes;
                    break;
                case "Map.Landmarks.TransitLandmarkData.Kind":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Landmarks.TransitLandmarkData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Kind", "Utils.PlaceType");
                    xamlMember.Getter = get_350_TransitLandmarkData_Kind;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Landmarks.TransitLandmarkData.TransitType":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Landmarks.TransitLandmarkData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TransitType", "Bing.Maps.LandmarkType");
                    xamlMember.Getter = get_351_TransitLandmarkData_TransitType;
                    xamlMember.Setter = set_351_TransitLandmarkData_TransitType;
                    break;
                case "Map.Landmarks.TransitLandmarkData.AreCommandsSetup":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Landmarks.TransitLandmarkData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AreCommandsSetup", "Boolean");
                    xamlMember.Getter = get_352_TransitLandmarkData_AreCommandsSetup;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.Model.IndexFilter.Index":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Model.IndexFilter");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Index", "Int32");
                    xamlMember.Getter = get_353_IndexFilter_Index;
                    xamlMember.Setter = set_353_IndexFilter_Index;
                    break;
                case "DataTypes.Filter.Args":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Filter");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Args", "Object");
                    xamlMember.Getter = get_354_Filter_Args;
                    xamlMember.Setter = set_354_Filter_Args;
                    break;
                case "DataTypes.Filter.AuxDescription":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Filter");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AuxDescription", "String");
                    xamlMember.Getter = get_355_Filter_AuxDescription;
                    xamlMember.Setter = set_355_Filter_AuxDescription;
                    break;
                case "DataTypes.Filter.Description":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Filter");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Description", "String");
                    xamlMember.Getter = get_356_Filter_Description;
                    xamlMember.Setter = set_356_Filter_Description;
                    break;
                case "DataTypes.Filter.HideOnSelection":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Filter");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "HideOnSelection", "Boolean");
                    xamlMember.Getter = get_357_Filter_HideOnSelection;
                    xamlMember.Setter = set_357_Filter_HideOnSelection;
                    break;
                case "DataTypes.Filter.IndexDescription":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Filter");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IndexDescription", "String");
                    xamlMember.Getter = get_358_Filter_IndexDescription;
                    xamlMember.Setter = set_358_Filter_IndexDescription;
                    break;
                case "DataTypes.Filter.AutomationName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Filter");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AutomationName", "String");
                    xamlMember.Getter = get_359_Filter_AutomationName;
                    xamlMember.Setter = set_359_Filter_AutomationName;
                    break;
                case "Map.Landmarks.BusinessLandmarkData.ShowDetails":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Landmarks.BusinessLandmarkData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowDetails", "Boolean");
                    xamlMember.Getter = get_360_BusinessLandmarkData_ShowDetails;
                    xamlMember.Setter = set_360_BusinessLandmarkData_ShowDetails;
                    break;
                case "DataTypes.Directions.DrivingData.RoadInfo":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.DrivingData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "RoadInfo", "System.Collections.Generic.List`1<DataTypes.Directions.RoadInfo>");
                    xamlMember.Getter = get_361_DrivingData_RoadInfo;
                    xamlMember.Setter = set_361_DrivingData_RoadInfo;
                    break;
                case "DataTypes.Directions.RoadInfo.Name":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.RoadInfo");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Name", "System.Collections.Generic.List`1<String>");
                    xamlMember.Getter = get_362_RoadInfo_Name;
                    xamlMember.Setter = set_362_RoadInfo_Name;
                    break;
                case "DataTypes.Directions.RoadInfo.Type":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.RoadInfo");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Type", "String");
                    xamlMember.Getter = get_363_RoadInfo_Type;
                    xamlMember.Setter = set_363_RoadInfo_Type;
                    break;
                case "DataTypes.Directions.DirectionsBaseData.StepType":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.DirectionsBaseData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "StepType", "DataTypes.Directions.StepType");
                    xamlMember.Getter = get_364_DirectionsBaseData_StepType;
                    xamlMember.Setter = set_364_DirectionsBaseData_StepType;
                    break;
                case "DataTypes.Directions.DirectionsBaseData.Instruction":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.DirectionsBaseData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Instruction", "String");
                    xamlMember.Getter = get_365_DirectionsBaseData_Instruction;
                    xamlMember.Setter = set_365_DirectionsBaseData_Instruction;
                    break;
                case "DataTypes.Directions.DirectionsBaseData.Distance":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.DirectionsBaseData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Distance", "Double");
                    xamlMember.Getter = get_366_DirectionsBaseData_Distance;
                    xamlMember.Setter = set_366_DirectionsBaseData_Distance;
                    break;
                case "DataTypes.Directions.DirectionsBaseData.Duration":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.DirectionsBaseData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Duration", "Double");
                    xamlMember.Getter = get_367_DirectionsBaseData_Duration;
                    xamlMember.Setter = set_367_DirectionsBaseData_Duration;
                    break;
                case "DataTypes.Directions.DirectionsBaseData.Maneuver":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.DirectionsBaseData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Maneuver", "String");
                    xamlMember.Getter = get_368_DirectionsBaseData_Maneuver;
                    xamlMember.Setter = set_368_DirectionsBaseData_Maneuver;
                    break;
                case "DataTypes.Directions.DirectionsBaseData.Hint":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.DirectionsBaseData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Hint", "String");
                    xamlMember.Getter = get_369_DirectionsBaseData_Hint;
                    xamlMember.Setter = set_369_DirectionsBaseData_Hint;
                    break;
                case "DataTypes.Directions.DirectionsBaseData.Warning":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.DirectionsBaseData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Warning", "String");
                    xamlMember.Getter = get_370_DirectionsBaseData_Warning;
                    xamlMember.Setter = set_370_DirectionsBaseData_Warning;
                    break;
                case "DataTypes.Directions.TransitData.DepartureTime":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.TransitData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DepartureTime", "String");
                    xamlMember.Getter = get_371_TransitData_DepartureTime;
                    xamlMember.Setter = set_371_TransitData_DepartureTime;
                    break;
                case "DataTypes.Directions.TransitData.DepartInstruction":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.TransitData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DepartInstruction", "String");
                    xamlMember.Getter = get_372_TransitData_DepartInstruction;
                    xamlMember.Setter = set_372_TransitData_DepartInstruction;
                    break;
                case "DataTypes.Directions.TransitData.DepartManeuver":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.TransitData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DepartManeuver", "String");
                    xamlMember.Getter = get_373_TransitData_DepartManeuver;
                    xamlMember.Setter = set_373_TransitData_DepartManeuver;
                    break;
                case "DataTypes.Directions.TransitData.DepartTravelMode":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.TransitData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DepartTravelMode", "String");
                    xamlMember.Getter = get_374_TransitData_DepartTravelMode;
                    xamlMember.Setter = set_374_TransitData_DepartTravelMode;
                    break;
                case "DataTypes.Directions.TransitData.ArrivalTime":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.TransitData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ArrivalTime", "String");
                    xamlMember.Getter = get_375_TransitData_ArrivalTime;
                    xamlMember.Setter = set_375_TransitData_ArrivalTime;
                    break;
                case "DataTypes.Directions.TransitData.ArrivalInstruction":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.TransitData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ArrivalInstruction", "String");
                    xamlMember.Getter = get_376_TransitData_ArrivalInstruction;
                    xamlMember.Setter = set_376_TransitData_ArrivalInstruction;
                    break;
                case "DataTypes.Directions.TransitData.ArrivalManeuver":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.TransitData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ArrivalManeuver", "String");
                    xamlMember.Getter = get_377_TransitData_ArrivalManeuver;
                    xamlMember.Setter = set_377_TransitData_ArrivalManeuver;
                    break;
                case "DataTypes.Directions.TransitData.ArriveTravelMode":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.TransitData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ArriveTravelMode", "String");
                    xamlMember.Getter = get_378_TransitData_ArriveTravelMode;
                    xamlMember.Setter = set_378_TransitData_ArriveTravelMode;
                    break;
                case "DataTypes.Directions.TransitData.TransitStopId":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.TransitData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TransitStopId", "String");
                    xamlMember.Getter = get_379_TransitData_TransitStopId;
                    xamlMember.Setter = set_379_TransitData_TransitStopId;
                    break;
                case "DataTypes.Directions.TransitData.AbbreviatedName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.TransitData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AbbreviatedName", "String");
                    xamlMember.Getter = get_380_TransitData_AbbreviatedName;
                    xamlMember.Setter = set_380_TransitData_AbbreviatedName;
                    break;
                case "DataTypes.Directions.TransitData.FlyoutString":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.TransitData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FlyoutString", "String");
                    xamlMember.Getter = get_381_TransitData_FlyoutString;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MapGrid.LineSpacing":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapGrid");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LineSpacing", "Int32");
                    xamlMember.Getter = get_382_MapGrid_LineSpacing;
                    xamlMember.Setter = set_382_MapGrid_LineSpacing;
                    break;
                case "Map.MapGrid.LineColor":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapGrid");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LineColor", "Windows.UI.Color");
                    xamlMember.Getter = get_383_MapGrid_LineColor;
                    xamlMember.Setter = set_383_MapGrid_LineColor;
                    break;
                case "Map.Controls.PrintPlaceTemplateSelector.PrintTransitWalkPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PrintPlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PrintTransitWalkPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_384_PrintPlaceTemplateSelector_PrintTransitWalkPinTemplate;
                    xamlMember.Setter = set_384_PrintPlaceTemplateSelector_PrintTransitWalkPinTemplate;
                    break;
                case "Map.Controls.PrintPlaceTemplateSelector.PrintTransitBusPinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PrintPlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PrintTransitBusPinTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_385_PrintPlaceTemplateSelector_PrintTransitBusPinTemplate;
                    xamlMember.Setter = set_385_PrintPlaceTemplateSelector_PrintTransitBusPinTemplate;
                    break;
                case "Map.Controls.PrintPlaceTemplateSelector.PrintDirectionsTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.PrintPlaceTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PrintDirectionsTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_386_PrintPlaceTemplateSelector_PrintDirectionsTemplate;
                    xamlMember.Setter = set_386_PrintPlaceTemplateSelector_PrintDirectionsTemplate;
                    break;
                case "Map.Controls.Ratings.Rating":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.Ratings");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Rating", "Double");
                    xamlMember.Getter = get_387_Ratings_Rating;
                    xamlMember.Setter = set_387_Ratings_Rating;
                    break;
                case "Map.Controls.SettingsFlyout.Content":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.SettingsFlyout");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Content", "Map.Controls.FlyoutPane");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_388_SettingsFlyout_Content;
                    xamlMember.Setter = set_388_SettingsFlyout_Content;
                    break;
                case "Map.Controls.SettingsFlyout.IsOpen":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.Controls.SettingsFlyout");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsOpen", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_389_SettingsFlyout_IsOpen;
                    xamlMember.Setter = set_389_SettingsFlyout_IsOpen;
                    break;
                case "DataTypes.MapSearch.NearbyAttractionsData.Categories":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.NearbyAttractionsData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Categories", "System.Collections.Generic.IEnumerable`1<DataTypes.MapSearch.CategoryDetail>");
                    xamlMember.Getter = get_390_NearbyAttractionsData_Categories;
                    xamlMember.Setter = set_390_NearbyAttractionsData_Categories;
                    break;
                case "DataTypes.MapSearch.NearbyAttractionsData.Distance":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.MapSearch.NearbyAttractionsData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Distance", "Double");
                    xamlMember.Getter = get_391_NearbyAttractionsData_Distance;
                    xamlMember.Setter = set_391_NearbyAttractionsData_Distance;
                    break;
                case "Bing.Maps.VenueMaps.VenueEntity.CategoryName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CategoryName", "String");
                    xamlMember.Getter = get_392_VenueEntity_CategoryName;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.VenueMaps.VenueEntity.CategoryId":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CategoryId", "String");
                    xamlMember.Getter = get_393_VenueEntity_CategoryId;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.VenueMaps.VenueEntity.BusinessId":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "BusinessId", "String");
                    xamlMember.Getter = get_394_VenueEntity_BusinessId;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.VenueMaps.VenueEntity.Address":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Address", "Bing.Maps.VenueMaps.VenueAddress");
                    xamlMember.Getter = get_395_VenueEntity_Address;
                    xamlMember.SetIsReadOnly();
                    break;
                case "DataTypes.Suggests.SuggestsBusinessData.LocationTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Suggests.SuggestsBusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LocationTemplate", "String");
                    xamlMember.Getter = get_396_SuggestsBusinessData_LocationTemplate;
                    xamlMember.Setter = set_396_SuggestsBusinessData_LocationTemplate;
                    break;
                case "DataTypes.Suggests.SuggestsBusinessData.GeoFence":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Suggests.SuggestsBusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "GeoFence", "String");
                    xamlMember.Getter = get_397_SuggestsBusinessData_GeoFence;
                    xamlMember.Setter = set_397_SuggestsBusinessData_GeoFence;
                    break;
                case "DataTypes.Suggests.SuggestsBusinessData.ImageUrl":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Suggests.SuggestsBusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ImageUrl", "String");
                    xamlMember.Getter = get_398_SuggestsBusinessData_ImageUrl;
                    xamlMember.Setter = set_398_SuggestsBusinessData_ImageUrl;
                    break;
                case "DataTypes.Suggests.SuggestsBusinessData.ActionURI_K":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Suggests.SuggestsBusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ActionURI_K", "String");
                    xamlMember.Getter = get_399_SuggestsBusinessData_ActionURI_K;
                    xamlMember.Setter = set_399_SuggestsBusinessData_ActionURI_K;
                    break;
                case "DataTypes.Suggests.SuggestsBusinessData.Annotations":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Suggests.SuggestsBusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Annotations", "System.Collections.Generic.List`1<String>");
                    xamlMember.Getter = get_400_SuggestsBusinessData_Annotations;
                    xamlMember.Setter = set_400_SuggestsBusinessData_Annotations;
                    break;
                case "DataTypes.Suggests.SuggestsBusinessData.Description":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Suggests.SuggestsBusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Description", "String");
                    xamlMember.Getter = get_401_SuggestsBusinessData_Description;
                    xamlMember.Setter = set_401_SuggestsBusinessData_Description;
                    break;
                case "DataTypes.Suggests.SuggestsBusinessData.EntityType":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Suggests.SuggestsBusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "EntityType", "String");
                    xamlMember.Getter = get_402_SuggestsBusinessData_EntityType;
                    xamlMember.Setter = set_402_SuggestsBusinessData_EntityType;
                    break;
                case "DataTypes.Suggests.SuggestsBusinessData.CheckedForTuneRemoval":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Suggests.SuggestsBusinessData");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CheckedForTuneRemoval", "Boolean");
                    xamlMember.Getter = get_403_SuggestsBusinessData_CheckedForTuneRemoval;
                    xamlMember.Setter = set_403_SuggestsBusinessData_CheckedForTuneRemoval;
                    break;
                case "Map.MapContainer.MapViewState":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapContainer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "MapViewState", "Bing.Maps.MapType");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_404_MapContainer_MapViewState;
                    xamlMember.Setter = set_404_MapContainer_MapViewState;
                    break;
                case "Map.MapContainer.ShowTraffic":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapContainer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowTraffic", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_405_MapContainer_ShowTraffic;
                    xamlMember.Setter = set_405_MapContainer_ShowTraffic;
                    break;
                case "Map.MapContainer.RotationAngle":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapContainer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "RotationAngle", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_406_MapContainer_RotationAngle;
                    xamlMember.Setter = set_406_MapContainer_RotationAngle;
                    break;
                case "Map.MapContainer.PlaceCollectionSource":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapContainer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PlaceCollectionSource", "Map.Model.ResultCollection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_407_MapContainer_PlaceCollectionSource;
                    xamlMember.Setter = set_407_MapContainer_PlaceCollectionSource;
                    break;
                case "Map.MapContainer.SelectedPlace":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapContainer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SelectedPlace", "Utils.Place");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_408_MapContainer_SelectedPlace;
                    xamlMember.Setter = set_408_MapContainer_SelectedPlace;
                    break;
                case "Map.MapContainer.CustomCollectionSource":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapContainer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CustomCollectionSource", "Map.Model.ResultCollection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_409_MapContainer_CustomCollectionSource;
                    xamlMember.Setter = set_409_MapContainer_CustomCollectionSource;
                    break;
                case "Map.MapContainer.DisambigCollectionSource":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapContainer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DisambigCollectionSource", "System.Collections.ObjectModel.ObservableCollection`1<Utils.Place>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_410_MapContainer_DisambigCollectionSource;
                    xamlMember.Setter = set_410_MapContainer_DisambigCollectionSource;
                    break;
                case "Map.MapContainer.FavoritesCollectionSource":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapContainer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FavoritesCollectionSource", "System.Collections.ObjectModel.ObservableCollection`1<DataTypes.Favorites.FavoriteablePlace>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_411_MapContainer_FavoritesCollectionSource;
                    xamlMember.Setter = set_411_MapContainer_FavoritesCollectionSource;
                    break;
                case "Map.MapContainer.TrafficIncidentCollectionSource":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapContainer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TrafficIncidentCollectionSource", "Map.Model.ResultCollection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_412_MapContainer_TrafficIncidentCollectionSource;
                    xamlMember.Setter = set_412_MapContainer_TrafficIncidentCollectionSource;
                    break;
                case "Map.MapContainer.RouteSource":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapContainer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "RouteSource", "System.Collections.Generic.List`1<DataTypes.Directions.IMapPolyline>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_413_MapContainer_RouteSource;
                    xamlMember.Setter = set_413_MapContainer_RouteSource;
                    break;
                case "Map.MapContainer.ShowDisambigLayer":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapContainer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowDisambigLayer", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_414_MapContainer_ShowDisambigLayer;
                    xamlMember.Setter = set_414_MapContainer_ShowDisambigLayer;
                    break;
                case "Map.MapContainer.LandmarkTemplateSelector":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapContainer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LandmarkTemplateSelector", "Windows.UI.Xaml.Controls.DataTemplateSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_415_MapContainer_LandmarkTemplateSelector;
                    xamlMember.Setter = set_415_MapContainer_LandmarkTemplateSelector;
                    break;
                case "Map.MapContainer.PlaceTemplateSelector":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapContainer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PlaceTemplateSelector", "Windows.UI.Xaml.Controls.DataTemplateSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_416_MapContainer_PlaceTemplateSelector;
                    xamlMember.Setter = set_416_MapContainer_PlaceTemplateSelector;
                    break;
                case "Map.MapContainer.FlyoutTemplateSelector":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapContainer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FlyoutTemplateSelector", "Windows.UI.Xaml.Controls.DataTemplateSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_417_MapContainer_FlyoutTemplateSelector;
                    xamlMember.Setter = set_417_MapContainer_FlyoutTemplateSelector;
                    break;
                case "Map.MapContainer.MePoi":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MapContainer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "MePoi", "Map.MePoi");
                    xamlMember.Getter = get_418_MapContainer_MePoi;
                    xamlMember.SetIsReadOnly();
                    break;
                case "DataTypes.Directions.IMapPolyline.Opacity":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("DataTypes.Directions.IMapPolyline");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Opacity", "Double");
                    xamlMember.Setter = set_419_IMapPolyline_Opacity;
                    break;
                case "Map.MePoi.DirectionsCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DirectionsCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_420_MePoi_DirectionsCommand;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MePoi.ToggleFavoriteCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ToggleFavoriteCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_421_MePoi_ToggleFavoriteCommand;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MePoi.UpdateCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "UpdateCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_422_MePoi_UpdateCommand;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MePoi.EditCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "EditCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = get_423_MePoi_EditCommand;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MePoi.ReportProblemCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ReportProblemCommand", "Utils.CommandObject");
                    xamlMember.Getter = get_424_MePoi_ReportProblemCommand;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MePoi.NearbyCommand":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "NearbyCommand", "Utils.CommandObject");
                    xamlMember.Getter = get_425_MePoi_NearbyCommand;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MePoi.IsDirectionsEnabled":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsDirectionsEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_426_MePoi_IsDirectionsEnabled;
                    xamlMember.Setter = set_426_MePoi_IsDirectionsEnabled;
                    break;
                case "Map.MePoi.ShowApproximateText":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowApproximateText", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_427_MePoi_ShowApproximateText;
                    xamlMember.Setter = set_427_MePoi_ShowApproximateText;
                    break;
                case "Map.MePoi.ShowFixButton":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowFixButton", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_428_MePoi_ShowFixButton;
                    xamlMember.Setter = set_428_MePoi_ShowFixButton;
                    break;
                case "Map.MePoi.IsDragEnabled":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsDragEnabled", "Boolean");
                    xamlMember.Getter = get_429_MePoi_IsDragEnabled;
                    xamlMember.Setter = set_429_MePoi_IsDragEnabled;
                    break;
                case "Map.MePoi.Location":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Location", "Bing.Maps.Location");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_430_MePoi_Location;
                    xamlMember.Setter = set_430_MePoi_Location;
                    break;
                case "Map.MePoi.AlertAlreadyShown":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AlertAlreadyShown", "Boolean");
                    xamlMember.Getter = get_431_MePoi_AlertAlreadyShown;
                    xamlMember.Setter = set_431_MePoi_AlertAlreadyShown;
                    break;
                case "Map.MePoi.LocationName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LocationName", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_432_MePoi_LocationName;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MePoi.ApproximateText":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ApproximateText", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_433_MePoi_ApproximateText;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MePoi.ReportProblemCaption":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ReportProblemCaption", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_434_MePoi_ReportProblemCaption;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MePoi.CustomLocation":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CustomLocation", "Map.MapControl.CustomLocation");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_435_MePoi_CustomLocation;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MePoi.IsNearbyEnabled":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsNearbyEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_436_MePoi_IsNearbyEnabled;
                    xamlMember.Setter = set_436_MePoi_IsNearbyEnabled;
                    break;
                case "Map.MePoi.FlyoutVisibility":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FlyoutVisibility", "Windows.UI.Xaml.Visibility");
                    xamlMember.Getter = get_437_MePoi_FlyoutVisibility;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MePoi.accuracyCircle":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "accuracyCircle", "Map.AccuracyCircle");
                    xamlMember.Getter = get_438_MePoi_accuracyCircle;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MePoi.IsFlyoutOrDialogVisible":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsFlyoutOrDialogVisible", "Boolean");
                    xamlMember.Getter = get_439_MePoi_IsFlyoutOrDialogVisible;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MePoi.IsDialogVisible":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsDialogVisible", "Boolean");
                    xamlMember.Getter = get_440_MePoi_IsDialogVisible;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MePoi.ModeOfTrustedLocation":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ModeOfTrustedLocation", "Map.TrustedLocationMode");
                    xamlMember.Getter = get_441_MePoi_ModeOfTrustedLocation;
                    xamlMember.Setter = set_441_MePoi_ModeOfTrustedLocation;
                    break;
                case "Map.MePoi.IsMePoiVisible":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MePoi");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsMePoiVisible", "Boolean");
                    xamlMember.Getter = get_442_MePoi_IsMePoiVisible;
                    xamlMember.Setter = set_442_MePoi_IsMePoiVisible;
                    break;
                case "Map.MainPage.Map":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MainPage");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Map", "Bing.Maps.Map");
                    xamlMember.Getter = get_443_MainPage_Map;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Map.MainPage.MapWidth":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MainPage");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "MapWidth", "Double");
                    xamlMember.Getter = get_444_MainPage_MapWidth;
                    xamlMember.Setter = set_444_MainPage_MapWidth;
                    break;
                case "Map.MainPage.MapHeight":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MainPage");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "MapHeight", "Double");
                    xamlMember.Getter = get_445_MainPage_MapHeight;
                    xamlMember.Setter = set_445_MainPage_MapHeight;
                    break;
                case "Map.MainPage.IsAppBarVisible":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Map.MainPage");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsAppBarVisible", "Boolean");
                    xamlMember.Getter = get_446_MainPage_IsAppBarVisible;
                    xamlMember.Setter = set_446_MainPage_IsAppBarVisible;
                    break;
                case "Bing.Maps.Map.Children":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Children", "Bing.Maps.MapUIElementCollection");
                    xamlMember.Getter = get_447_Map_Children;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Directions.DirectionsRenderOptions.WalkingPolylineOptions":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "WalkingPolylineOptions", "Bing.Maps.Directions.DirectionsPolylineRenderOptions");
                    xamlMember.Getter = get_448_DirectionsRenderOptions_WalkingPolylineOptions;
                    xamlMember.Setter = set_448_DirectionsRenderOptions_WalkingPolylineOptions;
                    break;
                case "Bing.Maps.Directions.DirectionsRenderOptions.TransitPolylineOptions":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TransitPolylineOptions", "Bing.Maps.Directions.DirectionsPolylineRenderOptions");
                    xamlMember.Getter = get_449_DirectionsRenderOptions_TransitPolylineOptions;
                    xamlMember.Setter = set_449_DirectionsRenderOptions_TransitPolylineOptions;
                    break;
                case "Bing.Maps.Directions.DirectionsRenderOptions.DrivingPolylineOptions":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DrivingPolylineOptions", "Bing.Maps.Directions.DirectionsPolylineRenderOptions");
                    xamlMember.Getter = get_450_DirectionsRenderOptions_DrivingPolylineOptions;
                    xamlMember.Setter = set_450_DirectionsRenderOptions_DrivingPolylineOptions;
                    break;
                case "Bing.Maps.Directions.DirectionsRenderOptions.ActiveRoutePolylineOptions":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ActiveRoutePolylineOptions", "Bing.Maps.Directions.DirectionsPolylineRenderOptions");
                    xamlMember.Getter = get_451_DirectionsRenderOptions_ActiveRoutePolylineOptions;
                    xamlMember.Setter = set_451_DirectionsRenderOptions_ActiveRoutePolylineOptions;
                    break;
                case "Bing.Maps.Directions.DirectionsRenderOptions.StepPushpinOptions":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "StepPushpinOptions", "Bing.Maps.Directions.DirectionsPushpinRenderOptions");
                    xamlMember.Getter = get_452_DirectionsRenderOptions_StepPushpinOptions;
                    xamlMember.Setter = set_452_DirectionsRenderOptions_StepPushpinOptions;
                    break;
                case "Bing.Maps.Directions.DirectionsRenderOptions.DisambiguationPushpinOptions":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DisambiguationPushpinOptions", "Bing.Maps.Directions.DirectionsPushpinRenderOptions");
                    xamlMember.Getter = get_453_DirectionsRenderOptions_DisambiguationPushpinOptions;
                    xamlMember.Setter = set_453_DirectionsRenderOptions_DisambiguationPushpinOptions;
                    break;
                case "Bing.Maps.Directions.DirectionsRenderOptions.EndWaypointColorBrush":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "EndWaypointColorBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = get_454_DirectionsRenderOptions_EndWaypointColorBrush;
                    xamlMember.Setter = set_454_DirectionsRenderOptions_EndWaypointColorBrush;
                    break;
                case "Bing.Maps.Directions.DirectionsRenderOptions.MiddleWaypointColorBrush":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "MiddleWaypointColorBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = get_455_DirectionsRenderOptions_MiddleWaypointColorBrush;
                    xamlMember.Setter = set_455_DirectionsRenderOptions_MiddleWaypointColorBrush;
                    break;
                case "Bing.Maps.Directions.DirectionsRenderOptions.StartWaypointColorBrush":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "StartWaypointColorBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = get_456_DirectionsRenderOptions_StartWaypointColorBrush;
                    xamlMember.Setter = set_456_DirectionsRenderOptions_StartWaypointColorBrush;
                    break;
                case "Bing.Maps.Directions.DirectionsRenderOptions.WaypointPushpinOptions":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "WaypointPushpinOptions", "Bing.Maps.Directions.DirectionsPushpinRenderOptions");
                    xamlMember.Getter = get_457_DirectionsRenderOptions_WaypointPushpinOptions;
                    xamlMember.Setter = set_457_DirectionsRenderOptions_WaypointPushpinOptions;
                    break;
                case "Bing.Maps.Directions.DirectionsRenderOptions.DisplayStepWarnings":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DisplayStepWarnings", "Boolean");
                    xamlMember.Getter = get_458_DirectionsRenderOptions_DisplayStepWarnings;
                    xamlMember.Setter = set_458_DirectionsRenderOptions_DisplayStepWarnings;
                    break;
                case "Bing.Maps.Directions.DirectionsRenderOptions.DisplayItineraryItemHints":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DisplayItineraryItemHints", "Boolean");
                    xamlMember.Getter = get_459_DirectionsRenderOptions_DisplayItineraryItemHints;
                    xamlMember.Setter = set_459_DirectionsRenderOptions_DisplayItineraryItemHints;
                    break;
                case "Bing.Maps.Directions.DirectionsRenderOptions.DisplayTransitIcons":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DisplayTransitIcons", "Boolean");
                    xamlMember.Getter = get_460_DirectionsRenderOptions_DisplayTransitIcons;
                    xamlMember.Setter = set_460_DirectionsRenderOptions_DisplayTransitIcons;
                    break;
                case "Bing.Maps.Directions.DirectionsRenderOptions.DisplayManeuverIcons":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DisplayManeuverIcons", "Boolean");
                    xamlMember.Getter = get_461_DirectionsRenderOptions_DisplayManeuverIcons;
                    xamlMember.Setter = set_461_DirectionsRenderOptions_DisplayManeuverIcons;
                    break;
                case "Bing.Maps.Directions.DirectionsRenderOptions.DisplayDisclaimer":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DisplayDisclaimer", "Boolean");
                    xamlMember.Getter = get_462_DirectionsRenderOptions_DisplayDisclaimer;
                    xamlMember.Setter = set_462_DirectionsRenderOptions_DisplayDisclaimer;
                    break;
                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.WeatherPushpinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "WeatherPushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                    xamlMember.Getter = get_463_TrafficIncidentPushpinOptions_WeatherPushpinTemplate;
                    xamlMember.Setter = set_463_TrafficIncidentPushpinOptions_WeatherPushpinTemplate;
                    break;
                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.AlertPushpinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AlertPushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                    xamlMember.Getter = get_464_TrafficIncidentPushpinOptions_AlertPushpinTemplate;
                    xamlMember.Setter = set_464_TrafficIncidentPushpinOptions_AlertPushpinTemplate;
                    break;
                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.ConstructionPushpinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ConstructionPushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                    xamlMember.Getter = get_465_TrafficIncidentPushpinOptions_ConstructionPushpinTemplate;
                    xamlMember.Setter = set_465_TrafficIncidentPushpinOptions_ConstructionPushpinTemplate;
                    break;
                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.RoadHazardPushpinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "RoadHazardPushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                    xamlMember.Getter = get_466_TrafficIncidentPushpinOptions_RoadHazardPushpinTemplate;
                    xamlMember.Setter = set_466_TrafficIncidentPushpinOptions_RoadHazardPushpinTemplate;
                    break;
                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.PlannedEventPushpinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PlannedEventPushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                    xamlMember.Getter = get_467_TrafficIncidentPushpinOptions_PlannedEventPushpinTemplate;
                    xamlMember.Setter = set_467_TrafficIncidentPushpinOptions_PlannedEventPushpinTemplate;
                    break;
                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.OtherNewsPushpinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "OtherNewsPushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                    xamlMember.Getter = get_468_TrafficIncidentPushpinOptions_OtherNewsPushpinTemplate;
                    xamlMember.Setter = set_468_TrafficIncidentPushpinOptions_OtherNewsPushpinTemplate;
                    break;
                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.MiscellaneousPushpinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "MiscellaneousPushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                    xamlMember.Getter = get_469_TrafficIncidentPushpinOptions_MiscellaneousPushpinTemplate;
                    xamlMember.Setter = set_469_TrafficIncidentPushpinOptions_MiscellaneousPushpinTemplate;
                    break;
                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.MassTransitPushpinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "MassTransitPushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                    xamlMember.Getter = get_470_TrafficIncidentPushpinOptions_MassTransitPushpinTemplate;
                    xamlMember.Setter = set_470_TrafficIncidentPushpinOptions_MassTransitPushpinTemplate;
                    break;
                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.DisabledVehiclePushpinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DisabledVehiclePushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                    xamlMember.Getter = get_471_TrafficIncidentPushpinOptions_DisabledVehiclePushpinTemplate;
                    xamlMember.Setter = set_471_TrafficIncidentPushpinOptions_DisabledVehiclePushpinTemplate;
                    break;
                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.CongestionPushpinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CongestionPushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                    xamlMember.Getter = get_472_TrafficIncidentPushpinOptions_CongestionPushpinTemplate;
                    xamlMember.Setter = set_472_TrafficIncidentPushpinOptions_CongestionPushpinTemplate;
                    break;
                case "Bing.Maps.Traffic.TrafficIncidentPushpinOptions.AccidentPushpinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AccidentPushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                    xamlMember.Getter = get_473_TrafficIncidentPushpinOptions_AccidentPushpinTemplate;
                    xamlMember.Setter = set_473_TrafficIncidentPushpinOptions_AccidentPushpinTemplate;
                    break;
                case "Bing.Maps.Map.SearchManager":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SearchManager", "Bing.Maps.Search.SearchManager");
                    xamlMember.Getter = get_474_Map_SearchManager;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Map.TrafficManager":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TrafficManager", "Bing.Maps.Traffic.TrafficManager");
                    xamlMember.Getter = get_475_Map_TrafficManager;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Map.DirectionsManager":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DirectionsManager", "Bing.Maps.Directions.DirectionsManager");
                    xamlMember.Getter = get_476_Map_DirectionsManager;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Map.VenueManager":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "VenueManager", "Bing.Maps.VenueMaps.VenueManager");
                    xamlMember.Getter = get_477_Map_VenueManager;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Map.LogoPosition":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LogoPosition", "Bing.Maps.MapForegroundPosition");
                    xamlMember.Getter = get_478_Map_LogoPosition;
                    xamlMember.Setter = set_478_Map_LogoPosition;
                    break;
                case "Bing.Maps.Map.CopyrightPosition":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "CopyrightPosition", "Bing.Maps.MapForegroundPosition");
                    xamlMember.Getter = get_479_Map_CopyrightPosition;
                    xamlMember.Setter = set_479_Map_CopyrightPosition;
                    break;
                case "Bing.Maps.Map.ScaleBarPosition":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ScaleBarPosition", "Bing.Maps.MapForegroundPosition");
                    xamlMember.Getter = get_480_Map_ScaleBarPosition;
                    xamlMember.Setter = set_480_Map_ScaleBarPosition;
                    break;
                case "Bing.Maps.Map.ShowNavigationBar":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowNavigationBar", "Boolean");
                    xamlMember.Getter = get_481_Map_ShowNavigationBar;
                    xamlMember.Setter = set_481_Map_ShowNavigationBar;
                    break;
                case "Bing.Maps.Map.SuppressNetworkRequests":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SuppressNetworkRequests", "Boolean");
                    xamlMember.Getter = get_482_Map_SuppressNetworkRequests;
                    xamlMember.Setter = set_482_Map_SuppressNetworkRequests;
                    break;
                case "Bing.Maps.Map.ShowScaleBar":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowScaleBar", "Boolean");
                    xamlMember.Getter = get_483_Map_ShowScaleBar;
                    xamlMember.Setter = set_483_Map_ShowScaleBar;
                    break;
                case "Bing.Maps.Map.Credentials":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Credentials", "String");
                    xamlMember.Getter = get_484_Map_Credentials;
                    xamlMember.Setter = set_484_Map_Credentials;
                    break;
                case "Bing.Maps.Map.TileLayers":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TileLayers", "Bing.Maps.MapTileLayerCollection");
                    xamlMember.Getter = get_485_Map_TileLayers;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.MapTileLayer.Bounds":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.MapTileLayer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Bounds", "Bing.Maps.LocationRectCollection");
                    xamlMember.Getter = get_486_MapTileLayer_Bounds;
                    xamlMember.Setter = set_486_MapTileLayer_Bounds;
                    break;
                case "Bing.Maps.LocationRect.West":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.LocationRect");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "West", "Double");
                    xamlMember.Getter = get_487_LocationRect_West;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.LocationRect.Southeast":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.LocationRect");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Southeast", "Bing.Maps.Location");
                    xamlMember.Getter = get_488_LocationRect_Southeast;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.LocationRect.South":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.LocationRect");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "South", "Double");
                    xamlMember.Getter = get_489_LocationRect_South;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.LocationRect.Northwest":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.LocationRect");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Northwest", "Bing.Maps.Location");
                    xamlMember.Getter = get_490_LocationRect_Northwest;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.LocationRect.North":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.LocationRect");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "North", "Double");
                    xamlMember.Getter = get_491_LocationRect_North;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.LocationRect.East":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.LocationRect");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "East", "Double");
                    xamlMember.Getter = get_492_LocationRect_East;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.LocationRect.Height":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.LocationRect");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Height", "Double");
                    xamlMember.Getter = get_493_LocationRect_Height;
                    xamlMember.Setter = set_493_LocationRect_Height;
                    break;
                case "Bing.Maps.LocationRect.Width":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.LocationRect");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Width", "Double");
                    xamlMember.Getter = get_494_LocationRect_Width;
                    xamlMember.Setter = set_494_LocationRect_Width;
                    break;
                case "Bing.Maps.LocationRect.Center":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.LocationRect");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Center", "Bing.Maps.Location");
                    xamlMember.Getter = get_495_LocationRect_Center;
                    xamlMember.Setter = set_495_LocationRect_Center;
                    break;
                case "Bing.Maps.MapTileLayer.FillMissingTiles":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.MapTileLayer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FillMissingTiles", "Boolean");
                    xamlMember.Getter = get_496_MapTileLayer_FillMissingTiles;
                    xamlMember.Setter = set_496_MapTileLayer_FillMissingTiles;
                    break;
                case "Bing.Maps.MapTileLayer.MaxZoomLevel":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.MapTileLayer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "MaxZoomLevel", "Double");
                    xamlMember.Getter = get_497_MapTileLayer_MaxZoomLevel;
                    xamlMember.Setter = set_497_MapTileLayer_MaxZoomLevel;
                    break;
                case "Bing.Maps.MapTileLayer.MinZoomLevel":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.MapTileLayer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "MinZoomLevel", "Double");
                    xamlMember.Getter = get_498_MapTileLayer_MinZoomLevel;
                    xamlMember.Setter = set_498_MapTileLayer_MinZoomLevel;
                    break;
                case "Bing.Maps.MapTileLayer.Visible":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.MapTileLayer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Visible", "Boolean");
                    xamlMember.Getter = get_499_MapTileLayer_Visible;
                    xamlMember.Setter = set_499_MapTileLayer_Visible;
                    break;
                case "Bing.Maps.MapTileLayer.ZIndex":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.MapTileLayer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ZIndex", "Int32");
                    xamlMember.Getter = get_500_MapTileLayer_ZIndex;
                    xamlMember.Setter = set_500_MapTileLayer_ZIndex;
                    break;
                case "Bing.Maps.MapTileLayer.TileSource":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.MapTileLayer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TileSource", "String");
                    xamlMember.Getter = get_501_MapTileLayer_TileSource;
                    xamlMember.Setter = set_501_MapTileLayer_TileSource;
                    break;
                case "Bing.Maps.MapTileLayer.Opacity":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.MapTileLayer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Opacity", "Double");
                    xamlMember.Getter = get_502_MapTileLayer_Opacity;
                    xamlMember.Setter = set_502_MapTileLayer_Opacity;
                    break;
                case "Bing.Maps.Map.ShapeLayers":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShapeLayers", "Bing.Maps.MapShapeLayerCollection");
                    xamlMember.Getter = get_503_Map_ShapeLayers;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.MapShapeLayer.Visible":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.MapShapeLayer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Visible", "Boolean");
                    xamlMember.Getter = get_504_MapShapeLayer_Visible;
                    xamlMember.Setter = set_504_MapShapeLayer_Visible;
                    break;
                case "Bing.Maps.MapShapeLayer.ZIndex":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.MapShapeLayer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ZIndex", "Int32");
                    xamlMember.Getter = get_505_MapShapeLayer_ZIndex;
                    xamlMember.Setter = set_505_MapShapeLayer_ZIndex;
                    break;
                case "Bing.Maps.MapShapeLayer.Shapes":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.MapShapeLayer");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Shapes", "Bing.Maps.MapShapeCollection");
                    xamlMember.Getter = get_506_MapShapeLayer_Shapes;
                    xamlMember.Setter = set_506_MapShapeLayer_Shapes;
                    break;
                case "Bing.Maps.MapShape.Visible":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.MapShape");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Visible", "Boolean");
                    xamlMember.Getter = get_507_MapShape_Visible;
                    xamlMember.Setter = set_507_MapShape_Visible;
                    break;
                case "Bing.Maps.Map.RotationEnabled":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "RotationEnabled", "Boolean");
                    xamlMember.Getter = get_508_Map_RotationEnabled;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Map.TrafficIncidentPushpinOptions":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TrafficIncidentPushpinOptions", "Bing.Maps.Traffic.TrafficIncidentPushpinOptions");
                    xamlMember.Getter = get_509_Map_TrafficIncidentPushpinOptions;
                    xamlMember.Setter = set_509_Map_TrafficIncidentPushpinOptions;
                    break;
                case "Bing.Maps.Map.DirectionsUIEventManager":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DirectionsUIEventManager", "Bing.Maps.Directions.DirectionsUIEventManager");
                    xamlMember.Getter = get_510_Map_DirectionsUIEventManager;
                    xamlMember.Setter = set_510_Map_DirectionsUIEventManager;
                    break;
                case "Bing.Maps.Map.DirectionsRenderOptions":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DirectionsRenderOptions", "Bing.Maps.Directions.DirectionsRenderOptions");
                    xamlMember.Getter = get_511_Map_DirectionsRenderOptions;
                    xamlMember.Setter = set_511_Map_DirectionsRenderOptions;
                    break;
                case "Bing.Maps.Map.IsTransitDirectionsEnable":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IsTransitDirectionsEnable", "Boolean");
                    xamlMember.Getter = get_512_Map_IsTransitDirectionsEnable;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Map.MaxZoomLevel":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "MaxZoomLevel", "Double");
                    xamlMember.Getter = get_513_Map_MaxZoomLevel;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Map.MinZoomLevel":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "MinZoomLevel", "Double");
                    xamlMember.Getter = get_514_Map_MinZoomLevel;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Map.Culture":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Culture", "String");
                    xamlMember.Getter = get_515_Map_Culture;
                    xamlMember.Setter = set_515_Map_Culture;
                    break;
                case "Bing.Maps.Map.HomeRegion":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "HomeRegion", "String");
                    xamlMember.Getter = get_516_Map_HomeRegion;
                    xamlMember.Setter = set_516_Map_HomeRegion;
                    break;
                case "Bing.Maps.Map.TargetBounds":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TargetBounds", "Bing.Maps.LocationRect");
                    xamlMember.Getter = get_517_Map_TargetBounds;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Map.Bounds":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Bounds", "Bing.Maps.LocationRect");
                    xamlMember.Getter = get_518_Map_Bounds;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Map.ShowBreadcrumb":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowBreadcrumb", "Boolean");
                    xamlMember.Getter = get_519_Map_ShowBreadcrumb;
                    xamlMember.Setter = set_519_Map_ShowBreadcrumb;
                    break;
                case "Bing.Maps.Map.ShowBuildings":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowBuildings", "Boolean");
                    xamlMember.Getter = get_520_Map_ShowBuildings;
                    xamlMember.Setter = set_520_Map_ShowBuildings;
                    break;
                case "Bing.Maps.Map.ShowTraffic":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ShowTraffic", "Boolean");
                    xamlMember.Getter = get_521_Map_ShowTraffic;
                    xamlMember.Setter = set_521_Map_ShowTraffic;
                    break;
                case "Bing.Maps.Map.PreloadArea":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PreloadArea", "Bing.Maps.PreloadArea");
                    xamlMember.Getter = get_522_Map_PreloadArea;
                    xamlMember.Setter = set_522_Map_PreloadArea;
                    break;
                case "Bing.Maps.Map.ViewRestriction":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ViewRestriction", "Bing.Maps.MapViewRestriction");
                    xamlMember.Getter = get_523_Map_ViewRestriction;
                    xamlMember.Setter = set_523_Map_ViewRestriction;
                    break;
                case "Bing.Maps.Map.MapType":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "MapType", "Bing.Maps.MapType");
                    xamlMember.Getter = get_524_Map_MapType;
                    xamlMember.Setter = set_524_Map_MapType;
                    break;
                case "Bing.Maps.Map.TargetHeading":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TargetHeading", "Double");
                    xamlMember.Getter = get_525_Map_TargetHeading;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Map.TargetZoomLevel":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TargetZoomLevel", "Double");
                    xamlMember.Getter = get_526_Map_TargetZoomLevel;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Map.TargetCenter":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TargetCenter", "Bing.Maps.Location");
                    xamlMember.Getter = get_527_Map_TargetCenter;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Map.Heading":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Heading", "Double");
                    xamlMember.Getter = get_528_Map_Heading;
                    xamlMember.Setter = set_528_Map_Heading;
                    break;
                case "Bing.Maps.Map.ZoomLevel":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ZoomLevel", "Double");
                    xamlMember.Getter = get_529_Map_ZoomLevel;
                    xamlMember.Setter = set_529_Map_ZoomLevel;
                    break;
                case "Bing.Maps.Map.Center":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Center", "Bing.Maps.Location");
                    xamlMember.Getter = get_530_Map_Center;
                    xamlMember.Setter = set_530_Map_Center;
                    break;
                case "Bing.Maps.Map.MetersPerPixel":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Map");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "MetersPerPixel", "Double");
                    xamlMember.Getter = get_531_Map_MetersPerPixel;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Pushpin.AssociateObject":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Pushpin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AssociateObject", "Object");
                    xamlMember.Getter = get_532_Pushpin_AssociateObject;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Pushpin.Selected":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Pushpin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Selected", "Boolean");
                    xamlMember.Getter = get_533_Pushpin_Selected;
                    xamlMember.Setter = set_533_Pushpin_Selected;
                    break;
                case "Bing.Maps.Pushpin.Text":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Pushpin");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Text", "String");
                    xamlMember.Getter = get_534_Pushpin_Text;
                    xamlMember.Setter = set_534_Pushpin_Text;
                    break;
                case "Bing.Maps.VenueMaps.VenueFloorDataSource.Items":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueFloorDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Items", "Windows.Foundation.Collections.IObservableVector`1<Object>");
                    xamlMember.Getter = get_535_VenueFloorDataSource_Items;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.VenueMaps.VenueFloorDataSource.Name":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueFloorDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Name", "String");
                    xamlMember.Getter = get_536_VenueFloorDataSource_Name;
                    xamlMember.Setter = set_536_VenueFloorDataSource_Name;
                    break;
                case "Bing.Maps.VenueMaps.VenueEntity.Highlighted":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Highlighted", "Boolean");
                    xamlMember.Getter = get_537_VenueEntity_Highlighted;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.VenueMaps.VenueEntity.LineWidth":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LineWidth", "Double");
                    xamlMember.Getter = get_538_VenueEntity_LineWidth;
                    xamlMember.Setter = set_538_VenueEntity_LineWidth;
                    break;
                case "Bing.Maps.VenueMaps.VenueEntity.HighlightColor":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "HighlightColor", "Windows.UI.Color");
                    xamlMember.Getter = get_539_VenueEntity_HighlightColor;
                    xamlMember.Setter = set_539_VenueEntity_HighlightColor;
                    break;
                case "Bing.Maps.VenueMaps.VenueEntity.FillColor":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FillColor", "Windows.UI.Color");
                    xamlMember.Getter = get_540_VenueEntity_FillColor;
                    xamlMember.Setter = set_540_VenueEntity_FillColor;
                    break;
                case "Bing.Maps.VenueMaps.VenueEntity.LineColor":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LineColor", "Windows.UI.Color");
                    xamlMember.Getter = get_541_VenueEntity_LineColor;
                    xamlMember.Setter = set_541_VenueEntity_LineColor;
                    break;
                case "Bing.Maps.VenueMaps.VenueEntity.Type":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Type", "Bing.Maps.VenueMaps.VenueEntityType");
                    xamlMember.Getter = get_542_VenueEntity_Type;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.VenueMaps.VenueEntity.PhoneNumber":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PhoneNumber", "String");
                    xamlMember.Getter = get_543_VenueEntity_PhoneNumber;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.VenueMaps.VenueEntity.Name":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Name", "String");
                    xamlMember.Getter = get_544_VenueEntity_Name;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.VenueMaps.VenueEntity.Outline":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Outline", "Bing.Maps.LocationCollection");
                    xamlMember.Getter = get_545_VenueEntity_Outline;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Location.Longitude":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Location");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Longitude", "Double");
                    xamlMember.Getter = get_546_Location_Longitude;
                    xamlMember.Setter = set_546_Location_Longitude;
                    break;
                case "Bing.Maps.Location.Latitude":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Location");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Latitude", "Double");
                    xamlMember.Getter = get_547_Location_Latitude;
                    xamlMember.Setter = set_547_Location_Latitude;
                    break;
                case "Bing.Maps.VenueMaps.VenueEntity.Id":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Id", "Int32");
                    xamlMember.Getter = get_548_VenueEntity_Id;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.VenueMaps.VenueEntity.FloorName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "FloorName", "String");
                    xamlMember.Getter = get_549_VenueEntity_FloorName;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.VenueMaps.VenueEntity.Floor":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Floor", "Bing.Maps.VenueMaps.Floor");
                    xamlMember.Getter = get_550_VenueEntity_Floor;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.VenueMaps.VenueEntity.Location":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Location", "Bing.Maps.Location");
                    xamlMember.Getter = get_551_VenueEntity_Location;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.VenueMaps.VenueEntity.Description":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.VenueMaps.VenueEntity");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Description", "String");
                    xamlMember.Getter = get_552_VenueEntity_Description;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Directions.DirectionsRenderOptions.AutoUpdateMapView":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AutoUpdateMapView", "Boolean");
                    xamlMember.Getter = get_553_DirectionsRenderOptions_AutoUpdateMapView;
                    xamlMember.Setter = set_553_DirectionsRenderOptions_AutoUpdateMapView;
                    break;
                case "Bing.Maps.Directions.DirectionsRenderOptions.AutoDisplayDisambiguation":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AutoDisplayDisambiguation", "Boolean");
                    xamlMember.Getter = get_554_DirectionsRenderOptions_AutoDisplayDisambiguation;
                    xamlMember.Setter = set_554_DirectionsRenderOptions_AutoDisplayDisambiguation;
                    break;
                case "Bing.Maps.Directions.DirectionsRenderOptions.AutoSetActiveRoute":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AutoSetActiveRoute", "Boolean");
                    xamlMember.Getter = get_555_DirectionsRenderOptions_AutoSetActiveRoute;
                    xamlMember.Setter = set_555_DirectionsRenderOptions_AutoSetActiveRoute;
                    break;
                case "Bing.Maps.Directions.DirectionsRenderOptions.UseDefaultPushpins":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "UseDefaultPushpins", "Boolean");
                    xamlMember.Getter = get_556_DirectionsRenderOptions_UseDefaultPushpins;
                    xamlMember.Setter = set_556_DirectionsRenderOptions_UseDefaultPushpins;
                    break;
                case "Bing.Maps.Directions.DirectionsPolylineRenderOptions.Visible":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsPolylineRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Visible", "Boolean");
                    xamlMember.Getter = get_557_DirectionsPolylineRenderOptions_Visible;
                    xamlMember.Setter = set_557_DirectionsPolylineRenderOptions_Visible;
                    break;
                case "Bing.Maps.Directions.DirectionsPolylineRenderOptions.LineWidth":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsPolylineRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LineWidth", "Double");
                    xamlMember.Getter = get_558_DirectionsPolylineRenderOptions_LineWidth;
                    xamlMember.Setter = set_558_DirectionsPolylineRenderOptions_LineWidth;
                    break;
                case "Bing.Maps.Directions.DirectionsPolylineRenderOptions.LineColor":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsPolylineRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "LineColor", "Windows.UI.Color");
                    xamlMember.Getter = get_559_DirectionsPolylineRenderOptions_LineColor;
                    xamlMember.Setter = set_559_DirectionsPolylineRenderOptions_LineColor;
                    break;
                case "Bing.Maps.Directions.DirectionsPushpinRenderOptions.Visible":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsPushpinRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Visible", "Boolean");
                    xamlMember.Getter = get_560_DirectionsPushpinRenderOptions_Visible;
                    xamlMember.Setter = set_560_DirectionsPushpinRenderOptions_Visible;
                    break;
                case "Bing.Maps.Directions.DirectionsPushpinRenderOptions.Offset":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsPushpinRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Offset", "Bing.Maps.PushpinOffset");
                    xamlMember.Getter = get_561_DirectionsPushpinRenderOptions_Offset;
                    xamlMember.Setter = set_561_DirectionsPushpinRenderOptions_Offset;
                    break;
                case "Bing.Maps.Directions.DirectionsPushpinRenderOptions.PushpinTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsPushpinRenderOptions");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "PushpinTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                    xamlMember.Getter = get_562_DirectionsPushpinRenderOptions_PushpinTemplate;
                    xamlMember.Setter = set_562_DirectionsPushpinRenderOptions_PushpinTemplate;
                    break;
                case "Bing.Maps.Directions.ItineraryItemDataSource.Warnings":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Warnings", "Object");
                    xamlMember.Getter = get_563_ItineraryItemDataSource_Warnings;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Directions.ItineraryItemDataSource.IconColor":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "IconColor", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.Getter = get_564_ItineraryItemDataSource_IconColor;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Directions.ItineraryItemDataSource.AutomationName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AutomationName", "String");
                    xamlMember.Getter = get_565_ItineraryItemDataSource_AutomationName;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Directions.ItineraryItemDataSource.Hint":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Hint", "String");
                    xamlMember.Getter = get_566_ItineraryItemDataSource_Hint;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Directions.ItineraryItemDataSource.Icon":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Icon", "String");
                    xamlMember.Getter = get_567_ItineraryItemDataSource_Icon;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Directions.ItineraryItemDataSource.Index":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Index", "Int32");
                    xamlMember.Getter = get_568_ItineraryItemDataSource_Index;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Directions.ItineraryItemDataSource.RouteLegIndex":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "RouteLegIndex", "Int32");
                    xamlMember.Getter = get_569_ItineraryItemDataSource_RouteLegIndex;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Directions.ItineraryItemDataSource.TransitStop":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TransitStop", "String");
                    xamlMember.Getter = get_570_ItineraryItemDataSource_TransitStop;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Directions.ItineraryItemDataSource.TransitDepartureTime":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TransitDepartureTime", "String");
                    xamlMember.Getter = get_571_ItineraryItemDataSource_TransitDepartureTime;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Directions.ItineraryItemDataSource.TransitArrivalTime":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TransitArrivalTime", "String");
                    xamlMember.Getter = get_572_ItineraryItemDataSource_TransitArrivalTime;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Directions.ItineraryItemDataSource.TransitArrivalInstructionHeader":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TransitArrivalInstructionHeader", "String");
                    xamlMember.Getter = get_573_ItineraryItemDataSource_TransitArrivalInstructionHeader;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Directions.ItineraryItemDataSource.TransitArrivalInstruction":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TransitArrivalInstruction", "String");
                    xamlMember.Getter = get_574_ItineraryItemDataSource_TransitArrivalInstruction;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Directions.ItineraryItemDataSource.TransitInstructionHeader":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TransitInstructionHeader", "String");
                    xamlMember.Getter = get_575_ItineraryItemDataSource_TransitInstructionHeader;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Directions.ItineraryItemDataSource.DisplayIndex":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "DisplayIndex", "String");
                    xamlMember.Getter = get_576_ItineraryItemDataSource_DisplayIndex;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Directions.ItineraryItemDataSource.Instruction":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Instruction", "String");
                    xamlMember.Getter = get_577_ItineraryItemDataSource_Instruction;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Directions.ItineraryItemDataSource.Distance":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.ItineraryItemDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Distance", "String");
                    xamlMember.Getter = get_578_ItineraryItemDataSource_Distance;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Directions.RouteLegDataSource.Items":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.RouteLegDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Items", "Object");
                    xamlMember.Getter = get_579_RouteLegDataSource_Items;
                    xamlMember.Setter = set_579_RouteLegDataSource_Items;
                    break;
                case "Bing.Maps.Directions.RouteLegDataSource.AutomationName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.RouteLegDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AutomationName", "String");
                    xamlMember.Getter = get_580_RouteLegDataSource_AutomationName;
                    xamlMember.Setter = set_580_RouteLegDataSource_AutomationName;
                    break;
                case "Bing.Maps.Directions.RouteLegDataSource.Header":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.RouteLegDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Header", "String");
                    xamlMember.Getter = get_581_RouteLegDataSource_Header;
                    xamlMember.Setter = set_581_RouteLegDataSource_Header;
                    break;
                case "Bing.Maps.Directions.TransitRouteDataSource.AutomationName":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.TransitRouteDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "AutomationName", "String");
                    xamlMember.Getter = get_582_TransitRouteDataSource_AutomationName;
                    xamlMember.Setter = set_582_TransitRouteDataSource_AutomationName;
                    break;
                case "Bing.Maps.Directions.TransitRouteDataSource.Icon":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.TransitRouteDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Icon", "String");
                    xamlMember.Getter = get_583_TransitRouteDataSource_Icon;
                    xamlMember.Setter = set_583_TransitRouteDataSource_Icon;
                    break;
                case "Bing.Maps.Directions.TransitRouteDataSource.Summary":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.TransitRouteDataSource");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Summary", "String");
                    xamlMember.Getter = get_584_TransitRouteDataSource_Summary;
                    xamlMember.Setter = set_584_TransitRouteDataSource_Summary;
                    break;
                case "Bing.Maps.Directions.RouteLegDataTemplateSelector.RouteLegHeaderItemTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.RouteLegDataTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "RouteLegHeaderItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_585_RouteLegDataTemplateSelector_RouteLegHeaderItemTemplate;
                    xamlMember.Setter = set_585_RouteLegDataTemplateSelector_RouteLegHeaderItemTemplate;
                    break;
                case "Bing.Maps.Directions.RouteLegDataTemplateSelector.GroupRouteLegHeaderItemTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.RouteLegDataTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "GroupRouteLegHeaderItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_586_RouteLegDataTemplateSelector_GroupRouteLegHeaderItemTemplate;
                    xamlMember.Setter = set_586_RouteLegDataTemplateSelector_GroupRouteLegHeaderItemTemplate;
                    break;
                case "Bing.Maps.Directions.RouteLegDataTemplateSelector.WalkItineraryItemTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.RouteLegDataTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "WalkItineraryItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_587_RouteLegDataTemplateSelector_WalkItineraryItemTemplate;
                    xamlMember.Setter = set_587_RouteLegDataTemplateSelector_WalkItineraryItemTemplate;
                    break;
                case "Bing.Maps.Directions.RouteLegDataTemplateSelector.TransitWaypointTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.RouteLegDataTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TransitWaypointTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_588_RouteLegDataTemplateSelector_TransitWaypointTemplate;
                    xamlMember.Setter = set_588_RouteLegDataTemplateSelector_TransitWaypointTemplate;
                    break;
                case "Bing.Maps.Directions.RouteLegDataTemplateSelector.TransitItineraryItemTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.RouteLegDataTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "TransitItineraryItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_589_RouteLegDataTemplateSelector_TransitItineraryItemTemplate;
                    xamlMember.Setter = set_589_RouteLegDataTemplateSelector_TransitItineraryItemTemplate;
                    break;
                case "Bing.Maps.Directions.RouteLegDataTemplateSelector.ItineraryItemTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.RouteLegDataTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "ItineraryItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_590_RouteLegDataTemplateSelector_ItineraryItemTemplate;
                    xamlMember.Setter = set_590_RouteLegDataTemplateSelector_ItineraryItemTemplate;
                    break;
                case "Bing.Maps.Directions.RouteLegDataTemplateSelector.WaypointTemplate":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.RouteLegDataTemplateSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "WaypointTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_591_RouteLegDataTemplateSelector_WaypointTemplate;
                    xamlMember.Setter = set_591_RouteLegDataTemplateSelector_WaypointTemplate;
                    break;
                case "Bing.Maps.Directions.DirectionsContainerSelector.UnSelectableStyle":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsContainerSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "UnSelectableStyle", "Windows.UI.Xaml.Style");
                    xamlMember.Getter = get_592_DirectionsContainerSelector_UnSelectableStyle;
                    xamlMember.Setter = set_592_DirectionsContainerSelector_UnSelectableStyle;
                    break;
                case "Bing.Maps.Directions.DirectionsContainerSelector.SelectableStyle":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.DirectionsContainerSelector");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "SelectableStyle", "Windows.UI.Xaml.Style");
                    xamlMember.Getter = get_593_DirectionsContainerSelector_SelectableStyle;
                    xamlMember.Setter = set_593_DirectionsContainerSelector_SelectableStyle;
                    break;
                case "Bing.Maps.Directions.Warning.Type":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.Warning");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Type", "Bing.Maps.Directions.WarningType");
                    xamlMember.Getter = get_594_Warning_Type;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Directions.Warning.Severity":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.Warning");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Severity", "Bing.Maps.Directions.WarningSeverity");
                    xamlMember.Getter = get_595_Warning_Severity;
                    xamlMember.SetIsReadOnly();
                    break;
                case "Bing.Maps.Directions.Warning.Message":
                    userType = (global::Map.Map_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Bing.Maps.Directions.Warning");
                    xamlMember = new global::Map.Map_XamlTypeInfo.XamlMember(this, "Message", "String");
                    xamlMember.Getter = get_596_Warning_Message;
                    xamlMember.SetIsReadOnly();
                    break;
            }
            return xamlMember;
        }
    }
}

#pragma warning restore 1591
