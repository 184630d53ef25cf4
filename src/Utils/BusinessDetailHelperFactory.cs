/*
 * Connects two model notifications to handlers: a details request starts a BusinessDetailsHelper
 * fetch, and a show request toggles the details view for a selected business.
 */
using DataTypes;
using DataTypes.MapSearch;

namespace Map.Utils
{
    public class BusinessDetailHelperFactory : RequestFactory
    {
        public BusinessDetailHelperFactory(AppPageModel model)
            : base(model)
        {
            model.ListenFor("BusinessDetailsRequest", RequestDetails);
            model.ListenFor("ShowBusinessDetails", CreateDetailsPage);
        }

        protected virtual void CreateDetailsPage()
        {
            if (Model.SelectedPlace != null && Model.SelectedPlace is BusinessData)
            {
                // && binds tighter than ||, so the view toggles whenever the result back stack is
                // non-empty. Otherwise it toggles only when details are hidden, which opens them.
                if (Model.ResultBackStack != null && Model.ResultBackStack.Count > 0 || !Model.ShowDetails)
                {
                    Model.ShowDetails = !Model.ShowDetails;
                }
            }
        }

        private void RequestDetails()
        {
            if (Model.BusinessDetailsRequest == null)
                return;
            // The helper is not stored; its constructor itself subscribes to the request and sends
            // it.
            var detailsHelper = new BusinessDetailsHelper(Model, Model.BusinessDetailsRequest);
        }
    }
}
