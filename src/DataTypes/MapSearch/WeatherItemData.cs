using Utils;

namespace DataTypes.MapSearch
{
    /// <summary>
    /// The current weather of a city. Temperature is in degrees Fahrenheit; the views convert it
    /// to the unit the user chose (TemperatureUnitType), so a change of unit only needs Rebind.
    /// </summary>
    public class WeatherItemData : Bindable
    {
        private string icon;
        private string caption;
        private double temperature;
        private string tempUnits;

        /// <summary>
        /// Address of the image of the weather condition.
        /// </summary>
        public string Icon
        {
            get { return this.icon; }
            set { this.SetProperty(ref this.icon, value); }
        }

        /// <summary>
        /// The weather condition in words, e.g. "Light rain".
        /// </summary>
        public string Caption
        {
            get { return this.caption; }
            set { this.SetProperty(ref this.caption, value); }
        }

        public double Temperature
        {
            get { return this.temperature; }
            set { this.SetProperty(ref this.temperature, value); }
        }

        public string TempUnits
        {
            get { return this.tempUnits; }
            set { this.SetProperty(ref this.tempUnits, value); }
        }

        /// <summary>
        /// Raises the change of the temperature and its unit, so that bound views convert them
        /// again, e.g. after the user switched between Celsius and Fahrenheit.
        /// </summary>
        public void Rebind()
        {
            this.OnPropertyChanged("Temperature");
            this.OnPropertyChanged("TempUnits");
        }
    }
}
