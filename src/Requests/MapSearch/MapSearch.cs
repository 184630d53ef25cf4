using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Utils;

namespace Requests.MapSearch
{
    /// <summary>
    /// One request to the map search services (search, geocode, details, nearby, suggestions,
    /// weather, geo-block check). The address is built when the request is sent, from
    /// SearchArguments.Instance and the request's own arguments, so arguments changed after
    /// construction (e.g. Boundary) are sent too.
    /// Completion is reported through the properties: a failure first sets RequestException,
    /// then, for requests whose reply type can carry one, Data is set to what the failed reply
    /// held (an empty SearchData, with BadId when the service refused the key); a success sets
    /// Data. Listeners run on the thread that received the reply. A cancelled request reports
    /// nothing.
    /// </summary>
    public abstract class MapSearch<T> : Bindable where T : class
    {
        private readonly Func<HttpResponseMessage, T> read;
        private T data;
        private Exception requestException;
        private CancellationTokenSource cancellation;
        private bool isCanceled;

        /// <param name="name">What was searched for, as the result list names it.</param>
        /// <param name="impressionId">Instrumentation id sent with the request; may be null.</param>
        /// <param name="read">Reads a reply into the data: called with the reply on success, with
        /// the service's error reply on failure, or with null when no reply came.</param>
        protected MapSearch(string name, string impressionId, Func<HttpResponseMessage, T> read)
        {
            this.Name = name;
            this.ImpressionId = impressionId;
            this.read = read;
        }

        /// <summary>
        /// What was searched for: the query, the geocoded text, the id or the category.
        /// </summary>
        public string Name { get; private set; }

        public string ImpressionId { get; private set; }

        /// <summary>
        /// The parsed reply; null until a reply has been read.
        /// </summary>
        public T Data
        {
            get { return this.data; }
            private set { this.SetProperty(ref this.data, value); }
        }

        /// <summary>
        /// Why the last send failed: HttpRequestException for a refused connection or an error
        /// status, BaseRequest.MapTimeoutException for a timeout, or the parse error.
        /// </summary>
        public Exception RequestException
        {
            get { return this.requestException; }
            private set { this.SetProperty(ref this.requestException, value); }
        }

        /// <summary>
        /// Cookies sent with the request (personalised suggestions); null sends none.
        /// </summary>
        protected CookieContainer Cookies { get; set; }

        /// <summary>
        /// Service path, relative to SearchArguments.Instance.BaseUrl, or an absolute address.
        /// </summary>
        protected abstract string Endpoint { get; }

        /// <summary>
        /// Adds the request's own arguments (query, area, ids...) to the address.
        /// </summary>
        protected abstract void AddArguments(MapSearchArguments arguments);

        /// <summary>
        /// The address the request is sent to: the endpoint, the request's own arguments, then the
        /// key, application, market, culture, region, form code, user and impression id.
        /// </summary>
        public Uri GetUri()
        {
            var arguments = new MapSearchArguments();
            this.AddArguments(arguments);

            SearchArguments settings = SearchArguments.Instance;
            arguments.Add("key", settings.AppKey);
            arguments.Add("appid", settings.AppId);
            arguments.Add("mkt", settings.Market);
            arguments.Add("c", settings.Culture);
            arguments.Add("ur", settings.UserRegion);
            arguments.Add("form", settings.FormCode);
            arguments.Add("uid", settings.UserId);
            arguments.Add("ig", this.ImpressionId);

            string endpoint = this.Endpoint ?? string.Empty;
            string address = endpoint;
            if (!Uri.IsWellFormedUriString(endpoint, UriKind.Absolute))
            {
                address = (settings.BaseUrl ?? string.Empty).TrimEnd('/') + "/" + endpoint.TrimStart('/');
            }

            string query = arguments.ToString();
            return new Uri(query.Length > 0 ? address + "?" + query : address);
        }

        /// <summary>
        /// Sends the request without waiting for it; listeners of Data and RequestException hear
        /// of the outcome.
        /// </summary>
        public Task SendAsync()
        {
            return this.SendAndParse();
        }

        /// <summary>
        /// Sends the request, sets RequestException and Data as the class summary says and returns
        /// Data; a cancelled request returns null.
        /// </summary>
        public async Task<T> SendAndParse()
        {
            this.isCanceled = false;
            this.cancellation = new CancellationTokenSource();

            HttpResponseMessage errorReply = null;
            Exception failure = null;
            T result = null;
            try
            {
                HttpResponseMessage response = await this.SendRequest(this.cancellation.Token).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    result = this.read(response);
                }
                else
                {
                    errorReply = response;
                    failure = new HttpRequestException(string.Format("The service answered {0} ({1}).", (int)response.StatusCode, response.ReasonPhrase), null, response.StatusCode);
                }
            }
            catch (TaskCanceledException e)
            {
                // Cancelled by Cancel, or timed out.
                failure = new global::Map.Requests.BaseRequest.MapTimeoutException(e);
            }
            catch (Exception e)
            {
                failure = e;
            }

            if (this.isCanceled)
            {
                return null;
            }

            if (failure != null)
            {
                this.RequestException = failure;

                // A listener of RequestException may have cancelled the request.
                if (this.isCanceled)
                {
                    return null;
                }

                result = this.ReadFailure(errorReply);
            }

            this.Data = result;
            return result;
        }

        /// <summary>
        /// Cancels a pending send; the request then reports nothing.
        /// </summary>
        public void Cancel()
        {
            this.isCanceled = true;
            if (this.cancellation != null)
            {
                this.cancellation.Cancel();
            }
        }

        /// <summary>
        /// Reads the whole reply as text; null for a failed or missing reply.
        /// </summary>
        protected static string ReadText(HttpResponseMessage response)
        {
            if (response == null || !response.IsSuccessStatusCode || response.Content == null)
            {
                return null;
            }

            using (var reader = new StreamReader(response.Content.ReadAsStream()))
            {
                return reader.ReadToEnd();
            }
        }

        private T ReadFailure(HttpResponseMessage errorReply)
        {
            try
            {
                return this.read(errorReply);
            }
            catch (Exception)
            {
                // An error reply that is not the service's own (e.g. a proxy page) holds nothing.
                return this.read(null);
            }
        }

        private async Task<HttpResponseMessage> SendRequest(CancellationToken token)
        {
            var handler = new HttpClientHandler();
            if (this.Cookies != null)
            {
                handler.CookieContainer = this.Cookies;
            }

            using (var client = new HttpClient(handler))
            {
                client.Timeout = global::Map.Common.Constants.DEFAULT_REQUEST_TIMEOUT;
                return await client.GetAsync(this.GetUri(), token).ConfigureAwait(false);
            }
        }
    }
}
