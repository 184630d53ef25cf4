#pragma warning disable 1591

namespace Map.Map_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private object get_0_ContrastUriConverter_ContrastType(object instance)
        {
            global::Map.Utils.Converters.ContrastUriConverter that = (global::Map.Utils.Converters.ContrastUriConverter)instance;
            return that.ContrastType;
        }

        private void set_0_ContrastUriConverter_ContrastType(object instance, object Value)
        {
            global::Map.Utils.Converters.ContrastUriConverter that = (global::Map.Utils.Converters.ContrastUriConverter)instance;
            that.ContrastType = (global::Map.Utils.Converters.ContrastUriConverterType)Value;
        }

        private object get_1_ContentOverflow_OverflowContent(object instance)
        {
            global::Map.Controls.ContentOverflow that = (global::Map.Controls.ContentOverflow)instance;
            return that.OverflowContent;
        }

        private void set_1_ContentOverflow_OverflowContent(object instance, object Value)
        {
            global::Map.Controls.ContentOverflow that = (global::Map.Controls.ContentOverflow)instance;
            that.OverflowContent = (string)Value;
        }

        private object get_2_TeardropPin_IsFlyoutVisible(object instance)
        {
            global::Map.Controls.TeardropPin that = (global::Map.Controls.TeardropPin)instance;
            return that.IsFlyoutVisible;
        }

        private object get_3_TeardropPin_PinFaceTemplate(object instance)
        {
            global::Map.Controls.TeardropPin that = (global::Map.Controls.TeardropPin)instance;
            return that.PinFaceTemplate;
        }

        private void set_3_TeardropPin_PinFaceTemplate(object instance, object Value)
        {
            global::Map.Controls.TeardropPin that = (global::Map.Controls.TeardropPin)instance;
            that.PinFaceTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_4_TeardropPin_FavoriteColor(object instance)
        {
            global::Map.Controls.TeardropPin that = (global::Map.Controls.TeardropPin)instance;
            return that.FavoriteColor;
        }

        private void set_4_TeardropPin_FavoriteColor(object instance, object Value)
        {
            global::Map.Controls.TeardropPin that = (global::Map.Controls.TeardropPin)instance;
            that.FavoriteColor = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        private object get_5_TeardropPin_PoiNormalColor(object instance)
        {
            global::Map.Controls.TeardropPin that = (global::Map.Controls.TeardropPin)instance;
            return that.PoiNormalColor;
        }

        private void set_5_TeardropPin_PoiNormalColor(object instance, object Value)
        {
            global::Map.Controls.TeardropPin that = (global::Map.Controls.TeardropPin)instance;
            that.PoiNormalColor = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        private object get_6_TeardropPin_IsFavorite(object instance)
        {
            global::Map.Controls.TeardropPin that = (global::Map.Controls.TeardropPin)instance;
            return that.IsFavorite;
        }

        private void set_6_TeardropPin_IsFavorite(object instance, object Value)
        {
            global::Map.Controls.TeardropPin that = (global::Map.Controls.TeardropPin)instance;
            that.IsFavorite = (bool)Value;
        }

        private object get_7_DatePicker_SelectedDate(object instance)
        {
            global::Map.Controls.DatePicker that = (global::Map.Controls.DatePicker)instance;
            return that.SelectedDate;
        }

        private object get_8_DirectionsOptions_IsOptimizeForTollEnabled(object instance)
        {
            global::Map.Controls.DirectionsOptions that = (global::Map.Controls.DirectionsOptions)instance;
            return that.IsOptimizeForTollEnabled;
        }

        private void set_8_DirectionsOptions_IsOptimizeForTollEnabled(object instance, object Value)
        {
            global::Map.Controls.DirectionsOptions that = (global::Map.Controls.DirectionsOptions)instance;
            that.IsOptimizeForTollEnabled = (bool)Value;
        }

        private object get_9_DirectionsOptions_IsOptimizeForHwayEnabled(object instance)
        {
            global::Map.Controls.DirectionsOptions that = (global::Map.Controls.DirectionsOptions)instance;
            return that.IsOptimizeForHwayEnabled;
        }

        private void set_9_DirectionsOptions_IsOptimizeForHwayEnabled(object instance, object Value)
        {
            global::Map.Controls.DirectionsOptions that = (global::Map.Controls.DirectionsOptions)instance;
            that.IsOptimizeForHwayEnabled = (bool)Value;
        }

        private object get_10_FilterResults_AlwaysHideOnSelection(object instance)
        {
            global::Map.Controls.FilterResults that = (global::Map.Controls.FilterResults)instance;
            return that.AlwaysHideOnSelection;
        }

        private void set_10_FilterResults_AlwaysHideOnSelection(object instance, object Value)
        {
            global::Map.Controls.FilterResults that = (global::Map.Controls.FilterResults)instance;
            that.AlwaysHideOnSelection = (bool)Value;
        }

        private object get_11_FilterResults_CurrentLayoutState(object instance)
        {
            global::Map.Controls.FilterResults that = (global::Map.Controls.FilterResults)instance;
            return that.CurrentLayoutState;
        }

        private void set_11_FilterResults_CurrentLayoutState(object instance, object Value)
        {
            global::Map.Controls.FilterResults that = (global::Map.Controls.FilterResults)instance;
            that.CurrentLayoutState = (global::DataTypes.LayoutState)Value;
        }

        private object get_12_FilterResults_FilterVisible(object instance)
        {
            global::Map.Controls.FilterResults that = (global::Map.Controls.FilterResults)instance;
            return that.FilterVisible;
        }

        private void set_12_FilterResults_FilterVisible(object instance, object Value)
        {
            global::Map.Controls.FilterResults that = (global::Map.Controls.FilterResults)instance;
            that.FilterVisible = (bool)Value;
        }

        private object get_13_FilterResults_Results(object instance)
        {
            global::Map.Controls.FilterResults that = (global::Map.Controls.FilterResults)instance;
            return that.Results;
        }

        private void set_13_FilterResults_Results(object instance, object Value)
        {
            global::Map.Controls.FilterResults that = (global::Map.Controls.FilterResults)instance;
            that.Results = (global::Map.Model.ResultCollection)Value;
        }

        private object get_14_FilterResults_FilterItemTemplateSelector(object instance)
        {
            global::Map.Controls.FilterResults that = (global::Map.Controls.FilterResults)instance;
            return that.FilterItemTemplateSelector;
        }

        private void set_14_FilterResults_FilterItemTemplateSelector(object instance, object Value)
        {
            global::Map.Controls.FilterResults that = (global::Map.Controls.FilterResults)instance;
            that.FilterItemTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)Value;
        }

        private object get_15_FilterResults_SelectedItem(object instance)
        {
            global::Map.Controls.FilterResults that = (global::Map.Controls.FilterResults)instance;
            return that.SelectedItem;
        }

        private void set_15_FilterResults_SelectedItem(object instance, object Value)
        {
            global::Map.Controls.FilterResults that = (global::Map.Controls.FilterResults)instance;
            that.SelectedItem = (global::DataTypes.Filter)Value;
        }

        private object get_16_Place_Name(object instance)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            return that.Name;
        }

        private void set_16_Place_Name(object instance, object Value)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            that.Name = (string)Value;
        }

        private object get_17_Place_OriginalName(object instance)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            return that.OriginalName;
        }

        private void set_17_Place_OriginalName(object instance, object Value)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            that.OriginalName = (string)Value;
        }

        private object get_18_Place_Index(object instance)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            return that.Index;
        }

        private void set_18_Place_Index(object instance, object Value)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            that.Index = (int)Value;
        }

        private object get_19_Place_LatLong(object instance)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            return that.LatLong;
        }

        private void set_19_Place_LatLong(object instance, object Value)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            that.LatLong = (global::Utils.GeoPoint)Value;
        }

        private object get_20_Place_RoutableLatLong(object instance)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            return that.RoutableLatLong;
        }

        private void set_20_Place_RoutableLatLong(object instance, object Value)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            that.RoutableLatLong = (global::Utils.GeoPoint)Value;
        }

        private object get_21_Place_DirectionsCommand(object instance)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            return that.DirectionsCommand;
        }

        private void set_21_Place_DirectionsCommand(object instance, object Value)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            that.DirectionsCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_22_Place_NearbyCommand(object instance)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            return that.NearbyCommand;
        }

        private void set_22_Place_NearbyCommand(object instance, object Value)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            that.NearbyCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_23_Place_SearchResultsFeedbackCommand(object instance)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            return that.SearchResultsFeedbackCommand;
        }

        private void set_23_Place_SearchResultsFeedbackCommand(object instance, object Value)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            that.SearchResultsFeedbackCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_24_Place_Kind(object instance)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            return that.Kind;
        }

        private object get_25_Place_AutomationID(object instance)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            return that.AutomationID;
        }

        private object get_26_Place_AutomationName(object instance)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            return that.AutomationName;
        }

        private void set_26_Place_AutomationName(object instance, object Value)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            that.AutomationName = (string)Value;
        }

        private object get_27_Place_AutomationHelpText(object instance)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            return that.AutomationHelpText;
        }

        private void set_27_Place_AutomationHelpText(object instance, object Value)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            that.AutomationHelpText = (string)Value;
        }

        private object get_28_Place_IsPinnedToMap(object instance)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            return that.IsPinnedToMap;
        }

        private object get_29_Place_IsAlreadyEnhanced(object instance)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            return that.IsAlreadyEnhanced;
        }

        private void set_29_Place_IsAlreadyEnhanced(object instance, object Value)
        {
            global::Utils.Place that = (global::Utils.Place)instance;
            that.IsAlreadyEnhanced = (bool)Value;
        }

        private object get_30_Flyout_IsFlyoutVisible(object instance)
        {
            global::Map.Controls.Flyout that = (global::Map.Controls.Flyout)instance;
            return that.IsFlyoutVisible;
        }

        private object get_31_Flyout_FlyoutTemplate(object instance)
        {
            global::Map.Controls.Flyout that = (global::Map.Controls.Flyout)instance;
            return that.FlyoutTemplate;
        }

        private void set_31_Flyout_FlyoutTemplate(object instance, object Value)
        {
            global::Map.Controls.Flyout that = (global::Map.Controls.Flyout)instance;
            that.FlyoutTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_32_DragPin_LocationToDrop(object instance)
        {
            global::Map.Controls.DragPin that = (global::Map.Controls.DragPin)instance;
            return that.LocationToDrop;
        }

        private void set_32_DragPin_LocationToDrop(object instance, object Value)
        {
            global::Map.Controls.DragPin that = (global::Map.Controls.DragPin)instance;
            that.LocationToDrop = (global::Map.MapControl.CustomLocation)Value;
        }

        private object get_33_DragPin_IsDragging(object instance)
        {
            global::Map.Controls.DragPin that = (global::Map.Controls.DragPin)instance;
            return that.IsDragging;
        }

        private object get_34_DragPin_InitialOffset(object instance)
        {
            global::Map.Controls.DragPin that = (global::Map.Controls.DragPin)instance;
            return that.InitialOffset;
        }

        private object get_35_DragPin_CurrentElementOffset(object instance)
        {
            global::Map.Controls.DragPin that = (global::Map.Controls.DragPin)instance;
            return that.CurrentElementOffset;
        }

        private object get_36_DragPin_DoDropAnimation(object instance)
        {
            global::Map.Controls.DragPin that = (global::Map.Controls.DragPin)instance;
            return that.DoDropAnimation;
        }

        private void set_36_DragPin_DoDropAnimation(object instance, object Value)
        {
            global::Map.Controls.DragPin that = (global::Map.Controls.DragPin)instance;
            that.DoDropAnimation = (bool)Value;
        }

        private object get_37_DragPin_InitialPoint(object instance)
        {
            global::Map.Controls.DragPin that = (global::Map.Controls.DragPin)instance;
            return that.InitialPoint;
        }

        private void set_37_DragPin_InitialPoint(object instance, object Value)
        {
            global::Map.Controls.DragPin that = (global::Map.Controls.DragPin)instance;
            that.InitialPoint = (global::Windows.Foundation.Point)Value;
        }

        private object get_38_DragPin_PrecisionPoint(object instance)
        {
            global::Map.Controls.DragPin that = (global::Map.Controls.DragPin)instance;
            return that.PrecisionPoint;
        }

        private object get_39_DragPin_CurrentFrame(object instance)
        {
            global::Map.Controls.DragPin that = (global::Map.Controls.DragPin)instance;
            return that.CurrentFrame;
        }

        private object get_40_DragPin_CurrentFrameIndex(object instance)
        {
            global::Map.Controls.DragPin that = (global::Map.Controls.DragPin)instance;
            return that.CurrentFrameIndex;
        }

        private void set_41_DragPin_ChangeFrameIndex(object instance, object Value)
        {
            global::Map.Controls.DragPin that = (global::Map.Controls.DragPin)instance;
            that.ChangeFrameIndex = (int)Value;
        }

        private object get_42_FlyoutPane_PaneWidth(object instance)
        {
            global::Map.Controls.FlyoutPane that = (global::Map.Controls.FlyoutPane)instance;
            return that.PaneWidth;
        }

        private void set_42_FlyoutPane_PaneWidth(object instance, object Value)
        {
            global::Map.Controls.FlyoutPane that = (global::Map.Controls.FlyoutPane)instance;
            that.PaneWidth = (global::Map.Controls.FlyoutPaneWidth)Value;
        }

        private object get_43_FlyoutPane_Header(object instance)
        {
            global::Map.Controls.FlyoutPane that = (global::Map.Controls.FlyoutPane)instance;
            return that.Header;
        }

        private void set_43_FlyoutPane_Header(object instance, object Value)
        {
            global::Map.Controls.FlyoutPane that = (global::Map.Controls.FlyoutPane)instance;
            that.Header = (string)Value;
        }

        private object get_44_FindInput_HasFocus(object instance)
        {
            global::Map.Controls.FindInput that = (global::Map.Controls.FindInput)instance;
            return that.HasFocus;
        }

        private void set_44_FindInput_HasFocus(object instance, object Value)
        {
            global::Map.Controls.FindInput that = (global::Map.Controls.FindInput)instance;
            that.HasFocus = (bool)Value;
        }

        private object get_45_FindInput_FindFieldHasFocus(object instance)
        {
            global::Map.Controls.FindInput that = (global::Map.Controls.FindInput)instance;
            return that.FindFieldHasFocus;
        }

        private void set_45_FindInput_FindFieldHasFocus(object instance, object Value)
        {
            global::Map.Controls.FindInput that = (global::Map.Controls.FindInput)instance;
            that.FindFieldHasFocus = (bool)Value;
        }

        private object get_46_FindInput_ActivateOnKeyboardInput(object instance)
        {
            global::Map.Controls.FindInput that = (global::Map.Controls.FindInput)instance;
            return that.ActivateOnKeyboardInput;
        }

        private void set_46_FindInput_ActivateOnKeyboardInput(object instance, object Value)
        {
            global::Map.Controls.FindInput that = (global::Map.Controls.FindInput)instance;
            that.ActivateOnKeyboardInput = (bool)Value;
        }

        private object get_47_FindInput_FindQuery(object instance)
        {
            global::Map.Controls.FindInput that = (global::Map.Controls.FindInput)instance;
            return that.FindQuery;
        }

        private void set_47_FindInput_FindQuery(object instance, object Value)
        {
            global::Map.Controls.FindInput that = (global::Map.Controls.FindInput)instance;
            that.FindQuery = (string)Value;
        }

        private object get_48_FindInput_CategorySet(object instance)
        {
            global::Map.Controls.FindInput that = (global::Map.Controls.FindInput)instance;
            return that.CategorySet;
        }

        private void set_48_FindInput_CategorySet(object instance, object Value)
        {
            global::Map.Controls.FindInput that = (global::Map.Controls.FindInput)instance;
            that.CategorySet = (global::System.Collections.ObjectModel.ObservableCollection<global::DataTypes.MapSearch.NearbyCategory>)Value;
        }

        private object get_49_FindInput_Model(object instance)
        {
            global::Map.Controls.FindInput that = (global::Map.Controls.FindInput)instance;
            return that.Model;
        }

        private object get_50_FindInput_NearbyTitle(object instance)
        {
            global::Map.Controls.FindInput that = (global::Map.Controls.FindInput)instance;
            return that.NearbyTitle;
        }

        private void set_50_FindInput_NearbyTitle(object instance, object Value)
        {
            global::Map.Controls.FindInput that = (global::Map.Controls.FindInput)instance;
            that.NearbyTitle = (string)Value;
        }

        private object get_51_FindInput_Location(object instance)
        {
            global::Map.Controls.FindInput that = (global::Map.Controls.FindInput)instance;
            return that.Location;
        }

        private void set_51_FindInput_Location(object instance, object Value)
        {
            global::Map.Controls.FindInput that = (global::Map.Controls.FindInput)instance;
            that.Location = (global::Bing.Maps.Location)Value;
        }

        private object get_52_FindInput_IsFindMode(object instance)
        {
            global::Map.Controls.FindInput that = (global::Map.Controls.FindInput)instance;
            return that.IsFindMode;
        }

        private object get_53_FindInput_IsNearbyMode(object instance)
        {
            global::Map.Controls.FindInput that = (global::Map.Controls.FindInput)instance;
            return that.IsNearbyMode;
        }

        private void set_53_FindInput_IsNearbyMode(object instance, object Value)
        {
            global::Map.Controls.FindInput that = (global::Map.Controls.FindInput)instance;
            that.IsNearbyMode = (bool)Value;
        }

        private object get_54_NearbyCategory_Caption(object instance)
        {
            global::DataTypes.MapSearch.NearbyCategory that = (global::DataTypes.MapSearch.NearbyCategory)instance;
            return that.Caption;
        }

        private void set_54_NearbyCategory_Caption(object instance, object Value)
        {
            global::DataTypes.MapSearch.NearbyCategory that = (global::DataTypes.MapSearch.NearbyCategory)instance;
            that.Caption = (string)Value;
        }

        private object get_55_NearbyCategory_SearchTerm(object instance)
        {
            global::DataTypes.MapSearch.NearbyCategory that = (global::DataTypes.MapSearch.NearbyCategory)instance;
            return that.SearchTerm;
        }

        private void set_55_NearbyCategory_SearchTerm(object instance, object Value)
        {
            global::DataTypes.MapSearch.NearbyCategory that = (global::DataTypes.MapSearch.NearbyCategory)instance;
            that.SearchTerm = (string)Value;
        }

        private object get_56_NearbyCategory_AutomationName(object instance)
        {
            global::DataTypes.MapSearch.NearbyCategory that = (global::DataTypes.MapSearch.NearbyCategory)instance;
            return that.AutomationName;
        }

        private object get_57_MyLocationDragPin_LocationToDrop(object instance)
        {
            global::Map.Controls.MyLocationDragPin that = (global::Map.Controls.MyLocationDragPin)instance;
            return that.LocationToDrop;
        }

        private void set_57_MyLocationDragPin_LocationToDrop(object instance, object Value)
        {
            global::Map.Controls.MyLocationDragPin that = (global::Map.Controls.MyLocationDragPin)instance;
            that.LocationToDrop = (global::Map.MapControl.CustomLocation)Value;
        }

        private object get_58_MyLocationDragPin_IsDragging(object instance)
        {
            global::Map.Controls.MyLocationDragPin that = (global::Map.Controls.MyLocationDragPin)instance;
            return that.IsDragging;
        }

        private object get_59_MyLocationDragPin_InitialOffset(object instance)
        {
            global::Map.Controls.MyLocationDragPin that = (global::Map.Controls.MyLocationDragPin)instance;
            return that.InitialOffset;
        }

        private object get_60_MyLocationDragPin_CurrentElementOffset(object instance)
        {
            global::Map.Controls.MyLocationDragPin that = (global::Map.Controls.MyLocationDragPin)instance;
            return that.CurrentElementOffset;
        }

        private object get_61_MyLocationDragPin_InitialPoint(object instance)
        {
            global::Map.Controls.MyLocationDragPin that = (global::Map.Controls.MyLocationDragPin)instance;
            return that.InitialPoint;
        }

        private void set_61_MyLocationDragPin_InitialPoint(object instance, object Value)
        {
            global::Map.Controls.MyLocationDragPin that = (global::Map.Controls.MyLocationDragPin)instance;
            that.InitialPoint = (global::Windows.Foundation.Point)Value;
        }

        private object get_62_MyLocationDragPin_PrecisionPoint(object instance)
        {
            global::Map.Controls.MyLocationDragPin that = (global::Map.Controls.MyLocationDragPin)instance;
            return that.PrecisionPoint;
        }

        private object get_63_MyLocationDragPin_CurrentFrame(object instance)
        {
            global::Map.Controls.MyLocationDragPin that = (global::Map.Controls.MyLocationDragPin)instance;
            return that.CurrentFrame;
        }

        private object get_64_MyLocationDragPin_CurrentFrameIndex(object instance)
        {
            global::Map.Controls.MyLocationDragPin that = (global::Map.Controls.MyLocationDragPin)instance;
            return that.CurrentFrameIndex;
        }

        private void set_65_MyLocationDragPin_ChangeFrameIndex(object instance, object Value)
        {
            global::Map.Controls.MyLocationDragPin that = (global::Map.Controls.MyLocationDragPin)instance;
            that.ChangeFrameIndex = (int)Value;
        }

        private object get_66_MyLocationDragPin_CurrentName(object instance)
        {
            global::Map.Controls.MyLocationDragPin that = (global::Map.Controls.MyLocationDragPin)instance;
            return that.CurrentName;
        }

        private void set_66_MyLocationDragPin_CurrentName(object instance, object Value)
        {
            global::Map.Controls.MyLocationDragPin that = (global::Map.Controls.MyLocationDragPin)instance;
            that.CurrentName = (string)Value;
        }

        private object get_67_MyLocationDragPin_IsAddressApproximate(object instance)
        {
            global::Map.Controls.MyLocationDragPin that = (global::Map.Controls.MyLocationDragPin)instance;
            return that.IsAddressApproximate;
        }

        private object get_68_PinNoFlyout_ShowPin(object instance)
        {
            global::Map.Controls.PinNoFlyout that = (global::Map.Controls.PinNoFlyout)instance;
            return that.ShowPin;
        }

        private void set_68_PinNoFlyout_ShowPin(object instance, object Value)
        {
            global::Map.Controls.PinNoFlyout that = (global::Map.Controls.PinNoFlyout)instance;
            that.ShowPin = (bool)Value;
        }

        private object get_69_PinNoFlyout_PinFaceTemplate(object instance)
        {
            global::Map.Controls.PinNoFlyout that = (global::Map.Controls.PinNoFlyout)instance;
            return that.PinFaceTemplate;
        }

        private void set_69_PinNoFlyout_PinFaceTemplate(object instance, object Value)
        {
            global::Map.Controls.PinNoFlyout that = (global::Map.Controls.PinNoFlyout)instance;
            that.PinFaceTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_70_DisambiguationList_DisambiguationSource(object instance)
        {
            global::Map.Controls.DisambiguationList that = (global::Map.Controls.DisambiguationList)instance;
            return that.DisambiguationSource;
        }

        private void set_70_DisambiguationList_DisambiguationSource(object instance, object Value)
        {
            global::Map.Controls.DisambiguationList that = (global::Map.Controls.DisambiguationList)instance;
            that.DisambiguationSource = (global::System.Collections.ObjectModel.ObservableCollection<global::Utils.Place>)Value;
        }

        private object get_71_DisambiguationList_IsLocationOnlyDisambig(object instance)
        {
            global::Map.Controls.DisambiguationList that = (global::Map.Controls.DisambiguationList)instance;
            return that.IsLocationOnlyDisambig;
        }

        private void set_71_DisambiguationList_IsLocationOnlyDisambig(object instance, object Value)
        {
            global::Map.Controls.DisambiguationList that = (global::Map.Controls.DisambiguationList)instance;
            that.IsLocationOnlyDisambig = (bool)Value;
        }

        private object get_72_PinWithFlag_PinFaceTemplate(object instance)
        {
            global::Map.Controls.PinWithFlag that = (global::Map.Controls.PinWithFlag)instance;
            return that.PinFaceTemplate;
        }

        private void set_72_PinWithFlag_PinFaceTemplate(object instance, object Value)
        {
            global::Map.Controls.PinWithFlag that = (global::Map.Controls.PinWithFlag)instance;
            that.PinFaceTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_73_PinWithFlag_ShowPin(object instance)
        {
            global::Map.Controls.PinWithFlag that = (global::Map.Controls.PinWithFlag)instance;
            return that.ShowPin;
        }

        private void set_73_PinWithFlag_ShowPin(object instance, object Value)
        {
            global::Map.Controls.PinWithFlag that = (global::Map.Controls.PinWithFlag)instance;
            that.ShowPin = (bool)Value;
        }

        private object get_74_PinWithFlyout_IsFlyoutVisible(object instance)
        {
            global::Map.Controls.PinWithFlyout that = (global::Map.Controls.PinWithFlyout)instance;
            return that.IsFlyoutVisible;
        }

        private object get_75_PinWithFlyout_PinFaceTemplate(object instance)
        {
            global::Map.Controls.PinWithFlyout that = (global::Map.Controls.PinWithFlyout)instance;
            return that.PinFaceTemplate;
        }

        private void set_75_PinWithFlyout_PinFaceTemplate(object instance, object Value)
        {
            global::Map.Controls.PinWithFlyout that = (global::Map.Controls.PinWithFlyout)instance;
            that.PinFaceTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_76_PinWithFlyout_PinType(object instance)
        {
            global::Map.Controls.PinWithFlyout that = (global::Map.Controls.PinWithFlyout)instance;
            return that.PinType;
        }

        private void set_76_PinWithFlyout_PinType(object instance, object Value)
        {
            global::Map.Controls.PinWithFlyout that = (global::Map.Controls.PinWithFlyout)instance;
            that.PinType = (string)Value;
        }

        private object get_77_PinWithFlyout_FavoriteColor(object instance)
        {
            global::Map.Controls.PinWithFlyout that = (global::Map.Controls.PinWithFlyout)instance;
            return that.FavoriteColor;
        }

        private void set_77_PinWithFlyout_FavoriteColor(object instance, object Value)
        {
            global::Map.Controls.PinWithFlyout that = (global::Map.Controls.PinWithFlyout)instance;
            that.FavoriteColor = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        private object get_78_PinWithFlyout_PoiNormalColor(object instance)
        {
            global::Map.Controls.PinWithFlyout that = (global::Map.Controls.PinWithFlyout)instance;
            return that.PoiNormalColor;
        }

        private void set_78_PinWithFlyout_PoiNormalColor(object instance, object Value)
        {
            global::Map.Controls.PinWithFlyout that = (global::Map.Controls.PinWithFlyout)instance;
            that.PoiNormalColor = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        private object get_79_PinWithFlyout_IsFavorite(object instance)
        {
            global::Map.Controls.PinWithFlyout that = (global::Map.Controls.PinWithFlyout)instance;
            return that.IsFavorite;
        }

        private void set_79_PinWithFlyout_IsFavorite(object instance, object Value)
        {
            global::Map.Controls.PinWithFlyout that = (global::Map.Controls.PinWithFlyout)instance;
            that.IsFavorite = (bool)Value;
        }

        private object get_80_PinWithFlyout_LandmarkTemplate(object instance)
        {
            global::Map.Controls.PinWithFlyout that = (global::Map.Controls.PinWithFlyout)instance;
            return that.LandmarkTemplate;
        }

        private void set_80_PinWithFlyout_LandmarkTemplate(object instance, object Value)
        {
            global::Map.Controls.PinWithFlyout that = (global::Map.Controls.PinWithFlyout)instance;
            that.LandmarkTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_81_DirectionsInput_Origin(object instance)
        {
            global::Map.Controls.DirectionsInput that = (global::Map.Controls.DirectionsInput)instance;
            return that.Origin;
        }

        private void set_81_DirectionsInput_Origin(object instance, object Value)
        {
            global::Map.Controls.DirectionsInput that = (global::Map.Controls.DirectionsInput)instance;
            that.Origin = (global::DataTypes.Directions.RouteLocation)Value;
        }

        private object get_82_DirectionsInput_Destination(object instance)
        {
            global::Map.Controls.DirectionsInput that = (global::Map.Controls.DirectionsInput)instance;
            return that.Destination;
        }

        private void set_82_DirectionsInput_Destination(object instance, object Value)
        {
            global::Map.Controls.DirectionsInput that = (global::Map.Controls.DirectionsInput)instance;
            that.Destination = (global::DataTypes.Directions.RouteLocation)Value;
        }

        private object get_83_DirectionsInput_LocationAvailable(object instance)
        {
            global::Map.Controls.DirectionsInput that = (global::Map.Controls.DirectionsInput)instance;
            return that.LocationAvailable;
        }

        private void set_83_DirectionsInput_LocationAvailable(object instance, object Value)
        {
            global::Map.Controls.DirectionsInput that = (global::Map.Controls.DirectionsInput)instance;
            that.LocationAvailable = (bool)Value;
        }

        private object get_84_DirectionsInput_LocationAccurate(object instance)
        {
            global::Map.Controls.DirectionsInput that = (global::Map.Controls.DirectionsInput)instance;
            return that.LocationAccurate;
        }

        private void set_84_DirectionsInput_LocationAccurate(object instance, object Value)
        {
            global::Map.Controls.DirectionsInput that = (global::Map.Controls.DirectionsInput)instance;
            that.LocationAccurate = (bool)Value;
        }

        private object get_85_DirectionsInput_DirectionsClick(object instance)
        {
            global::Map.Controls.DirectionsInput that = (global::Map.Controls.DirectionsInput)instance;
            return that.DirectionsClick;
        }

        private void set_85_DirectionsInput_DirectionsClick(object instance, object Value)
        {
            global::Map.Controls.DirectionsInput that = (global::Map.Controls.DirectionsInput)instance;
            that.DirectionsClick = (bool)Value;
        }

        private object get_86_DirectionsInput_HasFocus(object instance)
        {
            global::Map.Controls.DirectionsInput that = (global::Map.Controls.DirectionsInput)instance;
            return that.HasFocus;
        }

        private void set_86_DirectionsInput_HasFocus(object instance, object Value)
        {
            global::Map.Controls.DirectionsInput that = (global::Map.Controls.DirectionsInput)instance;
            that.HasFocus = (bool)Value;
        }

        private object get_87_DirectionsInput_OriginHasFocus(object instance)
        {
            global::Map.Controls.DirectionsInput that = (global::Map.Controls.DirectionsInput)instance;
            return that.OriginHasFocus;
        }

        private void set_87_DirectionsInput_OriginHasFocus(object instance, object Value)
        {
            global::Map.Controls.DirectionsInput that = (global::Map.Controls.DirectionsInput)instance;
            that.OriginHasFocus = (bool)Value;
        }

        private object get_88_DirectionsInput_DestinationHasFocus(object instance)
        {
            global::Map.Controls.DirectionsInput that = (global::Map.Controls.DirectionsInput)instance;
            return that.DestinationHasFocus;
        }

        private void set_88_DirectionsInput_DestinationHasFocus(object instance, object Value)
        {
            global::Map.Controls.DirectionsInput that = (global::Map.Controls.DirectionsInput)instance;
            that.DestinationHasFocus = (bool)Value;
        }

        private object get_89_DirectionsInput_ShowOriginWatermark(object instance)
        {
            global::Map.Controls.DirectionsInput that = (global::Map.Controls.DirectionsInput)instance;
            return that.ShowOriginWatermark;
        }

        private object get_90_DirectionsInput_ShowDestinationWatermark(object instance)
        {
            global::Map.Controls.DirectionsInput that = (global::Map.Controls.DirectionsInput)instance;
            return that.ShowDestinationWatermark;
        }

        private object get_91_DirectionsInput_ShowOriginCurLocButton(object instance)
        {
            global::Map.Controls.DirectionsInput that = (global::Map.Controls.DirectionsInput)instance;
            return that.ShowOriginCurLocButton;
        }

        private object get_92_DirectionsInput_ShowDestinationCurLocButton(object instance)
        {
            global::Map.Controls.DirectionsInput that = (global::Map.Controls.DirectionsInput)instance;
            return that.ShowDestinationCurLocButton;
        }

        private object get_93_ResultSurface_ResultBackStackSource(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.ResultBackStackSource;
        }

        private void set_93_ResultSurface_ResultBackStackSource(object instance, object Value)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            that.ResultBackStackSource = (global::Utils.ObservableStack<global::DataTypes.IResultCollection>)Value;
        }

        private object get_94_ResultSurface_FilterVisibility(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.FilterVisibility;
        }

        private void set_94_ResultSurface_FilterVisibility(object instance, object Value)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            that.FilterVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }

        private object get_95_ResultSurface_ResultForwardStackSource(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.ResultForwardStackSource;
        }

        private void set_95_ResultSurface_ResultForwardStackSource(object instance, object Value)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            that.ResultForwardStackSource = (global::Utils.ObservableStack<global::DataTypes.IResultCollection>)Value;
        }

        private object get_96_ResultSurface_CurrentResults(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.CurrentResults;
        }

        private void set_96_ResultSurface_CurrentResults(object instance, object Value)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            that.CurrentResults = (global::Map.Model.ResultCollection)Value;
        }

        private object get_97_ResultSurface_CurrentResult(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.CurrentResult;
        }

        private object get_98_ResultSurface_SelectedPlace(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.SelectedPlace;
        }

        private void set_98_ResultSurface_SelectedPlace(object instance, object Value)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            that.SelectedPlace = (global::Utils.Place)Value;
        }

        private object get_99_ResultSurface_SelectedPlaceName(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.SelectedPlaceName;
        }

        private void set_99_ResultSurface_SelectedPlaceName(object instance, object Value)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            that.SelectedPlaceName = (string)Value;
        }

        private object get_100_ResultSurface_IsCollapsed(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.IsCollapsed;
        }

        private void set_100_ResultSurface_IsCollapsed(object instance, object Value)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            that.IsCollapsed = (bool)Value;
        }

        private object get_101_ResultSurface_IsShowingPlaceDetail(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.IsShowingPlaceDetail;
        }

        private void set_101_ResultSurface_IsShowingPlaceDetail(object instance, object Value)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            that.IsShowingPlaceDetail = (bool)Value;
        }

        private object get_102_ResultSurface_IsShowingNearbyFilters(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.IsShowingNearbyFilters;
        }

        private void set_102_ResultSurface_IsShowingNearbyFilters(object instance, object Value)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            that.IsShowingNearbyFilters = (bool)Value;
        }

        private object get_103_ResultSurface_IsTuneSuggestsMode(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.IsTuneSuggestsMode;
        }

        private void set_103_ResultSurface_IsTuneSuggestsMode(object instance, object Value)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            that.IsTuneSuggestsMode = (bool)Value;
        }

        private object get_104_ResultSurface_ShowRefineSuggestButton(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.ShowRefineSuggestButton;
        }

        private void set_104_ResultSurface_ShowRefineSuggestButton(object instance, object Value)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            that.ShowRefineSuggestButton = (bool)Value;
        }

        private object get_105_ResultSurface_DetailTemplateSelector(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.DetailTemplateSelector;
        }

        private void set_105_ResultSurface_DetailTemplateSelector(object instance, object Value)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            that.DetailTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)Value;
        }

        private object get_106_ResultSurface_ButtonTemplate(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.ButtonTemplate;
        }

        private void set_106_ResultSurface_ButtonTemplate(object instance, object Value)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            that.ButtonTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_107_ResultSurface_ItemTemplateSelector(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.ItemTemplateSelector;
        }

        private void set_107_ResultSurface_ItemTemplateSelector(object instance, object Value)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            that.ItemTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)Value;
        }

        private object get_108_ResultSurface_PlaceDetailTemplateSelector(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.PlaceDetailTemplateSelector;
        }

        private void set_108_ResultSurface_PlaceDetailTemplateSelector(object instance, object Value)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            that.PlaceDetailTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)Value;
        }

        private object get_109_ResultSurface_CommandSet(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.CommandSet;
        }

        private void set_109_ResultSurface_CommandSet(object instance, object Value)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            that.CommandSet = (global::System.Collections.ObjectModel.ObservableCollection<global::System.Windows.Input.ICommand>)Value;
        }

        private object get_110_ResultSurface_IsHideResults(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.IsHideResults;
        }

        private void set_110_ResultSurface_IsHideResults(object instance, object Value)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            that.IsHideResults = (bool)Value;
        }

        private object get_111_ResultSurface_DetailChild(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.DetailChild;
        }

        private object get_112_ResultSurface_CurrentName(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.CurrentName;
        }

        private object get_113_ResultSurface_ShowPlaceDetails(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.ShowPlaceDetails;
        }

        private void set_113_ResultSurface_ShowPlaceDetails(object instance, object Value)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            that.ShowPlaceDetails = (bool)Value;
        }

        private object get_114_ResultSurface_CurrentDetailsPlace(object instance)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            return that.CurrentDetailsPlace;
        }

        private void set_114_ResultSurface_CurrentDetailsPlace(object instance, object Value)
        {
            global::Map.Controls.ResultSurface that = (global::Map.Controls.ResultSurface)instance;
            that.CurrentDetailsPlace = (global::Utils.Place)Value;
        }

        private object get_115_PassiveErrorMessage_IsRedColor(object instance)
        {
            global::Map.PassiveErrorMessage that = (global::Map.PassiveErrorMessage)instance;
            return that.IsRedColor;
        }

        private void set_115_PassiveErrorMessage_IsRedColor(object instance, object Value)
        {
            global::Map.PassiveErrorMessage that = (global::Map.PassiveErrorMessage)instance;
            that.IsRedColor = (bool)Value;
        }

        private object get_116_PassiveErrorMessage_Error(object instance)
        {
            global::Map.PassiveErrorMessage that = (global::Map.PassiveErrorMessage)instance;
            return that.Error;
        }

        private void set_116_PassiveErrorMessage_Error(object instance, object Value)
        {
            global::Map.PassiveErrorMessage that = (global::Map.PassiveErrorMessage)instance;
            that.Error = (global::Utils.ErrorEvent)Value;
        }

        private object get_117_FavoritesInputPanel_ShowCurLocButton(object instance)
        {
            global::Map.FavoritesInputPanel that = (global::Map.FavoritesInputPanel)instance;
            return that.ShowCurLocButton;
        }

        private object get_118_FavoritesInputPanel_ShowName(object instance)
        {
            global::Map.FavoritesInputPanel that = (global::Map.FavoritesInputPanel)instance;
            return that.ShowName;
        }

        private object get_119_FavoritesInputPanel_ShowAddressInput(object instance)
        {
            global::Map.FavoritesInputPanel that = (global::Map.FavoritesInputPanel)instance;
            return that.ShowAddressInput;
        }

        private object get_120_FavoriteTileTemplateSelector_PlacesTileTemplate(object instance)
        {
            global::Map.Controls.FavoriteTileTemplateSelector that = (global::Map.Controls.FavoriteTileTemplateSelector)instance;
            return that.PlacesTileTemplate;
        }

        private void set_120_FavoriteTileTemplateSelector_PlacesTileTemplate(object instance, object Value)
        {
            global::Map.Controls.FavoriteTileTemplateSelector that = (global::Map.Controls.FavoriteTileTemplateSelector)instance;
            that.PlacesTileTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_121_FavoriteTileTemplateSelector_RoutesTileTemplate(object instance)
        {
            global::Map.Controls.FavoriteTileTemplateSelector that = (global::Map.Controls.FavoriteTileTemplateSelector)instance;
            return that.RoutesTileTemplate;
        }

        private void set_121_FavoriteTileTemplateSelector_RoutesTileTemplate(object instance, object Value)
        {
            global::Map.Controls.FavoriteTileTemplateSelector that = (global::Map.Controls.FavoriteTileTemplateSelector)instance;
            that.RoutesTileTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_122_FavoriteTileTemplateSelector_AddTileTemplate(object instance)
        {
            global::Map.Controls.FavoriteTileTemplateSelector that = (global::Map.Controls.FavoriteTileTemplateSelector)instance;
            return that.AddTileTemplate;
        }

        private void set_122_FavoriteTileTemplateSelector_AddTileTemplate(object instance, object Value)
        {
            global::Map.Controls.FavoriteTileTemplateSelector that = (global::Map.Controls.FavoriteTileTemplateSelector)instance;
            that.AddTileTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_123_FavoriteTileTemplateSelector_HomeTileTemplate(object instance)
        {
            global::Map.Controls.FavoriteTileTemplateSelector that = (global::Map.Controls.FavoriteTileTemplateSelector)instance;
            return that.HomeTileTemplate;
        }

        private void set_123_FavoriteTileTemplateSelector_HomeTileTemplate(object instance, object Value)
        {
            global::Map.Controls.FavoriteTileTemplateSelector that = (global::Map.Controls.FavoriteTileTemplateSelector)instance;
            that.HomeTileTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_124_OpenCloseWithTransition_Child(object instance)
        {
            global::Map.Controls.OpenCloseWithTransition that = (global::Map.Controls.OpenCloseWithTransition)instance;
            return that.Child;
        }

        private void set_124_OpenCloseWithTransition_Child(object instance, object Value)
        {
            global::Map.Controls.OpenCloseWithTransition that = (global::Map.Controls.OpenCloseWithTransition)instance;
            that.Child = (global::Windows.UI.Xaml.FrameworkElement)Value;
        }

        private object get_125_OpenCloseWithTransition_TransitionKind(object instance)
        {
            global::Map.Controls.OpenCloseWithTransition that = (global::Map.Controls.OpenCloseWithTransition)instance;
            return that.TransitionKind;
        }

        private void set_125_OpenCloseWithTransition_TransitionKind(object instance, object Value)
        {
            global::Map.Controls.OpenCloseWithTransition that = (global::Map.Controls.OpenCloseWithTransition)instance;
            that.TransitionKind = (global::Map.Controls.OpenCloseTransitionKind)Value;
        }

        private object get_126_OpenCloseWithTransition_IsOpen(object instance)
        {
            global::Map.Controls.OpenCloseWithTransition that = (global::Map.Controls.OpenCloseWithTransition)instance;
            return that.IsOpen;
        }

        private void set_126_OpenCloseWithTransition_IsOpen(object instance, object Value)
        {
            global::Map.Controls.OpenCloseWithTransition that = (global::Map.Controls.OpenCloseWithTransition)instance;
            that.IsOpen = (bool)Value;
        }

        private object get_127_OpenCloseWithTransition_CurrentChild(object instance)
        {
            global::Map.Controls.OpenCloseWithTransition that = (global::Map.Controls.OpenCloseWithTransition)instance;
            return that.CurrentChild;
        }

        private object get_128_FeedbackAddressTypeTemplateSelector_USAddressTemplate(object instance)
        {
            global::Map.Feedback.FeedbackAddressTypeTemplateSelector that = (global::Map.Feedback.FeedbackAddressTypeTemplateSelector)instance;
            return that.USAddressTemplate;
        }

        private void set_128_FeedbackAddressTypeTemplateSelector_USAddressTemplate(object instance, object Value)
        {
            global::Map.Feedback.FeedbackAddressTypeTemplateSelector that = (global::Map.Feedback.FeedbackAddressTypeTemplateSelector)instance;
            that.USAddressTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_129_FeedbackTypeTemplateSelector_BusinessDetailsFeedbackTemplate(object instance)
        {
            global::Map.Feedback.FeedbackTypeTemplateSelector that = (global::Map.Feedback.FeedbackTypeTemplateSelector)instance;
            return that.BusinessDetailsFeedbackTemplate;
        }

        private void set_129_FeedbackTypeTemplateSelector_BusinessDetailsFeedbackTemplate(object instance, object Value)
        {
            global::Map.Feedback.FeedbackTypeTemplateSelector that = (global::Map.Feedback.FeedbackTypeTemplateSelector)instance;
            that.BusinessDetailsFeedbackTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_130_FeedbackTypeTemplateSelector_VenueItemDetailsFeedbackTemplate(object instance)
        {
            global::Map.Feedback.FeedbackTypeTemplateSelector that = (global::Map.Feedback.FeedbackTypeTemplateSelector)instance;
            return that.VenueItemDetailsFeedbackTemplate;
        }

        private void set_130_FeedbackTypeTemplateSelector_VenueItemDetailsFeedbackTemplate(object instance, object Value)
        {
            global::Map.Feedback.FeedbackTypeTemplateSelector that = (global::Map.Feedback.FeedbackTypeTemplateSelector)instance;
            that.VenueItemDetailsFeedbackTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_131_FeedbackTypeTemplateSelector_SearchResultsFeedbackTemplate(object instance)
        {
            global::Map.Feedback.FeedbackTypeTemplateSelector that = (global::Map.Feedback.FeedbackTypeTemplateSelector)instance;
            return that.SearchResultsFeedbackTemplate;
        }

        private void set_131_FeedbackTypeTemplateSelector_SearchResultsFeedbackTemplate(object instance, object Value)
        {
            global::Map.Feedback.FeedbackTypeTemplateSelector that = (global::Map.Feedback.FeedbackTypeTemplateSelector)instance;
            that.SearchResultsFeedbackTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_132_FeedbackTypeTemplateSelector_DirectionsFeedbackTemplate(object instance)
        {
            global::Map.Feedback.FeedbackTypeTemplateSelector that = (global::Map.Feedback.FeedbackTypeTemplateSelector)instance;
            return that.DirectionsFeedbackTemplate;
        }

        private void set_132_FeedbackTypeTemplateSelector_DirectionsFeedbackTemplate(object instance, object Value)
        {
            global::Map.Feedback.FeedbackTypeTemplateSelector that = (global::Map.Feedback.FeedbackTypeTemplateSelector)instance;
            that.DirectionsFeedbackTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_133_FeedbackTypeTemplateSelector_BaseMapFeedbackTemplate(object instance)
        {
            global::Map.Feedback.FeedbackTypeTemplateSelector that = (global::Map.Feedback.FeedbackTypeTemplateSelector)instance;
            return that.BaseMapFeedbackTemplate;
        }

        private void set_133_FeedbackTypeTemplateSelector_BaseMapFeedbackTemplate(object instance, object Value)
        {
            global::Map.Feedback.FeedbackTypeTemplateSelector that = (global::Map.Feedback.FeedbackTypeTemplateSelector)instance;
            that.BaseMapFeedbackTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_134_FeedbackTypeTemplateSelector_MyLocationFeedbackTemplate(object instance)
        {
            global::Map.Feedback.FeedbackTypeTemplateSelector that = (global::Map.Feedback.FeedbackTypeTemplateSelector)instance;
            return that.MyLocationFeedbackTemplate;
        }

        private void set_134_FeedbackTypeTemplateSelector_MyLocationFeedbackTemplate(object instance, object Value)
        {
            global::Map.Feedback.FeedbackTypeTemplateSelector that = (global::Map.Feedback.FeedbackTypeTemplateSelector)instance;
            that.MyLocationFeedbackTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_135_FeedbackMapContainer_PinnedItem(object instance)
        {
            global::Map.FeedbackMapContainer that = (global::Map.FeedbackMapContainer)instance;
            return that.PinnedItem;
        }

        private void set_135_FeedbackMapContainer_PinnedItem(object instance, object Value)
        {
            global::Map.FeedbackMapContainer that = (global::Map.FeedbackMapContainer)instance;
            that.PinnedItem = (global::Utils.Place)Value;
        }

        private object get_136_FeedbackMapContainer_ZoomLevel(object instance)
        {
            global::Map.FeedbackMapContainer that = (global::Map.FeedbackMapContainer)instance;
            return that.ZoomLevel;
        }

        private void set_136_FeedbackMapContainer_ZoomLevel(object instance, object Value)
        {
            global::Map.FeedbackMapContainer that = (global::Map.FeedbackMapContainer)instance;
            that.ZoomLevel = (double)Value;
        }

        private object get_137_FeedbackMapContainer_CenterLocation(object instance)
        {
            global::Map.FeedbackMapContainer that = (global::Map.FeedbackMapContainer)instance;
            return that.CenterLocation;
        }

        private void set_137_FeedbackMapContainer_CenterLocation(object instance, object Value)
        {
            global::Map.FeedbackMapContainer that = (global::Map.FeedbackMapContainer)instance;
            that.CenterLocation = (global::Bing.Maps.Location)Value;
        }

        private object get_138_RotationControl_RotationAngle(object instance)
        {
            global::Map.RotationControl that = (global::Map.RotationControl)instance;
            return that.RotationAngle;
        }

        private void set_138_RotationControl_RotationAngle(object instance, object Value)
        {
            global::Map.RotationControl that = (global::Map.RotationControl)instance;
            that.RotationAngle = (int)Value;
        }

        private object get_139_NearbyFiltersPanel_NearbyTitle(object instance)
        {
            global::Map.Nearby.NearbyFiltersPanel that = (global::Map.Nearby.NearbyFiltersPanel)instance;
            return that.NearbyTitle;
        }

        private void set_139_NearbyFiltersPanel_NearbyTitle(object instance, object Value)
        {
            global::Map.Nearby.NearbyFiltersPanel that = (global::Map.Nearby.NearbyFiltersPanel)instance;
            that.NearbyTitle = (string)Value;
        }

        private object get_140_NearbyFiltersPanel_IsOpenNowEnabled(object instance)
        {
            global::Map.Nearby.NearbyFiltersPanel that = (global::Map.Nearby.NearbyFiltersPanel)instance;
            return that.IsOpenNowEnabled;
        }

        private void set_140_NearbyFiltersPanel_IsOpenNowEnabled(object instance, object Value)
        {
            global::Map.Nearby.NearbyFiltersPanel that = (global::Map.Nearby.NearbyFiltersPanel)instance;
            that.IsOpenNowEnabled = (bool)Value;
        }

        private object get_141_NearbyFiltersPanel_IsSortByEnabled(object instance)
        {
            global::Map.Nearby.NearbyFiltersPanel that = (global::Map.Nearby.NearbyFiltersPanel)instance;
            return that.IsSortByEnabled;
        }

        private void set_141_NearbyFiltersPanel_IsSortByEnabled(object instance, object Value)
        {
            global::Map.Nearby.NearbyFiltersPanel that = (global::Map.Nearby.NearbyFiltersPanel)instance;
            that.IsSortByEnabled = (bool)Value;
        }

        private object get_142_NearbyFiltersPanel_CategoryFiltersTitle(object instance)
        {
            global::Map.Nearby.NearbyFiltersPanel that = (global::Map.Nearby.NearbyFiltersPanel)instance;
            return that.CategoryFiltersTitle;
        }

        private void set_142_NearbyFiltersPanel_CategoryFiltersTitle(object instance, object Value)
        {
            global::Map.Nearby.NearbyFiltersPanel that = (global::Map.Nearby.NearbyFiltersPanel)instance;
            that.CategoryFiltersTitle = (string)Value;
        }

        private object get_143_BingLogo_LogoStyle(object instance)
        {
            global::Map.BingLogo that = (global::Map.BingLogo)instance;
            return that.LogoStyle;
        }

        private void set_143_BingLogo_LogoStyle(object instance, object Value)
        {
            global::Map.BingLogo that = (global::Map.BingLogo)instance;
            that.LogoStyle = (string)Value;
        }

        private object get_144_BingLogo_LogoBrush(object instance)
        {
            global::Map.BingLogo that = (global::Map.BingLogo)instance;
            return that.LogoBrush;
        }

        private void set_144_BingLogo_LogoBrush(object instance, object Value)
        {
            global::Map.BingLogo that = (global::Map.BingLogo)instance;
            that.LogoBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        private object get_145_PrintContactResults_HeaderSize(object instance)
        {
            global::Map.Print.PrintContactResults that = (global::Map.Print.PrintContactResults)instance;
            return that.HeaderSize;
        }

        private void set_145_PrintContactResults_HeaderSize(object instance, object Value)
        {
            global::Map.Print.PrintContactResults that = (global::Map.Print.PrintContactResults)instance;
            that.HeaderSize = (global::Windows.Foundation.Size)Value;
        }

        private object get_146_PrintContactResults_PageMargin(object instance)
        {
            global::Map.Print.PrintContactResults that = (global::Map.Print.PrintContactResults)instance;
            return that.PageMargin;
        }

        private void set_146_PrintContactResults_PageMargin(object instance, object Value)
        {
            global::Map.Print.PrintContactResults that = (global::Map.Print.PrintContactResults)instance;
            that.PageMargin = (global::Windows.UI.Xaml.Thickness)Value;
        }

        private object get_147_PrintDirectionDetails_FooterSize(object instance)
        {
            global::Map.Print.PrintDirectionDetails that = (global::Map.Print.PrintDirectionDetails)instance;
            return that.FooterSize;
        }

        private void set_147_PrintDirectionDetails_FooterSize(object instance, object Value)
        {
            global::Map.Print.PrintDirectionDetails that = (global::Map.Print.PrintDirectionDetails)instance;
            that.FooterSize = (global::Windows.Foundation.Size)Value;
        }

        private object get_148_PrintDirectionDetails_HeaderSize(object instance)
        {
            global::Map.Print.PrintDirectionDetails that = (global::Map.Print.PrintDirectionDetails)instance;
            return that.HeaderSize;
        }

        private void set_148_PrintDirectionDetails_HeaderSize(object instance, object Value)
        {
            global::Map.Print.PrintDirectionDetails that = (global::Map.Print.PrintDirectionDetails)instance;
            that.HeaderSize = (global::Windows.Foundation.Size)Value;
        }

        private object get_149_PrintDirectionDetails_PageMargin(object instance)
        {
            global::Map.Print.PrintDirectionDetails that = (global::Map.Print.PrintDirectionDetails)instance;
            return that.PageMargin;
        }

        private void set_149_PrintDirectionDetails_PageMargin(object instance, object Value)
        {
            global::Map.Print.PrintDirectionDetails that = (global::Map.Print.PrintDirectionDetails)instance;
            that.PageMargin = (global::Windows.UI.Xaml.Thickness)Value;
        }

        private object get_150_PrintDirectionDetails_PrintItemTemplateSelector(object instance)
        {
            global::Map.Print.PrintDirectionDetails that = (global::Map.Print.PrintDirectionDetails)instance;
            return that.PrintItemTemplateSelector;
        }

        private void set_150_PrintDirectionDetails_PrintItemTemplateSelector(object instance, object Value)
        {
            global::Map.Print.PrintDirectionDetails that = (global::Map.Print.PrintDirectionDetails)instance;
            that.PrintItemTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)Value;
        }

        private object get_151_PrintRatings_PrintRating(object instance)
        {
            global::Map.Controls.PrintRatings that = (global::Map.Controls.PrintRatings)instance;
            return that.PrintRating;
        }

        private void set_151_PrintRatings_PrintRating(object instance, object Value)
        {
            global::Map.Controls.PrintRatings that = (global::Map.Controls.PrintRatings)instance;
            that.PrintRating = (double)Value;
        }

        private object get_152_PrintSearchDetails_SelectedImage(object instance)
        {
            global::Map.Print.PrintSearchDetails that = (global::Map.Print.PrintSearchDetails)instance;
            return that.SelectedImage;
        }

        private void set_152_PrintSearchDetails_SelectedImage(object instance, object Value)
        {
            global::Map.Print.PrintSearchDetails that = (global::Map.Print.PrintSearchDetails)instance;
            that.SelectedImage = (string)Value;
        }

        private object get_153_PrintSearchDetails_EnhancedPart(object instance)
        {
            global::Map.Print.PrintSearchDetails that = (global::Map.Print.PrintSearchDetails)instance;
            return that.EnhancedPart;
        }

        private void set_153_PrintSearchDetails_EnhancedPart(object instance, object Value)
        {
            global::Map.Print.PrintSearchDetails that = (global::Map.Print.PrintSearchDetails)instance;
            that.EnhancedPart = (global::DataTypes.MapSearch.EventDetailsData)Value;
        }

        private object get_154_PrintSearchDetails_CustomPinLocation(object instance)
        {
            global::Map.Print.PrintSearchDetails that = (global::Map.Print.PrintSearchDetails)instance;
            return that.CustomPinLocation;
        }

        private void set_154_PrintSearchDetails_CustomPinLocation(object instance, object Value)
        {
            global::Map.Print.PrintSearchDetails that = (global::Map.Print.PrintSearchDetails)instance;
            that.CustomPinLocation = (global::Map.MapControl.CustomLocation)Value;
        }

        private object get_155_PrintSearchDetails_FavoritesItemLocation(object instance)
        {
            global::Map.Print.PrintSearchDetails that = (global::Map.Print.PrintSearchDetails)instance;
            return that.FavoritesItemLocation;
        }

        private void set_155_PrintSearchDetails_FavoritesItemLocation(object instance, object Value)
        {
            global::Map.Print.PrintSearchDetails that = (global::Map.Print.PrintSearchDetails)instance;
            that.FavoritesItemLocation = (global::DataTypes.MapSearch.LocationData)Value;
        }

        private object get_156_PrintSearchDetails_SearchItem(object instance)
        {
            global::Map.Print.PrintSearchDetails that = (global::Map.Print.PrintSearchDetails)instance;
            return that.SearchItem;
        }

        private void set_156_PrintSearchDetails_SearchItem(object instance, object Value)
        {
            global::Map.Print.PrintSearchDetails that = (global::Map.Print.PrintSearchDetails)instance;
            that.SearchItem = (global::DataTypes.MapSearch.BusinessData)Value;
        }

        private object get_157_PrintSearchDetails_ContactItem(object instance)
        {
            global::Map.Print.PrintSearchDetails that = (global::Map.Print.PrintSearchDetails)instance;
            return that.ContactItem;
        }

        private void set_157_PrintSearchDetails_ContactItem(object instance, object Value)
        {
            global::Map.Print.PrintSearchDetails that = (global::Map.Print.PrintSearchDetails)instance;
            that.ContactItem = (global::Map.Contacts.ContactPlace)Value;
        }

        private object get_158_LocationData_Notes(object instance)
        {
            global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
            return that.Notes;
        }

        private void set_158_LocationData_Notes(object instance, object Value)
        {
            global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
            that.Notes = (global::DataTypes.MapSearch.Annotations)Value;
        }

        private object get_159_LocationData_Kind(object instance)
        {
            global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
            return that.Kind;
        }

        private object get_160_LocationData_Boundary(object instance)
        {
            global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
            return that.Boundary;
        }

        private void set_160_LocationData_Boundary(object instance, object Value)
        {
            global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
            that.Boundary = (global::DataTypes.BoundBox)Value;
        }

        private object get_161_LocationData_EntityId(object instance)
        {
            global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
            return that.EntityId;
        }

        private void set_161_LocationData_EntityId(object instance, object Value)
        {
            global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
            that.EntityId = (string)Value;
        }

        private object get_162_LocationData_SingleLineAddress(object instance)
        {
            global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
            return that.SingleLineAddress;
        }

        private void set_162_LocationData_SingleLineAddress(object instance, object Value)
        {
            global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
            that.SingleLineAddress = (string)Value;
        }

        private object get_163_LocationData_MultiLineAddress(object instance)
        {
            global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
            return that.MultiLineAddress;
        }

        private void set_163_LocationData_MultiLineAddress(object instance, object Value)
        {
            global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
            that.MultiLineAddress = (global::System.Collections.Generic.List<string>)Value;
        }

        private object get_164_LocationData_NearbyAttractions(object instance)
        {
            global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
            return that.NearbyAttractions;
        }

        private void set_164_LocationData_NearbyAttractions(object instance, object Value)
        {
            global::DataTypes.MapSearch.LocationData that = (global::DataTypes.MapSearch.LocationData)instance;
            that.NearbyAttractions = (global::System.Collections.Generic.List<global::DataTypes.MapSearch.NearbyAttractionsData>)Value;
        }

        private object get_165_ContactPlace_ContactName(object instance)
        {
            global::Map.Contacts.ContactPlace that = (global::Map.Contacts.ContactPlace)instance;
            return that.ContactName;
        }

        private void set_165_ContactPlace_ContactName(object instance, object Value)
        {
            global::Map.Contacts.ContactPlace that = (global::Map.Contacts.ContactPlace)instance;
            that.ContactName = (string)Value;
        }

        private object get_166_ContactPlace_FirstName(object instance)
        {
            global::Map.Contacts.ContactPlace that = (global::Map.Contacts.ContactPlace)instance;
            return that.FirstName;
        }

        private void set_166_ContactPlace_FirstName(object instance, object Value)
        {
            global::Map.Contacts.ContactPlace that = (global::Map.Contacts.ContactPlace)instance;
            that.FirstName = (string)Value;
        }

        private object get_167_ContactPlace_LastName(object instance)
        {
            global::Map.Contacts.ContactPlace that = (global::Map.Contacts.ContactPlace)instance;
            return that.LastName;
        }

        private void set_167_ContactPlace_LastName(object instance, object Value)
        {
            global::Map.Contacts.ContactPlace that = (global::Map.Contacts.ContactPlace)instance;
            that.LastName = (string)Value;
        }

        private object get_168_ContactPlace_ContactImage(object instance)
        {
            global::Map.Contacts.ContactPlace that = (global::Map.Contacts.ContactPlace)instance;
            return that.ContactImage;
        }

        private void set_168_ContactPlace_ContactImage(object instance, object Value)
        {
            global::Map.Contacts.ContactPlace that = (global::Map.Contacts.ContactPlace)instance;
            that.ContactImage = (global::Windows.UI.Xaml.Media.Imaging.BitmapImage)Value;
        }

        private object get_169_ContactPlace_OriginalAddressString(object instance)
        {
            global::Map.Contacts.ContactPlace that = (global::Map.Contacts.ContactPlace)instance;
            return that.OriginalAddressString;
        }

        private void set_169_ContactPlace_OriginalAddressString(object instance, object Value)
        {
            global::Map.Contacts.ContactPlace that = (global::Map.Contacts.ContactPlace)instance;
            that.OriginalAddressString = (string)Value;
        }

        private object get_170_ContactPlace_AddressType(object instance)
        {
            global::Map.Contacts.ContactPlace that = (global::Map.Contacts.ContactPlace)instance;
            return that.AddressType;
        }

        private void set_170_ContactPlace_AddressType(object instance, object Value)
        {
            global::Map.Contacts.ContactPlace that = (global::Map.Contacts.ContactPlace)instance;
            that.AddressType = (global::Map.Contacts.ContactPlace.ContactAddressType)Value;
        }

        private object get_171_ContactPlace_SingleLineAddress(object instance)
        {
            global::Map.Contacts.ContactPlace that = (global::Map.Contacts.ContactPlace)instance;
            return that.SingleLineAddress;
        }

        private void set_171_ContactPlace_SingleLineAddress(object instance, object Value)
        {
            global::Map.Contacts.ContactPlace that = (global::Map.Contacts.ContactPlace)instance;
            that.SingleLineAddress = (string)Value;
        }

        private object get_172_ContactPlace_MultiLineAddress(object instance)
        {
            global::Map.Contacts.ContactPlace that = (global::Map.Contacts.ContactPlace)instance;
            return that.MultiLineAddress;
        }

        private void set_172_ContactPlace_MultiLineAddress(object instance, object Value)
        {
            global::Map.Contacts.ContactPlace that = (global::Map.Contacts.ContactPlace)instance;
            that.MultiLineAddress = (global::System.Collections.Generic.List<string>)Value;
        }

        private object get_173_ContactPlace_Boundary(object instance)
        {
            global::Map.Contacts.ContactPlace that = (global::Map.Contacts.ContactPlace)instance;
            return that.Boundary;
        }

        private void set_173_ContactPlace_Boundary(object instance, object Value)
        {
            global::Map.Contacts.ContactPlace that = (global::Map.Contacts.ContactPlace)instance;
            that.Boundary = (global::DataTypes.BoundBox)Value;
        }

        private object get_174_ContactPlace_DetailsCommand(object instance)
        {
            global::Map.Contacts.ContactPlace that = (global::Map.Contacts.ContactPlace)instance;
            return that.DetailsCommand;
        }

        private void set_174_ContactPlace_DetailsCommand(object instance, object Value)
        {
            global::Map.Contacts.ContactPlace that = (global::Map.Contacts.ContactPlace)instance;
            that.DetailsCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_175_PrintSearchResults_HeaderSize(object instance)
        {
            global::Map.Print.PrintSearchResults that = (global::Map.Print.PrintSearchResults)instance;
            return that.HeaderSize;
        }

        private void set_175_PrintSearchResults_HeaderSize(object instance, object Value)
        {
            global::Map.Print.PrintSearchResults that = (global::Map.Print.PrintSearchResults)instance;
            that.HeaderSize = (global::Windows.Foundation.Size)Value;
        }

        private object get_176_PrintSearchResults_PageMargin(object instance)
        {
            global::Map.Print.PrintSearchResults that = (global::Map.Print.PrintSearchResults)instance;
            return that.PageMargin;
        }

        private void set_176_PrintSearchResults_PageMargin(object instance, object Value)
        {
            global::Map.Print.PrintSearchResults that = (global::Map.Print.PrintSearchResults)instance;
            that.PageMargin = (global::Windows.UI.Xaml.Thickness)Value;
        }

        private object get_177_AppSettingsFeedback_HasFocus(object instance)
        {
            global::Map.AppSettingsFeedback that = (global::Map.AppSettingsFeedback)instance;
            return that.HasFocus;
        }

        private object get_178_AppSettingsOptions_ShowClearHistoryConfirmation(object instance)
        {
            global::Map.AppSettingsOptions that = (global::Map.AppSettingsOptions)instance;
            return that.ShowClearHistoryConfirmation;
        }

        private void set_178_AppSettingsOptions_ShowClearHistoryConfirmation(object instance, object Value)
        {
            global::Map.AppSettingsOptions that = (global::Map.AppSettingsOptions)instance;
            that.ShowClearHistoryConfirmation = (bool)Value;
        }

        private object get_179_AppSettingsOptions_ShowClearLocationHistoryConfirmation(object instance)
        {
            global::Map.AppSettingsOptions that = (global::Map.AppSettingsOptions)instance;
            return that.ShowClearLocationHistoryConfirmation;
        }

        private void set_179_AppSettingsOptions_ShowClearLocationHistoryConfirmation(object instance, object Value)
        {
            global::Map.AppSettingsOptions that = (global::Map.AppSettingsOptions)instance;
            that.ShowClearLocationHistoryConfirmation = (bool)Value;
        }

        private object get_180_FeedbackMapPlaceTemplateSelector_TeardropPinTemplate(object instance)
        {
            global::Map.Controls.FeedbackMapPlaceTemplateSelector that = (global::Map.Controls.FeedbackMapPlaceTemplateSelector)instance;
            return that.TeardropPinTemplate;
        }

        private void set_180_FeedbackMapPlaceTemplateSelector_TeardropPinTemplate(object instance, object Value)
        {
            global::Map.Controls.FeedbackMapPlaceTemplateSelector that = (global::Map.Controls.FeedbackMapPlaceTemplateSelector)instance;
            that.TeardropPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_181_FilterItemTemplateSelector_DirectionsFilterItemTemplate(object instance)
        {
            global::Map.Controls.FilterItemTemplateSelector that = (global::Map.Controls.FilterItemTemplateSelector)instance;
            return that.DirectionsFilterItemTemplate;
        }

        private void set_181_FilterItemTemplateSelector_DirectionsFilterItemTemplate(object instance, object Value)
        {
            global::Map.Controls.FilterItemTemplateSelector that = (global::Map.Controls.FilterItemTemplateSelector)instance;
            that.DirectionsFilterItemTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_182_FilterItemTemplateSelector_VenueFilterItemTemplate(object instance)
        {
            global::Map.Controls.FilterItemTemplateSelector that = (global::Map.Controls.FilterItemTemplateSelector)instance;
            return that.VenueFilterItemTemplate;
        }

        private void set_182_FilterItemTemplateSelector_VenueFilterItemTemplate(object instance, object Value)
        {
            global::Map.Controls.FilterItemTemplateSelector that = (global::Map.Controls.FilterItemTemplateSelector)instance;
            that.VenueFilterItemTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_183_FilterItemTemplateSelector_TransitDirectionsFilterItemTemplate(object instance)
        {
            global::Map.Controls.FilterItemTemplateSelector that = (global::Map.Controls.FilterItemTemplateSelector)instance;
            return that.TransitDirectionsFilterItemTemplate;
        }

        private void set_183_FilterItemTemplateSelector_TransitDirectionsFilterItemTemplate(object instance, object Value)
        {
            global::Map.Controls.FilterItemTemplateSelector that = (global::Map.Controls.FilterItemTemplateSelector)instance;
            that.TransitDirectionsFilterItemTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_184_FavoriteIconButton_IsFavoritePlace(object instance)
        {
            global::Map.Controls.FavoriteIconButton that = (global::Map.Controls.FavoriteIconButton)instance;
            return that.IsFavoritePlace;
        }

        private void set_184_FavoriteIconButton_IsFavoritePlace(object instance, object Value)
        {
            global::Map.Controls.FavoriteIconButton that = (global::Map.Controls.FavoriteIconButton)instance;
            that.IsFavoritePlace = (bool)Value;
        }

        private object get_185_ResultSurfaceTemplateSelector_BackButtonTemplate(object instance)
        {
            global::Map.Controls.ResultSurfaceTemplateSelector that = (global::Map.Controls.ResultSurfaceTemplateSelector)instance;
            return that.BackButtonTemplate;
        }

        private void set_185_ResultSurfaceTemplateSelector_BackButtonTemplate(object instance, object Value)
        {
            global::Map.Controls.ResultSurfaceTemplateSelector that = (global::Map.Controls.ResultSurfaceTemplateSelector)instance;
            that.BackButtonTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_186_LandmarkTemplateSelector_BusinessLandmarkTemplate(object instance)
        {
            global::Map.Controls.LandmarkTemplateSelector that = (global::Map.Controls.LandmarkTemplateSelector)instance;
            return that.BusinessLandmarkTemplate;
        }

        private void set_186_LandmarkTemplateSelector_BusinessLandmarkTemplate(object instance, object Value)
        {
            global::Map.Controls.LandmarkTemplateSelector that = (global::Map.Controls.LandmarkTemplateSelector)instance;
            that.BusinessLandmarkTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_187_LandmarkTemplateSelector_LocationLandmarkTemplate(object instance)
        {
            global::Map.Controls.LandmarkTemplateSelector that = (global::Map.Controls.LandmarkTemplateSelector)instance;
            return that.LocationLandmarkTemplate;
        }

        private void set_187_LandmarkTemplateSelector_LocationLandmarkTemplate(object instance, object Value)
        {
            global::Map.Controls.LandmarkTemplateSelector that = (global::Map.Controls.LandmarkTemplateSelector)instance;
            that.LocationLandmarkTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_188_LandmarkTemplateSelector_CustomLocationLandmarkTemplate(object instance)
        {
            global::Map.Controls.LandmarkTemplateSelector that = (global::Map.Controls.LandmarkTemplateSelector)instance;
            return that.CustomLocationLandmarkTemplate;
        }

        private void set_188_LandmarkTemplateSelector_CustomLocationLandmarkTemplate(object instance, object Value)
        {
            global::Map.Controls.LandmarkTemplateSelector that = (global::Map.Controls.LandmarkTemplateSelector)instance;
            that.CustomLocationLandmarkTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_189_LandmarkTemplateSelector_HomeLandmarkTemplate(object instance)
        {
            global::Map.Controls.LandmarkTemplateSelector that = (global::Map.Controls.LandmarkTemplateSelector)instance;
            return that.HomeLandmarkTemplate;
        }

        private void set_189_LandmarkTemplateSelector_HomeLandmarkTemplate(object instance, object Value)
        {
            global::Map.Controls.LandmarkTemplateSelector that = (global::Map.Controls.LandmarkTemplateSelector)instance;
            that.HomeLandmarkTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_190_LandmarkTemplateSelector_RouteLandmarkTemplate(object instance)
        {
            global::Map.Controls.LandmarkTemplateSelector that = (global::Map.Controls.LandmarkTemplateSelector)instance;
            return that.RouteLandmarkTemplate;
        }

        private void set_190_LandmarkTemplateSelector_RouteLandmarkTemplate(object instance, object Value)
        {
            global::Map.Controls.LandmarkTemplateSelector that = (global::Map.Controls.LandmarkTemplateSelector)instance;
            that.RouteLandmarkTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_191_PlaceTemplateSelector_LocationPinTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.LocationPinTemplate;
        }

        private void set_191_PlaceTemplateSelector_LocationPinTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.LocationPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_192_PlaceTemplateSelector_BusinessPinTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.BusinessPinTemplate;
        }

        private void set_192_PlaceTemplateSelector_BusinessPinTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.BusinessPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_193_PlaceTemplateSelector_VenueItemPinTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.VenueItemPinTemplate;
        }

        private void set_193_PlaceTemplateSelector_VenueItemPinTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.VenueItemPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_194_PlaceTemplateSelector_CustomPinTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.CustomPinTemplate;
        }

        private void set_194_PlaceTemplateSelector_CustomPinTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.CustomPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_195_PlaceTemplateSelector_TrafficIncidentPinTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.TrafficIncidentPinTemplate;
        }

        private void set_195_PlaceTemplateSelector_TrafficIncidentPinTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.TrafficIncidentPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_196_PlaceTemplateSelector_TransitLandmarkPinTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.TransitLandmarkPinTemplate;
        }

        private void set_196_PlaceTemplateSelector_TransitLandmarkPinTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.TransitLandmarkPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_197_PlaceTemplateSelector_ContactPinTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.ContactPinTemplate;
        }

        private void set_197_PlaceTemplateSelector_ContactPinTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.ContactPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_198_PlaceTemplateSelector_PushpinTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.PushpinTemplate;
        }

        private void set_198_PlaceTemplateSelector_PushpinTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.PushpinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_199_PlaceTemplateSelector_DirectionPinTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.DirectionPinTemplate;
        }

        private void set_199_PlaceTemplateSelector_DirectionPinTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.DirectionPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_200_PlaceTemplateSelector_DrivingPinTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.DrivingPinTemplate;
        }

        private void set_200_PlaceTemplateSelector_DrivingPinTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.DrivingPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_201_PlaceTemplateSelector_DisambiguationPinTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.DisambiguationPinTemplate;
        }

        private void set_201_PlaceTemplateSelector_DisambiguationPinTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.DisambiguationPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_202_PlaceTemplateSelector_VenueSummaryTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.VenueSummaryTemplate;
        }

        private void set_202_PlaceTemplateSelector_VenueSummaryTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.VenueSummaryTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_203_PlaceTemplateSelector_SummaryDrivingPinTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.SummaryDrivingPinTemplate;
        }

        private void set_203_PlaceTemplateSelector_SummaryDrivingPinTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.SummaryDrivingPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_204_PlaceTemplateSelector_LegalPinTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.LegalPinTemplate;
        }

        private void set_204_PlaceTemplateSelector_LegalPinTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.LegalPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_205_PlaceTemplateSelector_ReportProblemTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.ReportProblemTemplate;
        }

        private void set_205_PlaceTemplateSelector_ReportProblemTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.ReportProblemTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_206_PlaceTemplateSelector_TransitBusPinTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.TransitBusPinTemplate;
        }

        private void set_206_PlaceTemplateSelector_TransitBusPinTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.TransitBusPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_207_PlaceTemplateSelector_TransitWalkPinTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.TransitWalkPinTemplate;
        }

        private void set_207_PlaceTemplateSelector_TransitWalkPinTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.TransitWalkPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_208_PlaceTemplateSelector_SummaryTransitPinTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.SummaryTransitPinTemplate;
        }

        private void set_208_PlaceTemplateSelector_SummaryTransitPinTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.SummaryTransitPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_209_PlaceTemplateSelector_WalkingPinTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.WalkingPinTemplate;
        }

        private void set_209_PlaceTemplateSelector_WalkingPinTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.WalkingPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_210_PlaceTemplateSelector_SummaryWalkingPinTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.SummaryWalkingPinTemplate;
        }

        private void set_210_PlaceTemplateSelector_SummaryWalkingPinTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.SummaryWalkingPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_211_PlaceTemplateSelector_NearbyPivotPinTemplate(object instance)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            return that.NearbyPivotPinTemplate;
        }

        private void set_211_PlaceTemplateSelector_NearbyPivotPinTemplate(object instance, object Value)
        {
            global::Map.Controls.PlaceTemplateSelector that = (global::Map.Controls.PlaceTemplateSelector)instance;
            that.NearbyPivotPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_212_GenericTemplateSelector_DefaultTemplate(object instance)
        {
            global::Map.Controls.GenericTemplateSelector that = (global::Map.Controls.GenericTemplateSelector)instance;
            return that.DefaultTemplate;
        }

        private void set_212_GenericTemplateSelector_DefaultTemplate(object instance, object Value)
        {
            global::Map.Controls.GenericTemplateSelector that = (global::Map.Controls.GenericTemplateSelector)instance;
            that.DefaultTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_213_GenericTemplateSelector_Templates(object instance)
        {
            global::Map.Controls.GenericTemplateSelector that = (global::Map.Controls.GenericTemplateSelector)instance;
            return that.Templates;
        }

        private void set_213_GenericTemplateSelector_Templates(object instance, object Value)
        {
            global::Map.Controls.GenericTemplateSelector that = (global::Map.Controls.GenericTemplateSelector)instance;
            that.Templates = (global::Windows.UI.Xaml.ResourceDictionary)Value;
        }

        private object get_214_ParagraphTrimmer_Content(object instance)
        {
            global::Map.ParagraphTrimmer that = (global::Map.ParagraphTrimmer)instance;
            return that.Content;
        }

        private void set_214_ParagraphTrimmer_Content(object instance, object Value)
        {
            global::Map.ParagraphTrimmer that = (global::Map.ParagraphTrimmer)instance;
            that.Content = (object)Value;
        }

        private object get_215_ParagraphTrimmer_RichTextBlockTemplate(object instance)
        {
            global::Map.ParagraphTrimmer that = (global::Map.ParagraphTrimmer)instance;
            return that.RichTextBlockTemplate;
        }

        private void set_215_ParagraphTrimmer_RichTextBlockTemplate(object instance, object Value)
        {
            global::Map.ParagraphTrimmer that = (global::Map.ParagraphTrimmer)instance;
            that.RichTextBlockTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_216_Color_A(object instance)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            return that.A;
        }

        private void set_216_Color_A(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            that.A = (byte)Value;
        }

        private object get_217_Color_B(object instance)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            return that.B;
        }

        private void set_217_Color_B(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            that.B = (byte)Value;
        }

        private object get_218_Color_G(object instance)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            return that.G;
        }

        private void set_218_Color_G(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            that.G = (byte)Value;
        }

        private object get_219_Color_R(object instance)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            return that.R;
        }

        private void set_219_Color_R(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            that.R = (byte)Value;
        }

        private object get_220_AccuracyCircle_Circle(object instance)
        {
            global::Map.AccuracyCircle that = (global::Map.AccuracyCircle)instance;
            return that.Circle;
        }

        private object get_221_MultiPanel_WhichChild(object instance)
        {
            global::Map.Controls.MultiPanel that = (global::Map.Controls.MultiPanel)instance;
            return that.WhichChild;
        }

        private void set_221_MultiPanel_WhichChild(object instance, object Value)
        {
            global::Map.Controls.MultiPanel that = (global::Map.Controls.MultiPanel)instance;
            that.WhichChild = (string)Value;
        }

        private object get_222_MapGrid_LineThickness(object instance)
        {
            global::Map.MapGrid that = (global::Map.MapGrid)instance;
            return that.LineThickness;
        }

        private void set_222_MapGrid_LineThickness(object instance, object Value)
        {
            global::Map.MapGrid that = (global::Map.MapGrid)instance;
            that.LineThickness = (int)Value;
        }

        private object get_382_MapGrid_LineSpacing(object instance)
        {
            global::Map.MapGrid that = (global::Map.MapGrid)instance;
            return that.LineSpacing;
        }

        private void set_382_MapGrid_LineSpacing(object instance, object Value)
        {
            global::Map.MapGrid that = (global::Map.MapGrid)instance;
            that.LineSpacing = (int)Value;
        }

        private object get_383_MapGrid_LineColor(object instance)
        {
            global::Map.MapGrid that = (global::Map.MapGrid)instance;
            return that.LineColor;
        }

        private void set_383_MapGrid_LineColor(object instance, object Value)
        {
            global::Map.MapGrid that = (global::Map.MapGrid)instance;
            that.LineColor = (global::Windows.UI.Color)Value;
        }

        private object get_384_PrintPlaceTemplateSelector_PrintTransitWalkPinTemplate(object instance)
        {
            global::Map.Controls.PrintPlaceTemplateSelector that = (global::Map.Controls.PrintPlaceTemplateSelector)instance;
            return that.PrintTransitWalkPinTemplate;
        }

        private void set_384_PrintPlaceTemplateSelector_PrintTransitWalkPinTemplate(object instance, object Value)
        {
            global::Map.Controls.PrintPlaceTemplateSelector that = (global::Map.Controls.PrintPlaceTemplateSelector)instance;
            that.PrintTransitWalkPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_385_PrintPlaceTemplateSelector_PrintTransitBusPinTemplate(object instance)
        {
            global::Map.Controls.PrintPlaceTemplateSelector that = (global::Map.Controls.PrintPlaceTemplateSelector)instance;
            return that.PrintTransitBusPinTemplate;
        }

        private void set_385_PrintPlaceTemplateSelector_PrintTransitBusPinTemplate(object instance, object Value)
        {
            global::Map.Controls.PrintPlaceTemplateSelector that = (global::Map.Controls.PrintPlaceTemplateSelector)instance;
            that.PrintTransitBusPinTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_386_PrintPlaceTemplateSelector_PrintDirectionsTemplate(object instance)
        {
            global::Map.Controls.PrintPlaceTemplateSelector that = (global::Map.Controls.PrintPlaceTemplateSelector)instance;
            return that.PrintDirectionsTemplate;
        }

        private void set_386_PrintPlaceTemplateSelector_PrintDirectionsTemplate(object instance, object Value)
        {
            global::Map.Controls.PrintPlaceTemplateSelector that = (global::Map.Controls.PrintPlaceTemplateSelector)instance;
            that.PrintDirectionsTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_387_Ratings_Rating(object instance)
        {
            global::Map.Controls.Ratings that = (global::Map.Controls.Ratings)instance;
            return that.Rating;
        }

        private void set_387_Ratings_Rating(object instance, object Value)
        {
            global::Map.Controls.Ratings that = (global::Map.Controls.Ratings)instance;
            that.Rating = (double)Value;
        }

        private object get_388_SettingsFlyout_Content(object instance)
        {
            global::Map.Controls.SettingsFlyout that = (global::Map.Controls.SettingsFlyout)instance;
            return that.Content;
        }

        private void set_388_SettingsFlyout_Content(object instance, object Value)
        {
            global::Map.Controls.SettingsFlyout that = (global::Map.Controls.SettingsFlyout)instance;
            that.Content = (global::Map.Controls.FlyoutPane)Value;
        }

        private object get_389_SettingsFlyout_IsOpen(object instance)
        {
            global::Map.Controls.SettingsFlyout that = (global::Map.Controls.SettingsFlyout)instance;
            return that.IsOpen;
        }

        private void set_389_SettingsFlyout_IsOpen(object instance, object Value)
        {
            global::Map.Controls.SettingsFlyout that = (global::Map.Controls.SettingsFlyout)instance;
            that.IsOpen = (bool)Value;
        }

        private object get_390_NearbyAttractionsData_Categories(object instance)
        {
            global::DataTypes.MapSearch.NearbyAttractionsData that = (global::DataTypes.MapSearch.NearbyAttractionsData)instance;
            return that.Categories;
        }

        private void set_390_NearbyAttractionsData_Categories(object instance, object Value)
        {
            global::DataTypes.MapSearch.NearbyAttractionsData that = (global::DataTypes.MapSearch.NearbyAttractionsData)instance;
            that.Categories = (global::System.Collections.Generic.IEnumerable<global::DataTypes.MapSearch.CategoryDetail>)Value;
        }

        private object get_391_NearbyAttractionsData_Distance(object instance)
        {
            global::DataTypes.MapSearch.NearbyAttractionsData that = (global::DataTypes.MapSearch.NearbyAttractionsData)instance;
            return that.Distance;
        }

        private void set_391_NearbyAttractionsData_Distance(object instance, object Value)
        {
            global::DataTypes.MapSearch.NearbyAttractionsData that = (global::DataTypes.MapSearch.NearbyAttractionsData)instance;
            that.Distance = (double)Value;
        }

        private object get_392_VenueEntity_CategoryName(object instance)
        {
            global::Bing.Maps.VenueMaps.VenueEntity that = (global::Bing.Maps.VenueMaps.VenueEntity)instance;
            return that.CategoryName;
        }

        private object get_393_VenueEntity_CategoryId(object instance)
        {
            global::Bing.Maps.VenueMaps.VenueEntity that = (global::Bing.Maps.VenueMaps.VenueEntity)instance;
            return that.CategoryId;
        }

        private object get_394_VenueEntity_BusinessId(object instance)
        {
            global::Bing.Maps.VenueMaps.VenueEntity that = (global::Bing.Maps.VenueMaps.VenueEntity)instance;
            return that.BusinessId;
        }

        private object get_395_VenueEntity_Address(object instance)
        {
            global::Bing.Maps.VenueMaps.VenueEntity that = (global::Bing.Maps.VenueMaps.VenueEntity)instance;
            return that.Address;
        }

        private object get_396_SuggestsBusinessData_LocationTemplate(object instance)
        {
            global::DataTypes.Suggests.SuggestsBusinessData that = (global::DataTypes.Suggests.SuggestsBusinessData)instance;
            return that.LocationTemplate;
        }

        private void set_396_SuggestsBusinessData_LocationTemplate(object instance, object Value)
        {
            global::DataTypes.Suggests.SuggestsBusinessData that = (global::DataTypes.Suggests.SuggestsBusinessData)instance;
            that.LocationTemplate = (string)Value;
        }

        private object get_397_SuggestsBusinessData_GeoFence(object instance)
        {
            global::DataTypes.Suggests.SuggestsBusinessData that = (global::DataTypes.Suggests.SuggestsBusinessData)instance;
            return that.GeoFence;
        }

        private void set_397_SuggestsBusinessData_GeoFence(object instance, object Value)
        {
            global::DataTypes.Suggests.SuggestsBusinessData that = (global::DataTypes.Suggests.SuggestsBusinessData)instance;
            that.GeoFence = (string)Value;
        }

        private object get_398_SuggestsBusinessData_ImageUrl(object instance)
        {
            global::DataTypes.Suggests.SuggestsBusinessData that = (global::DataTypes.Suggests.SuggestsBusinessData)instance;
            return that.ImageUrl;
        }

        private void set_398_SuggestsBusinessData_ImageUrl(object instance, object Value)
        {
            global::DataTypes.Suggests.SuggestsBusinessData that = (global::DataTypes.Suggests.SuggestsBusinessData)instance;
            that.ImageUrl = (string)Value;
        }

        private object get_399_SuggestsBusinessData_ActionURI_K(object instance)
        {
            global::DataTypes.Suggests.SuggestsBusinessData that = (global::DataTypes.Suggests.SuggestsBusinessData)instance;
            return that.ActionURI_K;
        }

        private void set_399_SuggestsBusinessData_ActionURI_K(object instance, object Value)
        {
            global::DataTypes.Suggests.SuggestsBusinessData that = (global::DataTypes.Suggests.SuggestsBusinessData)instance;
            that.ActionURI_K = (string)Value;
        }

        private object get_400_SuggestsBusinessData_Annotations(object instance)
        {
            global::DataTypes.Suggests.SuggestsBusinessData that = (global::DataTypes.Suggests.SuggestsBusinessData)instance;
            return that.Annotations;
        }

        private void set_400_SuggestsBusinessData_Annotations(object instance, object Value)
        {
            global::DataTypes.Suggests.SuggestsBusinessData that = (global::DataTypes.Suggests.SuggestsBusinessData)instance;
            that.Annotations = (global::System.Collections.Generic.List<string>)Value;
        }

        private object get_401_SuggestsBusinessData_Description(object instance)
        {
            global::DataTypes.Suggests.SuggestsBusinessData that = (global::DataTypes.Suggests.SuggestsBusinessData)instance;
            return that.Description;
        }

        private void set_401_SuggestsBusinessData_Description(object instance, object Value)
        {
            global::DataTypes.Suggests.SuggestsBusinessData that = (global::DataTypes.Suggests.SuggestsBusinessData)instance;
            that.Description = (string)Value;
        }

        private object get_402_SuggestsBusinessData_EntityType(object instance)
        {
            global::DataTypes.Suggests.SuggestsBusinessData that = (global::DataTypes.Suggests.SuggestsBusinessData)instance;
            return that.EntityType;
        }

        private void set_402_SuggestsBusinessData_EntityType(object instance, object Value)
        {
            global::DataTypes.Suggests.SuggestsBusinessData that = (global::DataTypes.Suggests.SuggestsBusinessData)instance;
            that.EntityType = (string)Value;
        }

        private object get_403_SuggestsBusinessData_CheckedForTuneRemoval(object instance)
        {
            global::DataTypes.Suggests.SuggestsBusinessData that = (global::DataTypes.Suggests.SuggestsBusinessData)instance;
            return that.CheckedForTuneRemoval;
        }

        private void set_403_SuggestsBusinessData_CheckedForTuneRemoval(object instance, object Value)
        {
            global::DataTypes.Suggests.SuggestsBusinessData that = (global::DataTypes.Suggests.SuggestsBusinessData)instance;
            that.CheckedForTuneRemoval = (bool)Value;
        }

        private object get_404_MapContainer_MapViewState(object instance)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            return that.MapViewState;
        }

        private void set_404_MapContainer_MapViewState(object instance, object Value)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            that.MapViewState = (global::Bing.Maps.MapType)Value;
        }

        private object get_405_MapContainer_ShowTraffic(object instance)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            return that.ShowTraffic;
        }

        private void set_405_MapContainer_ShowTraffic(object instance, object Value)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            that.ShowTraffic = (bool)Value;
        }

        private object get_406_MapContainer_RotationAngle(object instance)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            return that.RotationAngle;
        }

        private void set_406_MapContainer_RotationAngle(object instance, object Value)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            that.RotationAngle = (int)Value;
        }

        private object get_407_MapContainer_PlaceCollectionSource(object instance)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            return that.PlaceCollectionSource;
        }

        private void set_407_MapContainer_PlaceCollectionSource(object instance, object Value)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            that.PlaceCollectionSource = (global::Map.Model.ResultCollection)Value;
        }

        private object get_408_MapContainer_SelectedPlace(object instance)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            return that.SelectedPlace;
        }

        private void set_408_MapContainer_SelectedPlace(object instance, object Value)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            that.SelectedPlace = (global::Utils.Place)Value;
        }

        private object get_409_MapContainer_CustomCollectionSource(object instance)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            return that.CustomCollectionSource;
        }

        private void set_409_MapContainer_CustomCollectionSource(object instance, object Value)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            that.CustomCollectionSource = (global::Map.Model.ResultCollection)Value;
        }

        private object get_410_MapContainer_DisambigCollectionSource(object instance)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            return that.DisambigCollectionSource;
        }

        private void set_410_MapContainer_DisambigCollectionSource(object instance, object Value)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            that.DisambigCollectionSource = (global::System.Collections.ObjectModel.ObservableCollection<global::Utils.Place>)Value;
        }

        private object get_411_MapContainer_FavoritesCollectionSource(object instance)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            return that.FavoritesCollectionSource;
        }

        private void set_411_MapContainer_FavoritesCollectionSource(object instance, object Value)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            that.FavoritesCollectionSource = (global::System.Collections.ObjectModel.ObservableCollection<global::DataTypes.Favorites.FavoriteablePlace>)Value;
        }

        private object get_412_MapContainer_TrafficIncidentCollectionSource(object instance)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            return that.TrafficIncidentCollectionSource;
        }

        private void set_412_MapContainer_TrafficIncidentCollectionSource(object instance, object Value)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            that.TrafficIncidentCollectionSource = (global::Map.Model.ResultCollection)Value;
        }

        private object get_413_MapContainer_RouteSource(object instance)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            return that.RouteSource;
        }

        private void set_413_MapContainer_RouteSource(object instance, object Value)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            that.RouteSource = (global::System.Collections.Generic.List<global::DataTypes.Directions.IMapPolyline>)Value;
        }

        private object get_414_MapContainer_ShowDisambigLayer(object instance)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            return that.ShowDisambigLayer;
        }

        private void set_414_MapContainer_ShowDisambigLayer(object instance, object Value)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            that.ShowDisambigLayer = (bool)Value;
        }

        private object get_415_MapContainer_LandmarkTemplateSelector(object instance)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            return that.LandmarkTemplateSelector;
        }

        private void set_415_MapContainer_LandmarkTemplateSelector(object instance, object Value)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            that.LandmarkTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)Value;
        }

        private object get_416_MapContainer_PlaceTemplateSelector(object instance)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            return that.PlaceTemplateSelector;
        }

        private void set_416_MapContainer_PlaceTemplateSelector(object instance, object Value)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            that.PlaceTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)Value;
        }

        private object get_417_MapContainer_FlyoutTemplateSelector(object instance)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            return that.FlyoutTemplateSelector;
        }

        private void set_417_MapContainer_FlyoutTemplateSelector(object instance, object Value)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            that.FlyoutTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)Value;
        }

        private object get_418_MapContainer_MePoi(object instance)
        {
            global::Map.MapContainer that = (global::Map.MapContainer)instance;
            return that.MePoi;
        }

        private void set_419_IMapPolyline_Opacity(object instance, object Value)
        {
            global::DataTypes.Directions.IMapPolyline that = (global::DataTypes.Directions.IMapPolyline)instance;
            that.Opacity = (double)Value;
        }

        private object get_420_MePoi_DirectionsCommand(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.DirectionsCommand;
        }

        private object get_421_MePoi_ToggleFavoriteCommand(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.ToggleFavoriteCommand;
        }

        private object get_422_MePoi_UpdateCommand(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.UpdateCommand;
        }

        private object get_423_MePoi_EditCommand(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.EditCommand;
        }

        private object get_424_MePoi_ReportProblemCommand(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.ReportProblemCommand;
        }

        private object get_425_MePoi_NearbyCommand(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.NearbyCommand;
        }

        private object get_426_MePoi_IsDirectionsEnabled(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.IsDirectionsEnabled;
        }

        private void set_426_MePoi_IsDirectionsEnabled(object instance, object Value)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            that.IsDirectionsEnabled = (bool)Value;
        }

        private object get_427_MePoi_ShowApproximateText(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.ShowApproximateText;
        }

        private void set_427_MePoi_ShowApproximateText(object instance, object Value)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            that.ShowApproximateText = (bool)Value;
        }

        private object get_428_MePoi_ShowFixButton(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.ShowFixButton;
        }

        private void set_428_MePoi_ShowFixButton(object instance, object Value)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            that.ShowFixButton = (bool)Value;
        }

        private object get_429_MePoi_IsDragEnabled(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.IsDragEnabled;
        }

        private void set_429_MePoi_IsDragEnabled(object instance, object Value)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            that.IsDragEnabled = (bool)Value;
        }

        private object get_430_MePoi_Location(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.Location;
        }

        private void set_430_MePoi_Location(object instance, object Value)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            that.Location = (global::Bing.Maps.Location)Value;
        }

        private object get_431_MePoi_AlertAlreadyShown(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.AlertAlreadyShown;
        }

        private void set_431_MePoi_AlertAlreadyShown(object instance, object Value)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            that.AlertAlreadyShown = (bool)Value;
        }

        private object get_432_MePoi_LocationName(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.LocationName;
        }

        private object get_433_MePoi_ApproximateText(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.ApproximateText;
        }

        private object get_434_MePoi_ReportProblemCaption(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.ReportProblemCaption;
        }

        private object get_435_MePoi_CustomLocation(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.CustomLocation;
        }

        private object get_436_MePoi_IsNearbyEnabled(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.IsNearbyEnabled;
        }

        private void set_436_MePoi_IsNearbyEnabled(object instance, object Value)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            that.IsNearbyEnabled = (bool)Value;
        }

        private object get_437_MePoi_FlyoutVisibility(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.FlyoutVisibility;
        }

        private object get_438_MePoi_accuracyCircle(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.accuracyCircle;
        }

        private object get_439_MePoi_IsFlyoutOrDialogVisible(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.IsFlyoutOrDialogVisible;
        }

        private object get_440_MePoi_IsDialogVisible(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.IsDialogVisible;
        }

        private object get_441_MePoi_ModeOfTrustedLocation(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.ModeOfTrustedLocation;
        }

        private void set_441_MePoi_ModeOfTrustedLocation(object instance, object Value)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            that.ModeOfTrustedLocation = (global::Map.TrustedLocationMode)Value;
        }

        private object get_442_MePoi_IsMePoiVisible(object instance)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            return that.IsMePoiVisible;
        }

        private void set_442_MePoi_IsMePoiVisible(object instance, object Value)
        {
            global::Map.MePoi that = (global::Map.MePoi)instance;
            that.IsMePoiVisible = (bool)Value;
        }

        private object get_443_MainPage_Map(object instance)
        {
            global::Map.MainPage that = (global::Map.MainPage)instance;
            return that.Map;
        }

        private object get_444_MainPage_MapWidth(object instance)
        {
            global::Map.MainPage that = (global::Map.MainPage)instance;
            return that.MapWidth;
        }

        private void set_444_MainPage_MapWidth(object instance, object Value)
        {
            global::Map.MainPage that = (global::Map.MainPage)instance;
            that.MapWidth = (double)Value;
        }

        private object get_445_MainPage_MapHeight(object instance)
        {
            global::Map.MainPage that = (global::Map.MainPage)instance;
            return that.MapHeight;
        }

        private void set_445_MainPage_MapHeight(object instance, object Value)
        {
            global::Map.MainPage that = (global::Map.MainPage)instance;
            that.MapHeight = (double)Value;
        }

        private object get_446_MainPage_IsAppBarVisible(object instance)
        {
            global::Map.MainPage that = (global::Map.MainPage)instance;
            return that.IsAppBarVisible;
        }

        private void set_446_MainPage_IsAppBarVisible(object instance, object Value)
        {
            global::Map.MainPage that = (global::Map.MainPage)instance;
            that.IsAppBarVisible = (bool)Value;
        }

        private object get_447_Map_Children(object instance)
        {
            global::Bing.Maps.Map that = (global::Bing.Maps.Map)instance;
            return that.Children;
        }

        private object get_448_DirectionsRenderOptions_WalkingPolylineOptions(object instance)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            return that.WalkingPolylineOptions;
        }

        private void set_448_DirectionsRenderOptions_WalkingPolylineOptions(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            that.WalkingPolylineOptions = (global::Bing.Maps.Directions.DirectionsPolylineRenderOptions)Value;
        }

        private object get_449_DirectionsRenderOptions_TransitPolylineOptions(object instance)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            return that.TransitPolylineOptions;
        }

        private void set_449_DirectionsRenderOptions_TransitPolylineOptions(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            that.TransitPolylineOptions = (global::Bing.Maps.Directions.DirectionsPolylineRenderOptions)Value;
        }

        private object get_450_DirectionsRenderOptions_DrivingPolylineOptions(object instance)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            return that.DrivingPolylineOptions;
        }

        private void set_450_DirectionsRenderOptions_DrivingPolylineOptions(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            that.DrivingPolylineOptions = (global::Bing.Maps.Directions.DirectionsPolylineRenderOptions)Value;
        }

        private object get_451_DirectionsRenderOptions_ActiveRoutePolylineOptions(object instance)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            return that.ActiveRoutePolylineOptions;
        }

        private void set_451_DirectionsRenderOptions_ActiveRoutePolylineOptions(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            that.ActiveRoutePolylineOptions = (global::Bing.Maps.Directions.DirectionsPolylineRenderOptions)Value;
        }

        private object get_452_DirectionsRenderOptions_StepPushpinOptions(object instance)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            return that.StepPushpinOptions;
        }

        private void set_452_DirectionsRenderOptions_StepPushpinOptions(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            that.StepPushpinOptions = (global::Bing.Maps.Directions.DirectionsPushpinRenderOptions)Value;
        }

        private object get_453_DirectionsRenderOptions_DisambiguationPushpinOptions(object instance)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            return that.DisambiguationPushpinOptions;
        }

        private void set_453_DirectionsRenderOptions_DisambiguationPushpinOptions(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            that.DisambiguationPushpinOptions = (global::Bing.Maps.Directions.DirectionsPushpinRenderOptions)Value;
        }

        private object get_454_DirectionsRenderOptions_EndWaypointColorBrush(object instance)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            return that.EndWaypointColorBrush;
        }

        private void set_454_DirectionsRenderOptions_EndWaypointColorBrush(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            that.EndWaypointColorBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        private object get_455_DirectionsRenderOptions_MiddleWaypointColorBrush(object instance)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            return that.MiddleWaypointColorBrush;
        }

        private void set_455_DirectionsRenderOptions_MiddleWaypointColorBrush(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            that.MiddleWaypointColorBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        private object get_456_DirectionsRenderOptions_StartWaypointColorBrush(object instance)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            return that.StartWaypointColorBrush;
        }

        private void set_456_DirectionsRenderOptions_StartWaypointColorBrush(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            that.StartWaypointColorBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        private object get_457_DirectionsRenderOptions_WaypointPushpinOptions(object instance)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            return that.WaypointPushpinOptions;
        }

        private void set_457_DirectionsRenderOptions_WaypointPushpinOptions(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            that.WaypointPushpinOptions = (global::Bing.Maps.Directions.DirectionsPushpinRenderOptions)Value;
        }

        private object get_458_DirectionsRenderOptions_DisplayStepWarnings(object instance)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            return that.DisplayStepWarnings;
        }

        private void set_458_DirectionsRenderOptions_DisplayStepWarnings(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            that.DisplayStepWarnings = (bool)Value;
        }

        private object get_459_DirectionsRenderOptions_DisplayItineraryItemHints(object instance)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            return that.DisplayItineraryItemHints;
        }

        private void set_459_DirectionsRenderOptions_DisplayItineraryItemHints(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            that.DisplayItineraryItemHints = (bool)Value;
        }

        private object get_460_DirectionsRenderOptions_DisplayTransitIcons(object instance)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            return that.DisplayTransitIcons;
        }

        private void set_460_DirectionsRenderOptions_DisplayTransitIcons(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            that.DisplayTransitIcons = (bool)Value;
        }

        private object get_461_DirectionsRenderOptions_DisplayManeuverIcons(object instance)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            return that.DisplayManeuverIcons;
        }

        private void set_461_DirectionsRenderOptions_DisplayManeuverIcons(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            that.DisplayManeuverIcons = (bool)Value;
        }

        private object get_462_DirectionsRenderOptions_DisplayDisclaimer(object instance)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            return that.DisplayDisclaimer;
        }

        private void set_462_DirectionsRenderOptions_DisplayDisclaimer(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            that.DisplayDisclaimer = (bool)Value;
        }

        private object get_553_DirectionsRenderOptions_AutoUpdateMapView(object instance)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            return that.AutoUpdateMapView;
        }

        private void set_553_DirectionsRenderOptions_AutoUpdateMapView(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            that.AutoUpdateMapView = (bool)Value;
        }

        private object get_554_DirectionsRenderOptions_AutoDisplayDisambiguation(object instance)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            return that.AutoDisplayDisambiguation;
        }

        private void set_554_DirectionsRenderOptions_AutoDisplayDisambiguation(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            that.AutoDisplayDisambiguation = (bool)Value;
        }

        private object get_555_DirectionsRenderOptions_AutoSetActiveRoute(object instance)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            return that.AutoSetActiveRoute;
        }

        private void set_555_DirectionsRenderOptions_AutoSetActiveRoute(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            that.AutoSetActiveRoute = (bool)Value;
        }

        private object get_556_DirectionsRenderOptions_UseDefaultPushpins(object instance)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            return that.UseDefaultPushpins;
        }

        private void set_556_DirectionsRenderOptions_UseDefaultPushpins(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsRenderOptions that = (global::Bing.Maps.Directions.DirectionsRenderOptions)instance;
            that.UseDefaultPushpins = (bool)Value;
        }

        private object get_557_DirectionsPolylineRenderOptions_Visible(object instance)
        {
            global::Bing.Maps.Directions.DirectionsPolylineRenderOptions that = (global::Bing.Maps.Directions.DirectionsPolylineRenderOptions)instance;
            return that.Visible;
        }

        private void set_557_DirectionsPolylineRenderOptions_Visible(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsPolylineRenderOptions that = (global::Bing.Maps.Directions.DirectionsPolylineRenderOptions)instance;
            that.Visible = (bool)Value;
        }

        private object get_558_DirectionsPolylineRenderOptions_LineWidth(object instance)
        {
            global::Bing.Maps.Directions.DirectionsPolylineRenderOptions that = (global::Bing.Maps.Directions.DirectionsPolylineRenderOptions)instance;
            return that.LineWidth;
        }

        private void set_558_DirectionsPolylineRenderOptions_LineWidth(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsPolylineRenderOptions that = (global::Bing.Maps.Directions.DirectionsPolylineRenderOptions)instance;
            that.LineWidth = (double)Value;
        }

        private object get_559_DirectionsPolylineRenderOptions_LineColor(object instance)
        {
            global::Bing.Maps.Directions.DirectionsPolylineRenderOptions that = (global::Bing.Maps.Directions.DirectionsPolylineRenderOptions)instance;
            return that.LineColor;
        }

        private void set_559_DirectionsPolylineRenderOptions_LineColor(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsPolylineRenderOptions that = (global::Bing.Maps.Directions.DirectionsPolylineRenderOptions)instance;
            that.LineColor = (global::Windows.UI.Color)Value;
        }

        private object get_560_DirectionsPushpinRenderOptions_Visible(object instance)
        {
            global::Bing.Maps.Directions.DirectionsPushpinRenderOptions that = (global::Bing.Maps.Directions.DirectionsPushpinRenderOptions)instance;
            return that.Visible;
        }

        private void set_560_DirectionsPushpinRenderOptions_Visible(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsPushpinRenderOptions that = (global::Bing.Maps.Directions.DirectionsPushpinRenderOptions)instance;
            that.Visible = (bool)Value;
        }

        private object get_561_DirectionsPushpinRenderOptions_Offset(object instance)
        {
            global::Bing.Maps.Directions.DirectionsPushpinRenderOptions that = (global::Bing.Maps.Directions.DirectionsPushpinRenderOptions)instance;
            return that.Offset;
        }

        private void set_561_DirectionsPushpinRenderOptions_Offset(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsPushpinRenderOptions that = (global::Bing.Maps.Directions.DirectionsPushpinRenderOptions)instance;
            that.Offset = (global::Bing.Maps.PushpinOffset)Value;
        }

        private object get_562_DirectionsPushpinRenderOptions_PushpinTemplate(object instance)
        {
            global::Bing.Maps.Directions.DirectionsPushpinRenderOptions that = (global::Bing.Maps.Directions.DirectionsPushpinRenderOptions)instance;
            return that.PushpinTemplate;
        }

        private void set_562_DirectionsPushpinRenderOptions_PushpinTemplate(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsPushpinRenderOptions that = (global::Bing.Maps.Directions.DirectionsPushpinRenderOptions)instance;
            that.PushpinTemplate = (global::Windows.UI.Xaml.Controls.ControlTemplate)Value;
        }

        private object get_563_ItineraryItemDataSource_Warnings(object instance)
        {
            global::Bing.Maps.Directions.ItineraryItemDataSource that = (global::Bing.Maps.Directions.ItineraryItemDataSource)instance;
            return that.Warnings;
        }

        private object get_564_ItineraryItemDataSource_IconColor(object instance)
        {
            global::Bing.Maps.Directions.ItineraryItemDataSource that = (global::Bing.Maps.Directions.ItineraryItemDataSource)instance;
            return that.IconColor;
        }

        private object get_565_ItineraryItemDataSource_AutomationName(object instance)
        {
            global::Bing.Maps.Directions.ItineraryItemDataSource that = (global::Bing.Maps.Directions.ItineraryItemDataSource)instance;
            return that.AutomationName;
        }

        private object get_566_ItineraryItemDataSource_Hint(object instance)
        {
            global::Bing.Maps.Directions.ItineraryItemDataSource that = (global::Bing.Maps.Directions.ItineraryItemDataSource)instance;
            return that.Hint;
        }

        private object get_567_ItineraryItemDataSource_Icon(object instance)
        {
            global::Bing.Maps.Directions.ItineraryItemDataSource that = (global::Bing.Maps.Directions.ItineraryItemDataSource)instance;
            return that.Icon;
        }

        private object get_568_ItineraryItemDataSource_Index(object instance)
        {
            global::Bing.Maps.Directions.ItineraryItemDataSource that = (global::Bing.Maps.Directions.ItineraryItemDataSource)instance;
            return that.Index;
        }

        private object get_569_ItineraryItemDataSource_RouteLegIndex(object instance)
        {
            global::Bing.Maps.Directions.ItineraryItemDataSource that = (global::Bing.Maps.Directions.ItineraryItemDataSource)instance;
            return that.RouteLegIndex;
        }

        private object get_570_ItineraryItemDataSource_TransitStop(object instance)
        {
            global::Bing.Maps.Directions.ItineraryItemDataSource that = (global::Bing.Maps.Directions.ItineraryItemDataSource)instance;
            return that.TransitStop;
        }

        private object get_571_ItineraryItemDataSource_TransitDepartureTime(object instance)
        {
            global::Bing.Maps.Directions.ItineraryItemDataSource that = (global::Bing.Maps.Directions.ItineraryItemDataSource)instance;
            return that.TransitDepartureTime;
        }

        private object get_572_ItineraryItemDataSource_TransitArrivalTime(object instance)
        {
            global::Bing.Maps.Directions.ItineraryItemDataSource that = (global::Bing.Maps.Directions.ItineraryItemDataSource)instance;
            return that.TransitArrivalTime;
        }

        private object get_573_ItineraryItemDataSource_TransitArrivalInstructionHeader(object instance)
        {
            global::Bing.Maps.Directions.ItineraryItemDataSource that = (global::Bing.Maps.Directions.ItineraryItemDataSource)instance;
            return that.TransitArrivalInstructionHeader;
        }

        private object get_574_ItineraryItemDataSource_TransitArrivalInstruction(object instance)
        {
            global::Bing.Maps.Directions.ItineraryItemDataSource that = (global::Bing.Maps.Directions.ItineraryItemDataSource)instance;
            return that.TransitArrivalInstruction;
        }

        private object get_575_ItineraryItemDataSource_TransitInstructionHeader(object instance)
        {
            global::Bing.Maps.Directions.ItineraryItemDataSource that = (global::Bing.Maps.Directions.ItineraryItemDataSource)instance;
            return that.TransitInstructionHeader;
        }

        private object get_576_ItineraryItemDataSource_DisplayIndex(object instance)
        {
            global::Bing.Maps.Directions.ItineraryItemDataSource that = (global::Bing.Maps.Directions.ItineraryItemDataSource)instance;
            return that.DisplayIndex;
        }

        private object get_577_ItineraryItemDataSource_Instruction(object instance)
        {
            global::Bing.Maps.Directions.ItineraryItemDataSource that = (global::Bing.Maps.Directions.ItineraryItemDataSource)instance;
            return that.Instruction;
        }

        private object get_578_ItineraryItemDataSource_Distance(object instance)
        {
            global::Bing.Maps.Directions.ItineraryItemDataSource that = (global::Bing.Maps.Directions.ItineraryItemDataSource)instance;
            return that.Distance;
        }

        private object get_579_RouteLegDataSource_Items(object instance)
        {
            global::Bing.Maps.Directions.RouteLegDataSource that = (global::Bing.Maps.Directions.RouteLegDataSource)instance;
            return that.Items;
        }

        private void set_579_RouteLegDataSource_Items(object instance, object Value)
        {
            global::Bing.Maps.Directions.RouteLegDataSource that = (global::Bing.Maps.Directions.RouteLegDataSource)instance;
            that.Items = (global::System.Collections.Generic.IList<global::Bing.Maps.Directions.ItineraryItemDataSource>)Value;
        }

        private object get_580_RouteLegDataSource_AutomationName(object instance)
        {
            global::Bing.Maps.Directions.RouteLegDataSource that = (global::Bing.Maps.Directions.RouteLegDataSource)instance;
            return that.AutomationName;
        }

        private void set_580_RouteLegDataSource_AutomationName(object instance, object Value)
        {
            global::Bing.Maps.Directions.RouteLegDataSource that = (global::Bing.Maps.Directions.RouteLegDataSource)instance;
            that.AutomationName = (string)Value;
        }

        private object get_581_RouteLegDataSource_Header(object instance)
        {
            global::Bing.Maps.Directions.RouteLegDataSource that = (global::Bing.Maps.Directions.RouteLegDataSource)instance;
            return that.Header;
        }

        private void set_581_RouteLegDataSource_Header(object instance, object Value)
        {
            global::Bing.Maps.Directions.RouteLegDataSource that = (global::Bing.Maps.Directions.RouteLegDataSource)instance;
            that.Header = (string)Value;
        }

        private object get_582_TransitRouteDataSource_AutomationName(object instance)
        {
            global::Bing.Maps.Directions.TransitRouteDataSource that = (global::Bing.Maps.Directions.TransitRouteDataSource)instance;
            return that.AutomationName;
        }

        private void set_582_TransitRouteDataSource_AutomationName(object instance, object Value)
        {
            global::Bing.Maps.Directions.TransitRouteDataSource that = (global::Bing.Maps.Directions.TransitRouteDataSource)instance;
            that.AutomationName = (string)Value;
        }

        private object get_583_TransitRouteDataSource_Icon(object instance)
        {
            global::Bing.Maps.Directions.TransitRouteDataSource that = (global::Bing.Maps.Directions.TransitRouteDataSource)instance;
            return that.Icon;
        }

        private void set_583_TransitRouteDataSource_Icon(object instance, object Value)
        {
            global::Bing.Maps.Directions.TransitRouteDataSource that = (global::Bing.Maps.Directions.TransitRouteDataSource)instance;
            that.Icon = (string)Value;
        }

        private object get_584_TransitRouteDataSource_Summary(object instance)
        {
            global::Bing.Maps.Directions.TransitRouteDataSource that = (global::Bing.Maps.Directions.TransitRouteDataSource)instance;
            return that.Summary;
        }

        private void set_584_TransitRouteDataSource_Summary(object instance, object Value)
        {
            global::Bing.Maps.Directions.TransitRouteDataSource that = (global::Bing.Maps.Directions.TransitRouteDataSource)instance;
            that.Summary = (string)Value;
        }

        private object get_585_RouteLegDataTemplateSelector_RouteLegHeaderItemTemplate(object instance)
        {
            global::Bing.Maps.Directions.RouteLegDataTemplateSelector that = (global::Bing.Maps.Directions.RouteLegDataTemplateSelector)instance;
            return that.RouteLegHeaderItemTemplate;
        }

        private void set_585_RouteLegDataTemplateSelector_RouteLegHeaderItemTemplate(object instance, object Value)
        {
            global::Bing.Maps.Directions.RouteLegDataTemplateSelector that = (global::Bing.Maps.Directions.RouteLegDataTemplateSelector)instance;
            that.RouteLegHeaderItemTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_586_RouteLegDataTemplateSelector_GroupRouteLegHeaderItemTemplate(object instance)
        {
            global::Bing.Maps.Directions.RouteLegDataTemplateSelector that = (global::Bing.Maps.Directions.RouteLegDataTemplateSelector)instance;
            return that.GroupRouteLegHeaderItemTemplate;
        }

        private void set_586_RouteLegDataTemplateSelector_GroupRouteLegHeaderItemTemplate(object instance, object Value)
        {
            global::Bing.Maps.Directions.RouteLegDataTemplateSelector that = (global::Bing.Maps.Directions.RouteLegDataTemplateSelector)instance;
            that.GroupRouteLegHeaderItemTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_587_RouteLegDataTemplateSelector_WalkItineraryItemTemplate(object instance)
        {
            global::Bing.Maps.Directions.RouteLegDataTemplateSelector that = (global::Bing.Maps.Directions.RouteLegDataTemplateSelector)instance;
            return that.WalkItineraryItemTemplate;
        }

        private void set_587_RouteLegDataTemplateSelector_WalkItineraryItemTemplate(object instance, object Value)
        {
            global::Bing.Maps.Directions.RouteLegDataTemplateSelector that = (global::Bing.Maps.Directions.RouteLegDataTemplateSelector)instance;
            that.WalkItineraryItemTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_588_RouteLegDataTemplateSelector_TransitWaypointTemplate(object instance)
        {
            global::Bing.Maps.Directions.RouteLegDataTemplateSelector that = (global::Bing.Maps.Directions.RouteLegDataTemplateSelector)instance;
            return that.TransitWaypointTemplate;
        }

        private void set_588_RouteLegDataTemplateSelector_TransitWaypointTemplate(object instance, object Value)
        {
            global::Bing.Maps.Directions.RouteLegDataTemplateSelector that = (global::Bing.Maps.Directions.RouteLegDataTemplateSelector)instance;
            that.TransitWaypointTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_589_RouteLegDataTemplateSelector_TransitItineraryItemTemplate(object instance)
        {
            global::Bing.Maps.Directions.RouteLegDataTemplateSelector that = (global::Bing.Maps.Directions.RouteLegDataTemplateSelector)instance;
            return that.TransitItineraryItemTemplate;
        }

        private void set_589_RouteLegDataTemplateSelector_TransitItineraryItemTemplate(object instance, object Value)
        {
            global::Bing.Maps.Directions.RouteLegDataTemplateSelector that = (global::Bing.Maps.Directions.RouteLegDataTemplateSelector)instance;
            that.TransitItineraryItemTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_590_RouteLegDataTemplateSelector_ItineraryItemTemplate(object instance)
        {
            global::Bing.Maps.Directions.RouteLegDataTemplateSelector that = (global::Bing.Maps.Directions.RouteLegDataTemplateSelector)instance;
            return that.ItineraryItemTemplate;
        }

        private void set_590_RouteLegDataTemplateSelector_ItineraryItemTemplate(object instance, object Value)
        {
            global::Bing.Maps.Directions.RouteLegDataTemplateSelector that = (global::Bing.Maps.Directions.RouteLegDataTemplateSelector)instance;
            that.ItineraryItemTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_591_RouteLegDataTemplateSelector_WaypointTemplate(object instance)
        {
            global::Bing.Maps.Directions.RouteLegDataTemplateSelector that = (global::Bing.Maps.Directions.RouteLegDataTemplateSelector)instance;
            return that.WaypointTemplate;
        }

        private void set_591_RouteLegDataTemplateSelector_WaypointTemplate(object instance, object Value)
        {
            global::Bing.Maps.Directions.RouteLegDataTemplateSelector that = (global::Bing.Maps.Directions.RouteLegDataTemplateSelector)instance;
            that.WaypointTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_592_DirectionsContainerSelector_UnSelectableStyle(object instance)
        {
            global::Bing.Maps.Directions.DirectionsContainerSelector that = (global::Bing.Maps.Directions.DirectionsContainerSelector)instance;
            return that.UnSelectableStyle;
        }

        private void set_592_DirectionsContainerSelector_UnSelectableStyle(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsContainerSelector that = (global::Bing.Maps.Directions.DirectionsContainerSelector)instance;
            that.UnSelectableStyle = (global::Windows.UI.Xaml.Style)Value;
        }

        private object get_593_DirectionsContainerSelector_SelectableStyle(object instance)
        {
            global::Bing.Maps.Directions.DirectionsContainerSelector that = (global::Bing.Maps.Directions.DirectionsContainerSelector)instance;
            return that.SelectableStyle;
        }

        private void set_593_DirectionsContainerSelector_SelectableStyle(object instance, object Value)
        {
            global::Bing.Maps.Directions.DirectionsContainerSelector that = (global::Bing.Maps.Directions.DirectionsContainerSelector)instance;
            that.SelectableStyle = (global::Windows.UI.Xaml.Style)Value;
        }

        private object get_594_Warning_Type(object instance)
        {
            global::Bing.Maps.Directions.Warning that = (global::Bing.Maps.Directions.Warning)instance;
            return that.Type;
        }

        private object get_595_Warning_Severity(object instance)
        {
            global::Bing.Maps.Directions.Warning that = (global::Bing.Maps.Directions.Warning)instance;
            return that.Severity;
        }

        private object get_596_Warning_Message(object instance)
        {
            global::Bing.Maps.Directions.Warning that = (global::Bing.Maps.Directions.Warning)instance;
            return that.Message;
        }
    }
}

#pragma warning restore 1591
