// Stand-in for the app's sign-in library (Map.Authentication). It is not that library: it signs
// no one in. Every account stays signed out, and a sign-in attempt is refused and reported
// through the AccountChange event.
namespace Map.Authentication
{
    using System;
    using System.Threading.Tasks;
    using Windows.UI.ApplicationSettings;

    /// <summary>
    /// A sign-in account of one provider. It is always disconnected: a sign-in attempt goes to
    /// Connecting and straight back to Diconnected.
    /// </summary>
    public abstract class Account
    {
        private ConfigurationFunction configurator;

        protected Account()
        {
            this.Status = ConnectionStatus.Diconnected;
        }

        /// <summary>
        /// Configures an account from the app's settings before it signs in.
        /// </summary>
        public delegate void ConfigurationFunction(Account account);

        public delegate void AccountChangeEventHandler(object sender, AccountChangeEventArgs args);

        public event AccountChangeEventHandler AccountChange;

        public enum ConnectionStatus
        {
            Diconnected,
            Connecting,
            SigningIn,
            BasicSignIn,
            Connected,
            ConnectedFreshFromWeb,
            ConnectedFromCache,
            NoAccountOrSessionIssue
        }

        public ConnectionStatus Status { get; private set; }

        /// <summary>
        /// The signed-in session; null, as no one is signed in.
        /// </summary>
        public AccountSession Session { get; set; }

        /// <summary>
        /// Called with the status name when a sign-in starts.
        /// </summary>
        public Action<string> signInInstrumentation { get; set; }

        /// <summary>
        /// Called with the status name when the account is signed out.
        /// </summary>
        public Action<string> signOutInstrumentation { get; set; }

        /// <summary>
        /// Called with the status name when a sign-in succeeds, which never happens here.
        /// </summary>
        public Action<string> connectedInstrumentation { get; set; }

        /// <summary>
        /// Called with the status name when a sign-in ends without an account.
        /// </summary>
        public Action<string> cancelledInstrumentation { get; set; }

        public void SetConfigurator(ConfigurationFunction configurationFunction)
        {
            this.configurator = configurationFunction;
        }

        /// <summary>
        /// Tries to sign in: the account is configured, goes to Connecting, and is refused.
        /// </summary>
        public void SignIn()
        {
            ConfigurationFunction configure = this.configurator;
            if (configure != null)
            {
                configure(this);
            }

            Report(this.signInInstrumentation, ConnectionStatus.Connecting);
            this.ChangeStatus(ConnectionStatus.Connecting);
            this.ChangeStatus(ConnectionStatus.Diconnected);
            Report(this.cancelledInstrumentation, ConnectionStatus.Diconnected);
        }

        /// <summary>
        /// Sign-in started from the accounts pane; refused as SignIn is.
        /// </summary>
        public Task ConnectToAccountWithAccountManager(WebAccountProviderCommand command)
        {
            this.SignIn();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Signs out: the session is dropped and the status becomes Diconnected.
        /// </summary>
        public Task Disconnect()
        {
            this.Session = null;
            if (this.Status != ConnectionStatus.Diconnected)
            {
                this.ChangeStatus(ConnectionStatus.Diconnected);
                Report(this.signOutInstrumentation, ConnectionStatus.Diconnected);
            }

            return Task.CompletedTask;
        }

        private static void Report(Action<string> instrumentation, ConnectionStatus status)
        {
            if (instrumentation != null)
            {
                instrumentation(status.ToString());
            }
        }

        private void ChangeStatus(ConnectionStatus newStatus)
        {
            ConnectionStatus oldStatus = this.Status;
            this.Status = newStatus;
            AccountChangeEventHandler handler = this.AccountChange;
            if (handler != null)
            {
                handler(this, new AccountChangeEventArgs(oldStatus, newStatus));
            }
        }

        /// <summary>
        /// A change of an account's status.
        /// </summary>
        public class AccountChangeEventArgs : EventArgs
        {
            public AccountChangeEventArgs(ConnectionStatus oldStatus, ConnectionStatus newStatus)
            {
                this.OldStatus = oldStatus;
                this.NewStatus = newStatus;
            }

            public ConnectionStatus OldStatus { get; private set; }

            public ConnectionStatus NewStatus { get; private set; }
        }
    }

    /// <summary>
    /// A signed-in session, of which there is none here.
    /// </summary>
    public class AccountSession
    {
        public string Username { get; private set; }
    }

    /// <summary>
    /// The account of AccountManager.Provider.Microsoft (and Live).
    /// </summary>
    public class MicrosoftAccount : Account
    {
    }

    /// <summary>
    /// The account of AccountManager.Provider.Facebook, with the sign-in addresses its
    /// configurator sets.
    /// </summary>
    public class FacebookAccount : Account
    {
        public string FDAccessorStartURL { get; set; }

        public string FDAccessorEndURL { get; set; }

        public string FBPermissionsList { get; set; }

        public string FBUserinfoUrl { get; set; }

        public string FacebookOAuthUrl { get; set; }
    }
}
