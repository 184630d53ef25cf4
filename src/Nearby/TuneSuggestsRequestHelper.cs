/*
 * Sends one tune-suggests request for a suggestion's entity type and id, with the impression id
 * and the account cookies. It reports through OnCompleted: true when data arrives, false on a
 * request exception.
 */
using System;
using Map.Authentication;
using Requests;
using Requests.MapSearch;
using System.Net;
using DataTypes.Suggests;

namespace Map.Nearby
{
    public class TuneSuggestsRequestHelper
    {
        /// <summary>
        /// Must be set before the request finishes, since it is invoked without a null check, and
        /// the helper passes itself so the caller can find its pending entry.
        /// </summary>
        public Action<TuneSuggestsRequestHelper, bool> OnCompleted;

        public TuneSuggestsRequestHelper(SuggestsBusinessData suggest, string impressionGuid, CookieContainer cookies)
        {
            var tuneRequest = new MapSearchTuneSuggests(
                suggest.EntityType,
                suggest.EntityId,
                impressionGuid, null);

            tuneRequest.ListenForOneShot("Data", ResultReady);
            tuneRequest.ListenForOneShot("RequestException", ExceptionReady);
            tuneRequest.SetCookies(cookies);
            tuneRequest.SendAsync();
        }

        private void ExceptionReady()
        {
            OnCompleted(this, false);
        }

        private void ResultReady()
        {
            OnCompleted(this, true);
        }
    }
}
