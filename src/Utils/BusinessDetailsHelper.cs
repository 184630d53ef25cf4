/*
 * Runs a map details search and copies its first business into a given BusinessData.
 * MapRequestHelper holds the request and its result data and lets callers cancel. The first
 * BusinessDetailsHelper constructor subscribes one-shot handlers for Data and RequestException,
 * then sends the request; ResultReady clones the first business on the UI thread.
 */
using DataTypes;
using DataTypes.MapSearch;
using Windows.UI.Core;
using Requests.MapSearch;
using Utils;

namespace Map.Utils
{
    public abstract class MapRequestHelper
    {
        public MapSearch<SearchData> Request { get; set; }
        public SearchData Data { get; set; }

        public virtual void Cancel()
        {
            if (Request != null)
            {
                Request.Cancel();
            }
        }

        public abstract void ResultReady();
        public abstract void ExceptionReady();
    }

    public class BusinessDetailsHelper : MapRequestHelper
    {
        protected AppPageModel Model;
        protected BusinessData business;

        public BusinessDetailsHelper(AppPageModel model, MapSearchDetails request,BusinessData associatedBusiness = null)
        {
            this.Model = model;
            Request = request;
            business = associatedBusiness;
            // Subscribing before SendAsync means the handlers are in place by the time the request
            // can report back.
            Request.ListenForOneShot("Data", ResultReady);
            Request.ListenForOneShot("RequestException", ExceptionReady);
            Request.SendAsync();
        }

        /// <summary>
        /// Only records the business: it sets no Model or Request and sends nothing.
        /// </summary>
        public BusinessDetailsHelper(BusinessData associatedBusiness, MapSearchDetails request)
        {
            business = associatedBusiness;
        }

        public override void ResultReady()
        {
            DispatchedHandler handler = null;
            Data = Request.Data;
            // Cloning happens only when a target business was supplied and the reply holds at
            // least one business; otherwise only Data is updated.
            if (business != null && Request.Data.Businesses != null && Request.Data.Businesses.Count > 0)
            {
                if(handler == null)
                {
                    handler = ()=>
                    {
                        business.Clone(Request.Data.Businesses[0]);
                    };
                }
                Dispatcher.DispatchOnUIThread(handler);
            }
        }

        public override void ExceptionReady()
        {
        }
    }
}
