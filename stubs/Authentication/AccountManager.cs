// Stand-in for the app's sign-in library (Map.Authentication). It is not that library: it signs
// no one in and has no cookies to give.
namespace Map.Authentication
{
    using System.Net;
    using AppExPlatform;

    /// <summary>
    /// The accounts of the sign-in providers; all of them signed out.
    /// </summary>
    public class AccountManager
    {
        private static readonly AccountManager instance = new AccountManager();

        private readonly MicrosoftAccount microsoftAccount = new MicrosoftAccount();

        private readonly FacebookAccount facebookAccount = new FacebookAccount();

        private AccountManager()
        {
        }

        /// <summary>
        /// Sign-in providers; Live is the same account as Microsoft.
        /// </summary>
        public enum Provider
        {
            Microsoft,
            Facebook,
            Live = Microsoft
        }

        public static AccountManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The app's platform, set before a sign-in.
        /// </summary>
        public ApplicationExPlatform PlatformProvider { get; set; }

        public Account GetAccount(Provider provider)
        {
            return provider == Provider.Facebook ? (Account)this.facebookAccount : this.microsoftAccount;
        }

        /// <summary>
        /// The sign-in cookies for personalised requests: none, as no one is signed in.
        /// </summary>
        public CookieContainer GetCookies()
        {
            return new CookieContainer();
        }
    }
}
