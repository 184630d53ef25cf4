/*
 * Removes tuned suggestions and then refreshes the nearby results once the service has answered.
 * RequestTuneSuggestionsRemoval records the search term, centre and radius, shows the progress
 * bar, and starts one request per SuggestsBusinessData item, keeping each in a pending map.
 * OnCompleted removes finished requests on the UI thread, and when the map is empty it reissues
 * the nearby search with the saved values. The single shared instance takes the page model when it
 * is created.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Windows.UI.Core;

using DataTypes;
using DataTypes.Suggests;

using Map.Authentication;
using Map.Utils;

using Utils;


namespace Map.Nearby
{
    public class TuneSuggestsHelper
    {
        private static readonly TuneSuggestsHelper instance = new TuneSuggestsHelper();

        public static TuneSuggestsHelper Instance
        {
            get { return instance; }
        }

        private readonly AppPageModel pageModel;

        /// <summary>
        /// Pending requests, each with the suggestion it removes. An empty map means every request
        /// of the current batch has finished.
        /// </summary>
        private readonly Dictionary<TuneSuggestsRequestHelper, SuggestsBusinessData> requests;

        private GeoPoint lastCenter;
        private double lastRadius;

        private string lastSearchTerm;

        private TuneSuggestsHelper()
        {
            this.requests = new Dictionary<TuneSuggestsRequestHelper, SuggestsBusinessData>();
            this.pageModel = App.Current.Model;
        }

        internal void RequestTuneSuggestionsRemoval(IEnumerable<Place> dataToRemove, string searchTerm, Place pivotPlace, string impressionGuid)
        {
            // Dropping an earlier batch means a late completion from it removes nothing while
            // requests of the new batch are still pending.
            this.requests.Clear();
            this.lastSearchTerm = searchTerm;
            // The centre is the pivot place when one is given, else the current map centre.
            this.lastCenter = pivotPlace != null ? pivotPlace.LatLong : new GeoPoint()
            {
                Latitude = this.pageModel.HighFrequencyModel.MapCenter.Latitude,
                Longitude = this.pageModel.HighFrequencyModel.MapCenter.Longitude,
            };

            // From Northwest to MapCenter, in kilometres as the nearby requests take it.
            this.lastRadius = GeoMath.Distance(
                pageModel.HighFrequencyModel.MapBounds.Northwest.Latitude, pageModel.HighFrequencyModel.MapBounds.Northwest.Longitude,
                pageModel.HighFrequencyModel.MapCenter.Latitude, pageModel.HighFrequencyModel.MapCenter.Longitude) / 1000;

            this.pageModel.ShowProgressBar = true;

            var cookies = AccountManager.Instance.GetCookies();

            // Items that are not SuggestsBusinessData are skipped and start no request.
            foreach (var data in dataToRemove)
            {
                var suggests = data as SuggestsBusinessData;
                if (suggests != null)
                {
                    // The helper sends its request from its constructor, and its completion is
                    // reported through the OnCompleted handler attached next.
                    var request = new TuneSuggestsRequestHelper(suggests, impressionGuid, cookies);
                    this.requests.Add(request, suggests);
                    request.OnCompleted += this.OnCompleted;
                }
            }
        }

        private void OnCompleted(TuneSuggestsRequestHelper helper, bool isSuccess)
        {
            // Success and failure both count as finished. The work is dispatched so that the
            // pending map and the page model are changed on the UI thread.
            Dispatcher.DispatchOnUIThread(
                    new DispatchedHandler(
                        () =>
                        {
                            this.requests.Remove(helper);
                            if (!this.requests.Any())
                            {
                                // Assigning NearbySearchRequest starts the refreshed search,
                                // sorted by relevance.
                                this.pageModel.NearbySearchRequest = NearbySearchHelperFactory.GetAppropriateRequestForNearby(this.lastSearchTerm, this.lastCenter, this.lastRadius, global::Requests.MapSearch.SortType.Relevance);
                            }
                        }));
        }

        //Returns true if the collection comes from a search in the "for you" category.
        internal static bool IsTuneSuggestAllowedCollection(IResultCollection collection)
        {
            return collection != null && !string.IsNullOrEmpty(collection.NearbySearchTerm) && collection.NearbySearchTerm.Equals("TOP_CATEGORY_FORYOU");
        } 
    }
}
