/*
 * Runs a map search request and turns its reply into UI state on the app model. The constructor
 * stores the model and the request and sends the request at once; the request then reports back
 * through ResultReady or ExceptionReady. When the reply belongs to the model's current search,
 * ResultReady builds a result collection of businesses or, failing that, locations. It pushes the
 * collection on the back stack, clears the forward stack and selects the first item, doing the
 * model changes on the UI thread. The static factory picks the request type from the model's
 * search box mode.
 */
using Map.Common;
using Map.Diagnostics;
using Map.Model;
using Map.Search;
using Requests.MapSearch;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Utils;
using Windows.UI.Core;

namespace Map.Utils
{
    public class MapSearchHelper : MapRequestHelper
    {
        #region Private Members

        private readonly DataTypes.AppPageModel model; 
        private Map.Requests.VenueSearchData favoriteBusinessData;
        private Map.Requests.VenueSearchData landmarkData;

        #endregion

        /// <summary>
        /// The empty default handler lets the setters raise the event without checking for null.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (s, a) => { };

        #region constructor

        /// <summary>
        /// Request must be assigned before TrySearch, because TrySearch subscribes to and sends
        /// this.Request rather than its args parameter.
        /// </summary>
        public MapSearchHelper(DataTypes.AppPageModel model, MapSearch<SearchData> request)
        {
            this.model = model;
            this.Request = request;
            TrySearch(this.Request, model);
        }
        #endregion
                
        #region Public properties

         /// <summary>
        /// Exception for search result page
        /// </summary>
        public Exception ResultException
        {
            get;
            set;
        }

        public Map.Requests.VenueSearchData FavoriteBusinessData
        {
            get
            {
                return this.favoriteBusinessData;
            }
            set
            {
                // PropertyChanged fires only when the != comparison reports a different value, so
                // assigning the current value again raises nothing.
                if (this.favoriteBusinessData != value)
                {
                    this.favoriteBusinessData = value;
                    this.PropertyChanged(this, new PropertyChangedEventArgs("FavoriteBusinessData"));
                }
            }
        }

        public Map.Requests.VenueSearchData LandmarkData
        {
            get
            {
                return this.landmarkData;
            }
            set
            {
                if (this.landmarkData != value)
                {
                    this.landmarkData = value;
                    this.PropertyChanged(this, new PropertyChangedEventArgs("LandmarkData"));
                }
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Returns null for a null, empty or whitespace query, and also when a request constructor
        /// throws ArgumentException.
        /// </summary>
        public static MapSearch<SearchData> GetAppropriateRequestForCharmRequest(string query, string sortBy, DataTypes.BoundBox boundary, string impressionId, string endpoint = null)
        {
            if (string.IsNullOrWhiteSpace(query))
            {
                return null;
            }

            try
            {
	            // IsOneBox is checked before IsTwoBox; when neither is set, MapSearchWhere is
	            // built without the endpoint argument.
	            if (App.Current.Model.SearchParameters.IsOneBox)
	            {
	                return new MapSearchFull(query, sortBy, boundary, impressionId, endpoint);
	            }
	            else if (App.Current.Model.SearchParameters.IsTwoBox)
	            {
	                return new MapSearchQuestion(query, sortBy, boundary, impressionId, endpoint);
	            }
	            else
	            {
	                return new MapSearchWhere(query, sortBy, boundary, impressionId);
	            }
            }
            catch (ArgumentException)
            {
                // Invalid search arguments, just stay in place
                return null;
            }
        }

        public void TrySearch(MapSearch<SearchData> args, DataTypes.AppPageModel appModel)
        {
            // perform path start
            MapsEventSource.Log.TracePerformSearchStart();

            // Only args is checked for null; from the constructor, args and this.Request are the
            // same object.
            if (args == null)
            {
                return;
            }

            // The appModel parameter only drives the progress bar and the query location reset;
            // the callbacks use the model field.
            if (appModel != null)
            {
                // Show progress bar
                appModel.ShowProgressBar = true;
                appModel.CurrentQueryLocation = string.Empty;
            }

            // The listeners are attached before SendAsync so that a reply arriving quickly still
            // finds them.
            this.Request.ListenForOneShot("Data", this.ResultReady);
            this.Request.ListenForOneShot("RequestException", this.ExceptionReady);

            // Kicks off async request.
            this.Request.SendAsync();
        }

        public override void ExceptionReady()
        {
            // The callback can arrive on any thread, so the model changes are dispatched to the UI
            // thread.
            Dispatcher.DispatchOnUIThread(
                new DispatchedHandler(() =>
                {
                    this.model.ShowProgressBar = false;
                    this.model.Errors.SearchGenericError();
                }),
                false);
        }

        /// <summary>
        /// Map search result ready callback
        /// </summary>
        public override void ResultReady()
        {
            Instrumentation.LogStartPerfEvent("TTGfromSearchService");
			
			// With a null model nothing is shown, but the stop trace at the end still runs.
			if (this.model != null)
			{
				// make sure all the modification happens on the UIThread
                Dispatcher.DispatchOnUIThread(new DispatchedHandler(() =>
                {
                    this.model.ShowProgressBar = false;
                    // A reply carrying an exception still reaches ResultReady. After the generic
                    // error, a BadId flag on the current request's data sets model.BadId. The
                    // return only leaves this dispatched lambda, not ResultReady.
                    if (this.Request.RequestException != null)
                    {
                        this.model.Errors.SearchGenericError();
                        if (this.model.MapSearchRequest != null && this.model.MapSearchRequest.Data != null && this.model.MapSearchRequest.Data.BadId)
                        {
                            this.model.BadId = true;
                            return;
                        }
                    }
                    else
                    {
                        this.model.Activations.ClosePassiveError();
                    }
                }), false);

                // A reply from a request the model no longer holds as MapSearchRequest is ignored,
                // so a late reply to an older search does not push its results over a newer one.
                if (object.ReferenceEquals(this.Request, this.model.MapSearchRequest) &&
                    this.Request.Data != null && this.Request.Data.ActiveData != null)
                {
                    // Businesses take precedence over locations; when both are null or empty, the
                    // no-results error is shown instead.
                    if (this.Request.Data.Businesses != null && this.Request.Data.Businesses.Count > 0)
                    {
						// Initialize Tiles Returned after Search Counters for Pan, ZoomIn and ZoomOut
                        Utils.InstrumentationHelperFunctions.Instrument_PanAfterSearch_Initialize();
                        Utils.InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_Initialize();
                        Utils.InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_Initialize();

                        // Single-line and multi-line addresses are filled in on each business
                        // before the collection is dispatched, so items reach the UI already
                        // complete.
                        foreach (var businessData in this.Request.Data.Businesses)
                        {
                            var address = new Address(businessData);
                            businessData.SingleLineAddress = address.OneLineAddress;
                            businessData.MultiLineAddress = address.AddressLines;
                        }

                        Map.Model.ResultCollection collection = new Map.Model.ResultCollection(DataTypes.ResultCollectionType.MapSearchType)
                        {
                            Detail = this.Request.Name,
                            Name = Map.Common.ResourceManager.Instance.ListSearchHeader + System.Environment.NewLine + this.Request.Name,
                            Query = this.Request.Name,
                            AppNS = this.Request.Data.AppNS
                        };

                        // For a MapSearchFull request, the collection's Query comes from the
                        // request's Query instead of its Name.
                        var temp = this.Request as MapSearchFull;
                        if (temp != null)
                        {
                            collection.Query = temp.Query;
                        }

                        // We need to populate the Place Collection on the UI thread so binding doesn't need to close it for insertion.
                        Dispatcher.DispatchOnUIThread(
                        new DispatchedHandler(() =>
                        {
                            collection.AddRange(this.Request.Data.Businesses);
                            collection.ImpressionGuidUsed = this.Request.Data.ImpressionGuid;
                            // Pushing a new collection clears the forward stack, so forward
                            // navigation cannot return to results from before this search.
                            this.model.ResultBackStack.PushCollection(collection);
                            this.model.ResultForwardStack.Clear();

                            // Done in separate Dispatcher call so that the binding code sees the collection if the if the highlight item is initialized.
                            Dispatcher.DispatchOnUIThread(new DispatchedHandler(() =>
                                {
                                    this.model.SelectedPlace = collection.FirstOrDefault(); 
                                }),
                                true);
                        }),
                        false);
                    }
                    else if (this.Request.Data.Locations != null && this.Request.Data.Locations.Count > 0)
                    {
						// Initialize Tiles Returned after Search Counters for Pan, ZoomIn and ZoomOut
                        Utils.InstrumentationHelperFunctions.Instrument_PanAfterSearch_Initialize();
                        Utils.InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_Initialize();
                        Utils.InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_Initialize();

                        Map.Model.ResultCollection collection = new Map.Model.ResultCollection(DataTypes.ResultCollectionType.Location)
                        {
                            Name = Map.Common.ResourceManager.Instance.ListSearchHeader + System.Environment.NewLine + this.Request.Name,
                            Query = this.Request.Name
                        };

                        // We need to populate the Place Collection on the UI thread so binding doesn't need to close it for insertion.
                        Dispatcher.DispatchOnUIThread(
                        new DispatchedHandler(() =>
                        {
                            collection.AddRange(this.Request.Data.Locations);
                            // The collection's bounding box is the boundary of the first location
                            // only, not a union of all locations.
                            collection.BoundBox = this.Request.Data.Locations.First<DataTypes.MapSearch.LocationData>().Boundary;
                            collection.ImpressionGuidUsed = this.Request.Data.ImpressionGuid;
                            this.model.ResultBackStack.PushCollection(collection);
                            this.model.ResultForwardStack.Clear();

                                // Done in separate Dispatcher call so that the binding code sees the collection if the if the highlight item is initialized.
                                Dispatcher.DispatchOnUIThread(new DispatchedHandler(() =>
                                {
                                    this.model.SelectedPlace = collection.FirstOrDefault(); 
                                }),
                                true);

                                // This closes the passive error again after the first dispatch has
                                // closed it for a reply without an exception.
                                this.model.Activations.ClosePassiveError(); 
                        }),
                        false);
                    }
                    else
                    {
                        // SearchNoResults is passed as a method group, so it runs on the UI
                        // thread.
                        Dispatcher.DispatchOnUIThread(new DispatchedHandler(this.model.Errors.SearchNoResults),
                            false);
                    }
                }
            }

            // Pairs with the start trace in TrySearch and runs even when the model is null or the
            // reply is ignored; the dispatched UI work may still be pending at this point.
            MapsEventSource.Log.TracePerformSearchStop();
        }

        protected void Data_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
           
        }

        private void FavoriteBusinessData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
           
        }

        private void LandmarkData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
           
        }

        #endregion
    }
}
