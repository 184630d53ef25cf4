using System.Collections.Generic;
using System.Windows.Input;
using Utils;

namespace DataTypes.MapSearch
{
    /// <summary>
    /// A place of interest near a location, shown on the location's details page. Distance is
    /// the business's distance (BusinessData.Distance); the view formats it in the unit the user
    /// chose, so a change of unit only needs AttractionDistanceValueRebind.
    /// </summary>
    public class NearbyAttractionsData : Bindable
    {
        private string name;
        private double distance;
        private IEnumerable<CategoryDetail> categories;
        private ICommand attractionDetailCommand;

        public NearbyAttractionsData()
        {
        }

        public NearbyAttractionsData(string name, double distance, IEnumerable<CategoryDetail> categories)
        {
            this.name = name;
            this.distance = distance;
            this.categories = categories;
        }

        public string Name
        {
            get { return this.name; }
            set { this.SetProperty(ref this.name, value); }
        }

        public double Distance
        {
            get { return this.distance; }
            set { this.SetProperty(ref this.distance, value); }
        }

        public IEnumerable<CategoryDetail> Categories
        {
            get { return this.categories; }
            set { this.SetProperty(ref this.categories, value); }
        }

        /// <summary>
        /// Opens the details of the attraction.
        /// </summary>
        public ICommand AttractionDetailCommand
        {
            get { return this.attractionDetailCommand; }
            set { this.SetProperty(ref this.attractionDetailCommand, value); }
        }

        /// <summary>
        /// Raises the change of Distance so that the view formats it again, e.g. after the user
        /// switched between miles and kilometers.
        /// </summary>
        public void AttractionDistanceValueRebind()
        {
            this.OnPropertyChanged("Distance");
        }
    }
}
