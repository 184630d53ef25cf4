using System;
using System.Linq;
using System.Threading.Tasks;

using Windows.Data.Json;
using Windows.Foundation;
using Windows.Storage;
using Windows.System;
using Windows.UI.Core;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Navigation;

using Bing.Maps;
using Bing.Maps.VenueMaps;

using Map.Authentication;
using Map.Common;
using Map.Controls;
using Map.Feedback;
using Map.Model;
using Map.Touch;
using Map.Utils;

using DataTypes;
using DataTypes.MapSearch;
using Utils;
using Map.MapContainer;
using DataTypes.Poi.Occupancy;


namespace Map
{
    /// <summary>
    /// A main Bing Maps for Metro page
    /// </summary>
    public sealed partial class MainPage : LayoutAwarePage, IGeoBlockCallback
    {

        #region Biz Details

        #region BIZ Details
        /// <summary>
        /// Opens the website, on which the user was interested
        /// </summary>
        /// <param name="uri">the website</param>
        private async void OpenWebsiteAsync(Uri uri)
        {
            InstrumentationHelperFunctions.Instrument_PanAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_End();
            InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_End();
            // The three search gestures are ended before the click is logged, so a pan or zoom
            // after a search is not left open when the user leaves for the website.
            Instrumentation.InstrumentWebsiteClick(uri.AbsoluteUri, "Biz Details");
            await Launcher.LaunchUriAsync(uri);
        }
        #endregion

        #region Biz details
        /// <summary>
        /// Action for the report problem - opens the feedback blade for the location
        /// </summary>
        /// <param name="parameter">not used</param>
        /// <param name="location">the location to report a problem on</param>
        /// <param name="item">the place shown in the details</param>
        private void ReportProblemActionAsync(object parameter, LocationData location, Place item)
        {
            String locTitle = location.SingleLineAddress;
            var session = model.FeedbackSession as SearchResultsFeedbackSession;

            // Always create a new section when switching items for feedback.
            if (session == null || session.UniqueID != SearchResultsFeedbackSession.GetUniqueID(location))
            {
                session = new SearchResultsFeedbackSession(locTitle, location);
                model.FeedbackSession = session;
            }

            // The blade is opened only after model.FeedbackSession points at the session for this
            // location.
            model.Activations.ActivateFeedbackBlade();

            MapInstrumentationPropertyBag resultPropertiesBag = new MapInstrumentationPropertyBag();
            resultPropertiesBag.AddString("DetailType", item.Kind.ToString());
            resultPropertiesBag.AddString("PlaceName", item.Name);
            Instrumentation.LogClientClickEvent("OpenReportProblem", "Biz Details", resultPropertiesBag);
        }
        #endregion

        #region Biz Details
        /// <summary>
        /// Builds the weather app uri for the location and launches it.
        /// </summary>
        /// <param name="parameter">not used</param>
        /// <param name="location">the location to show the weather for</param>
        private async void GoToWeatherApp(object parameter, LocationData location)
        {
            var uri = location.BuildWeatherAppUri();
            // BuildWeatherAppUri can return null. Nothing is launched then, so the action does
            // nothing.
            if (uri != null)
            {
                await Launcher.LaunchUriAsync(uri);
            }
        }
        #endregion

        #region Biz details
        /// <summary>
        /// Action for the Favorites fly out command.
        /// </summary>
        /// <param name="parameter">string that represents the required navigation state, auto/map</param>
        private void Fav_ActionAsync(object parameter, LocationData location)
        {
            FavoritesHelper.ExecuteEditCommand(parameter, location);
        }
        #endregion

        #endregion

        #region Facebook login

        #region FB login
        /// <summary>
        /// This function is invoked when the app is started to register for account changes
        /// for Facebook.
        /// </summary>
        private async Task<bool> FBLogin_LoginActionAsync()
        {
            // Making sure we don't query a configuration before it was initialized
            if (!Platform.ServicesAccessor.IsConfigurationInitialized)
            {
                // Returns false without touching AccountManager. The caller can retry once
                // configuration is ready.
                return false;
            }

            try
            {
                AccountManager.Instance.FDConfigurationDeauthorizeURL = Helper.GetCurrentMarketString("Authentication", "FrontDoorDeauthURL", "https://ssl.bing.com/fd/id/clear");
                AccountManager.Instance.IsAuthenticationEnabled = Helper.IsAuthenticationEnabled.Value;
                AccountManager.Instance.IsFacebookLoginEnabled = Helper.IsFacebookLoginEnabled.Value;
            }
            catch (Exception ex)
            {
                throw new AccountConfigurationException("Error configuring AccountManager", ex);
            }

            try
            {
                //STEP 1: Query current account status first of all.
                MicrosoftAccount MSAccount = (MicrosoftAccount)AccountManager.Instance.GetAccount(AccountManager.Provider.Microsoft);
                FacebookAccount FBAccount = (FacebookAccount)AccountManager.Instance.GetAccount(AccountManager.Provider.Facebook);

                //STEP 2: Cleanup & initialize according to current feature and account status
                if (Helper.IsAuthenticationEnabled.Value)
                {
                    if (MSAccount == null)
                    {
                        MSAccount = (MicrosoftAccount)AccountManager.Instance.AddAccount(AccountManager.Provider.Microsoft);
                        SetUpMicrosoftAccount(MSAccount);

                        MSAccount.AccountChange += MsLoginAccountChanged;
                    }
                    else
                    {
                        // An account that already exists gets no new handler here. Its current
                        // status is replayed as a change from Initializing so the model flags
                        // match it at startup.
                        MsLoginAccountChanged(this, new Account.AccountChangeEventArgs(Account.ConnectionStatus.Initializing, MSAccount.Status));
                    }

                    if (Helper.IsFacebookLoginEnabled.Value)
                    {
                        //FEATURE IN: FB LINK, SETUP UP MSLOGIN TO "FALLBACK" TO FB IF NEEDED.
                        MSAccount.AccountChange += MSLogin_LoginOtherAccounts;

                        if (FBAccount == null)
                        {
                            FBAccount = (FacebookAccount)AccountManager.Instance.AddAccount(AccountManager.Provider.Facebook);
                            SetUpFacebookAccount(FBAccount);
                            FBAccount.AccountChange += FbLoginAccountChanged;
                        }
                        else
                        {
                            FbLoginAccountChanged(this, new Account.AccountChangeEventArgs(Account.ConnectionStatus.Initializing, FBAccount.Status));
                        }
                    }
                    else
                    {
                        //FEATURE OUT: FB LINK
                        //OVERRIDE: IF FB ACCOUNT EXIST, ONLY MICROSOFT ACCOUNT IS ALLOWED TO EXIST ON FB LINK OFF.
                        if (FBAccount != null)
                        {
                            await FBAccount.SignOut();
                            // SignOut has already run, so this passes the post-sign-out status as
                            // the old value and SignedOut as the new one, which clears any
                            // Facebook state in the model.
                            FbLoginAccountChanged(this, new Account.AccountChangeEventArgs(FBAccount.Status, Account.ConnectionStatus.SignedOut));
                            FBAccount.AccountChange -= FbLoginAccountChanged;
                            //We only need to remove account from "memory". 
                            AccountManager.Instance.RemoveAccount(AccountManager.Provider.Facebook);
                        }
                    }

                    //STEP 3: Configure account, and ask to  remember last active account.
                    AccountManager.Instance.ConfigureAccounts();

                    // The saved Microsoft account sign-in runs off the UI thread. Its status
                    // events drive the handlers attached above, including the Facebook fallback.
                    await Task.Run(() => MSAccount.SignIn());
                }
                else
                {
                    //FEATURE OUT: IN FB LINK, SOCIAL LOGIN CAN NOT BE AUTHENTICATED ALONE WITHOUT MICROSOFT PART.
                    //OVERRIDE: IF WE GURANTEE MS ACCOUNT ONLY WHEN AUTHENTICATION IS OFF OR FB ACCOUNT IS NULL, WE CAN AVOID THIS.
                    if (FBAccount != null)
                    {
                        await FBAccount.SignOut();
                        var ee = new Account.AccountChangeEventArgs(FBAccount.Status, Account.ConnectionStatus.SignedOut);
                        FbLoginAccountChanged(this, ee);
                        //We only need to remove account from "memory". 
                        AccountManager.Instance.RemoveAccount(AccountManager.Provider.Facebook);
                    }

                    if (MSAccount != null)
                    {
                        await MSAccount.SignOut();
                        MsLoginAccountChanged(this, new Account.AccountChangeEventArgs(MSAccount.Status, Account.ConnectionStatus.SignedOut));
                        //We only need to remove account from "memory". 
                        AccountManager.Instance.RemoveAccount(AccountManager.Provider.Microsoft);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure after configuration counts as "not logged in" and is not thrown.
                // Configuration errors above are rethrown as AccountConfigurationException
                // instead.
                return false;
            }

            return true;
        }
        #endregion

        #region FB login
        /// <summary>
        /// Handles events raised when the user's login states changes.  
        /// This method handles changes to the connection state of the
        /// application to the Microsoft account.
        /// </summary>
        /// <param name="sender">Account instance</param>
        /// <param name="args"></param>
        public async void MsLoginAccountChanged(object sender, Account.AccountChangeEventArgs args)
        {

            if (Account.ConnectionStatus.Connecting == args.NewStatus)
            {
                model.MicrosoftAccountConnecting = true;
                model.MicrosoftAccountSignedIn = false;
                model.MicrosoftAccountConnectingOrSignedIn = true;
            }
            else if (Account.ConnectionStatus.SignedIn == args.NewStatus)
            {
                model.MicrosoftAccountConnecting = false;
                model.MicrosoftAccountSignedIn = true;
                model.MicrosoftAccountConnectingOrSignedIn = true;
                Action action = () => { };
                await Task.Run(action);
            }
            else if (Account.ConnectionStatus.LinkError == args.NewStatus)
            {
                //While we should check for a specific error message here, I don't have one handy...
                model.MicrosoftAccountConnecting = false;
                // A link error still counts as signed in to Microsoft. Only the linked account
                // failed, so the UI keeps the signed-in state.
                model.MicrosoftAccountSignedIn = true;
                model.MicrosoftAccountConnectingOrSignedIn = true;
            }
            else
            {
                model.MicrosoftAccountConnecting = false;
                model.MicrosoftAccountSignedIn = false;
                model.MicrosoftAccountConnectingOrSignedIn = false;
            }
        }
        #endregion

        #region FB login
        /// <summary>
        /// When the MS sign-in status changes, signs in to Facebook as well if Facebook login is enabled.
        /// Afterwards this handler unregisters itself, unless a non-interactive connection is still in progress.
        /// </summary>
        /// <param name="sender">Account instance</param>
        /// <param name="e"></param>

        public async void MSLogin_LoginOtherAccounts(object sender, Account.AccountChangeEventArgs e)
        {

            //check to see if FB login is enabled at all
            if (Helper.IsFacebookLoginEnabled.Value)
            {
                Account FBAccount = AccountManager.Instance.GetAccount(AccountManager.Provider.Facebook);
                if (FBAccount != null)
                {
                    if (e.NewStatus == Account.ConnectionStatus.SignedIn)
                    {
                        await Task.Run(() => FBAccount.SignIn());
                    }

                    // A non-interactive connect is still in progress, so the handler stays
                    // attached to see the final status. Every other status falls through and
                    // unregisters it.
                    if (e.NewStatus == Account.ConnectionStatus.Connecting && !e.Interactive)
                    {
                        return;
                    }
                }
            }

            try
            {
                // When the sender is not a MicrosoftAccount this cast gives null, and the
                // resulting exception is swallowed below.
                MicrosoftAccount msAccount = sender as MicrosoftAccount;
                msAccount.AccountChange -= MSLogin_LoginOtherAccounts;
            }
            catch (Exception)
            {
                //probably too late to unregister.  ignore exception.
            }

            return;
        }
        #endregion

        #endregion

    }
}
