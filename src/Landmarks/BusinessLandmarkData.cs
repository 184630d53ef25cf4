/*
 * Extends business data with a ShowDetails flag, whose setter goes through the inherited
 * SetProperty, and can be built either empty or from an existing BusinessData record.
 */
using DataTypes.MapSearch;

namespace Map.Landmarks
{
    internal class BusinessLandmarkData : BusinessData
    {
        #region Private Fields
        bool showDetails;
        #endregion

        #region Public Properties

        public bool ShowDetails
        {
            get
            {
                return this.showDetails;
            }
            set
            {
                SetProperty(ref this.showDetails, value, "ShowDetails");
            }
        }

        #endregion

        #region Constructors

        public BusinessLandmarkData() :base()
        {
        }

        public BusinessLandmarkData(BusinessData businessData) : base(businessData)
        {
        }
        
        #endregion
    }
}
