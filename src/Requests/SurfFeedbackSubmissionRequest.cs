/*
 * Posts a JSON feedback document to the market-specific feedback endpoint through BaseRequest's
 * send pipeline. The constructor fills eight URL-encoded query parameters from market, culture,
 * region, app version and the caller's identifiers, and augmentRequest puts the stringified
 * FeedbackJson in the body. SubmitFeedback ties these together: it builds the request, assigns the
 * JSON, sends it and turns the outcome into a status code.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Map.Common;
using Map.Diagnostics;
using Map.Utils;
using Windows.Data.Json;

namespace Map.Requests
{
    internal class SurfFeedbackSubmissionRequest : BaseRequest
    {
        private const string SurfFeedbackClientID = "Maps";
        private const string SurfFeedbackQueryParamCT = "MapApp";

        public JsonObject FeedbackJson { get; set; }

        public override HttpMethod RequestMethod
        {
            get
            {
                return HttpMethod.Post;
            }
        }

        public override Uri BaseUri
        {
            get
            {
                return new Uri(Helper.GetCurrentMarketUrl(MapServiceUrlType.FeedbackEndPoint));
            }
        }

        public SurfFeedbackSubmissionRequest(string ypid, string sourcerId, string feedbackType)
        {
            string market = Helper.GetMktParameter().ToLowerInvariant();
            string language = CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToLowerInvariant();
            string region = Helper.GetISORegion().ToLowerInvariant();
            string version = Platform.Process.Instance.GetAppVersionString();

            // Values are encoded here because BaseRequest joins parameters into the query without
            // encoding them.
            this.Parameters.Add("cm", WebUtility.UrlEncode(market));
            this.Parameters.Add("cl", WebUtility.UrlEncode(language));
            this.Parameters.Add("cr", WebUtility.UrlEncode(region));
            this.Parameters.Add("cv", WebUtility.UrlEncode(version));
            this.Parameters.Add("ct", WebUtility.UrlEncode(SurfFeedbackQueryParamCT));
            this.Parameters.Add("ft", WebUtility.UrlEncode(feedbackType));
            this.Parameters.Add("src", WebUtility.UrlEncode(sourcerId));
            this.Parameters.Add("id", WebUtility.UrlEncode(ypid));
        }

        /// <summary>
        /// FeedbackJson must be assigned before Send, since it is stringified here while the
        /// message is built.
        /// </summary>
        protected override void augmentRequest(HttpRequestMessage message)
        {
            base.augmentRequest(message);
            string feedbackJsonString = this.FeedbackJson.Stringify();
            // StringContent created without a media type sends the body as text/plain in UTF-8.
            message.Content = new StringContent(feedbackJsonString);
        }

        /// <summary>
        /// Method to submit the feedback
        /// </summary>
        /// <param name="ypid">Yellowpage id.</param>
        /// <param name="sourceId">Source to route to.</param>
        /// <param name="feedbackJson">Feedback json</param>
        /// <param name="feedbackType">Type of the feedback that needs to be submitted.</param>
        /// <returns>Task with the HTTP Status code.</returns>
        public static async Task<HttpStatusCode> SubmitFeedback(string ypid, string sourceId, JsonObject feedbackJson, string feedbackType)
        {
            HttpResponseMessage reponseMessage = null;
            try
            {
                SurfFeedbackSubmissionRequest feedback = new SurfFeedbackSubmissionRequest(ypid: ypid, sourcerId: sourceId, feedbackType: feedbackType);
                feedback.FeedbackJson = feedbackJson;

                reponseMessage = await feedback.Send();
            }
            catch (Exception e)
            {
                // Any failure, including a MapTimeoutException from Send, is logged and not
                // rethrown.
                MapsEventSource.Log.TraceException(e.Message);
            }

            // MultipleChoices (300) is returned when no response was obtained, for example after
            // an exception above.
            return reponseMessage != null ? reponseMessage.StatusCode : HttpStatusCode.MultipleChoices;
        }
    }
}
