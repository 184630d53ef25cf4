/*
 * Handles the main map page's command bar buttons, settings and accounts panes, blades, pointer
 * presses and network changes. App bar buttons log a click, close the bars through
 * model.AppBarsOpen and then hand off to model.Activations or ShowBlade; opening or closing the
 * command bar toggles the zoom and rotation panels. The settings pane handler builds option,
 * about, feedback and link commands, while the accounts pane handlers turn AccountManager state
 * into web account commands and drive connect and disconnect. Network status changes are moved to
 * the UI thread, where the connection cost picks the map preload area and offline errors are
 * raised or cleared. ShowBlade and the BladeOpen and BladeClosed pair track one active blade under
 * a lock and toggle type-to-search.
 */
using System;
using System.Linq;
using Windows.ApplicationModel.Resources;
using Windows.Foundation;
using Windows.Devices.Geolocation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.Storage;
using Windows.Data.Json;
using Windows.Networking.Connectivity;
using Windows.Security.Credentials;
using Windows.System;
using Windows.UI.Popups;
using Windows.UI.Xaml.Input;
using Windows.UI.ApplicationSettings;
using DataTypes;
using DataTypes.Directions;
using Requests;
using Map.Controls;
using Map.Utils;
using Map.Common;
using Map.Authentication;
using SettingsFlyout = Map.Controls.SettingsFlyout;
using Microsoft.Bing.Platform.Logging;
using Utils;
using Map.Diagnostics;
using Event=Microsoft.Bing.Platform.Logging.Event;
using Bing.Maps;
using Windows.UI.Input;
using System.Globalization;
using Windows.UI.Core;
using Windows.UI.ViewManagement;


namespace Map
{
    public sealed partial class MainPage : IGeoBlockCallback
    {
        #region Event Handlers

        #region App Bar

        /// <summary>
        /// Closes the app bars before asking model.Activations to open the directions blade,
        /// passing true through unchanged.
        /// </summary>
        private void Directions_Click(object sender, RoutedEventArgs e)
        {
            Instrumentation.LogClientClickEvent("DirFromCmdBar", "AppBar");
            model.AppBarsOpen = false;
            model.Activations.ActivateDirectionsBlade(true);
        }

        /// <summary>
        /// Returns the page to a blank map by clearing the selection, both result history stacks,
        /// custom locations, the query text, direction errors and the result surface, then hiding
        /// flyouts, the add-favorite message and the progress bar. The trace event is written last,
        /// so it marks the point where every reset step has run.
        /// </summary>
        private void ResetMap()
        {
            model.SelectedPlace = null;
            model.ResultBackStack.Clear();
            model.ResultForwardStack.Clear();

            ClearCustomLocations();

            model.CurrentQuery = String.Empty;
            DirectionsInputPanel.ClearError();
            ResultSurface.Reset(true, true);
            DismissContextMenuFlyouts();
            model.FavoritesPageModel.ShowAddFavoriteMessage = false;

            model.ShowProgressBar = false;

            MapsEventSource.Log.TraceClearCompleted();
        }

        private void ClearCustomLocations()
        {
            model.CustomLocationCollection.Clear();
        }

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            model.Activations.ClearMap();
            model.AppBarsOpen = false;
            // A null sender means the handler was called from code rather than raised by a
            // control, so only real button clicks are logged.
            if (sender != null)
            {
                Instrumentation.LogClientClickEvent("ClearMapCmdBar", "AppBar");
            }
        }

        /// <summary>
        /// Needs model.SelectedPlace to be set, since its Name and LatLong are read directly.
        /// Comma-space pairs in the name become bare commas in the tile text, so "Main St,
        /// Springfield" becomes "Main St,Springfield".
        /// </summary>
        private async void PinToStartButton_Click(object sender, RoutedEventArgs e)
        {
            NewTileDialog tileDialog = new NewTileDialog();

            tileDialog.PinToStartAddressText = model.SelectedPlace.Name.Replace(", ", ",");

            tileDialog.PinToStartLocation = model.SelectedPlace.LatLong;

            ContentDialogResult dialogResult =
                await (tileDialog).ShowModalAsync();

            // The app bars close only after the modal dialog returns, whatever its result.
            model.AppBarsOpen = false;
        }

        /// <summary>
        /// Logs the click and closes the app bars; nothing else happens in this handler.
        /// </summary>
        private void MyLocationButton_Click(object sender, RoutedEventArgs e)
        {
            Instrumentation.LogClientClickEvent("CurrentLocationCmd", "AppBar");
            model.AppBarsOpen = false;
        }

        private void SearchButton_Click(object sender, RoutedEventArgs e)
        {
            Instrumentation.LogClientClickEvent("SearchCmd", "AppBar");                
            model.AppBarsOpen = false;
            // Pending requests are cancelled before the find panel is set up at the current map
            // center, so earlier requests are not left running when the find blade opens.
            CancelAllRequests();
            FindInputPanel.Initialize(model.HighFrequencyModel.MapCenter, false);
            ShowBlade(Blades.Find);
            // Focus is requested after ShowBlade, once the find blade has been opened.
            FindInputPanel.FindFieldHasFocus = true;
        }

        private void MapStyleButton_Click(object sender, RoutedEventArgs e)
        {
            Instrumentation.LogClientClickEvent("MapViewCmdBar", "AppBar");
            // After logging, the popup to open is chosen by OpenPopupFromTag from the sender.
            OpenPopupFromTag(sender, e);
        }

        #endregion

        public string GetUriForCurrentView()
        {
            string uri = string.Format(CultureInfo.InvariantCulture,
                "maps://?cp={0:0.######}~{1:0.######}&lvl={2}&sty=r",
                model.HighFrequencyModel.MapCenter.Latitude,
                model.HighFrequencyModel.MapCenter.Longitude,
                model.HighFrequencyModel.MapZoomLevel);
            switch (model.AppMode)
            {
                case AppMode.Directions:
                    // model.Origin and model.Destination are both read directly, so both must be
                    // set whenever AppMode is Directions.
                    uri = string.Format(CultureInfo.InvariantCulture,
                        "{0}&rtp=adr.{1}~adr.{2}",
                        uri,
                        model.Origin.Name.Trim(),
                        model.Destination.Name.Trim());
                    break;
                case AppMode.Poi:
                    string poiName = model.CurrentQuery;
                    // An empty query leaves the URI without a where parameter.
                    if (!poiName.IsEmpty())
                    {
                        uri = string.Format(CultureInfo.InvariantCulture,
                            "{0}&where={1}",
                            uri,
                            poiName);
                    }
                    break;
                case AppMode.Traffic:
                    var showTraffic = this.Map.ShowTraffic ? 1 : 0;
                    uri = string.Format(CultureInfo.InvariantCulture,
                        "{0}&trfc={1}",
                        uri,
                        showTraffic);
                    break;
            }
            return uri;
        }

        /// <summary>
        /// Any open blade is dismissed first. The bars are then marked open, so AdjustForCommandBar
        /// hides the zoom and rotation panels.
        /// </summary>
        private void AdjustForCommandBarOpened(object sender, object e)
        {
            DismissBlades();
            model.AppBarsOpen = true;
            AdjustForCommandBar(sender, e);
        }

        private void AdjustForCommandBarClosed(object sender, object e)
        {
            // Marking the bars closed lets AdjustForCommandBar bring the panels back.
            model.AppBarsOpen = false;
            AdjustForCommandBar(sender, e);
        }

        /// <summary>
        /// While the bar is open and laid out taller than 4 pixels, both panels are hidden.
        /// Otherwise the zoom panel reappears only if zoomPanelVisible is set. In every other case
        /// a panel keeps its current visibility. Context menu flyouts are dismissed on every call.
        /// </summary>
        private void AdjustForCommandBar(object sender, object e)
        {
            if (ZoomPanel != null)
            {
                if (model.AppBarsOpen && CommandBar.ActualHeight > 4)
                {
                    ZoomPanel.Visibility = Visibility.Collapsed;
                }
                else if(zoomPanelVisible)
                {
                    ZoomPanel.Visibility = Visibility.Visible;
                }
            }

                if (RotPanel != null)
                {
                    if (model.AppBarsOpen && CommandBar.ActualHeight > 4)
                    {
                        RotPanel.Visibility = Visibility.Collapsed;
                    }
                    else if (model.MapViewState == MapType.Aerial || model.IsFifthState)
                    {
                        // Below START_ZOOM_LEVEL_FOR_BIRDSEYE the rotation panel is left as it is,
                        // not hidden.
                        if (model.HighFrequencyModel.MapZoomLevel >= Common.Constants.START_ZOOM_LEVEL_FOR_BIRDSEYE)
                        {
                            RotPanel.Visibility = Visibility.Visible;
                        }
                    }
                }

            DismissContextMenuFlyouts();
        }

        #endregion

        #region Settings Pane
        // Handler for the connected button to open the accounts settings pane
        private void AuthenticationConnectedButton_OnClicked(object sender, RoutedEventArgs e)
        {
            AccountsSettingsPane.Show();
        }

        // Triggered when the user opens the settings pane. This function can provide
        // an account and provider commands if we are not connected or just the account
        // commands if the user is already connected
        private void Accounts_CommandsRequested(AccountsSettingsPane sender, AccountsSettingsPaneCommandsRequestedEventArgs args)
        {
            // The deferral holds the pane open until deferral.Complete at the end, so every
            // command has to be added before that call.
            var deferral = args.GetDeferral();

            // Providers
            var providerMsa = new WebAccountProvider("Microsoft", ResourceManager.Instance.MicrosoftAccountTitle, new Uri("ms-appx:///Images/Logos/msft_logo.png"));
            var providerFbk = new WebAccountProvider("Facebook", ResourceManager.Instance.FacebookAccountTitle, new Uri("ms-appx:///Images/Logos/facebook_logo.png"));

            // Control the text on the pane
            args.HeaderText = ResourceManager.Instance.AccountsPaneHeaderText;

            var msAccount = AccountManager.Instance.GetAccount(AccountManager.Provider.Microsoft);
            //  Show the correct accounts
            if (msAccount != null && msAccount.Session != null && msAccount.Status != Account.ConnectionStatus.NoAccountOrSessionIssue && msAccount.Status != Account.ConnectionStatus.Diconnected)
            {
                // user is logged in already, we can initialize with this identity
                // We dont care about ongoing actions since MS account has single action - Disconnect
                var account = new WebAccount(providerMsa, msAccount.Session.Username, ConvertConnectionStatusToWebAccountState(msAccount.Status));

                // Create a command for this WebAccount so the users can invoke it and disconnect
                var cmd = new WebAccountCommand(account, MsAccountClickedHandler,
                    SupportedWebAccountActions.Remove);

                args.WebAccountCommands.Add(cmd);

                // Add fbk account
                var fbkAccount = AccountManager.Instance.GetAccount(AccountManager.Provider.Facebook);
                // With the Facebook flag on, that account shows as removable when it passes the
                // same signed-in test, and as a provider to sign in with when it does not. With
                // the flag off it does not appear at all.
                if (Helper.IsFacebookLoginEnabled.Value &&
                    fbkAccount != null && fbkAccount.Session != null && fbkAccount.Status != Account.ConnectionStatus.NoAccountOrSessionIssue && fbkAccount.Status != Account.ConnectionStatus.Diconnected)
                {
                    // user is logged in already, we can initialize with this identity
                    // We dont care about ongoing actions since Fbk account has single action - Disconnect
                    var account2 = new WebAccount(providerFbk, fbkAccount.Session.Username, ConvertConnectionStatusToWebAccountState(fbkAccount.Status));

                    // Create a command for this WebAccount so the users can invoke it and disconnect
                    var cmd2 = new WebAccountCommand(account2, FbkAccountClickedHandler,
                        SupportedWebAccountActions.Remove);

                    args.WebAccountCommands.Add(cmd2);
                }
                else if (Helper.IsFacebookLoginEnabled.Value)
                {
                    var providerCommand2 = new WebAccountProviderCommand(providerFbk, ProviderClickedHandlerFbk);
                    args.WebAccountProviderCommands.Add(providerCommand2);
                }
            }
            else
            {
                // Create a command and add it
                var providerCommand = new WebAccountProviderCommand(providerMsa, ProviderClickedHandlerMSAccount);
                args.WebAccountProviderCommands.Add(providerCommand);
            }

            deferral.Complete();
        }

        // Converter from connection status to web account state
        private WebAccountState ConvertConnectionStatusToWebAccountState(Account.ConnectionStatus status)
        {
            // Connected and BasicSignIn both map to Connected, and Diconnected maps to None.
            // SigningIn and every other status, including NoAccountOrSessionIssue, map to Error.
            switch (status)
            {
                case Account.ConnectionStatus.Connected:
                case Account.ConnectionStatus.BasicSignIn:
                    return WebAccountState.Connected;
                case Account.ConnectionStatus.Diconnected:
                    return WebAccountState.None;
                case Account.ConnectionStatus.SigningIn:
                    return WebAccountState.Error;
                default:
                    return WebAccountState.Error;
            }
        }
        // This click handler is overriden and handling MSFT account logic separately
        private async void ProviderClickedHandlerMSAccount(WebAccountProviderCommand sender)
        {
            // A new platform provider is set on AccountManager on every click, before the account
            // is looked up. The login event is logged before any outcome is known. If the status
            // is neither Diconnected nor SigningIn, the settings pane is shown instead. A
            // Diconnected account starts ConnectToAccountWithAccountManager with this command. An
            // account already SigningIn gets no action, so a repeated click does not start a
            // second sign-in.
            AccountManager.Instance.PlatformProvider = Platform.ApplicationExPlatformFactory.CreatePlatform();
            Analytics.Instance.logEvent(Event.CreateVerboseEvent("User Logged into WebAccount", "Engagemnet"));
            Account account = AccountManager.Instance.GetAccount(AccountManager.Provider.Microsoft);
            if(account.Status != Account.ConnectionStatus.Diconnected && account.Status != Account.ConnectionStatus.SigningIn)
            {
                // account is connected already so launch the sdk settings flayount
                SettingsPane.Show();
            }else if(account.Status != Account.ConnectionStatus.SigningIn)
            {
                await account.ConnectToAccountWithAccountManager(sender);
            }
        }
        #region msaccount event handlers

        private void MsAccountChangedHandler(object sender, Account.AccountChangeEventArgs args)
        {
            // Subscribed just before Disconnect in MsAccountClickedHandler. On a change to
            // BasicSignIn or SigningIn it removes itself and reopens the accounts pane, so the
            // list is rebuilt from the new status. Other statuses leave it subscribed.
            if (args.NewStatus == Account.ConnectionStatus.BasicSignIn || args.NewStatus == Account.ConnectionStatus.SigningIn)
            {
                Account account = AccountManager.Instance.GetAccount(AccountManager.Provider.Microsoft);
                // A new delegate can remove the existing subscription because delegates compare
                // equal by target and method.
                account.AccountChange -= new Account.AccountChangeEventHandler(this.MsAccountChangedHandler);
                AccountsSettingsPane.Show();
            }
        }

        /// <summary>
        /// Remove logs the sign-off and disconnects. Any other action does nothing while offline.
        /// If the clicked account's Id equals the current session's username, or the empty string
        /// when there is no session, the account is disconnected the same way. Otherwise the
        /// session is cleared and a new connect starts with a provider command that routes back to
        /// ProviderClickedHandlerMSAccount.
        /// </summary>
        private async void MsAccountClickedHandler(WebAccountCommand cmd, WebAccountInvokedArgs args)
        {
            Account account = AccountManager.Instance.GetAccount(AccountManager.Provider.Microsoft);
            // Disconnect
            if (args.Action == WebAccountAction.Remove)
            {
                Analytics.Instance.logEvent(Event.CreateVerboseEvent("User Logged off WebAccount", "Engagemnet"));
                // not found so either we are disconnected or still trying to connect
                account.AccountChange += MsAccountChangedHandler;

                // The change handler is attached before awaiting Disconnect, so a status change
                // raised during the disconnect still reaches it.
                await account.Disconnect();
            }
            else if (!Platform.Networking.NetworkManager.Instance.IsNetworkAvailable)
            {
                // user can only connect if network is avaliable
            }
            else if (cmd.WebAccount.Id.Equals(account.Session != null ? account.Session.Username : ""))
            {
                // switch account
                account.AccountChange += MsAccountChangedHandler;
                await account.Disconnect();
            }
            else
            {
                //switch
                account.Session = null;
                await account.ConnectToAccountWithAccountManager(new WebAccountProviderCommand(cmd.WebAccount.WebAccountProvider, ProviderClickedHandlerMSAccount));
            }
        }
        #endregion

        #region fbkaccount event handlers
        // This click handler is overriden and handling FBK account logic separately
        private async void ProviderClickedHandlerFbk(WebAccountProviderCommand sender)
        {
            // Same flow as ProviderClickedHandlerMSAccount, but for the Facebook account. Here any
            // status that is Diconnected or SigningIn starts a new connect, so a click during a
            // sign-in starts another one.
            AccountManager.Instance.PlatformProvider = Platform.ApplicationExPlatformFactory.CreatePlatform();
            Analytics.Instance.logEvent(Event.CreateVerboseEvent("User Logged into WebAccount", "Engagemnet"));
            Account account = AccountManager.Instance.GetAccount(AccountManager.Provider.Facebook);
            if(account.Status != Account.ConnectionStatus.Diconnected && account.Status != Account.ConnectionStatus.SigningIn)
            {
                // account is connected already so launch the sdk settings flayout
                SettingsPane.Show();
            }else
            {
                await account.ConnectToAccountWithAccountManager(sender);


            }
        }

        // handler for listening to account state changes
        private void FbkAccountChangedHandler(object sender, Account.AccountChangeEventArgs args)
        {
            // Mirrors MsAccountChangedHandler for the Facebook account. It is attached before
            // Disconnect and removed on the first BasicSignIn or SigningIn change, after which the
            // accounts pane is shown again.
            if (args.NewStatus == Account.ConnectionStatus.BasicSignIn || args.NewStatus == Account.ConnectionStatus.SigningIn)
            {
                Account account = AccountManager.Instance.GetAccount(AccountManager.Provider.Facebook);
                account.AccountChange -= new Account.AccountChangeEventHandler(this.FbkAccountChangedHandler);
                AccountsSettingsPane.Show();
            }
        }

        /// <summary>
        /// Unlike the Microsoft handler, a non-Remove action while online always clears the session
        /// and reconnects. It does not compare the clicked account with the current session user.
        /// </summary>
        private async void FbkAccountClickedHandler(WebAccountCommand cmd, WebAccountInvokedArgs args)
        {
            Account account = AccountManager.Instance.GetAccount(AccountManager.Provider.Facebook);
            // Disconnect
            if (args.Action == WebAccountAction.Remove)
            {
                Analytics.Instance.logEvent(Event.CreateVerboseEvent("User Logged off WebAccount", "Engagemnet"));
                account.AccountChange += FbkAccountChangedHandler;
                // get a new disconnect session
                await account.Disconnect();
            }
            else if (!Platform.Networking.NetworkManager.Instance.IsNetworkAvailable)
            {
                // user can only connect if network is avaliable
            }
            else
            {
                //switch
                account.Session = null;
                await account.ConnectToAccountWithAccountManager(new WebAccountProviderCommand(cmd.WebAccount.WebAccountProvider, ProviderClickedHandlerFbk));
            }
        }
        #endregion
        // populate the settings pane commands
        private void Settings_CommandsRequested(SettingsPane sender, SettingsPaneCommandsRequestedEventArgs args)
        {
            // Add the connect to windows item if we are local scout and enabled
            if (Helper.IsAuthenticationEnabled.Value && Helper.IsLocalScoutEnabled.Value)
                args.Request.ApplicationCommands.Add(SettingsCommand.AccountsCommand);

            // The accounts entry is added above only when both Helper flags are on. Options, about
            // and feedback follow, each wired to a handler that opens its blade. In the Chinese
            // market an entry labeled with the ICP constant comes next.
            var optionsLabel = ResourceManager.Instance.OptionsCaption;
            var settingsOptionCmd = new SettingsCommand("AppSettingsOptionsCmd", optionsLabel, OnAppSettingsOptionsCmd);
            args.Request.ApplicationCommands.Add(settingsOptionCmd);

            var aboutLabel = ResourceManager.Instance.About_Title;
            // settingsFeedbackCmd holds the about command and settingsAboutCmd below holds the
            // feedback command. The ids and callbacks, not the variable names, decide which blade
            // opens.
            var settingsFeedbackCmd = new SettingsCommand("AppSettingsAboutCmd", aboutLabel, OnAppSettingsAboutCmd);
            args.Request.ApplicationCommands.Add(settingsFeedbackCmd);

            var feedbackLabel = ResourceManager.Instance.FeedbackCaption;
            var settingsAboutCmd = new SettingsCommand("AppSettingsFeedbackCmd", feedbackLabel, OnAppSettingsFeedbackCmd);
            args.Request.ApplicationCommands.Add(settingsAboutCmd);

            if (Helper.IsChineseMarket)
            {
                var settingsIcpCmd = new SettingsCommand("AppSettingsIcp", Common.Constants.ICP_NUMBER, OnAppSettingsICPNumber);
                args.Request.ApplicationCommands.Add(settingsIcpCmd);
            }

            var touLabel = ResourceManager.Instance.TouCaption;
            var touUri = Helper.GetCurrentMarketUrl(MapServiceUrlType.TOU);
            // The three link commands use the market URL itself as the command id.
            // LinkOutSettingsCallback casts it back to a string and launches it, so each id must
            // be an absolute URI string.
            args.Request.ApplicationCommands.Add(new SettingsCommand(touUri, touLabel, LinkOutSettingsCallback));

            var privacyLabel = ResourceManager.Instance.PrivacyCaption;
            var privacyUri = Helper.GetCurrentMarketUrl(MapServiceUrlType.Privacy);
            args.Request.ApplicationCommands.Add(new SettingsCommand(privacyUri, privacyLabel, LinkOutSettingsCallback));

            var helpLabel = ResourceManager.Instance.SettingsHelpText;
            var helpUri = Helper.GetCurrentMarketUrl(MapServiceUrlType.Help);
            args.Request.ApplicationCommands.Add(new SettingsCommand(helpUri, helpLabel, LinkOutSettingsCallback));
        }

        /// <summary>
        /// Expects cmd.Id to be the URL string set in Settings_CommandsRequested. A non-string id
        /// throws on the cast, and a relative string throws in the Uri constructor. The analytics
        /// event is logged only after the launch call returns.
        /// </summary>
        private static async void LinkOutSettingsCallback(IUICommand cmd)
        {
            string url = (string)cmd.Id;
            await Windows.System.Launcher.LaunchUriAsync(new Uri(url));

            Analytics.Instance.logEvent(Event.CreateVerboseEvent("LaunchUri", url));
        }

        #endregion

        #region pointer handlers

        // Removing the selection when we tap on the map or any non interactive element
        private void Grid_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            // Any press on the page closes context menus and blades, hides the MePoi dialog if it
            // is shown, and moves focus to the page.
            DismissContextMenuFlyouts();

            DismissBlades();
            var pointPropeties = e.GetCurrentPoint(this).Properties;
            // The pin move is cancelled whenever model.IsPinMoving is true, whether or not the
            // pointer is primary.
            if (model.IsPinMoving || (model.IsPinMoving && !pointPropeties.IsPrimary))
            {
                model.CancelMovePinHandler();
            }

            if (MapContainer.MePoi != null)
            {
                if (MapContainer.MePoi.IsDialogVisible == true)
                    MapContainer.MePoi.HideDialog();

            }
            Focus(FocusState.Pointer);
        }

        private void Map_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            // Presses on the map take the same path as presses on the page.
            Grid_PointerPressed(sender, e);
        }

        #endregion


        #region network event handlers

        private void OnNetworkStatusChange(object sender)
        {
            // All handling goes to NetworkChangeUIThread through the UI thread dispatcher, because
            // that code touches the model and page controls.
            global::Utils.Dispatcher.DispatchOnUIThread(new DispatchedHandler(NetworkChangeUIThread), false);
        }



        /// <summary>
        /// Records the previous connectivity level, then picks a preload area from the current
        /// connection cost: Unrestricted gives Medium, Unknown gives Small, and Fixed or Variable
        /// (metered) give None. Any other cost keeps the Medium default. With no network the level
        /// is set to None and Medium is returned at once, but the caller returns before using it.
        /// If reading the network state throws, a generic network error is dispatched to the UI
        /// thread and Medium is returned.
        /// </summary>
        private PreloadArea DeterminePreloadAreaOnNetworkStatus()
        {
            // assume a medium area
            PreloadArea preloadArea = PreloadArea.Medium;

            try
            {
                // Previous is updated on every call, so NetworkChangeUIThread compares against the
                // level seen at the last status change.
                model.PreviousNetworkConnectivityStatus = model.NetworkConnectivityStatus;
                if (Platform.Networking.NetworkManager.Instance.IsNetworkAvailable == false)
                {
                    model.NetworkConnectivityStatus = NetworkConnectivityLevel.None;
                    return preloadArea;
                }

                // save our current status
                model.NetworkConnectivityStatus = Platform.Networking.NetworkManager.Instance.NetworkConnectivityLevel;

                var cost = Platform.Networking.NetworkManager.Instance.NetworkCostType;

                switch (cost)
                {
                    // if we are unrestricted then preload a medium area
                    case NetworkCostType.Unrestricted:
                        preloadArea = PreloadArea.Medium;
                        break;

                    // if the cost is unknown then preload a small area
                    case NetworkCostType.Unknown:
                        preloadArea = PreloadArea.Small;
                        break;

                    // On metered connections do not preload
                    case NetworkCostType.Fixed:
                    case NetworkCostType.Variable:
                        preloadArea = PreloadArea.None;
                        break;
                }
            }
            catch
            {
                global::Utils.Dispatcher.DispatchOnUIThread(new DispatchedHandler(ShowNetworkGeneralErrorinUIThread), false);
            }

            return preloadArea;
        }

        private void ShowNetworkGeneralErrorinUIThread()
        {
            model.Errors.GenericNetworkError();
        }

        #endregion

        /// <summary>
        /// Runs on the UI thread after each status change. While offline it returns before touching
        /// the error bar, the geo check or the preload area.
        /// </summary>
        private void NetworkChangeUIThread()
        {
            PreloadArea preloadArea = DeterminePreloadAreaOnNetworkStatus();

            // if we are now offline and we werent before
            if (model.NetworkConnectivityStatus == NetworkConnectivityLevel.None)
            {
                // NetworkNotFound is raised only on the change from a connected level to None, so
                // repeated offline events show it once.
                if (model.PreviousNetworkConnectivityStatus != NetworkConnectivityLevel.None)
                {
                    model.Errors.NetworkNotFound();
                }

                return;
            }

            // if we are now online and the last error was show - track that we dismissed it
            if (PassiveErrorBar.IsOpen && String.Compare(PassiveErrorArea.Error.Message, ResourceManager.Instance.NetworkConnectionNotFound, StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                ClosePassiveArea(null, null);

                // Need a refresh when resolving
                // Reload map at last center and zoomlevel
                model.Activations.SetMapView(model.HighFrequencyModel.MapCenter, model.HighFrequencyModel.MapZoomLevel, -1);
            }

            // check we aren't going from wifi to wwan and throwing the error
            if (!model.GeoBlockDone &&
                (model.NetworkConnectivityStatus == NetworkConnectivityLevel.InternetAccess &&
                model.PreviousNetworkConnectivityStatus != NetworkConnectivityLevel.InternetAccess))
            {
                // CheckGeoPol runs only while model.GeoBlockDone is unset and only when the level
                // has just become InternetAccess. Moving between two connections that both have
                // internet access does not repeat it.
                CheckGeoPol();
            }

            // The preload area is applied last and only when online.
            map.PreloadArea = preloadArea;
        }

        /// <summary>
        /// When MapContainer.MePoi exists but is not visible, this closes the directions window,
        /// clears the selection, and centers the map on the MePoi location. The current zoom is
        /// raised to at least 13, so 8 becomes 13 and 15 stays 15. It then refreshes the location
        /// and returns true. It returns false, with the view unchanged, when MePoi is null or
        /// already visible.
        /// </summary>
        public bool ShowMePoiDialogIfInvisible()
        {
            if (MapContainer.MePoi != null)
            {
                if (MapContainer.MePoi.IsMePoiVisible == false)
                {
                    DirectionsWindow.IsOpen = false;
                    model.SelectedPlace = null;
                    var zoomLevel = model.HighFrequencyModel.MapZoomLevel;
                    if (zoomLevel < 13)
                        zoomLevel = 13;
                    model.Activations.SetMapView(MapContainer.MePoi.Location, zoomLevel, -1);

                    MapContainer.MePoi.UpdateMyLocation(true);

                    return true;
                }
            }
            return false;
        }

        #region ShowBlade

        /// <summary>
        /// Ends the three after-search pan and zoom measurements, turns off type-to-search and the
        /// add-favorite message, and closes the app bars before opening the requested blade. Each
        /// blade gets its panel as content only the first time, so later calls reuse the same
        /// panel. InitBlade wires the open and close events before IsOpen is set. A value not
        /// listed in the switch opens nothing.
        /// </summary>
        public void ShowBlade(Blades blade)
        {
            InstrumentationHelperFunctions.Instrument_PanAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_End();

            model.TypeToSearchActive = false;
            model.FavoritesPageModel.ShowAddFavoriteMessage = false;

            if (model.AppBarsOpen)
            {
                model.AppBarsOpen = false;
            }

            switch (blade)
            {
                case Blades.About:
                    if (AboutWindow.Content == null)
                    {
                        AboutWindow.Content = AppSettings;
                    }
                    InitBlade(AboutWindow);
                    AboutWindow.IsOpen = true;
                    break;
                case Blades.Feedback:
                    if (FeedbackWindow.Content == null)
                    {
                        FeedbackWindow.Content = AppSettingsFeedback;
                    }
                    InitBlade(FeedbackWindow);
                    FeedbackWindow.IsOpen = true;
                    break;
                case Blades.Options:
                    if (OptionsWindow.Content == null)
                    {
                        OptionsWindow.Content = AppSettingsOptions;
                    }
                    InitBlade(OptionsWindow);
                    OptionsWindow.IsOpen = true;
                    break;
                case Blades.Directions:
                    if (DirectionsWindow.Content == null)
                    {
                        DirectionsWindow.Content = DirectionsInputPanel;
                    }

                    // When MePoi exists but is not visible, MyLocation endpoints are reset to
                    // RouteLocation.Empty. When MePoi is null the endpoints are kept.
                    if (MapContainer.MePoi != null)
                    {
                        if (MapContainer.MePoi.IsMePoiVisible == false)
                        {
                            if (DirectionsInputPanel.Origin.Type == LocationType.MyLocation)
                                DirectionsInputPanel.Origin = RouteLocation.Empty;
                            if (DirectionsInputPanel.Destination.Type == LocationType.MyLocation)
                                DirectionsInputPanel.Destination = RouteLocation.Empty;
                        }
                    }

                    InitBlade(DirectionsWindow);
                    DirectionsWindow.IsOpen = true;
                    break;
                case Blades.Find:
                    if (FindWindow.Content == null)
                    {
                        FindWindow.Content = FindInputPanel;
                    }
                    InitBlade(FindWindow);
                    FindWindow.IsOpen = true;
                    break;
                case Blades.Favorites:
                    if (FavoritesWindow.Content == null)
                    {
                        FavoritesWindow.Content = FavoritesPanel;
                    }
                    InitBlade(FavoritesWindow);
                    FavoritesWindow.IsOpen = true;
                    break;
                case Blades.NearbyFilters:
                    if (NearbyFiltersWindow.Content == null)
                    {
                        NearbyFiltersWindow.Content = NearbyFiltersPanel;
                    }
                    InitBlade(NearbyFiltersWindow);
                    NearbyFiltersWindow.IsOpen = true;
                    break;
            }
        }

        /// <summary>
        /// Runs on every ShowBlade call, so the open and close handlers are set again each time a
        /// blade is shown.
        /// </summary>
        private void InitBlade(SettingsFlyout blade)
        {
            blade.SetOpenEvent(BladeOpen, false);
            blade.SetCloseEvent(BladeClosed, false);
        }

        /// <summary>
        /// Guards activeBlade, so BladeOpen and BladeClosed change it together with the
        /// type-to-search flag.
        /// </summary>
        private readonly object bladeLock = new object();
        private void BladeOpen(object sender, object e)
        {
            SettingsFlyout bladeSender = sender as SettingsFlyout;
            lock (bladeLock)
            {
                if (bladeSender != null)
                {
                    activeBlade = bladeSender;
                    model.TypeToSearchActive = false;
                }
            }
        }


        /// <summary>
        /// Only the blade recorded as active clears activeBlade, so a blade that closes after
        /// another one opened does not reset the newer one. Type-to-search comes back on unless the
        /// MePoi dialog is visible.
        /// </summary>
        private void BladeClosed(object sender, object e)
        {
            SettingsFlyout bladeSender = sender as SettingsFlyout;
            lock (bladeLock)
            {
                if (bladeSender == activeBlade)
                {
                    activeBlade = null;
                    if ((MapContainer.MePoi == null) || (MapContainer.MePoi.IsDialogVisible != true))
                        model.TypeToSearchActive = true;
                }
            }
        }

        /// <summary>
        /// ShowBlade runs first, making AppSettings the About blade's content if it was not
        /// already. The version is then formatted into the localized Version string, and the panel
        /// is shown and focused.
        /// </summary>
        private void OnAppSettingsAboutCmd(IUICommand command)
        {
            ShowBlade(Blades.About);
            string Version = Helper.GetVersionNumber();
            string VersionText = string.Format(CultureInfo.InvariantCulture, ResourceManager.Instance.Version, Version);
            AppSettings.SetVersion(VersionText);
            AppSettings.Visibility = Visibility.Visible;
            AppSettings.Focus(FocusState.Pointer);
        }

        private void OnAppSettingsFeedbackCmd(IUICommand command)
        {
            ShowBlade(Blades.Feedback);
            AppSettingsFeedback.Visibility = Visibility.Visible;

            // The feedback text box takes focus after the blade is open.
            AppSettingsFeedback.FocusOnTextbox();
        }

        private void OnAppSettingsOptionsCmd(IUICommand command)
        {
            // Like the other settings commands, the blade is opened before its panel is made
            // visible and focused.
            ShowBlade(Blades.Options);
            AppSettingsOptions.Visibility = Visibility.Visible;
            AppSettingsOptions.Focus(FocusState.Pointer);
        }

        private void OnAppSettingsICPNumber(IUICommand command)
        {

        }

        #endregion

        #region feedback

        private void ShowThanksForFeedback(bool offline)
        {
            // The offline flag is handed to the thanks window unchanged.
            ThanksForFeedbackWindow.SetVisibile(offline);
        }

        #endregion

        private void ShowSearchDetailsBar()
        {
        }

        private static async void TriggerInCountryMarker(Uri url)
        {
            // Logs an info event with the URI's original string, so url must not be null.
            var infoEvent = Event.CreateInfoEvent("CountryUriNavigated", url.OriginalString);
            Analytics.Instance.logEvent(infoEvent);
        }

        /// <summary>
        /// A point is valid only inside the page bounds, with the edges counted as inside. While
        /// IsAppBarVisible is true, it must also lie above the command bar. For example, a page
        /// height of 800 and a bar height of 60 reject any Y above 740, and 740 itself is accepted.
        /// </summary>
        public bool IsValidDropLocation(Point pt)
        {
            // if the point is outside the dimensions of the page then it is not valid
            if (pt.Y < 0 || pt.X < 0 || pt.Y > ActualHeight || pt.X > ActualWidth)
            {
                return false;
            }

            // If the app bar is hidden, allow input anywhere the bing maps control is. With the bar open, disable bottom edge input

            if (IsAppBarVisible && pt.Y > ActualHeight - CommandBar.ActualHeight)
            {
                return false;
            }
            
            return true;
        }
    }
}
