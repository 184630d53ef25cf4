/*
 * Runs one nearby search for the page model and turns its outcome into UI state. The constructor
 * either starts the request at once or waits on the Live account's AccountChange event. It waits
 * when an account sign-in is in progress or when the sign-in dialog was just shown, and resumes
 * from the event handler. Starting the search turns on the progress bar and attaches "Data" and
 * "RequestException" listeners before the request is sent. ResultReady and ExceptionReady update
 * the model through the UI-thread dispatcher, and results reach the page only when this request is
 * still the model's current NearbySearchRequest.
 */
using DataTypes;
using Map.Authentication;
using Map.Common;
using Map.Controls;
using Map.Diagnostics;
using Map.Model;
using Map.Utils;
using Platform.Networking;
using Requests;
using Requests.MapSearch;
using System;
using System.Collections.Generic;
using System.Linq;
using Utils;
using Windows.UI.ApplicationSettings;
using Windows.UI.Core;

namespace Map.Nearby
{
    /// <summary>
    /// Perform Nearby search, it is "suggestsRequest" aware
    /// </summary>
    public class NearbySearchHelper : MapRequestHelper
    {
        /// <summary>
        /// Page model the results are written to; TryCategorySearch and ResultReady check it for
        /// null, while the account handler and ExceptionReady use it directly.
        /// </summary>
        private readonly AppPageModel model;

        /// <summary>
        /// Set when the search was deferred because the "for you" category needs sign-in.
        /// </summary>
        private bool deferredForAuth;

        /// <summary>
        /// Constructor.
        /// </summary>
        public NearbySearchHelper(AppPageModel appPageModel, MapSearch<SearchData> request)
        {
            this.model = appPageModel;
            this.Request = request;


            // The search is started or deferred from the constructor, so creating an instance is
            // enough to issue the request.
            TryCategorySearchAuthWrapped();
        }

        private void TryCategorySearchAuthWrapped()
        {
            // Because of short-circuit evaluation, when an account is already connecting the auth
            // check is skipped and deferredForAuth stays false; otherwise
            // IsAuthentificationNeededWarn runs, which for the "for you" category while signed out
            // shows the sign-in dialog and returns true.
            if (App.Current.Model.MicrosoftAccountConnecting || (deferredForAuth = NearbySearchHelperFactory.IsAuthentificationNeededWarn((Request as IMapSearchNearby).SearchTerm)))
            {
                // Deferred case: nothing is sent yet, and NearbySearchHelper_AccountChange decides
                // later whether to start the search.
                AccountManager.Instance.GetAccount(AccountManager.Provider.Live).AccountChange +=
                    NearbySearchHelper_AccountChange;
            }
            else
            {
                TryCategorySearch();
            }
        }

        private void TryCategorySearch()
        {
            MapsEventSource.Log.TracePerformSearchStart();

            if (model != null)
            {
                model.ShowProgressBar = true;
                model.CurrentQueryLocation = string.Empty;
            }

            // listen for results
            this.Request.ListenForOneShot("Data", this.ResultReady);
            // Both one-shot listeners are attached before SendAsync, so whichever outcome the
            // request raises has a handler.
            this.Request.ListenForOneShot("RequestException", this.ExceptionReady);

            // initiate a web request to get data
            this.Request.SendAsync();
        }

        /// <summary>
        /// Resumes a deferred search once the Live account leaves the Connecting state.
        /// </summary>
        private void NearbySearchHelper_AccountChange(object sender, Account.AccountChangeEventArgs e)
        {
            // Events that repeat the old status or report Connecting are ignored, so the handler
            // stays attached until the sign-in attempt settles.
            if (e.NewStatus != e.OldStatus && e.NewStatus != Account.ConnectionStatus.Connecting)
            {
                // remove event handler
                AccountManager.Instance.GetAccount(AccountManager.Provider.Live).AccountChange -=
                    NearbySearchHelper_AccountChange;

                // The search resumes only if sign-in succeeded or is not needed, and this request
                // is still the model's current nearby request; a request replaced while waiting is dropped.
                if (Request == model.NearbySearchRequest && (e.NewStatus == Account.ConnectionStatus.Connected ||
                    (!deferredForAuth && !NearbySearchHelperFactory.IsAuthentificationNeededWarn((Request as IMapSearchNearby).SearchTerm))))
                {
                    // When deferredForAuth is false, the condition above calls
                    // IsAuthentificationNeededWarn again, which can show the sign-in dialog a
                    // second time and then skip this call.
                    TryCategorySearch();
                }
            }
        }

        /// <summary>
        /// Called then the request failed.
        /// </summary>
        public override void ExceptionReady()
        {
            // special case for nearby exceptions
            global::Utils.Dispatcher.DispatchOnUIThread(delegate ()
            {
                // Model properties are changed through the UI-thread dispatcher, as everywhere
                // else in this class.
                this.model.ShowProgressBar = false;
                this.model.Errors.SearchGenericError();
            }, false);

            // Closes the performance trace opened by TracePerformSearchStart in TryCategorySearch.
            MapsEventSource.Log.TracePerformSearchStop();
        }

        /// <summary>
        /// Called when the request has data ready to be processed.
        /// </summary>
        public override void ResultReady()
        {
            Map.Utils.Instrumentation.LogStartPerfEvent("TTGfromSearchService");

            // hide progress bar overlay
            if (this.model != null)
            {
                // Progress and error state are updated for any result, including one from a
                // request that is no longer current.
                global::Utils.Dispatcher.DispatchOnUIThread(delegate ()
                {
                    this.model.ShowProgressBar = false;

                    // handle errors
                    if (this.Request.RequestException != null)
                    {
                        this.model.Errors.SearchGenericError();
                        // BadId is read from the model's current nearby request, not from this
                        // helper's request.
                        if (this.model.NearbySearchRequest != null && this.model.NearbySearchRequest.Data != null && this.model.NearbySearchRequest.Data.BadId)
                        {
                            this.model.BadId = true;
                        }
                    }
                    else
                    {
                        // A successful response closes any passive error left from an earlier
                        // attempt.
                        this.model.Activations.ClosePassiveError();
                    }

                }, false);

                // special model updates for search results vs. requests
                if (this.Request == this.model.NearbySearchRequest && this.Request.Data != null && this.Request.Data.ActiveData != null)
                {
                    // Only a current request with ActiveData produces results or a no-results
                    // message; a stale request changes nothing beyond the progress bar and error
                    // state above.
                    IMapSearchNearby nearBy = Request as IMapSearchNearby;
                    var isSuggestsRequest = Request is MapSearchSuggests;
                    // A non-empty Businesses list builds a search ResultCollection whose Name is
                    // the list header and the request name on two lines; a null or empty list
                    // takes the no-results branch.
                    if (this.Request.Data.Businesses != null && this.Request.Data.Businesses.Count > 0)
                    {
                        // convert array into collection we can display
                        Map.Model.ResultCollection collection = new Map.Model.ResultCollection(ResultCollectionType.Search)
                        {
                            Detail = this.Request.Name,
                            Name = ResourceManager.Instance.ListSearchHeader + Environment.NewLine + this.Request.Name,
                            AppNS = this.Request.Data.AppNS
                        };
                        collection.AddRange(this.Request.Data.Businesses);
                        collection.IsSuggestsResults = isSuggestsRequest;
                        collection.NearbySearchTerm = nearBy.SearchTerm;
                        collection.ImpressionGuidUsed = Request.Data.ImpressionGuid; 
                        global::Utils.Dispatcher.DispatchOnUIThread(delegate ()
                        {
                            // The filters button title is computed only for categories that offer
                            // more than one filter.
                            if (NearbyUtils.GetFiltersListForCategory(collection.NearbySearchTerm).Count() > 1)
                            {
                                NearbySearchHelperFactory.NearbyFiltersButtonTitle(collection, Request as IMapSearchNearby);
                            }
                            // Process nearby result
                            this.model.Activations.ProcessNearbyResult(collection);
                            


                            // update view model
                            this.model.ResultBackStack.PushCollection(collection);
                            
                            // Pushing a new collection clears the forward stack, so the previous
                            // forward history cannot be revisited.
                            this.model.ResultForwardStack.Clear();

                            // Showing search results until now.
                            this.model.ShowDetails = false;
                            // Checked after ProcessNearbyResult, so it sees any pivot place that
                            // call set.
                            if (collection.NearbyPivotPlace == null)
                            {
                                // Without a pivot place, the first result is selected unless the
                                // current selection is pinned to the map; the collection holds at
                                // least one business here.
                                if (this.model.SelectedPlace == null || !this.model.SelectedPlace.IsPinnedToMap)
                                {
                                    global::Utils.Dispatcher.DispatchOnUIThread(delegate ()
                                    {
                                        this.model.SelectedPlace = collection.FirstOrDefault();
                                    }, true);
                                }
                            }
                            // close error message
                            this.model.Activations.ClosePassiveError();
                        }, false);
                    }
                    else
                    {
                        global::Utils.Dispatcher.DispatchOnUIThread(delegate ()
                        {
                            // Filtered requests on a live network get a warning whose action
                            // closes the bar and opens the filter blade for this search term;
                            // otherwise the generic no-results error is shown.
                            if (NetworkManager.Instance.IsNetworkAvailable && nearBy is IFilteredMapSearchNearby)
                            {
                                var errs = new List<ErrorHandler>()
                                {
                                    new ErrorHandler(ResourceManager.Instance.AjustFilterOptions,
                                    delegate(object sender, ErrorEvent @event)
                                    {
                                        this.model.Activations.CloseMessageBar(sender, @event);
                                        this.model.Activations.ActivateNearbyFilterBlade(null, nearBy.SearchTerm, isSuggestsRequest, false);
                                    })
                                };
                                ErrorManager.AddErrorEvent(ErrorTypes.Warning,
                                    ResourceManager.Instance.LocalNoResultsFound,
                                    true,
                                    errs);
                            }
                            else
                            {
                                this.model.Errors.SearchNoResults();
                            }
                        }, false);
                    }
                }

                // log stop perf event to indicate that we got control back from search service
                MapsEventSource.Log.TracePerformSearchStop();
            }
        }
    }

}
