/*
 * Loads the app's localized UI strings once and exposes them as read-only style properties on one
 * shared instance. The private constructor runs on the first read of Instance. It creates a
 * ResourceLoader, finds every property of this class marked with ResourceStringAttribute, and
 * fills each one with the resource whose key is that property's name. It then builds Languages
 * from the user's preferred languages. The loader is kept in a field so TryGetString can look up
 * keys that have no property, falling back to the key itself. In design mode the constructor
 * returns first, leaving the loader, every string property and Languages null.
 */
using System;

using Windows.ApplicationModel;
using Windows.ApplicationModel.Resources;

using System.Linq;
using System.Reflection;
using System.Collections.Generic;

namespace Map.Common
{
    /// <summary>
    /// Callers reach this class only through Instance, because its one constructor is private.
    /// Every string property below is filled once by that constructor and never reloaded.
    /// TryGetString, by contrast, asks the loader again on each call.
    /// </summary>
    public class ResourceManager
    {
        /// <summary>
        /// Created in the constructor and used by every later TryGetString call. It stays null when
        /// the constructor takes its design-mode exit. TryGetString dereferences it without a
        /// check, so it needs an instance built outside design mode. Because the field is internal,
        /// other code in the same assembly can also read or replace it.
        /// </summary>
        internal ResourceLoader resources;

        /// <summary>
        /// Declared with no access modifier, so it is private and the Lazy in self is its only
        /// caller. Any exception thrown here, for example by SetValue in the loop below, escapes
        /// into that Lazy.
        /// </summary>
        ResourceManager()
        {
            // Returning here skips all resource work. The loader, every [ResourceString] property
            // and Languages stay null, so design-time bindings to these properties get null
            // instead of text.
            if (DesignMode.DesignModeEnabled)
                return;

            // Get a proxy for the string resources
            resources = new ResourceLoader();

            // Get the properties to expose
            var properties = typeof(ResourceManager).GetTypeInfo().DeclaredProperties;
            // DeclaredProperties lists only properties declared on ResourceManager itself, not
            // inherited ones. The filter keeps those whose attribute type is exactly
            // ResourceStringAttribute, so a subclass of that attribute would not match. The query
            // is deferred and runs when the foreach below enumerates it. Languages carries no
            // attribute and is skipped.
            var stringProperties = from m in properties
                                   where m.CustomAttributes.Any(a => a.AttributeType == typeof(ResourceStringAttribute))
                                   select m;
            // Each property's own name is the resource key, so About_Title is filled from the key
            // About_Title. Reflection's SetValue reaches the private setters as well as the public
            // ones. No property reads another, so the order reflection returns them in does not
            // matter. Whatever GetString returns for a key the resources lack is stored unchanged;
            // unlike TryGetString, nothing substitutes the key here.
            foreach (var prop in stringProperties)
            {
                // This is advanced reflection but it effetively says "this.[prop] = resource.GetString([prop])"
                prop.SetValue(this, this.resources.GetString(prop.Name));
            }

            // Set the Languages property
            this.Languages = Windows.System.UserProfile.GlobalizationPreferences.Languages
                .SelectMany(fullLanguagePlusMajorLanguage)
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Iterator that SelectMany in the constructor calls for each preferred language tag. It
        /// always yields the tag it is given. When splitting on '-' gives exactly two parts, it
        /// also yields the first part. So "en-US" yields "en-US" then "en", "fr" yields just "fr",
        /// and a three-part tag such as "zh-Hans-CN" yields only itself. An empty string splits
        /// into one empty part and yields only the empty string.
        /// </summary>
        IEnumerable<string> fullLanguagePlusMajorLanguage(string s)
        {
            yield return s;
            var ss = s.Split('-');
            if (ss.Length == 2)
                yield return ss[0]; // Major language only (i.e. en, fr, fa, es, etc.)
        }

        /// <summary>
        /// Looks the key up on every call rather than reading a cached property, so it also serves
        /// keys that have no property below. When the loader returns null or an empty string, the
        /// key itself is returned. For example, TryGetString("NoSuchKey") gives back "NoSuchKey" if
        /// the resources hold nothing non-empty for it. A resource whose value is deliberately
        /// empty also comes back as its key.
        /// </summary>
        public string TryGetString(string stringId)
        {
            var result = resources.GetString(stringId);
            if (String.IsNullOrEmpty(result))
                result = stringId;
            return result;
        }

        /// <summary>
        /// Set once by the constructor from the user's preferred languages, expanded by
        /// fullLanguagePlusMajorLanguage with repeats removed by Distinct. For preferences en-US,
        /// en-GB, fr, the expansion is en-US, en, en-GB, en, fr, and Distinct keeps one each of
        /// en-US, en, en-GB and fr. Every caller receives the same List instance. It is null when
        /// the constructor took its design-mode exit.
        /// </summary>
        public List<String> Languages { get; private set; }

        /// <summary>
        /// The first read runs the private constructor through the Lazy; every later read returns
        /// that same object. Under the Lazy's default thread-safety mode, the constructor runs at
        /// most once even when threads race on the first read. If the constructor throws, the Lazy
        /// keeps that exception and rethrows it on each later read.
        /// </summary>
        public static ResourceManager Instance
        {
            get { return self.Value; }
        }

        /// <summary>
        /// Holds the single instance. The factory does not run when the class is loaded, only on
        /// the first read of Instance, so the resources and language preferences are read only when
        /// first needed.
        /// </summary>
        static Lazy<ResourceManager> self = new Lazy<ResourceManager>(() => { return new ResourceManager(); });

        // ----- Generated code follows, do not manually edit -----

        [ResourceString]
        public string About_Title { get; private set; }

        /// <summary>
        /// From here on every property follows one pattern. The constructor fills it from the
        /// resource whose key is the property's exact name, underscores included. Renaming a
        /// property therefore changes which resource key is read.
        /// </summary>
        [ResourceString]
        public string AppDescription { get; private set; }

        [ResourceString]
        public string AppDisplayName { get; private set; }

        [ResourceString]
        public string CloseButtonText { get; private set; }

        [ResourceString]
        public string LatitudeLongitudeText { get; private set; }

        [ResourceString]
        public string CulturalResourceName { get; private set; }

        [ResourceString]
        public string CurrentLocation { get; private set; }

        [ResourceString]
        public string DirectionsCantGetFromAToB { get; private set; }

        [ResourceString]
        public string WalkingRouteNotFound { get; private set; }

        /// <summary>
        /// The key read is TransitRouteNotFoun, exactly as this property is spelled, so the string
        /// resource must carry that same spelling for the property to be filled.
        /// </summary>
        [ResourceString]
        public string TransitRouteNotFoun { get; private set; }

        [ResourceString]
        public string TransitDeparture { get; private set; }

        /// <summary>
        /// Looked up under the key TransiteArrival as written here. TransitDeparture above uses a
        /// different stem, so the two keys in the resource file must each match their own property
        /// name.
        /// </summary>
        [ResourceString]
        public string TransiteArrival { get; private set; }

        [ResourceString]
        public string MinAbbreviated { get; private set; }

        [ResourceString]
        public string TransitToday { get; private set; }

        [ResourceString]
        public string DirectionsCantResolveOrFindTheInput { get; private set; }

        [ResourceString]
        public string DirectionsDestinationNotFound { get; private set; }

        [ResourceString]
        public string DirectionsLegal { get; private set; }

        [ResourceString]
        public string DirectionsLegalJapan { get; private set; }

        [ResourceString]
        public string DirectionsDistanceUnitsOnly { get; private set; }

        [ResourceString]
        public string DirectionsMinsOnly { get; private set; }

        [ResourceString]
        public string DirectionsHoursMins { get; private set; }

        [ResourceString]
        public string TransitMinsOnlyDepartureArrivalTime { get; private set; }

        /// <summary>
        /// This class only stores the text. Any placeholders or arrangement in values such as this
        /// one are handled by the code that reads the property, never here.
        /// </summary>
        [ResourceString]
        public string TransitHoursMinsDepartureArrivalTime { get; private set; }

        [ResourceString]
        public string DirectionsDistanceUnitsMinsOnly { get; private set; }

        [ResourceString]
        public string DirectionsDistanceUnitsHoursMins { get; private set; }

        [ResourceString]
        public string DirectionsMissingDestinationError { get; private set; }

        [ResourceString]
        public string TakeBusInstruction { get; private set; }

        /// <summary>
        /// Like every entry, this value is captured once, when Instance is first created. Calling
        /// TryGetString("TakeTrainInstruction") would instead query the loader afresh and fall back
        /// to the key when nothing is found.
        /// </summary>
        [ResourceString]
        public string TakeTrainInstruction { get; private set; }

        [ResourceString]
        public string TakeFerryInstruction { get; private set; }

        [ResourceString]
        public string TakeAirplaneInstruction { get; private set; }

        [ResourceString]
        public string TakePublicTransportationInstruction { get; private set; }

        [ResourceString]
        public string DirectionsMissingOriginError { get; private set; }

        [ResourceString]
        public string DirectionsMissingStartEndError { get; private set; }

        [ResourceString]
        public string DirectionsOriginAndDestinationNotFound { get; private set; }

        [ResourceString]
        public string DirectionsOriginNotFound { get; private set; }

        [ResourceString]
        public string DirectionsRouteNotLongEnough { get; private set; }

        [ResourceString]
        public string DrivingRouteNotLongEnoughShowingWalkingRoute { get; private set; }

        [ResourceString]
        public string TransitRouteNotLongEnough { get; private set; }

        [ResourceString]
        public string DirectionsRouteTooLongError { get; private set; }

        [ResourceString]
        public string DirectionsWeCantConnectError { get; private set; }

        /// <summary>
        /// A short name such as Exit is looked up the same way as the long ones. The constructor
        /// needs no list of names; it discovers each entry through reflection.
        /// </summary>
        [ResourceString]
        public string Exit { get; private set; }

        [ResourceString]
        public string FeedbackThankYouMessage { get; private set; }

        [ResourceString]
        public string FeedbackOfflineMessage { get; private set; }

        [ResourceString]
        public string FeedbackCaption { get; private set; }

        [ResourceString]
        public string FixAddressText { get; private set; }

        [ResourceString]
        public string FixLocationText { get; private set; }

        [ResourceString]
        public string GeoBlockExitButton { get; private set; }

        [ResourceString]
        public string GeoBlockMessage { get; private set; }

        [ResourceString]
        public string SettingsHelpText { get; private set; }

        [ResourceString]
        public string InvalidUriMessage { get; private set; }

        /// <summary>
        /// Kilometer, Meter, Mile and Foot are separate resources from the NonAbbreviated forms
        /// elsewhere in this class. Nothing here converts between units or chooses one form over
        /// another.
        /// </summary>
        [ResourceString]
        public string Kilometer { get; private set; }

        [ResourceString]
        public string Meter { get; private set; }

        [ResourceString]
        public string MetersNonAbbreviated { get; private set; }

        /// <summary>
        /// The singular MeterNonAbbreviated and the plural MetersNonAbbreviated before it are
        /// distinct keys. This class does no pluralisation, so whoever reads them must choose
        /// between them.
        /// </summary>
        [ResourceString]
        public string MeterNonAbbreviated { get; private set; }

        [ResourceString]
        public string FootNonAbbreviated { get; private set; }

        [ResourceString]
        public string FeetNonAbbreviated { get; private set; }

        [ResourceString]
        public string LocalNoResultsFound { get; private set; }

        [ResourceString]
        public string LocationErrorMessage { get; private set; }

        [ResourceString]
        public string LocationNotAvailable { get; private set; }

        [ResourceString]
        public string LocationNotFoundMessage { get; private set; }

        [ResourceString]
        public string MapCenterAtLatLon { get; private set; }

        /// <summary>
        /// The underscore is part of the key, so this reads MeteredNetworkAlert_Overlimit. The two
        /// properties after it follow the same form with their own suffixes.
        /// </summary>
        [ResourceString]
        public string MeteredNetworkAlert_Overlimit { get; private set; }

        [ResourceString]
        public string MeteredNetworkAlert_Roaming { get; private set; }

        [ResourceString]
        public string MeteredNetworkAlert_Variable { get; private set; }

        [ResourceString]
        public string Mile { get; private set; }

        [ResourceString]
        public string MyLocationCantFind { get; private set; }

        [ResourceString]
        public string MyLocationCmdButtonCaptionName { get; private set; }

        [ResourceString]
        public string MyLocationDoNotUpdate { get; private set; }

        [ResourceString]
        public string MyLocationUpdate { get; private set; }

        [ResourceString]
        public string MyLocationEditAddress { get; private set; }

        [ResourceString]
        public string MyLocationEnterAddress { get; private set; }

        [ResourceString]
        public string MyLocationUpdateSettingText { get; private set; }

        [ResourceString]
        public string MyLocationUpdateReminder { get; private set; }

        [ResourceString]
        public string MyLocationUpdating { get; private set; }

        [ResourceString]
        public string Foot { get; private set; }

        [ResourceString]
        public string NetworkConnectionGeneralError { get; private set; }

        [ResourceString]
        public string NetworkConnectionNotFound { get; private set; }

        [ResourceString]
        public string PrivacyStatement_Title { get; private set; }

        [ResourceString]
        public string ResultsFor { get; private set; }

        [ResourceString]
        public string TransitLandmarkRoutesLabel { get; private set; }

        [ResourceString]
        public string SearchDisambiguationRequired { get; private set; }

        [ResourceString]
        public string SearchEmptyError { get; private set; }

        [ResourceString]
        public string SearchGenericError { get; private set; }

        [ResourceString]
        public string SearchNoBusinessResults { get; private set; }

        [ResourceString]
        public string SearchNoResultsError { get; private set; }

        [ResourceString]
        public string SearchNoResultsInCurrentViewError { get; private set; }

        [ResourceString]
        public string SearchNormalizedQuery { get; private set; }

        [ResourceString]
        public string SearchServerBusyError { get; private set; }

        [ResourceString]
        public string SearchQueryCombineString { get; private set; }

        [ResourceString]
        public string ShareAppName { get; private set; }

        [ResourceString]
        public string ShareBasicMapDesc { get; private set; }

        [ResourceString]
        public string ShareBasicMapTitle { get; private set; }

        [ResourceString]
        public string ShareBusSearchDesc { get; private set; }

        [ResourceString]
        public string ShareCopyrightHolder { get; private set; }

        /// <summary>
        /// Held as a string like every other entry, not as a number. Code reading it gets the
        /// resource text as it is stored.
        /// </summary>
        [ResourceString]
        public string ShareCopyrightYear { get; private set; }

        [ResourceString]
        public string ShareDirectionDesc { get; private set; }

        [ResourceString]
        public string ShareLocSearchDesc { get; private set; }

        [ResourceString]
        public string ShareSubjectForDrivingDirection { get; private set; }

        [ResourceString]
        public string TransitDirectionStepToDestination { get; private set; }

        [ResourceString]
        public string ShareSubjectForTransitDirection { get; private set; }

        [ResourceString]
        public string ShareSubjectForWalkingDirection { get; private set; }

        [ResourceString]
        public string ShareSubjectForSearch { get; private set; }

        [ResourceString]
        public string ShareSubjectForBasic { get; private set; }

        [ResourceString]
        public string TrafficZoomedInTooFar { get; private set; }

        [ResourceString]
        public string TrafficZoomedOutTooFar { get; private set; }

        [ResourceString]
        public string TrafficIncidentTypeUnknown { get; private set; }

        [ResourceString]
        public string TrafficIncidentTypeAccident { get; private set; }

        [ResourceString]
        public string TrafficIncidentTypeCongestion { get; private set; }

        [ResourceString]
        public string TrafficIncidentTypeDisabledVehicle { get; private set; }

        [ResourceString]
        public string TrafficIncidentTypeMassTransit { get; private set; }

        [ResourceString]
        public string TrafficIncidentTypeMiscellaneous { get; private set; }

        [ResourceString]
        public string TrafficIncidentTypeOtherNews { get; private set; }

        [ResourceString]
        public string TrafficIncidentTypePlannedEvent { get; private set; }

        [ResourceString]
        public string TrafficIncidentTypeRoadHazard { get; private set; }

        [ResourceString]
        public string TrafficIncidentTypeConstruction { get; private set; }

        [ResourceString]
        public string TrafficIncidentTypeAlert { get; private set; }

        [ResourceString]
        public string TrafficIncidentTypeWeather { get; private set; }

        [ResourceString]
        public string TrafficSeverityTypeUnknown { get; private set; }

        [ResourceString]
        public string TrafficSeverityTypeLowImpact { get; private set; }

        [ResourceString]
        public string TrafficSeverityTypeMinor { get; private set; }

        [ResourceString]
        public string TrafficSeverityTypeModerate { get; private set; }

        [ResourceString]
        public string TrafficSeverityTypeSerious { get; private set; }

        /// <summary>
        /// Stored verbatim from the resources. Nothing in this class inserts values into this text
        /// or checks it before it is used.
        /// </summary>
        [ResourceString]
        public string AccTrafficIncidentAutomationNameFormatString { get; private set; }

        /// <summary>
        /// Filled from the string resources like the rest. This class does not read it from package
        /// metadata.
        /// </summary>
        [ResourceString]
        public string Version { get; private set; }

        [ResourceString]
        public string SearchDetailsNeighborhood { get; private set; }

        [ResourceString]
        public string SearchDetailsCategory { get; private set; }

        [ResourceString]
        public string SearchDetailsCuisine { get; private set; }

        [ResourceString]
        public string SearchDetailsPrice { get; private set; }

        [ResourceString]
        public string SearchDetailsHours { get; private set; }

        [ResourceString]
        public string SearchDetailsPaymentOptions { get; private set; }

        [ResourceString]
        public string Separator { get; private set; }

        [ResourceString]
        public string ColonSeparator { get; private set; }

        [ResourceString]
        public string AccDetailsRatingName { get; private set; }

        [ResourceString]
        public string AccMapControlName { get; private set; }

        [ResourceString]
        public string AccMapControlHelpText { get; private set; }

        [ResourceString]
        public string DrivingEntityAfter { get; private set; }

        [ResourceString]
        public string DrivingEntityStep { get; private set; }

        [ResourceString]
        public string AccResultsList { get; private set; }

        [ResourceString]
        public string MileNonAbbreviated { get; private set; }

        [ResourceString]
        public string MilesNonAbbreviated { get; private set; }

        [ResourceString]
        public string KilometerNonAbbreviated { get; private set; }

        [ResourceString]
        public string KilometersNonAbbreviated { get; private set; }

        [ResourceString]
        public string AccSearchAddressIs { get; private set; }

        [ResourceString]
        public string AccDirectionsResultsListItemFormatString { get; private set; }

        [ResourceString]
        public string AccDirectionsOriginItemFormatString { get; private set; }

        [ResourceString]
        public string AccDirectionsDestinationItemFormatString { get; private set; }

        [ResourceString]
        public string PrintPageFormat { get; private set; }

        [ResourceString]
        public string SearchCharmWatermark { get; private set; }

        /// <summary>
        /// Unlike the private-setter properties around it, this one has a public setter. Any code
        /// can overwrite the loaded text after construction, and because Instance is shared, every
        /// later reader sees the new value.
        /// </summary>
        [ResourceString]
        public string SearchCharmLocationOnlyWatermark { get; set; }

        [ResourceString]
        public string UpdateButtonText { get; private set; }

        [ResourceString]
        public string UpdateTaskButtonHelpText { get; private set; }

        /// <summary>
        /// MandatoryUpdateAvailable and ManditoryUpgradeMessage further down are two independent
        /// keys. Each is filled only from the resource named exactly like its property.
        /// </summary>
        [ResourceString]
        public string MandatoryUpdateAvailable { get; private set; }

        [ResourceString]
        public string ConfigurationUpdateChanged { get; private set; }

        [ResourceString]
        public string BingLogoType { get; private set; }

        [ResourceString]
        public string OfflinePrintError { get; private set; }

        /// <summary>
        /// PrivacyCaption and the seven properties after it, through OptionsCaption, also have
        /// public setters and can be overwritten in the shared instance. Reflection fills them
        /// exactly as it fills the private ones.
        /// </summary>
        [ResourceString]
        public string PrivacyCaption { get; set; }

        [ResourceString]
        public string TouCaption { get; set; }

        [ResourceString]
        public string ShareBingMapsWebsite { get; set; }

        [ResourceString]
        public string PrintSearchResultsFor { get; set; }

        [ResourceString]
        public string Win8Share { get; set; }

        [ResourceString]
        public string Win8ShareLink { get; set; }

        [ResourceString]
        public string Win8Brand { get; set; }

        [ResourceString]
        public string OptionsCaption { get; set; }

        /// <summary>
        /// Private setters resume here. Nothing in this class assigns these values outside the
        /// constructor's reflection loop.
        /// </summary>
        [ResourceString]
        public string CredentialsPromptMessage { get; private set; }

        [ResourceString]
        public string CredentialsPromptCaption { get; private set; }

        [ResourceString]
        public string OriginFieldMarker { get; private set; }

        [ResourceString]
        public string DestinationFieldMarker { get; private set; }

        [ResourceString]
        public string ProtocolResultListName { get; private set; }

        [ResourceString]
        public string ProtocolResultPinName { get; private set; }

        [ResourceString]
        public string ProtocolVersionTooHigh { get; private set; }

        [ResourceString]
        public string ResetTaskButton { get; private set; }

        /// <summary>
        /// Names ending in AccessKey are ordinary string properties. This class stores their text
        /// as is and does not interpret it.
        /// </summary>
        [ResourceString]
        public string ResetTaskButtonAccessKey { get; private set; }

        [ResourceString]
        public string ResetTaskButtonHelpText { get; private set; }

        [ResourceString]
        public string LocatingFlyoutText { get; private set; }

        [ResourceString]
        public string RegionAlertMessage { get; private set; }

        [ResourceString]
        public string RegionAlertMessageOther { get; private set; }

        [ResourceString]
        public string RegionChangeYes { get; private set; }

        [ResourceString]
        public string RegionChangeNo { get; private set; }

        [ResourceString]
        public string VenueMapsTaskButton { get; private set; }

        [ResourceString]
        public string VenueMapsTaskButtonAccessKey { get; private set; }

        [ResourceString]
        public string DirectionsFlyOutButton { get; private set; }

        [ResourceString]
        public string WebsiteTaskButton { get; private set; }

        [ResourceString]
        public string WebsiteTaskButtonAccessKey { get; private set; }

        [ResourceString]
        public string DirectionsTaskButton { get; private set; }

        [ResourceString]
        public string DirectionsTaskButtonHelpText { get; private set; }

        /// <summary>
        /// Read with the key Options_HeaderText, underscore included, the same way as About_Title
        /// at the top of the list.
        /// </summary>
        [ResourceString]
        public string Options_HeaderText { get; private set; }

        [ResourceString]
        public string AppRegionText { get; private set; }

        [ResourceString]
        public string OtherCountryRegionSetting { get; private set; }

        [ResourceString]
        public string AlertRegionText { get; private set; }

        [ResourceString]
        public string FeatureOnLabel { get; private set; }

        [ResourceString]
        public string FeatureOffLabel { get; private set; }

        [ResourceString]
        public string SearchHistoryText { get; private set; }

        [ResourceString]
        public string LocationHistoryText { get; private set; }

        [ResourceString]
        public string ClearHistoryTextName { get; private set; }

        [ResourceString]
        public string ClearLocationHistoryTextName { get; private set; }

        [ResourceString]
        public string HistoryClearDoneText { get; private set; }

        [ResourceString]
        public string DistanceUnitsText { get; private set; }

        [ResourceString]
        public string DistanceKmButtonContent { get; private set; }

        [ResourceString]
        public string DistanceMilesButtonContent { get; private set; }

        [ResourceString]
        public string DistanceKmButtonText { get; private set; }

        [ResourceString]
        public string DistanceMilesButtonText { get; private set; }

        [ResourceString]
        public string ShowBirdsEyeText { get; private set; }

        [ResourceString]
        public string ShowZoomText { get; private set; }

        [ResourceString]
        public string AccVenueLevelName { get; private set; }

        [ResourceString]
        public string AccVenueLevelHelpText { get; private set; }

        [ResourceString]
        public string AccVenueLevelListName { get; private set; }

        [ResourceString]
        public string AccVenueAllLevels { get; private set; }

        [ResourceString]
        public string AccVenueEmptyWarning { get; private set; }

        [ResourceString]
        public string AccVenueDirectory { get; private set; }

        [ResourceString]
        public string StarRatingSliderName { get; private set; }

        /// <summary>
        /// A new entry must be declared directly in this class. DeclaredProperties does not return
        /// properties inherited from a base class, so an inherited entry would stay null.
        /// </summary>
        [ResourceString]
        public string DetailsTaskButton { get; private set; }

        [ResourceString]
        public string DetailsTaskButtonAccessKey { get; private set; }

        [ResourceString]
        public string AccBusinessDetailsName { get; private set; }

        [ResourceString]
        public string AccPopupWindowName { get; private set; }

        [ResourceString]
        public string ErrorVenueUnavailable { get; private set; }

        [ResourceString]
        public string SpeechHelperTitle { get; private set; }

        [ResourceString]
        public string SpeechHelperSample1 { get; private set; }

        [ResourceString]
        public string SpeakCmdButton { get; private set; }

        [ResourceString]
        public string SpeakCmdButtonAccessKey { get; private set; }

        [ResourceString]
        public string SpeakCmdButtonHelpText { get; private set; }

        [ResourceString]
        public string ErrorBirdsEyeNoTraffic { get; private set; }

        [ResourceString]
        public string ErrorBirdsEyeNoDirections { get; private set; }

        [ResourceString]
        public string SearchCmdButton { get; private set; }

        [ResourceString]
        public string SearchCmdButtonAccessKey { get; private set; }

        [ResourceString]
        public string SearchCmdButtonHelpText { get; private set; }

        [ResourceString]
        public string CustomPinCmdButton { get; private set; }

        [ResourceString]
        public string CustomPinCmdButtonAccessKey { get; private set; }

        [ResourceString]
        public string CustomPinCmdButtonHelpText { get; private set; }

        [ResourceString]
        public string CustomPinCmdButtonCaptionToolTip { get; private set; }

        [ResourceString]
        public string RemoveTaskButton { get; private set; }

        /// <summary>
        /// Each entry needs a setter, private or public. A getter-only entry carrying the attribute
        /// makes SetValue throw, which aborts construction, and the Lazy then rethrows that
        /// exception on every read of Instance.
        /// </summary>
        [ResourceString]
        public string RemoveTaskButtonHelpText { get; private set; }

        [ResourceString]
        public string AccRotateButtonName { get; private set; }

        [ResourceString]
        public string AccRotateButtonHelpText { get; private set; }

        [ResourceString]
        public string AccRotateButtonToolTip { get; private set; }

        [ResourceString]
        public string AccRotateButtonUpValue { get; private set; }

        [ResourceString]
        public string AccRotateButtonLeftValue { get; private set; }

        [ResourceString]
        public string AccRotateButtonDownValue { get; private set; }

        [ResourceString]
        public string AccRotateButtonRightValue { get; private set; }

        [ResourceString]
        public string AccDirectionsDisambigGroupAName { get; private set; }

        [ResourceString]
        public string AccDirectionsDisambigGroupBName { get; private set; }

        [ResourceString]
        public string DisambigHeading { get; private set; }

        [ResourceString]
        public string DisambiguationCompressedTitleSingular { get; private set; }

        [ResourceString]
        public string DisambiguationCompressedTitlePlural { get; private set; }

        [ResourceString]
        public string AccDisambigListHelpText { get; private set; }

        [ResourceString]
        public string AccHistoryFlyoutListName { get; private set; }

        [ResourceString]
        public string AccHistoryFlyoutListHelpText { get; private set; }

        [ResourceString]
        public string AccInformationPaneName { get; private set; }

        [ResourceString]
        public string AccExpandCollapseName { get; private set; }

        [ResourceString]
        public string AccExpandCollapseHelpText { get; private set; }

        [ResourceString]
        public string DirectionsListAlterRouteButton { get; private set; }

        /// <summary>
        /// Each attributed entry must be of type string. SetValue with a string on a property of
        /// another type throws, with the same effect on Instance as a missing setter.
        /// </summary>
        [ResourceString]
        public string DirectionsListAlterRouteButtonAccessKey { get; private set; }

        [ResourceString]
        public string AccDirectionsListName { get; private set; }

        [ResourceString]
        public string AccSearchListName { get; private set; }

        [ResourceString]
        public string AccMyPinsListName { get; private set; }

        [ResourceString]
        public string AccPOIListName { get; private set; }

        [ResourceString]
        public string ErrorLocationUnknown { get; private set; }

        [ResourceString]
        public string ErrorTooManyPins { get; private set; }

        [ResourceString]
        public string ListDirectionsHeader { get; private set; }

        [ResourceString]
        public string DirectionsModeDirectionsListHeader { get; private set; }

        [ResourceString]
        public string DrivingPrefix { get; private set; }

        [ResourceString]
        public string WalkingPrefix { get; private set; }

        [ResourceString]
        public string TransitPrefix { get; private set; }

        [ResourceString]
        public string ListSearchHeader { get; private set; }

        [ResourceString]
        public string MoveTaskButtonAccessKey { get; private set; }

        [ResourceString]
        public string MoveTaskButtonHelpText { get; private set; }

        [ResourceString]
        public string DefaultPointTitle { get; private set; }

        [ResourceString]
        public string AddressApproximateText { get; private set; }

        [ResourceString]
        public string LocationApproximateText { get; private set; }

        /// <summary>
        /// Kept as plain text. This class does not turn it into a font weight or any other typed
        /// value.
        /// </summary>
        [ResourceString]
        public string FontSemiBold { get; private set; }

        [ResourceString]
        public string FeedbackProblemReportTitle { get; private set; }

        [ResourceString]
        public string AppFeedbackButtonSubmit { get; private set; }

        [ResourceString]
        public string AppFeedbackButtonCancel { get; private set; }

        [ResourceString]
        public string InvalidFieldMarker { get; private set; }

        [ResourceString]
        public string CompleteRequiredFields { get; private set; }

        [ResourceString]
        public string FeedbackMapTitle { get; private set; }

        [ResourceString]
        public string FeedbackOwnerLinkTitle { get; private set; }

        [ResourceString]
        public string FeedbackRoomNameTitle { get; private set; }

        [ResourceString]
        public string FeedbackBusinessNameTitle { get; private set; }

        [ResourceString]
        public string FeedbackPhoneNumberTitle { get; private set; }

        [ResourceString]
        public string FeedbackWebsiteTitle { get; private set; }

        [ResourceString]
        public string FeedbackProblemTypeTitle { get; private set; }

        [ResourceString]
        public string FeedbackMapProblemTypeTitle { get; private set; }

        [ResourceString]
        public string FeedbackBaseMapAppFeatureTypeTitle { get; private set; }

        [ResourceString]
        public string FeedbackCorrectAddressTitle { get; private set; }

        [ResourceString]
        public string FeedbackTypeTitle { get; private set; }

        [ResourceString]
        public string MapProblemTitle { get; private set; }

        [ResourceString]
        public string FeedbackGeneralCommentsTitle { get; private set; }

        [ResourceString]
        public string FeedbackDirectionsFromTitle { get; private set; }

        [ResourceString]
        public string FeedbackDirectionsToTitle { get; private set; }

        [ResourceString]
        public string FeedbackStreetAddressTitle { get; private set; }

        [ResourceString]
        public string FeedbackCityTitle { get; private set; }

        [ResourceString]
        public string FeedbackStateTitle { get; private set; }

        /// <summary>
        /// Read under the key FeebackPostalCodeTitle, spelled as this property is. It is
        /// independent of the Feedback-prefixed keys around it.
        /// </summary>
        [ResourceString]
        public string FeebackPostalCodeTitle { get; private set; }

        [ResourceString]
        public string FeedbackVenueItemNotInThisSpace { get; private set; }

        [ResourceString]
        public string FeedbackVenueItemIncorrectInfo { get; private set; }

        [ResourceString]
        public string FeedbackVenueItemWhatIsHereNow { get; private set; }

        [ResourceString]
        public string FeedbackVenueItemLocationEmpty { get; private set; }

        [ResourceString]
        public string FeedbackVenueItemBusinessClosed { get; private set; }

        [ResourceString]
        public string FeedbackNewVenueBusiness { get; private set; }

        [ResourceString]
        public string FeedbackNewVenueNotABusiness { get; private set; }

        [ResourceString]
        public string FeedbackNewVenueTypeTitle { get; private set; }

        [ResourceString]
        public string FeedbackNewVenueTypeYesBusiness { get; private set; }

        [ResourceString]
        public string FeedbackNewVenueTypeNoBusiness { get; private set; }

        [ResourceString]
        public string FeedbackSearchResultIncorrectLocation { get; private set; }

        /// <summary>
        /// If the resources lack this key, the property holds whatever GetString returns for a
        /// missing key, not the key name. Use TryGetString where the key itself is wanted as a
        /// fallback.
        /// </summary>
        [ResourceString]
        public string EmptyVenueItemTitleText { get; private set; }

        [ResourceString]
        public string EmptyVenueItemFeedbackButtonText { get; private set; }

        [ResourceString]
        public string FeedbackSearchResultNotReturned { get; private set; }

        [ResourceString]
        public string FeedbackSearchResultNotAtTop { get; private set; }

        [ResourceString]
        public string FeedbackSearchResultOtherProblem { get; private set; }

        [ResourceString]
        public string FeedbackSearchResultForLabel { get; private set; }

        [ResourceString]
        public string FeedbackSearchResultForBusiness { get; private set; }

        [ResourceString]
        public string FeedbackSearchResultForAddress { get; private set; }

        [ResourceString]
        public string FeedbackSearchResultForOther { get; private set; }

        [ResourceString]
        public string FeedbackSearchResultsAnyFurtherDetailsLabel { get; private set; }

        [ResourceString]
        public string FeedbackSearchResultsOtherProblemDetailsLabel { get; private set; }

        [ResourceString]
        public string FeedbackSearchResultsShownFirstLabel { get; private set; }

        [ResourceString]
        public string FeedbackNameTitle { get; private set; }

        [ResourceString]
        public string FeedbackLocalBusinessClosed { get; private set; }

        [ResourceString]
        public string FeedbackBaseMapReportAProblem { get; private set; }

        [ResourceString]
        public string FeedbackBaseMapSendACompliment { get; private set; }

        [ResourceString]
        public string FeedbackBaseMapMakeASuggestion { get; private set; }

        [ResourceString]
        public string FeedbackProblemWithARoad { get; private set; }

        [ResourceString]
        public string FeedbackProblemWithImagery { get; private set; }

        [ResourceString]
        public string FeedbackProblemWithTheMap { get; private set; }

        [ResourceString]
        public string FeedbackProblemWithTheApp { get; private set; }

        [ResourceString]
        public string FeedbackRoadProblemMissingOrWrongRoadName { get; private set; }

        [ResourceString]
        public string FeedbackRoadProblemOther { get; private set; }

        [ResourceString]
        public string FeedbackRoadProblemMissingRoad { get; private set; }

        [ResourceString]
        public string FeedbackImageryProblemMissingImagery { get; private set; }

        /// <summary>
        /// The key is FeedbackImageryProblemDistoredFeature, character for character as declared.
        /// The resource entry must match it for the text to load.
        /// </summary>
        [ResourceString]
        public string FeedbackImageryProblemDistoredFeature { get; private set; }

        [ResourceString]
        public string FeedbackImageryProblemCoveredBySnowOrClouds { get; private set; }

        [ResourceString]
        public string FeedbackImageryProblemImageryNotClear { get; private set; }

        [ResourceString]
        public string FeedbackImageryProblemImageryOther { get; private set; }

        [ResourceString]
        public string FeedbackImageryProblemOutOfDateImagery { get; private set; }

        [ResourceString]
        public string FeedbackProblemWithARoadTitle { get; private set; }

        [ResourceString]
        public string FeedbackProblemWithImageryTitle { get; private set; }

        [ResourceString]
        public string FeedbackComplimentTextBoxHeader { get; private set; }

        [ResourceString]
        public string FeedbackTypeOfComplimentTitle { get; private set; }

        [ResourceString]
        public string FeedbackMakeASuggestionText { get; private set; }

        [ResourceString]
        public string FeedbackPrivacyStatement { get; private set; }

        [ResourceString]
        public string FeedbackMakeASuggestionPreLink { get; private set; }

        [ResourceString]
        public string FeedbackOtherHoursOfOperation { get; private set; }

        [ResourceString]
        public string FeedbackOtherCategories { get; private set; }

        [ResourceString]
        public string FeedbackBasemapOtherProblemPrompt { get; private set; }

        [ResourceString]
        public string FeedbackDirectionsOtherDetailsPrompt { get; private set; }

        [ResourceString]
        public string FeedbackOtherDetailsPrompt { get; private set; }

        [ResourceString]
        public string FeedbackBaseMapTipForLocalBusiness { get; private set; }

        [ResourceString]
        public string FeedbackBaseMapTipForVenueMaps { get; private set; }

        [ResourceString]
        public string FeedbackBaseMapTipForSearchResults { get; private set; }

        [ResourceString]
        public string FeedbackBaseMapTipForDirections { get; private set; }

        [ResourceString]
        public string FeedbackBaseMapTipTitle { get; private set; }

        [ResourceString]
        public string CustomPinFeedbackTip { get; private set; }

        [ResourceString]
        public string MyLocationFeedbackTip { get; private set; }

        [ResourceString]
        public string FeedbackDestinationIncorrect { get; private set; }

        [ResourceString]
        public string FeedbackDirectionsIncorrect { get; private set; }

        [ResourceString]
        public string FeedbackIncorrectStep { get; private set; }

        [ResourceString]
        public string FeedbackDescribeAccurateStep { get; private set; }

        [ResourceString]
        public string FeedbackOriginIncorrect { get; private set; }

        [ResourceString]
        public string FeedbackOther { get; private set; }

        /// <summary>
        /// Like every entry, this is null when the class is built in design mode, because the
        /// reflection loop never runs there.
        /// </summary>
        [ResourceString]
        public string FeedbackRouteStepFormat { get; private set; }

        [ResourceString]
        public string TransitModeLeaveNow { get; private set; }

        [ResourceString]
        public string TransitModeLatestAvailable { get; private set; }

        [ResourceString]
        public string TransitModeDepartAt { get; private set; }

        [ResourceString]
        public string TransitModeArriveBy { get; private set; }

        [ResourceString]
        public string PrintDrivingDirectionsToText { get; private set; }

        [ResourceString]
        public string PrintTransitDirectionsToText { get; private set; }

        [ResourceString]
        public string PrintWalkingDirectionsToText { get; private set; }

        [ResourceString]
        public string AvoidBulletTrainsText { get; private set; }

        [ResourceString]
        public string AvoidAllExpressTrainsText { get; private set; }

        [ResourceString]
        public string OptimizeForTimeText { get; private set; }

        [ResourceString]
        public string OptimizeForLowestCostText { get; private set; }

        [ResourceString]
        public string OptimizeForFewestTransfersText { get; private set; }

        [ResourceString]
        public string FavDeleteSingle { get; private set; }

        [ResourceString]
        public string PinToStartDefaultTileText { get; private set; }

        [ResourceString]
        public string FavDeleteMultiple { get; private set; }

        [ResourceString]
        public string FavRemoveLabel { get; private set; }

        [ResourceString]
        public string FavCancelLabel { get; private set; }

        [ResourceString]
        public string DirectionsChooseAContact { get; private set; }

        [ResourceString]
        public string DirectionsContactAddressSearchFormat { get; private set; }

        [ResourceString]
        public string DriveHint { get; private set; }

        [ResourceString]
        public string WalkHint { get; private set; }

        [ResourceString]
        public string TransitHint { get; private set; }

        [ResourceString]
        public string NearbyButtonLabel { get; private set; }

        [ResourceString]
        public string NearbyButtonTooltip { get; private set; }

        [ResourceString]
        public string NearbyPanelLabel { get; private set; }

        [ResourceString]
        public string NearbyResultsTitle { get; private set; }

        [ResourceString]
        public string FavAddMessage { get; private set; }

        [ResourceString]
        public string RouteTitleText { get; private set; }

        [ResourceString]
        public string RouteTitleFormat { get; private set; }

        [ResourceString]
        public string TransitResultIsOutdated { get; private set; }

        [ResourceString]
        public string FavRoutesHeader { get; private set; }

        [ResourceString]
        public string FavAddHome { get; private set; }

        [ResourceString]
        public string FavHomeDefaultName { get; private set; }

        [ResourceString]
        public string RideForInstructionFormat { get; private set; }

        [ResourceString]
        public string ExitAtInstructionFormat { get; private set; }

        [ResourceString]
        public string FavAddPlace { get; private set; }

        [ResourceString]
        public string FavMaxErrorMessage { get; private set; }

        [ResourceString]
        public string FavAddButtonAutomationName { get; private set; }

        [ResourceString]
        public string FavAddFavoriteToolTip { get; private set; }

        [ResourceString]
        public string FavRemoveButtonAutomationName { get; private set; }

        [ResourceString]
        public string FavRoutesOriginToDestination { get; private set; }

        /// <summary>
        /// The underscore makes the key AnyRoute_To. Changing the property name to drop it would
        /// make the constructor read a different key.
        /// </summary>
        [ResourceString]
        public string AnyRoute_To { get; private set; }

        [ResourceString]
        public string FavInputPanelHeader { get; private set; }

        [ResourceString]
        public string FavSuggestionListFormat { get; private set; }

        [ResourceString]
        public string ColonFormat { get; private set; }

        [ResourceString]
        public string StringOrderFormat { get; private set; }

        [ResourceString]
        public string PrintMyLocationFormat { get; private set; }

        [ResourceString]
        public string PrintPins { get; private set; }

        [ResourceString]
        public string CallButtonCaptionToolTip { get; private set; }

        [ResourceString]
        public string WalkInstruction { get; private set; }

        [ResourceString]
        public string RideInstruction { get; private set; }

        [ResourceString]
        public string ContactAddressTypeHome { get; private set; }

        [ResourceString]
        public string ContactAddressTypeWork { get; private set; }

        [ResourceString]
        public string ContactAddressTypeOther { get; private set; }

        [ResourceString]
        public string ContactResultFilterHeader { get; private set; }

        [ResourceString]
        public string ContactNoLocationsFoundError { get; private set; }

        [ResourceString]
        public string ContactResultsPrintTitle { get; private set; }

        [ResourceString]
        public string ContactDefaultName { get; private set; }

        [ResourceString]
        public string CategoryFilterOptions { get; private set; }

        [ResourceString]
        public string NearbyAllCuisines { get; private set; }

        [ResourceString]
        public string NearbyAllAttractions { get; private set; }

        [ResourceString]
        public string NearbyAllShopTypes { get; private set; }

        [ResourceString]
        public string CSFilterParking { get; private set; }

        [ResourceString]
        public string TaMonitoredRouteChangedMessage { get; private set; }

        [ResourceString]
        public string MicrosoftAccountTitle { get; private set; }

        [ResourceString]
        public string FacebookAccountTitle { get; private set; }

        [ResourceString]
        public string AccountsPaneHeaderText { get; private set; }

        [ResourceString]
        public string NotificationUpdatingLabel { get; private set; }

        [ResourceString]
        public string TemperatureUnitsText { get; private set; }

        [ResourceString]
        public string CelsiusButtonText { get; private set; }

        [ResourceString]
        public string FahrenheitButtonText { get; private set; }

        [ResourceString]
        public string EventPerformers { get; private set; }

        /// <summary>
        /// Loaded from the key AjustFilterOptions exactly as spelled here. Any resource entry named
        /// otherwise will not reach this property.
        /// </summary>
        [ResourceString]
        public string AjustFilterOptions { get; private set; }

        [ResourceString]
        public string PicsForYouAuthInfoBody { get; private set; }

        [ResourceString]
        public string PicsForYouAuthInfoContinueButton { get; private set; }

        [ResourceString]
        public string PicsForYouAuthInfoCancelButton { get; private set; }

        [ResourceString]
        public string PicsForYouTuneSuggestions { get; private set; }

        [ResourceString]
        public string PicsForYouTuneRemoveCommit { get; private set; }

        [ResourceString]
        public string ByRelevanceOption { get; private set; }

        [ResourceString]
        public string ByDistanceOption { get; private set; }

        [ResourceString]
        public string SigninInProgress { get; private set; }

        [ResourceString]
        public string HotelStarRating { get; private set; }

        [ResourceString]
        public string AmenitiesTitle { get; private set; }

        [ResourceString]
        public string LocalEvents { get; private set; }

        [ResourceString]
        public string LocalCuisines { get; private set; }

        [ResourceString]
        public string LocalAttractions { get; private set; }

        [ResourceString]
        public string LocalStoreCategories { get; private set; }

        [ResourceString]
        public string FanSnapButtonTooltip { get; private set; }

        [ResourceString]
        public string StubHubButtonTooltip { get; private set; }

        [ResourceString]
        public string RegionalFontStyles { get; private set; }

        [ResourceString]
        public string NearbyFilterOpen { get; private set; }

        [ResourceString]
        public string ConfirmSignInNo { get; private set; }

        [ResourceString]
        public string ConfirmSignInReplaceText { get; private set; }

        [ResourceString]
        public string ConfirmSignInReplaceTitle { get; private set; }

        [ResourceString]
        public string ConfirmSignInYes { get; private set; }

        /// <summary>
        /// The key is ManditoryUpgradeMessage as written. It is unrelated to
        /// MandatoryUpdateAvailable, and each must exist in the resources under its own spelling.
        /// </summary>
        [ResourceString]
        public string ManditoryUpgradeMessage { get; private set; }

        [ResourceString]
        public string SettingsFacebookButton { get; private set; }

        [ResourceString]
        public string SignInFailedOnReauthenticate { get; private set; }

        [ResourceString]
        public string StartupErrorTitle { get; private set; }

        [ResourceString]
        public string TelemetryBusinessRating { get; private set; }

        [ResourceString]
        public string TelemetryBusinessSuggest { get; private set; }

        [ResourceString]
        public string TelemetryVenueSuggest { get; private set; }

        /// <summary>
        /// A new entry can go anywhere in the class. The constructor finds entries by attribute,
        /// not by their position in this list.
        /// </summary>
        [ResourceString]
        public string UpgradeMenuItem { get; private set; }
    }
}
