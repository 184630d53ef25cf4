using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Xml.Serialization;
using Windows.Devices.Geolocation;
using Windows.Graphics.Display;
using Windows.Networking.Connectivity;
using Windows.Storage;
using Windows.UI.ApplicationSettings;
using Windows.UI.Core;
using Windows.UI.Input;
using Windows.UI.Popups;
using Bing.Maps;
using DataTypes;
using DataTypes.Directions;
using DataTypes.Favorites;
using DataTypes.MapSearch;
using DataTypes.Suggests;
using Map.Authentication;
using Map.Common;
using Map.Contacts;
using Map.Controls;
using Map.Diagnostics;
using Map.Feedback;
using Map.MapControl;
using Map.Nearby;
using Map.Print;
using Map.Settings;
using Map.Utils;
using Platform;
using Utils;
using DirectionsDataTypes = DataTypes.Directions;
using MapSettings = Map.Settings;
using VenueData = Map.MapControl.VenueData;

namespace Map
{
    /// <summary>
    /// Typically acts as both the view and the controller of an MVC implementation
    /// </summary>
    public sealed partial class MainPage
    {
        /// <summary>
        /// Sets up flyout (command) objects for place
        /// </summary>
        public void SetupCommandsForItem(IMapDependantParameters mapParams, Place item)
        {
            SuggestsBusinessData suggestsItem;
            bool isEventIdEntityType;

            // Show Route end in map flyout after getting direction is disabled
            if (mapParams.IsDirectionEnabled)
            {
                // Show Route end in map flyout if an item point can be "To"
                if ((item.Kind == PlaceType.CurrentLocation) || (item.Kind == PlaceType.Directions) || (item.Kind == PlaceType.WAADDirections) ||
                        (item.Kind == PlaceType.Landmark) || (item.Kind == PlaceType.Location) || (item.Kind == PlaceType.VenueItem) ||
                        (item.Kind == PlaceType.LocationContact) || (item.Kind == PlaceType.VENUE_DATA) || (item.Kind == PlaceType.Business) ||
                        (item.Kind == PlaceType.DirectionsStop) || (item.Kind == PlaceType.VehicleSpots))
                {
                    if (item.DirectionsCommand == null)
                    {
                        item.DirectionsCommand = new CommandObject((param) =>
                        {
                            model.Activations.ActivateDirectionsBlade(true);
                        })
                        {
                            Caption = ResourceManager.Instance.DirectionsFlyOutButton
                        };
                    }
                }
            }            

            // Add Legal InfoData Command
            if (item is DataTypes.Directions.LegalInfoData)
            {
                DataTypes.Directions.LegalInfoData feedback = item as DataTypes.Directions.LegalInfoData;
                feedback.FeedbackCommand = new CommandObject(p => ExecuteFeedbackCommand(feedback))
                {
                    Caption = ResourceManager.Instance.FeedbackProblemReportTitle
                };

            }

            suggestsItem = item as SuggestsBusinessData;

            isEventIdEntityType = suggestsItem != null && suggestsItem.EntityType.Equals("EventId");

            // Add Favoriting Commands
            if (item is FavoriteablePlace)
            {
                FavoriteablePlace favorite = item as FavoriteablePlace;

                // do not add favourite commands to contacts event suggests
                if (!isEventIdEntityType)
                {
                    if (item.Kind == PlaceType.DirectionsSummary || item.Kind == PlaceType.WAADDirectionsSummary)
                    {
                        favorite.FavoritesCommand = new CommandObject((param) => FavoritesHelper.ExecuteRouteFavoritesCommand(param, favorite as DirectionsDataTypes.SummaryData));
                    }
                    else
                    {
                        favorite.FavoritesCommand = new CommandObject((param) => FavoritesHelper.ExecuteFavoritesCommand(param, favorite));
                    }
                }
            

                if (Helper.IsNearbyEnabled.Value)
                {
                    Action<object> onNearby = (param) =>
                    {
                        ExecutePlaceCommand(item);
                    };

                    if (item.NearbyCommand == null)
                    {
                        item.NearbyCommand = new CommandObject(onNearby)
                        {
                            Caption = ResourceManager.Instance.NearbyButtonLabel,
                            Tip = ResourceManager.Instance.NearbyButtonTooltip,
                        };
                    }
                }
            }

            // Add Venue Command
            if (item is VenueData)
            {
                VenueData venue = item as VenueData;
                venue.DetailsCommand = new CommandObject((param) => this.PopulateVenueMap(venue));

            }

            // Add Venue Item Commands
            if (item is VenueItemData)
            {
                VenueItemData venueItem = item as VenueItemData;

                if (!string.IsNullOrEmpty(venueItem.URL))
                {
                    venueItem.WebsiteCommand = new CommandObject((p) =>
                        {
                            ExecuteLinkCommand(venueItem);
                        })
                    {
                        Caption = ResourceManager.Instance.WebsiteTaskButton
                    };
                }

                venueItem.DetailsCommand = new CommandObject((param) => this.ExecuteTitleCommand(item));

                venueItem.EditCommand = new CommandObject(param => ExecuteFeedbackCommand(venueItem));

                // Add bing.com attribution
                if (mapParams.IsAttributionEnabled && !string.IsNullOrEmpty(mapParams.AttributionImageUrl))
                {
                    venueItem.AttributionImageUrl = mapParams.AttributionImageUrl;
                    if (!string.IsNullOrEmpty(mapParams.AttributionUrl))
                    {
                        venueItem.AttributionUrl = mapParams.AttributionUrl;
                        venueItem.AttributionCommand = new CommandObject(param => this.ExecuteAttributionLinkCommand(venueItem));
                    }
                }

                string entityId = FavoritesHelper.GetVenueEntityId(venueItem);

                if (!string.IsNullOrEmpty(entityId))
                {
                    venueItem.FeedbackCommand = new CommandObject(param => ExecuteFeedbackCommand(venueItem))
                    {
                        Caption = ResourceManager.Instance.FeedbackProblemReportTitle
                    };
                }
            }

            // Add Business Commands
            else if (item is DataTypes.MapSearch.BusinessData)
            {
                var business = item as DataTypes.MapSearch.BusinessData;
                var markerUri = mapParams.BaseStatMarkerBdUri;
                var attribEnabled = mapParams.IsAttributionEnabled;
                business.DetailsCommand = new CommandObject(param => this.ExecuteTitleCommand(business, markerUri, attribEnabled));

                if (!String.IsNullOrEmpty(business.Phonenumber))
                {
                    business.PhoneCommand = new CommandObject(param => this.ExecutePhoneCommand(business));
                }

                business.EditCommand = new CommandObject(param => ExecuteFeedbackCommand(business, business));

                string url = business.URL;
                Uri uri;

                if (!String.IsNullOrEmpty(url))
                {
                    bool success = Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out uri);
                    if (!success || !uri.IsAbsoluteUri)
                    {
                        url = "http://" + url;
                        success = Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out uri);

                        if (!success || !uri.IsAbsoluteUri)
                        {
                            // We're not going to be able to do much with this uri:
                            uri = null;
                        }
                    }

                    if (uri != null)
                    {
                        business.WebsiteCommand = new CommandObject((p) =>
                        {
                            Instrumentation.InstrumentWebsiteClick(uri.AbsoluteUri, "Biz Details");
                            Helper.SafeLaunchUri(uri.AbsoluteUri);
                        })
                        {
                            Caption = ResourceManager.Instance.WebsiteTaskButton
                        };
                    }
                }

                business.AttributionCommand = new CommandObject((param) =>
                {
                    var ai = param as AttributionItem;
                    if (ai != null)
                    {
                        Helper.SafeLaunchUri(ai.Url);
                    }
                });

                // do not add feedback to contacts event suggests
                if (!isEventIdEntityType)
                {
                    business.FeedbackCommand = new CommandObject(p => ExecuteFeedbackCommand(business, business))
                    {
                        Caption = ResourceManager.Instance.FeedbackProblemReportTitle
                    };

                }

                // Add bing.com attribution
                if (mapParams.IsAttributionEnabled && !string.IsNullOrEmpty(mapParams.AttributionImageUrl))
                {
                    business.AttributionImageUrl = mapParams.AttributionImageUrl;
                    if (!string.IsNullOrEmpty(mapParams.AttributionUrl))
                    {
                        business.AttributionUrl = mapParams.AttributionUrl;
                        business.AttributionCommand = new CommandObject(param => this.ExecuteAttributionLinkCommand(business));
                    }
                }

                if (!string.IsNullOrEmpty(business.DisplayURL))
                {
                    business.RatingsCommand = new CommandObject(delegate
                    {
                        this.ExecuteLinkCommand(business);
                    });
                }
            }
            // Add Location Commands
            else if (item is LocationData)
            {
                var location = item as LocationData;

                location.DetailsCommand = new CommandObject((p) =>
                {
                    this.ExecuteTitleCommand(item);
                });

                location.EditCommand = new CommandObject(param => OnShowFeedback(location));

                location.FeedbackCommand = new CommandObject(p => OnShowFeedback(location))
                {
                    Caption = ResourceManager.Instance.FeedbackProblemReportTitle
                };

                location.WeatherCommand = new CommandObject(p => ViewWeather(location));
            }
            else if (item is ContactPlace)
            {
                ContactHelper.SetupCommands(item as ContactPlace);
            }
        }

        private void SetupCommands(IResultCollection collection)
        {
            bool hasNonSearchResults = false;
            foreach (Place item in collection)
            {
                hasNonSearchResults = hasNonSearchResults
                    || item.Kind == PlaceType.StaticBubble
                    || item.Kind == PlaceType.SearchResultsFeedback
                    || item.Kind == PlaceType.VehicleSpots
                    || item.Kind == PlaceType.VenueItem;

                SetupCommandsForItem(collection.DependantParameters, item);
            }

            if (collection.NearbyPivotPlace != null)
            {
                SetupCommandsForItem(collection.DependantParameters, collection.NearbyPivotPlace);
            }

            if (!hasNonSearchResults)
            {
                if (TuneSuggestsHelper.IsTuneSuggestAllowedCollection(collection))
                {
                    collection.Add(this.GetTuneSuggestionsItemForResults(collection));
                }
                else
                {
                    collection.Add(this.GetReportProblemItemForResults(collection));
                }
            }
            collection.AreCommandsInitialized = true;
        }

        /// <summary>
        /// Creates a place for showing TuneSuggestions as part of the standard search result
        /// </summary>
        private Place GetTuneSuggestionsItemForResults(IResultCollection collection)
        {
            Place placeItem = new Place(PlaceType.SearchResultsFeedback)
            {
                LatLong = new GeoPoint
                {
                    Latitude = 0,
                    Longitude = 0
                },
                Name = "TuneSuggestions"
            };

            // Adds a custom command to the feedback object, "View Tune Suggestions"

            placeItem.SearchResultsFeedbackCommand = new CommandObject((param) =>
                {
                    model.Activations.ActivateTuneSuggestions();
                })
            {
                Caption = ResourceManager.Instance.PicsForYouTuneSuggestions
            };
            return placeItem;
        }

        /// <summary>
        /// Creates a place which contains the feedback (report problem) command 
        /// enabling the user to submit feedback about search results.
        /// </summary>
        private Place GetReportProblemItemForResults(IResultCollection collection)
        {
            Place placeItem = new Place(PlaceType.SearchResultsFeedback)
            {
                LatLong = new GeoPoint
                {
                    Latitude = 0,
                    Longitude = 0
                },
                Name = "ReportProblem"
            };

            // Adds a custom command to the feedback object, "Report a problem"
            
            placeItem.SearchResultsFeedbackCommand = new CommandObject((param) =>
                {
                    string query = null;

                    if (model.CurrentResults.ResultKind == ResultCollectionType.Nearby)
                    {
                        query = model.CurrentResults.NearbyCategory;
                    }
                    else if (!model.CurrentResults.Query.IsNullOrEmpty())
                    {
                        query = model.CurrentResults.Query;
                    }

                    // re-use the feedback notification if it's for the same query location
                    SearchResultsFeedbackSession session = model.FeedbackSession as SearchResultsFeedbackSession;
                    if (session == null || session.UniqueID != SearchResultsFeedbackSession.GetUniqueID(query, model.CurrentResults as Model.ResultCollection, model.HighFrequencyModel.MapCenter))
                    {
                        session = new SearchResultsFeedbackSession(query, model.CurrentResults as Model.ResultCollection, model.HighFrequencyModel.MapCenter);
                        model.FeedbackSession = session;
                    }

                    this.model.Activations.ActivateFeedbackBlade();
                })
            {
                Caption = ResourceManager.Instance.FeedbackProblemReportTitle
            };
            return placeItem;
        }

        /// <summary>
        /// Refreshes the IsFavorite value on the given collection reflecting the currently stored favorites
        /// </summary>
        static void RefreshFavoriteForCurrentResults(IEnumerable<Place> collection)
        {
            foreach (var item in collection.OfType<FavoriteablePlace>())
            {
                MainPage.RefreshFavoriteForCurrentResult(item);
            }
        }

        /// <summary>
        /// Refreshes the IsFavorite value on the given item reflecting the currently stored favorites
        /// </summary>
        static void RefreshFavoriteForCurrentResult(FavoriteablePlace item)
        {
            if (item == null)
            {
                return;
            }

            if (item.Kind == PlaceType.DirectionsSummary || item.Kind == PlaceType.WAADDirectionsSummary)
            {
                int index = FavoritesHelper.GetFavoriteRouteIndex(item as DirectionsDataTypes.SummaryData, ((DirectionsDataTypes.SummaryData)item).Mode);
                item.IsFavorite = (index >= 0);
                if (index >= 0)
                {
                    FavoritesHelper.ReplaceFavoriteWithNewRouteResult(item as DirectionsDataTypes.SummaryData, index);
                }
            }
            else
            {
                string entityId = string.Empty;
                switch (item.Kind)
                {
                    case PlaceType.Business:
                        var business = item as DataTypes.MapSearch.BusinessData ;
                        entityId = business.EntityId;
                        break;
                    case PlaceType.Location:
                        entityId = FavoritesHelper.GetLocationEntityId(item.LatLong.Latitude, item.LatLong.Longitude);
                        break;
                    case PlaceType.VenueItem:
                        entityId = FavoritesHelper.GetVenueEntityId(item as VenueItemData);
                        break;
                }

                if (!string.IsNullOrEmpty(entityId))
                {
                    item.OriginalName = item.Name;
                    int favoriteItemIndex = FavoritesHelper.GetFavoriteItemIndex(entityId);
                    item.IsFavorite = (favoriteItemIndex >= 0);

                    if (favoriteItemIndex >= 0)
                    {
                        FavoritesHelper.ReplaceFavoriteWithNewSearchResult(item, favoriteItemIndex, true);
                    }
                }
            }
        }

        public void ProcessVenueMapsStateChange()
        {
            DismissBlades();
        }

        #region Internal methods

        #region Account framework utility functions

        void SetUpMicrosoftAccount(Map.Authentication.Account account)
        {
            account.SetConfigurator(new Authentication.Account.ConfigurationFunction(MSAccountConfigurator));
            account.signInInstrumentation = (value) =>
            {
                var properties = new MapInstrumentationPropertyBag();
                properties.AddString("MsAccountStatus", value);
                Instrumentation.LogClientClickEvent("SaveMsAccount", "MsAccountInvitation", properties);
            };
            account.signOutInstrumentation = (value) =>
            {
                var properties = new MapInstrumentationPropertyBag();
                properties.AddString("MsAccountStatus", value);
                Instrumentation.LogClientClickEvent("SignOutMsAccount", "MapAccount", properties);
            };
            account.connectedInstrumentation = (value) =>
            {
                var properties = new MapInstrumentationPropertyBag();
                properties.AddString("MsAccountStatus", value);
                Instrumentation.LogClientClickEvent("ConnectedMsAccount", "Map", properties);
            };
            account.cancelledInstrumentation = (value) =>
            {
                var properties = new MapInstrumentationPropertyBag();
                properties.AddString("MsAccountStatus", value);
                Instrumentation.LogClientClickEvent("CancelMsAccount", "MsAccountInvitation", properties);
            };
        }

        void SetUpFacebookAccount(Map.Authentication.Account account)
        {
            account.SetConfigurator(new Authentication.Account.ConfigurationFunction(FBAccountConfigurator));
            account.signInInstrumentation = (value) =>
            {
                var properties = new MapInstrumentationPropertyBag();
                properties.AddString("FacebookAccountStatus", value);
                Instrumentation.LogClientClickEvent("SignInFacebookAccount", "FacebookAccountInvitation", properties);
            };
            account.signOutInstrumentation = (value) =>
            {
                var properties = new MapInstrumentationPropertyBag();
                properties.AddString("FacebookAccountStatus", value);
                Instrumentation.LogClientClickEvent("SignOutFacebookAccount", "MapAccount", properties);
            };
            account.connectedInstrumentation = (value) =>
            {
                var properties = new MapInstrumentationPropertyBag();
                properties.AddString("FacebookAccountStatus", value);
                Instrumentation.LogClientClickEvent("ConnectedFacebookAccount", "Map", properties );
            };
            account.cancelledInstrumentation = (value) =>
            {
                var properties = new MapInstrumentationPropertyBag();
                properties.AddString("FacebookAccountStatus", value);
                Instrumentation.LogClientClickEvent("CancelFacebookAccount", "FacebookAccountInvitation", properties);
            };
        }
        #endregion

        #region Account model portion

        private async Task<bool> AccountsConfigChangedEventHandler(string eventName, PlatformUIEvent value)
        {
            // The accounts read their sign-in settings of the current market when they sign in.
            SetUpMicrosoftAccount(AccountManager.Instance.GetAccount(AccountManager.Provider.Microsoft));
            SetUpFacebookAccount(AccountManager.Instance.GetAccount(AccountManager.Provider.Facebook));
#if false // The settings-page account models, MarketConfiguration and this telemetry belong to another version of the app.
            try
            {
                bool configChanged = await model.SettingsPageModel.FBAccountModel.SetConfig(MarketConfiguration.CurrentMarket.CurrentMarket);
                configChanged = await model.SettingsPageModel.MSAccountModel.SetConfig(MarketConfiguration.CurrentMarket.CurrentMarket) && configChanged;

                if (configChanged)
                {
#if DEBUG
                    Log.Instance.Trace(LogLevel.Information, "auth: New configuration was set in ModelRoot");
#endif
                    Instrumentation.TelemetryInstance.LogTraceMessage(
                        string.Format(TelemetryHelper.AuthLogFormat,
                            ResourceManager.Instance.SettingsFacebookButton,
                            "Configuration is changed after the configuration sync."));
                }
            }
            catch (Exception ex)
            {
                string errorMessage = string.Format("Config sync for auth failed with message {0}", ex);
#if DEBUG
                Log.Instance.Trace(LogLevel.Warning, errorMessage);
                Device.Instance.LogExceptionInstrumentation(ex,
                    ExceptionSeverity.Handled,
                    InstrumentationEvents.AuthenticationId,
                    InstrumentationNames.Map,
                    errorMessage);
#endif
                Instrumentation.TelemetryInstance.LogTraceMessage(
                    string.Format(TelemetryHelper.AuthLogFormat,
                        ResourceManager.Instance.SettingsFacebookButton,
                        errorMessage));
            }
#endif
            return true;
        }

        private void MSAccountConfigurator(Map.Authentication.Account account)
        {
        }

        private void FBAccountConfigurator(Map.Authentication.Account account)
        {
            Map.Authentication.FacebookAccount facebookAccount = (Map.Authentication.FacebookAccount)account;

            facebookAccount.FDAccessorStartURL = Helper.GetCurrentMarketString("Authentication", "FrontDoorAccessorStartURL", string.Empty);
            facebookAccount.FDAccessorEndURL = Helper.GetCurrentMarketString("Authentication", "FrontDoorAccessorEndURL", string.Empty);
            facebookAccount.FBPermissionsList = Helper.GetCurrentMarketString("Authentication", "FacebookPermissionsList", string.Empty);
            facebookAccount.FBUserinfoUrl = Helper.GetCurrentMarketString("Authentication", "FacebookUserinfoURL", string.Empty);
            facebookAccount.FacebookOAuthUrl = Helper.GetCurrentMarketString("Authentication", "FacebookOAuthUrl", string.Empty);
        }

#if false // Favorites sync (SyncServiceInterop, the favorites and history stores) belongs to another version of the app; nothing here signs these handlers up.
        private async void MsLoginAccountChanged(object sender, Authentication.Account.AccountChangeEventArgs args)
        {
            if (args != null)
            {
                if (args.AreCredentialsChanged())
                {
                    if (args.NewStatus == Authentication.Account.AccountStatus.Validated)
                    {
                        await SyncServiceInterop.Interface.TriggerSyncAsync(3);

                        bool sync = model.FavoritesCollection.SyncNow();
                        EventLogger.Instance.WriteSyncCallResultImpression((sync ? SyncCallResultName.StartedSync : SyncCallResultName.NoSyncNeeded), SyncProtocol.Settings, SyncProviderScenario.FavoritesAuthentication);

                        MapSettings.StorageManager.InvalidateAllAuthorizedAccountSyncKeys();

                        DisplaySyncStateMessage(true);

                        Instrumentation.LogSyncStatusVisiblilityEvent(TaskStatus.RanToCompletion, InstrumentationEvents.SyncStatusParentalControls, true);
                    }
                    else
                    {
                        FavoritesContainerEventSource.Log.RaiseAccountDetachConflict();

                        await DisplayDeAttachAccountMessage(ResourceManager.Instance.SignInFailedOnReauthenticate);
                        return;
                    }
                }
            }
        }

        private async void MSLogin_LoginOtherAccounts(object sender, Authentication.Account.AccountChangeEventArgs e)
        {
            bool loginMessageShow = false;
            bool mustReLogin = false;
            string confirmSignInReplaceTitle = string.Empty;
            string confirmSignInReplaceText = string.Empty;

            if (e.OldStatus == Authentication.Account.AccountStatus.Unknown && e.NewStatus == Authentication.Account.AccountStatus.Validated && !model.SettingsPageModel.MSAccountModel.Signout)
            {
                if (model.FavoritesCollection.IsInitialized // Did we actually start loading at all
                    && (model.FavoritesCollection.IsLoaded == false  // Did the favorites manager say that it was loaded
                    || model.HistoryStore.IsLoaded == false)) // check the history load as well

                {
                    // We haven't finished loading, so wait a second and try again.
                    await System.Threading.Tasks.Task.Delay(1000);
                }

                // Check for conflicts post loading
                if (model.HistoryStore.StoreAccessStatus == HistoryStore.AccessStatus.Success &&
                    model.FavoritesCollection.FavoritesStoreAccessStatus == FavoritesCollection.AccessStatus.Success &&
                    (model.FavoritesCollection.Items.Count != 0 || model.HistoryStore.Items.Count != 0))
                {
                    loginMessageShow = true;
                }

                if (loginMessageShow)
                {
                    confirmSignInReplaceTitle = ResourceManager.Instance.ConfirmSignInReplaceTitle;
                    confirmSignInReplaceText = ResourceManager.Instance.ConfirmSignInReplaceText;
                }
            }

            if (!string.IsNullOrEmpty(confirmSignInReplaceText))
            {
                Collection<string> commands = new Collection<string>();
                // Yes: keep or replace  cloud favorites with local favorites. No: replace local data with cloud data.
                commands.Add(ResourceManager.Instance.ConfirmSignInYes);
                commands.Add(ResourceManager.Instance.ConfirmSignInNo);

                Map.MessageDialogWithToggle messageWithToggle = new Map.MessageDialogWithToggle(
                        loginMessageShow ? confirmSignInReplaceText : string.Empty,
                        loginMessageShow ? confirmSignInReplaceTitle : string.Empty,
                        commands);
                await global::Utils.Dispatcher.YieldToForeground();

                await messageWithToggle.ShowAsync();
                mustReLogin = messageWithToggle.IsRequestedSignIn;
                var clickedCommad = messageWithToggle.ClickedCommand;

                if (clickedCommad != null) // doable, as this statement can be reached without authentication message. Hence checking for safety
                {
                    if (loginMessageShow)
                    {
                        if (Instrumentation.LogSyncStatusVisiblilityEvent(StoreSynchronizationDialog.Task.Status, InstrumentationEvents.SyncStatusReplace, false))
                        {
                            DateTime begin = TelemetryProvider.NormalizeDuration<DateTime>(messageWithToggle.Created);
                            DateTime end = TelemetryProvider.NormalizeDuration<DateTime>(messageWithToggle.Activated);
                            string label = clickedCommad.Label;
                            int buttonIDLabelLength = label.Length < InstrumentationConstants.DiagBtnIDMaxLength ? label.Length : InstrumentationConstants.DiagBtnIDMaxLength;
                            var diagBtnLabel = label.Substring(0, buttonIDLabelLength);
                            Instrumentation.QosEvent(InstrumentationTypes.QosEvent.Diag,
                                InstrumentationScenarios.MSAccount,
                                InstrumentationEvents.ReplaceFavSync,
                                begin,
                                end,
                                (int)StoreSynchronizationDialogEvent.Dialog,
                                new MapInstrumentationPropertyBag[]
                                {
                                    new MapInstrumentationPropertyBag("DiagBtnID", diagBtnLabel),
                                    new MapInstrumentationPropertyBag("DiagBtnStatus", ((InstrumentationUserAction)messageWithToggle.ClickedCommandIndex).ToString()),
                                    new MapInstrumentationPropertyBag("DiagActivatetoBtnActionInSec", (end - begin).TotalSeconds.ToString()),
                                    new MapInstrumentationPropertyBag("DiagVisibilityToggleStatus", messageWithToggle.IsChecked),
                                    new MapInstrumentationPropertyBag("DiagVisibilityToggleTime", InstrumentationConstants.TimeString)
                                });
                        }
                    }

                    MapSettings.StorageManager.InvalidateAllAuthorizedAccountSyncKeys();
                    var account = e.Account; // we have to attach back on the same account
                    account.LogOut();
                    account.LogIn();
                }
            }
        }
#endif
        #endregion

        #region platform init

        /// <summary>
        /// This function is called at the end of constructor, just before platform initialize.
        /// </summary>
        public void PrePlatformInit()
        {
            // Add the event handlers.
            Platform.Process.RegisterPlatformUIEventHandler("show_version_update_UI", this.UpgradeEventHandler);
            Platform.Process.RegisterPlatformUIEventHandler("market_configuration_changed", this.MarketChangedEventHandler);

            // Start getting your current location
            LocationInitialize();

            // Create a View Model and setup the Flyout commands
            model.CustomPinPressedEvent = DragPinFromMap;
            model.CancelMovePinHandler = MovePinCancel;
            // The my-location pin presses from its inner parts, so the drag is handed the MePoi itself.
            model.DragPinHandler = (sender, e) => DragPinFromMap(this.MapContainer.MePoi, e);
            model.MovePinHandler = MovePin;

            this.MapContainer.PlaceTemplateSelector = pinTemplateSelector.Value;
            this.MapContainer.FlyoutTemplateSelector = flyoutTemplateSelector.Value;
            this.MapContainer.LandmarkTemplateSelector = landmarkTemplateSelector.Value;

            // Load Local Settings
            this.LoadLocalSettings();

            // Initialize printing manager
            this.printManager = new MapPrintManager(model, this.MapContainer);
            this.printManager.RegisterForPrinting();

            // Initialize sharing manager
            this.shareManager = new MapShareManager(model, this.MapContainer);
            this.shareManager.ShareMapSourceLoad();

            if (!IsConnectedToInternet())
            {
                // We are no longer on the network
                model.Errors.NetworkNotFound();
            }

            model.ShowThanksForFeedback = new CommandObject((offline) =>
                {
                    ShowThanksForFeedback((bool)offline);
                });

            // Initialize venue interior maps
            MapContainer.VenueMapsHelper.Initialize(this.Map);
            MapContainer.VenueMapsHelper.SetModel(model);

            MapContainer.DirectionsManager.Initialize(model, this.MapContainer);

            // Subscribe for settings charm
            var settingsCharm = Windows.UI.ApplicationSettings.SettingsPane.GetForCurrentView();
            settingsCharm.CommandsRequested += Settings_CommandsRequested;

            // Subscribe for accounts settingscharm
            var accountsCharm = AccountsSettingsPane.GetForCurrentView();
            accountsCharm.AccountCommandsRequested += Accounts_CommandsRequested;

            // Load Last file if no protocol activation is being handled.
            if (!App.IsProtocolActivated)
            {
                this.LoadLastFile();
            }

            FavoritesHelper.RetrieveFavoritesFromLocalSettings();

            if (model.FavoritesPageModel.HomeFavorite == null)
            {
                // attempt to add Home tile on empty favorites page. Only New Installs can get here.
                FavoritesHelper.AddHomeFavoriteTile();
            }

            FavoritesHelper.RefreshFavoriteLandmarks();
        }
        #endregion

        /// <summary>
        /// This function is called after the platform is initialized in the CustomizeViews.cs class constructor.
        /// </summary>
        public void PostPlatformInit()
        {
            Diagnostics.MapsEventSource.Log.TracePlatformInitEnd();
            // Create a View Model and setup the Flyout commands
#if false // The flyout populator and the model's string table and data source configuration belong to another version of the app.
            MapContainer.FlyoutMapPopulator.BeginInitalization(this.model.HighFrequencyModel, this.model.StringTable, this.model.DataSourceConfiguration.FlyoutBubbleDetailsURL, this.model.DataSourceConfiguration.FlyoutBubbleTasksURL, this.model.DataSourceConfiguration.FlyoutBubbleRoutesURL);
#endif

            this.SetInitialState();

            // Get the Supported regions
            this.GetSupportedRegions();

            // Initialize Roaming settings for maps
            this.LoadRoamingSettings();

            // load region settings
            this.LoadRegionSettingsonStartup();

            this.PopulateTransitModes();

            //Register Roaming Data Change Handler
            var appData = ApplicationData.Current;
            appData.DataChanged += (args, o) =>
                {
                    // The event comes on a background thread, and these set bound model properties.
                    global::Utils.Dispatcher.DispatchOnUIThread(() =>
                        {
                            LoadRoamingSettings();
                            LoadRoamingRegionSettings();
                        });
                    FavoritesHelper.LoadRoamingFavorites();
                };

            // Set the credentials of the view model
            this.Map.Credentials = model.SearchParameters.Key;

            // Yield after we've set the credentials to the bing map
            global::Utils.Dispatcher.DispatchIdle(this.OnIdleLoadPeripheralUIElements);
#if false // The event tiles and app services managers belong to another version of the app.
            global::Utils.Dispatcher.DispatchIdle(async (e) =>
            {    
                await System.Threading.Tasks.Task.Delay(1000);

                var eventTiles = EventTilesManager.Instance;

                eventTiles.PlatfromInitialized();

                AppServicesManager.Instance.PlatformInitialized();

                await eventTiles.ProcessLongTermCachedEventTilesAsync();
            });
#endif

            // The network state is taken once now that the market's service addresses are set; a
            // connection then starts the geopolitical check. Later changes come through
            // NetworkStatusChanged.
            // The region is chosen again once the check has passed, as when it ran before this
            // page, so the China region and the "you moved" prompt can follow its answer.
            this.model.ListenForOneShot("GeoBlockDone", this.LoadRegionSettingsonStartup);
            this.OnNetworkStatusChange(this);
        }

        #region Repaint map view

        private void RepaintMapOnActivate(object sender, WindowActivatedEventArgs args)
        {
            if (args.WindowActivationState != CoreWindowActivationState.Deactivated)
            {
                // Repaint map
                this.Map.SetView(model.HighFrequencyModel.MapCenter, model.HighFrequencyModel.MapZoomLevel);
            }
        }
        #endregion

        #endregion
    }
}
