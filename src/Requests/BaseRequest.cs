/*
 * Builds and sends one HTTP request per subclass, with the URI formed from BaseUri plus the query
 * pairs in requiredParameters, and any body or headers added through augmentRequest. Send is the
 * entry point: it returns stored offline data, refuses when network use is suppressed, or calls
 * SendRequest. SendRequest applies language, timeout and size settings, and when a cache is set it
 * either serves a cached body or stores the new one, keyed by body and URI. A 407 reply leads to
 * one credential prompt and one retry on a new proxy-authenticated HttpClient. Cancellation and
 * timeouts both surface as TaskCanceledException, so Cancel sets a flag that Send reads to tell
 * them apart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Map.Common;
using Map.Diagnostics;
using Windows.Security.Credentials.UI;

namespace Map.Requests
{
    public abstract class BaseRequest
    {
        /// <summary>
        /// Required URI parameters
        /// </summary>
        protected Dictionary<string, string> Parameters;

        /// <summary>
        /// Default cap on buffered response bytes; SetOfflineData overwrites it with the offline
        /// string's length.
        /// </summary>
        private int responseSize = 64000;
        private OfflineResponse offlineResponse;
        /// <summary>
        /// Replaced by a proxy-authenticated client after a 407, so Cancel and later sends act on
        /// whichever client is current.
        /// </summary>
        private HttpClient requestHttpClient;
        /// <summary>
        /// Set by Cancel and cleared at the start of each SendRequest; Send reads it to decide
        /// whether a TaskCanceledException was a user cancel or a timeout.
        /// </summary>
        private bool isCanceled;

        public BaseRequest()
        {
            requestHttpClient = new HttpClient();
            Parameters = new Dictionary<string, string>();
        }

        public abstract System.Uri BaseUri { get; }

        /// <summary>
        /// Defaults to the shared Parameters dictionary; an override returning null yields an empty
        /// query in RequestUri.
        /// </summary>
        public virtual IDictionary<string, string> requiredParameters
        {
            get { return Parameters; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether true if sending out an offline request, false otherwise. 
        /// </summary>
        public bool Offline
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets The key used to store this request's data
        /// </summary>
        public long TimeKey
        {
            get;
            set;
        }

        /// <summary>
        /// Gets Maximum response size in bytes
        /// </summary>
        public virtual int MaxResponseSize
        {
            // Applied to HttpClient.MaxResponseContentBufferSize in SendRequest, so a larger body
            // makes the send fail with HttpRequestException, which Send reports as a
            // MapTimeoutException.
            get { return this.responseSize; }
        }

        /// <summary>
        /// Gets a value indicating whether we suppress network requests
        /// </summary>
        protected virtual bool SuppressNetworkRequests
        {
            get { return App.SuppressNetworkRequests; }
        }

        /// <summary>
        /// Gets or sets a Simple cache of web requests
        /// </summary>
        protected Utils.LruCache Cache
        {
            get;
            set;
        }

        /// <summary>
        /// Gets this request's Uri
        /// </summary>
        public virtual System.Uri RequestUri
        {
            get
            { 
                // Pairs are joined as key=value with & and are not encoded here, so values must
                // arrive already encoded; for example {cm: en-us, cl: en} gives the query
                // cm=en-us&cl=en.
                var builder = new UriBuilder(BaseUri)
                {
                    Query = requiredParameters != null ? string.Join("&", this.requiredParameters.Select(kvp => string.Format("{0}={1}", kvp.Key, kvp.Value))) : string.Empty
                };

                return builder.Uri;
            }
        }

        public virtual HttpMethod RequestMethod
        {
            get { return HttpMethod.Get; }
        }

        public virtual TimeSpan Timeout
        {
            get { return Constants.DEFAULT_REQUEST_TIMEOUT; }
        }

        /// <summary>
        /// Hook called by SendRequest after the message is built and before it is sent, for
        /// subclasses to set content or headers.
        /// </summary>
        protected virtual void augmentRequest(HttpRequestMessage message)
        {
        }

        /// <summary>
        /// Issue a request.
        /// </summary>
        public virtual async Task<HttpResponseMessage> Send()
        {
            try
            {
                // Offline takes precedence over suppression: data given to SetOfflineData is
                // returned without touching the network or cache.
                if (this.Offline)
                {
                    return this.offlineResponse;
                }
                else if (this.SuppressNetworkRequests)
                {
                    // Thrown inside the try, but none of the catch clauses below handle this type,
                    // so callers receive it directly.
                    throw new BaseRequest.MapTimeoutException();
                }

                HttpResponseMessage reponseMessage = await this.SendRequest();

                // If we got a 407 response, we need to prompt for credentials and try again.
                if (reponseMessage.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                {
                    // Basic is the scheme used when the reply carries no Proxy-Authenticate
                    // header.
                    AuthenticationProtocol authProtocol = AuthenticationProtocol.Basic;

                    if (reponseMessage.Headers != null && reponseMessage.Headers.ProxyAuthenticate != null && reponseMessage.Headers.ProxyAuthenticate.Count > 0)
                    {
                        foreach (var header in reponseMessage.Headers.ProxyAuthenticate)
                        {
                            string authType = header.Scheme;

                            // The first scheme that parses as an AuthenticationProtocol name ends
                            // the loop; a failed TryParse sets authProtocol to the enum's default
                            // value, so if no scheme parses, that default is what gets used.
                            if (!string.IsNullOrEmpty(authType) && Enum.TryParse(authType, out authProtocol))
                            {
                                break;
                            }
                        }
                    }

                    // Prompts the user for proxy credentials for this request's URI and the chosen
                    // scheme.
                    CredentialCache appCredentialCache = await Utils.CredentialManager.PromptForCredentials(this.RequestUri, authProtocol);

                    HttpClientHandler httpClientHandler = new HttpClientHandler();
                    httpClientHandler.Proxy = WebRequest.DefaultWebProxy;
                    httpClientHandler.Proxy.Credentials = appCredentialCache;

                    // Replacing the client makes the credentials apply to the retry and to every
                    // later send from this request object.
                    this.requestHttpClient = new HttpClient(httpClientHandler);

                    // Only one retry is made; if it also returns 407, that response is returned to
                    // the caller.
                    reponseMessage = await this.SendRequest();
                }

                return reponseMessage;
            }
            catch (TaskCanceledException tce)
            {
                // Cancel sets isCanceled before cancelling, so a false flag means HttpClient's own
                // Timeout expired.
                if (!this.isCanceled)
                {
                    // This was a timeout.
                    if (tce != null)
                    {
                        throw new BaseRequest.MapTimeoutException(tce);
                    }
                    else
                    {
                        throw new BaseRequest.MapTimeoutException();
                    }
                }
                else
                {
                    // A user cancel is rethrown unchanged so callers can tell it apart from a
                    // timeout.
                    throw;
                }
            }
            catch (HttpRequestException)
            {
                // This was a timeout.
                throw new BaseRequest.MapTimeoutException();
            }
            catch (AggregateException)
            {
                throw;
            }
        }

        private async Task<HttpResponseMessage> SendRequest()
        {
            // Cleared here so a Cancel from an earlier send does not make a later timeout look
            // like a cancellation.
            this.isCanceled = false;

            HttpRequestMessage message = new HttpRequestMessage(this.RequestMethod, this.RequestUri);

            // Allow subclasses to do things
            this.augmentRequest(message);

            // Add the language preferences.
            double count = ResourceManager.Instance.Languages.Count;
            // Quality falls linearly with list position: with three languages the values are 1.0,
            // 0.67 and 0.33; an empty list adds no header, so the division never runs with a zero
            // count.
            foreach (var item in ResourceManager.Instance.Languages.Select((item, index) =>
                 new System.Net.Http.Headers.StringWithQualityHeaderValue(item, (count - index) / count)))
            {
                this.requestHttpClient.DefaultRequestHeaders.AcceptLanguage.Add(item);
            }

            // Applied on every send, so the settings also reach a client created after a 407.
            this.requestHttpClient.Timeout = this.Timeout;
            this.requestHttpClient.MaxResponseContentBufferSize = this.MaxResponseSize;

            if (this.Cache != null)
            {
                // The key is the request body text followed by the full URI, so two requests to
                // one URI with different bodies get separate entries.
                string cacheKey = await message.Content.ReadAsStringAsync() + message.RequestUri.ToString();

                byte[] requestContent;

                // Reads from the shared cache are serialized by locking the cache object itself.
                lock (this.Cache)
                {
                    requestContent = this.Cache.GetFromCache(cacheKey);
                }

                // A hit is served as a new 200 OK response holding only the stored bytes, with no
                // headers from the original reply.
                if (requestContent != null)
                {
                    // Convert byte data into HttpResponseMessage
                    HttpResponseMessage httpResponseMessage = new HttpResponseMessage
                    {
                        Content = new ByteArrayContent(requestContent),
                        StatusCode = HttpStatusCode.OK
                    };

                    return httpResponseMessage;
                }
                else
                {
                    HttpResponseMessage httpResponseMessage = await this.requestHttpClient.SendAsync(message);

                    // Every response is stored whatever its status, including errors, except 407s.
                    if (httpResponseMessage.StatusCode != HttpStatusCode.ProxyAuthenticationRequired)
                    {
                        // The body is read into the cache here, and the same response object is
                        // then returned to the caller.
                        this.Cache.AddToCache(cacheKey, await httpResponseMessage.Content.ReadAsByteArrayAsync());
                    }

                    return httpResponseMessage;
                }
            }
            else
            {
                return await this.requestHttpClient.SendAsync(message);
            }
        }

        /// <summary>
        /// Adds extra parameters to the end of the request
        /// </summary>
        /// <param name="extraParams">Parameters to be added to the request</param>
        public void AddExtraParams(string extraParams)
        {
            // Pairs are split on & and then on =; any piece without exactly one = is skipped, so
            // "q=pizza&n=5&flag" adds q and n only.
            string[] arrParams = extraParams.Split("&".ToCharArray());

            if (arrParams != null)
            {
                foreach (string strParam in arrParams)
                {
                    string[] arrKeyValue = strParam.Split("=".ToCharArray());

                    if (arrKeyValue.Length == 2)
                    {
                        // Dictionary.Add throws ArgumentException if the key already exists,
                        // including keys set by a subclass constructor.
                        this.Parameters.Add(arrKeyValue[0], arrKeyValue[1]);
                    }
                }
            }
        }

        /// <summary>
        /// Cancels a pending request
        /// </summary>
        public void Cancel() 
        {
            if (requestHttpClient != null)
            {
                // Set before cancelling so the TaskCanceledException raised in Send is rethrown
                // instead of being reported as a timeout.
                this.isCanceled = true;

                this.requestHttpClient.CancelPendingRequests();
            }
        }

        /// <summary>
        /// Takes data from a previous request to send it offline
        /// </summary>
        /// <param name="data">Data from a previous request</param>
        public void SetOfflineData(string data)
        {
            // From here on, Send returns the stored response on every call and issues no network
            // request.
            this.Offline = true;
            // MaxResponseSize becomes the character count of the offline data.
            this.responseSize = data.Length;
            this.offlineResponse = new OfflineResponse(data);
        }

        /// <summary>
        /// Exception thrown by Send for HttpClient timeouts, HttpRequestException failures and
        /// suppressed network access.
        /// </summary>
        public class MapTimeoutException : TimeoutException
        {
            public MapTimeoutException(Exception innerException)
                : base("Map Timeout Exception", innerException)
            {
            }

            public MapTimeoutException()
                : base("Map Timeout Exception")
            {
            }
        }
    }
}
