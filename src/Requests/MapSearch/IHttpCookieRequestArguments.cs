using System.Net;

namespace Requests.MapSearch
{
    /// <summary>
    /// A request that carries the user's sign-in cookies (personalised suggestions).
    /// </summary>
    public interface IHttpCookieRequestArguments
    {
        void SetCookies(CookieContainer cookies);
    }
}
