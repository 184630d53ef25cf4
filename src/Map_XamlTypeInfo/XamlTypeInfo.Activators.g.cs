#pragma warning disable 1591

namespace Map.Map_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private object Activate_0_ContrastUriConverter()
        {
            return new global::Map.Utils.Converters.ContrastUriConverter();
        }

        private object Activate_5_RegionalFontSelector()
        {
            return new global::Map.Utils.Converters.RegionalFontSelector();
        }

        private object Activate_6_AutomationButton()
        {
            return new global::Map.Controls.AutomationButton();
        }

        private object Activate_9_BoolToVisibilityConverter()
        {
            return new global::Map.BoolToVisibilityConverter();
        }

        private object Activate_10_AuthenticationConnectedButton()
        {
            return new global::Map.Controls.AuthenticationConnectedButton();
        }

        private object Activate_12_ContentOverflow()
        {
            return new global::Map.Controls.ContentOverflow();
        }

        private object Activate_15_AutomationListItemButton()
        {
            return new global::Map.Controls.AutomationListItemButton();
        }

        private object Activate_16_TeardropPin()
        {
            return new global::Map.Controls.TeardropPin();
        }

        private object Activate_20_AutomationComboBox()
        {
            return new global::Map.Controls.AutomationComboBox();
        }

        private object Activate_23_TransitOptionsJapan()
        {
            return new global::Map.Controls.TransitOptionsJapan();
        }

        private object Activate_24_DatePicker()
        {
            return new global::Map.Controls.DatePicker();
        }

        private object Activate_26_DirectionsOptions()
        {
            return new global::Map.Controls.DirectionsOptions();
        }

        private object Activate_27_TextToVisibilityConverter()
        {
            return new global::Map.TextToVisibilityConverter();
        }

        private object Activate_28_AutomationListView()
        {
            return new global::Map.Controls.AutomationListView();
        }

        private object Activate_30_FilterResults()
        {
            return new global::Map.Controls.FilterResults();
        }

        private object Activate_33_Bindable()
        {
            return new global::Utils.Bindable();
        }

        private object Activate_34_Place()
        {
            return new global::Utils.Place();
        }

        private object Activate_40_Filter()
        {
            return new global::DataTypes.Filter();
        }

        private object Activate_41_AutomationGrid()
        {
            return new global::Map.Controls.AutomationGrid();
        }

        private object Activate_44_Flyout()
        {
            return new global::Map.Controls.Flyout();
        }

        private object Activate_45_DragPin()
        {
            return new global::Map.Controls.DragPin();
        }

        private object Activate_46_CustomLocation()
        {
            return new global::Map.MapControl.CustomLocation();
        }

        private object Activate_47_FavoriteablePlace()
        {
            return new global::DataTypes.Favorites.FavoriteablePlace();
        }

        private object Activate_50_FlyoutPane()
        {
            return new global::Map.Controls.FlyoutPane();
        }

        private object Activate_52_WatermarkConverter()
        {
            return new global::Map.WatermarkConverter();
        }

        private object Activate_53_AutomationSearchBox()
        {
            return new global::Map.Controls.AutomationSearchBox();
        }

        private object Activate_55_FindInput()
        {
            return new global::Map.Controls.FindInput();
        }

        private object Activate_57_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::DataTypes.MapSearch.NearbyCategory>();
        }

        private object Activate_58_NearbyCategory()
        {
            return new global::DataTypes.MapSearch.NearbyCategory();
        }

        private object Activate_60_Location()
        {
            return new global::Bing.Maps.Location();
        }

        private object Activate_62_MyLocationDragPin()
        {
            return new global::Map.Controls.MyLocationDragPin();
        }

        private object Activate_63_PinNoFlyout()
        {
            return new global::Map.Controls.PinNoFlyout();
        }

        private object Activate_64_DisambigModeToTextConverter()
        {
            return new global::Map.DisambigModeToTextConverter();
        }

        private object Activate_65_DisambiguationList()
        {
            return new global::Map.Controls.DisambiguationList();
        }

        private object Activate_67_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::Utils.Place>();
        }

        private object Activate_68_MapStyleConverter()
        {
            return new global::Map.MapStyleConverter();
        }

        private object Activate_69_BoolToOpacityConverter()
        {
            return new global::Map.BoolToOpacityConverter();
        }

        private object Activate_70_AutomationToggleButton()
        {
            return new global::Map.Controls.AutomationToggleButton();
        }

        private object Activate_72_AutomationListBox()
        {
            return new global::Map.Controls.AutomationListBox();
        }

        private object Activate_74_AutomationListBoxItem()
        {
            return new global::Map.Controls.AutomationListBoxItem();
        }

        private object Activate_76_MapStyleContextMenu()
        {
            return new global::Map.Controls.MapStyleContextMenu();
        }

        private object Activate_77_PinWithFlag()
        {
            return new global::Map.Controls.PinWithFlag();
        }

        private object Activate_78_PinWithFlyout()
        {
            return new global::Map.Controls.PinWithFlyout();
        }

        private object Activate_79_VisibleWhenNonZero()
        {
            return new global::Map.VisibleWhenNonZero();
        }

        private object Activate_80_DirectionModeConverter()
        {
            return new global::Map.DirectionModeConverter();
        }

        private object Activate_81_TransitModeTypeConverter()
        {
            return new global::Map.TransitModeTypeConverter();
        }

        private object Activate_82_TransitModeButtonsVisibilityConverter()
        {
            return new global::Map.TransitModeButtonsVisibilityConverter();
        }

        private object Activate_83_DirectionsOptionsVisibilityConverter()
        {
            return new global::Map.DirectionsOptionsVisibilityConverter();
        }

        private object Activate_84_TransitModeVisibilityConverter()
        {
            return new global::Map.TransitModeVisibilityConverter();
        }

        private object Activate_85_JapanTransitOptionsVisibilityConverter()
        {
            return new global::Map.JapanTransitOptionsVisibilityConverter();
        }

        private object Activate_86_TimePickerVisibilityConverter()
        {
            return new global::Map.TimePickerVisibilityConverter();
        }

        private object Activate_87_TimePicker()
        {
            return new global::Map.Controls.TimePicker();
        }

        private object Activate_88_AutomationTextBox()
        {
            return new global::Map.Controls.AutomationTextBox();
        }

        private object Activate_90_DirectionsInput()
        {
            return new global::Map.Controls.DirectionsInput();
        }

        private object Activate_92_ResultFilterVisibilityConverter()
        {
            return new global::Map.ResultFilterVisibilityConverter();
        }

        private object Activate_93_ObjectToVisibilityConverter()
        {
            return new global::Map.ObjectToVisibilityConverter();
        }

        private object Activate_94_IsPicsForYouResultsToVisibilityConverter()
        {
            return new global::Map.IsPicsForYouResultsToVisibilityConverter();
        }

        private object Activate_95_StringChooserConverter()
        {
            return new global::Map.StringChooserConverter();
        }

        private object Activate_96_AutomationListViewItem()
        {
            return new global::Map.Controls.AutomationListViewItem();
        }

        private object Activate_98_ResultSurface()
        {
            return new global::Map.Controls.ResultSurface();
        }

        private object Activate_102_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::System.Windows.Input.ICommand>();
        }

        private object Activate_103_DebugControlList()
        {
            return new global::Map.Debugging.DebugControlList();
        }

        private object Activate_104_DebugData()
        {
            return new global::Map.Debugging.DebugData();
        }

        private object Activate_105_EndPointChanges()
        {
            return new global::Map.Debugging.EndPointChanges();
        }

        private object Activate_106_DebugShortcuts()
        {
            return new global::Map.Debugging.DebugShortcuts();
        }

        private object Activate_107_Logger()
        {
            return new global::Map.Logger();
        }

        private object Activate_108_NearbySettings()
        {
            return new global::Map.Debugging.NearbySettings();
        }

        private object Activate_110_DebugRoot()
        {
            return new global::Map.Debugging.DebugRoot();
        }

        private object Activate_111_PassiveErrorMessage()
        {
            return new global::Map.PassiveErrorMessage();
        }

        private object Activate_113_FavoritesLandmarkConverter()
        {
            return new global::Map.FavoritesLandmarkConverter();
        }

        private object Activate_114_VisibleWhenNull()
        {
            return new global::Map.VisibleWhenNull();
        }

        private object Activate_115_VisibleWhenTextIsEmpty()
        {
            return new global::Map.VisibleWhenTextIsEmpty();
        }

        private object Activate_116_FavoritesInputPanel()
        {
            return new global::Map.FavoritesInputPanel();
        }

        private object Activate_117_LayoutAwarePage()
        {
            return new global::Map.Controls.LayoutAwarePage();
        }

        private object Activate_118_FavoritesEditButtonVisibilityConverter()
        {
            return new global::Map.FavoritesEditButtonVisibilityConverter();
        }

        private object Activate_119_FavoritesRemoveButtonVisibilityConverter()
        {
            return new global::Map.FavoritesRemoveButtonVisibilityConverter();
        }

        private object Activate_120_FavoritesAddButtonVisibilityConverter()
        {
            return new global::Map.FavoritesAddButtonVisibilityConverter();
        }

        private object Activate_121_FavoritesSetHomeButtonVisibilityConverter()
        {
            return new global::Map.FavoritesSetHomeButtonVisibilityConverter();
        }

        private object Activate_122_FavoriteTileTemplateSelector()
        {
            return new global::Map.Controls.FavoriteTileTemplateSelector();
        }

        private object Activate_123_AutomationMenuButton()
        {
            return new global::Map.Controls.AutomationMenuButton();
        }

        private object Activate_124_OpenCloseWithTransition()
        {
            return new global::Map.Controls.OpenCloseWithTransition();
        }

        private object Activate_128_CustomGridView()
        {
            return new global::Map.Controls.CustomGridView();
        }

        private object Activate_130_FavoritesPage()
        {
            return new global::Map.FavoritesPage();
        }

        private object Activate_131_FeedbackAddressTypeTemplateSelector()
        {
            return new global::Map.Feedback.FeedbackAddressTypeTemplateSelector();
        }

        private object Activate_132_FeedbackTypeTemplateSelector()
        {
            return new global::Map.Feedback.FeedbackTypeTemplateSelector();
        }

        private object Activate_133_AutomationHyperLink()
        {
            return new global::Map.Controls.AutomationHyperLink();
        }

        private object Activate_135_FeedbackMapContainer()
        {
            return new global::Map.FeedbackMapContainer();
        }

        private object Activate_137_VenueItemFeedbackTypeConverter()
        {
            return new global::Map.Feedback.VenueItemFeedbackTypeConverter();
        }

        private object Activate_138_NewVenueItemFeedbackVisibilityConverter()
        {
            return new global::Map.Feedback.NewVenueItemFeedbackVisibilityConverter();
        }

        private object Activate_139_VenueItemFeedbackTypeToVisibilityConverter()
        {
            return new global::Map.Feedback.VenueItemFeedbackTypeToVisibilityConverter();
        }

        private object Activate_140_SearchResultsFeedbackTypeToVisibilityConverter()
        {
            return new global::Map.Feedback.SearchResultsFeedbackTypeToVisibilityConverter();
        }

        private object Activate_141_SearchResultsSearchTypeToVisibilityConverter()
        {
            return new global::Map.Feedback.SearchResultsSearchTypeToVisibilityConverter();
        }

        private object Activate_142_SearchResultsPlaceTypeToVisibilityConverter()
        {
            return new global::Map.Feedback.SearchResultsPlaceTypeToVisibilityConverter();
        }

        private object Activate_143_DirectionsFeedbackTypeToVisibilityConverter()
        {
            return new global::Map.Feedback.DirectionsFeedbackTypeToVisibilityConverter();
        }

        private object Activate_144_BaseMapFeedbackTypeToVisibilityConverter()
        {
            return new global::Map.Feedback.BaseMapFeedbackTypeToVisibilityConverter();
        }

        private object Activate_145_BaseMapProblemTypeToVisibilityConverter()
        {
            return new global::Map.Feedback.BaseMapProblemTypeToVisibilityConverter();
        }

        private object Activate_146_BaseMapFeedbackButtonsVisibilityConverter()
        {
            return new global::Map.Feedback.BaseMapFeedbackButtonsVisibilityConverter();
        }

        private object Activate_147_MyLocationFeedbackTypeToVisibilityConverter()
        {
            return new global::Map.Feedback.MyLocationFeedbackTypeToVisibilityConverter();
        }

        private object Activate_148_MapProxyPage()
        {
            return new global::Map.MapProxyPage();
        }

        private object Activate_149_RotationControl()
        {
            return new global::Map.RotationControl();
        }

        private object Activate_150_ThanksForFeedback()
        {
            return new global::Map.ThanksForFeedback();
        }

        private object Activate_151_AutomationComboBoxItem()
        {
            return new global::Map.Controls.AutomationComboBoxItem();
        }

        private object Activate_153_NearbyFiltersPanel()
        {
            return new global::Map.Nearby.NearbyFiltersPanel();
        }

        private object Activate_154_ContactAddressTypeConverter()
        {
            return new global::Map.Utils.Converters.ContactAddressTypeConverter();
        }

        private object Activate_155_PrintIndexConverter()
        {
            return new global::Map.PrintIndexConverter();
        }

        private object Activate_156_ContactDisplayNameConverter()
        {
            return new global::Map.Utils.Converters.ContactDisplayNameConverter();
        }

        private object Activate_157_BingLogo()
        {
            return new global::Map.BingLogo();
        }

        private object Activate_161_PrintPushPinNameConverter()
        {
            return new global::Map.PrintPushPinNameConverter();
        }

        private object Activate_162_PrintDirectionImages()
        {
            return new global::Map.Print.PrintDirectionImages();
        }

        private object Activate_163_PrintMap()
        {
            return new global::Map.Print.PrintMap();
        }

        private object Activate_167_PrintStateConverter()
        {
            return new global::Map.PrintStateConverter();
        }

        private object Activate_168_DistanceValueConverter()
        {
            return new global::Map.DistanceValueConverter();
        }

        private object Activate_169_ManeuverNameConverter()
        {
            return new global::Map.ManeuverNameConverter();
        }

        private object Activate_170_ManeuverPrintBrushConverter()
        {
            return new global::Map.ManeuverPrintBrushConverter();
        }

        private object Activate_171_PrintDirectionDetails()
        {
            return new global::Map.Print.PrintDirectionDetails();
        }

        private object Activate_172_EnhancedPropertyVisibilityConverter()
        {
            return new global::Map.Utils.Converters.EnhancedPropertyVisibilityConverter();
        }

        private object Activate_173_PrintEnhancedDataPropertyTextConverter()
        {
            return new global::Map.Utils.Converters.PrintEnhancedDataPropertyTextConverter();
        }

        private object Activate_174_PrintRatings()
        {
            return new global::Map.Controls.PrintRatings();
        }

        private object Activate_175_PrintSearchDetails()
        {
            return new global::Map.Print.PrintSearchDetails();
        }

        private object Activate_177_LocationData()
        {
            return new global::DataTypes.MapSearch.LocationData();
        }

        private object Activate_178_BusinessData()
        {
            return new global::DataTypes.MapSearch.BusinessData();
        }

        private object Activate_179_ContactPlace()
        {
            return new global::Map.Contacts.ContactPlace();
        }

        private object Activate_180_SuggestBusinessDataPropertyTextConverter()
        {
            return new global::Map.SuggestBusinessDataPropertyTextConverter();
        }

        private object Activate_181_SuggestBusinessDataPropertyVisibilityConverter()
        {
            return new global::Map.SuggestBusinessDataPropertyVisibilityConverter();
        }

        private object Activate_183_AppSettings()
        {
            return new global::Map.AppSettings();
        }

        private object Activate_184_AppSettingsFeedback()
        {
            return new global::Map.AppSettingsFeedback();
        }

        private object Activate_185_DistanceUnitConverter()
        {
            return new global::Map.DistanceUnitConverter();
        }

        private object Activate_186_TemperatureUnitConverter()
        {
            return new global::Map.TemperatureUnitConverter();
        }

        private object Activate_187_AppSettingsOptions()
        {
            return new global::Map.AppSettingsOptions();
        }

        private object Activate_188_FeedbackMapPlaceTemplateSelector()
        {
            return new global::Map.Controls.FeedbackMapPlaceTemplateSelector();
        }

        private object Activate_189_FavoritesAddHomeWorkTextConverter()
        {
            return new global::Map.FavoritesAddHomeWorkTextConverter();
        }

        private object Activate_190_FavoritesRoutesIconConverter()
        {
            return new global::Map.FavoritesRoutesIconConverter();
        }

        private object Activate_191_FilterItemTemplateSelector()
        {
            return new global::Map.Controls.FilterItemTemplateSelector();
        }

        private object Activate_192_FavoriteIconButton()
        {
            return new global::Map.Controls.FavoriteIconButton();
        }

        private object Activate_193_ResultSurfaceTemplateSelector()
        {
            return new global::Map.Controls.ResultSurfaceTemplateSelector();
        }

        private object Activate_194_LandmarkTemplateSelector()
        {
            return new global::Map.Controls.LandmarkTemplateSelector();
        }

        private object Activate_195_PlaceTemplateSelector()
        {
            return new global::Map.Controls.PlaceTemplateSelector();
        }

        private object Activate_196_VenueTypeToVisibilityConverter()
        {
            return new global::Map.VenueTypeToVisibilityConverter();
        }

        private object Activate_197_TransitTypeToIconConverter()
        {
            return new global::Map.TransitTypeToIconConverter();
        }

        private object Activate_198_TransitRoutesToDisplayTextConverter()
        {
            return new global::Map.TransitRoutesToDisplayTextConverter();
        }

        private object Activate_199_GenericTemplateSelector()
        {
            return new global::Map.Controls.GenericTemplateSelector();
        }

        private object Activate_201_VenueMapAddressConverter()
        {
            return new global::Map.VenueMapAddressConverter();
        }

        private object Activate_202_VenueMapPhoneNumberConverter()
        {
            return new global::Map.VenueMapPhoneNumberConverter();
        }

        private object Activate_203_ParagraphTrimmer()
        {
            return new global::Map.ParagraphTrimmer();
        }

        private object Activate_204_WalkDistanceValueConverter()
        {
            return new global::Map.WalkDistanceValueConverter();
        }

        private object Activate_205_ManeuverBrushConverter()
        {
            return new global::Map.ManeuverBrushConverter();
        }

        private object Activate_206_ManeuverVisibilityConverter()
        {
            return new global::Map.ManeuverVisibilityConverter();
        }

        private object Activate_207_ManeuverEndPointsVisibilityConverter()
        {
            return new global::Map.ManeuverEndPointsVisibilityConverter();
        }

        private object Activate_208_ManeuverStartPointVisibilityConverter()
        {
            return new global::Map.ManeuverStartPointVisibilityConverter();
        }

        private object Activate_209_ManeuverWayOrEndPointVisibilityConverter()
        {
            return new global::Map.ManeuverWayOrEndPointVisibilityConverter();
        }

        private object Activate_210_DrivingWalkingSummaryConverter()
        {
            return new global::Map.DrivingWalkingSummaryConverter();
        }

        private object Activate_211_DrivingWalkingOverviewSummaryConverter()
        {
            return new global::Map.DrivingWalkingOverviewSummaryConverter();
        }

        private object Activate_212_DrivingWalkingOverviewSummaryVisibility()
        {
            return new global::Map.DrivingWalkingOverviewSummaryVisibility();
        }

        private object Activate_213_RouteSummaryHeaderConverter()
        {
            return new global::Map.RouteSummaryHeaderConverter();
        }

        private object Activate_214_TransitSummaryConverter()
        {
            return new global::Map.TransitSummaryConverter();
        }

        private object Activate_215_TransitOverviewSummaryConverter()
        {
            return new global::Map.TransitOverviewSummaryConverter();
        }

        private object Activate_216_TransitRouteOverviewVisibilityConverter()
        {
            return new global::Map.TransitRouteOverviewVisibilityConverter();
        }

        private object Activate_217_TransitRouteOutOfDateVisibilityConverter()
        {
            return new global::Map.TransitRouteOutOfDateVisibilityConverter();
        }

        private object Activate_218_TransitRouteCostConverter()
        {
            return new global::Map.TransitRouteCostConverter();
        }

        private object Activate_219_TransitWalkDistanceValueConverter()
        {
            return new global::Map.TransitWalkDistanceValueConverter();
        }

        private object Activate_220_WalkDurationValueConverter()
        {
            return new global::Map.WalkDurationValueConverter();
        }

        private object Activate_221_ManeuverStartNameConverter()
        {
            return new global::Map.ManeuverStartNameConverter();
        }

        private object Activate_222_DistanceDurationInstructionVisibilityConverter()
        {
            return new global::Map.DistanceDurationInstructionVisibilityConverter();
        }

        private object Activate_223_ManeuverEndPointVisibilityConverter()
        {
            return new global::Map.ManeuverEndPointVisibilityConverter();
        }

        private object Activate_224_ManeuverStartWalkVisibilityConverter()
        {
            return new global::Map.ManeuverStartWalkVisibilityConverter();
        }

        private object Activate_225_RideDurationValueConverter()
        {
            return new global::Map.RideDurationValueConverter();
        }

        private object Activate_226_TransitDirectionsStepConverter()
        {
            return new global::Map.TransitDirectionsStepConverter();
        }

        private object Activate_227_VenueSummaryStringConverter()
        {
            return new global::Map.VenueSummaryStringConverter();
        }

        private object Activate_228_FloorLevelToVisibilityConverter()
        {
            return new global::Map.FloorLevelToVisibilityConverter();
        }

        private object Activate_229_ReportProblemVisibilityConverter()
        {
            return new global::Map.Feedback.ReportProblemVisibilityConverter();
        }

        private object Activate_230_PushPinIndexConverter()
        {
            return new global::Map.PushPinIndexConverter();
        }

        private object Activate_231_NotSuggestBusinessDataPropertyVisibilityConverter()
        {
            return new global::Map.NotSuggestBusinessDataPropertyVisibilityConverter();
        }

        private object Activate_234_AccuracyCircle()
        {
            return new global::Map.AccuracyCircle();
        }

        private object Activate_236_MultiPanel()
        {
            return new global::Map.Controls.MultiPanel();
        }

        private object Activate_237_MapLog()
        {
            return new global::Map.MapLog();
        }

        private object Activate_238_MapGrid()
        {
            return new global::Map.MapGrid();
        }

        private object Activate_239_ManeuverBorderBrushConverter()
        {
            return new global::Map.ManeuverBorderBrushConverter();
        }

        private object Activate_240_ManeuverForegroundBrushConverter()
        {
            return new global::Map.ManeuverForegroundBrushConverter();
        }

        private object Activate_241_ManeuverPushPinNameConverter()
        {
            return new global::Map.ManeuverPushPinNameConverter();
        }

        private object Activate_242_TransitIconDisplayIndex()
        {
            return new global::Map.TransitIconDisplayIndex();
        }

        private object Activate_243_TransitNameDisplayIndex()
        {
            return new global::Map.TransitNameDisplayIndex();
        }

        private object Activate_244_ListToStringConverter()
        {
            return new global::Map.ListToStringConverter();
        }

        private object Activate_245_ListToMultiLineStringConverter()
        {
            return new global::Map.ListToMultiLineStringConverter();
        }

        private object Activate_246_BusinessDataPropertyVisibilityConverter()
        {
            return new global::Map.Utils.Converters.BusinessDataPropertyVisibilityConverter();
        }

        private object Activate_247_AttributionSectionVisibilityConverter()
        {
            return new global::Map.AttributionSectionVisibilityConverter();
        }

        private object Activate_248_AttributionItemVisibilityConverter()
        {
            return new global::Map.AttributionItemVisibilityConverter();
        }

        private object Activate_249_EventsDataPropertyVisibilityConverter()
        {
            return new global::Map.Utils.Converters.EventsDataPropertyVisibilityConverter();
        }

        private object Activate_250_HotelBusinessDataPropertyTextConverter()
        {
            return new global::Map.Utils.Converters.HotelBusinessDataPropertyTextConverter();
        }

        private object Activate_251_DescriptionForOverflowDataPropertyTextConverter()
        {
            return new global::Map.Utils.Converters.DescriptionForOverflowDataPropertyTextConverter();
        }

        private object Activate_252_BusinessMultilineAddressPropertyVisibilityConverter()
        {
            return new global::Map.Utils.Converters.BusinessMultilineAddressPropertyVisibilityConverter();
        }

        private object Activate_253_WeatherVisibilityConverter()
        {
            return new global::Map.Utils.Converters.WeatherVisibilityConverter();
        }

        private object Activate_254_WeatherTemperatureConverter()
        {
            return new global::Map.Utils.Converters.WeatherTemperatureConverter();
        }

        private object Activate_255_WeatherUnitsConverter()
        {
            return new global::Map.Utils.Converters.WeatherUnitsConverter();
        }

        private object Activate_256_LocationDataPropertyVisibilityConverter()
        {
            return new global::Map.Utils.Converters.LocationDataPropertyVisibilityConverter();
        }

        private object Activate_257_CategoryDetailListToStringConverter()
        {
            return new global::Map.CategoryDetailListToStringConverter();
        }

        private object Activate_258_PrintPlaceTemplateSelector()
        {
            return new global::Map.Controls.PrintPlaceTemplateSelector();
        }

        private object Activate_259_EndPointsReverseVisibilityConverter()
        {
            return new global::Map.EndPointsReverseVisibilityConverter();
        }

        private object Activate_260_PrintRatingToStarOpacity()
        {
            return new global::Map.PrintRatingToStarOpacity();
        }

        private object Activate_261_Ratings()
        {
            return new global::Map.Controls.Ratings();
        }

        private object Activate_262_RatingToStarConverter()
        {
            return new global::Map.RatingToStarConverter();
        }

        private object Activate_263_StateConverter()
        {
            return new global::Map.StateConverter();
        }

        private object Activate_264_SettingsFlyout()
        {
            return new global::Map.Controls.SettingsFlyout();
        }

        private object Activate_269_NearbyAttractionsData()
        {
            return new global::DataTypes.MapSearch.NearbyAttractionsData();
        }

        private object Activate_274_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::DataTypes.MapSearch.PhotoItemData>();
        }

        private object Activate_275_PhotoItemData()
        {
            return new global::DataTypes.MapSearch.PhotoItemData();
        }

        private object Activate_280_CategoryDetail()
        {
            return new global::DataTypes.MapSearch.CategoryDetail();
        }

        private object Activate_283_DisambiguationData()
        {
            return new global::DataTypes.Directions.DisambiguationData();
        }

        private object Activate_284_VenueItemData()
        {
            return new global::Map.MapControl.VenueItemData();
        }

        private object Activate_285_VenueItemData()
        {
            return new global::DataTypes.Venue.VenueItemData();
        }

        private object Activate_288_VenueData()
        {
            return new global::Map.MapControl.VenueData();
        }

        private object Activate_291_TransitLandmarkData()
        {
            return new global::Map.Landmarks.TransitLandmarkData();
        }

        private object Activate_293_DirectionsFilter()
        {
            return new global::Map.Model.DirectionsFilter();
        }

        private object Activate_294_IndexFilter()
        {
            return new global::Map.Model.IndexFilter();
        }

        private object Activate_295_VenueFilter()
        {
            return new global::Map.Model.VenueFilter();
        }

        private object Activate_296_TransitFilter()
        {
            return new global::Map.Model.TransitFilter();
        }

        private object Activate_297_BusinessLandmarkData()
        {
            return new global::Map.Landmarks.BusinessLandmarkData();
        }

        private object Activate_298_DrivingData()
        {
            return new global::DataTypes.Directions.DrivingData();
        }

        private object Activate_301_RoadInfo()
        {
            return new global::DataTypes.Directions.RoadInfo();
        }

        private object Activate_303_WalkingData()
        {
            return new global::DataTypes.Directions.WalkingData();
        }

        private object Activate_304_TransitBusData()
        {
            return new global::DataTypes.Directions.TransitBusData();
        }

        private object Activate_306_TransitWalkData()
        {
            return new global::DataTypes.Directions.TransitWalkData();
        }

        private object Activate_309_SuggestsBusinessData()
        {
            return new global::DataTypes.Suggests.SuggestsBusinessData();
        }

        private object Activate_310_XamlTypeInfo()
        {
            return new global::Map.XamlTypeInfo();
        }

        private object Activate_311_AutomationToggleMenuButton()
        {
            return new global::Map.Controls.AutomationToggleMenuButton();
        }

        private object Activate_312_AutomationCustomPinGrid()
        {
            return new global::Map.Controls.AutomationCustomPinGrid();
        }

        private object Activate_313_AutomationWindow()
        {
            return new global::Map.Controls.AutomationWindow();
        }

        private object Activate_314_MapContainer()
        {
            return new global::Map.MapContainer();
        }

        private object Activate_317_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::DataTypes.Favorites.FavoriteablePlace>();
        }

        private object Activate_321_MainPage()
        {
            return new global::Map.MainPage();
        }

        private object Activate_322_Map()
        {
            return new global::Bing.Maps.Map();
        }

        private object Activate_326_DirectionsRenderOptions()
        {
            return new global::Bing.Maps.Directions.DirectionsRenderOptions();
        }

        private object Activate_327_DirectionsPolylineRenderOptions()
        {
            return new global::Bing.Maps.Directions.DirectionsPolylineRenderOptions();
        }

        private object Activate_328_DirectionsPushpinRenderOptions()
        {
            return new global::Bing.Maps.Directions.DirectionsPushpinRenderOptions();
        }

        private object Activate_329_DirectionsUIEventManager()
        {
            return new global::Bing.Maps.Directions.DirectionsUIEventManager();
        }

        private object Activate_330_TrafficIncidentPushpinOptions()
        {
            return new global::Bing.Maps.Traffic.TrafficIncidentPushpinOptions();
        }

        private object Activate_338_MapTileLayer()
        {
            return new global::Bing.Maps.MapTileLayer();
        }

        private object Activate_340_LocationRect()
        {
            return new global::Bing.Maps.LocationRect();
        }

        private object Activate_342_MapShapeLayer()
        {
            return new global::Bing.Maps.MapShapeLayer();
        }

        private object Activate_347_Pushpin()
        {
            return new global::Bing.Maps.Pushpin();
        }

        private object Activate_348_MapItemsControl()
        {
            return new global::Bing.Maps.MapItemsControl();
        }

        private object Activate_349_VenueFloorDataSource()
        {
            return new global::Bing.Maps.VenueMaps.VenueFloorDataSource();
        }

        private object Activate_356_RouteLegDataSource()
        {
            return new global::Bing.Maps.Directions.RouteLegDataSource();
        }

        private object Activate_357_TransitRouteDataSource()
        {
            return new global::Bing.Maps.Directions.TransitRouteDataSource();
        }

        private object Activate_358_RouteLegDataTemplateSelector()
        {
            return new global::Bing.Maps.Directions.RouteLegDataTemplateSelector();
        }

        private object Activate_359_DirectionsContainerSelector()
        {
            return new global::Bing.Maps.Directions.DirectionsContainerSelector();
        }
    }
}

#pragma warning restore 1591
