/*
 * Looks up one business by an ID and its type, and turns the model's progress bar on and off
 * around the lookup. Only the YPID type sends a details request; SATORIID falls through and gives
 * null. The result is the first business returned, or null.
 */
using System.Threading.Tasks;
using DataTypes.MapSearch;
using Requests.MapSearch;
using Utils;
using Windows.UI.Core;

namespace Map.Utils
{
    public class IdSearchHelper
    {
        private IdSearchType idType;
        private string idContent;

        public IdSearchHelper(IdSearchType idType, string idContent)
        {
            this.idType = idType;
            this.idContent = idContent;
        }
        /// <returns>the Business's BusinessData or null if no Business data could be retrieved</returns>
        public async Task<BusinessData> DoIdSearch()
        {
            // A blank ID returns before the progress bar is shown, so there is nothing to hide.
            if (idContent.IsNullOrWhiteSpace())
            {
                return null;
            }

            //busy signal
            Dispatcher.DispatchOnUIThread(new DispatchedHandler(() => App.Current.Model.ShowProgressBar = true), false);
            // This stays null unless a YPID lookup finds at least one business.
            var businessData = default(BusinessData);
            switch (idType)
            {
                case IdSearchType.SATORIID:
                    break;
                case IdSearchType.YPID:
                    // Asks for details with the "ypid" ID kind at the details endpoint taken from
                    // the shared search arguments.
                    var details = new MapSearchDetails(idContent, "ypid", SearchArguments.Instance.DetailsEndpoint);
                    var searchData = await details.SendAndParse();
                    if (searchData != null)
                    {
                        if (searchData.Businesses != null && searchData.Businesses.Count > 0)
                        {
                            // If several businesses come back, only the first is kept.
                            businessData = searchData.Businesses[0];
                        }
                    }
                    break;
            }

            Dispatcher.DispatchOnUIThread(new DispatchedHandler(() => App.Current.Model.ShowProgressBar = false), false);
            return businessData;
        }
    }
}
