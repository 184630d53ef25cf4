/*
 * Fills a combo box with thirty consecutive dates beginning now, labels the first with a localized
 * today string and the others with weekday plus the culture's short date, and exposes the chosen
 * date. The constructor loads the XAML before populating, since PopulateDates needs DateComboBox
 * to exist; SelectedDate then reads the value resolved through SelectedValuePath.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Map.Common;

namespace Map.Controls
{
    public sealed partial class DatePicker : UserControl
    {
        /// <summary>
        /// Counts today too, so the loop adds 29 more days.
        /// </summary>
        private const int days = 30;

        public DateTime SelectedDate
        {
            get { return (DateTime)DateComboBox.SelectedValue; }
        }

        public DatePicker()
        {            
            this.InitializeComponent();
            PopulateDates();
        }

        public void PopulateDates()
        {
            var transitDates = new System.Collections.ObjectModel.ObservableCollection<TransitDate>();

            var baseDate = DateTime.Now;
            transitDates.Add(new TransitDate(baseDate, ResourceManager.Instance.TransitToday));

            for (int i = 1; i < days; i++)
            {
                transitDates.Add(new TransitDate(baseDate.AddDays(i), baseDate.AddDays(i).ToString("dddd, " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern)));
            }

            DateComboBox.ItemsSource = transitDates;
            
            // Items show DisplayName while SelectedValue yields Date, which SelectedDate casts.
            DateComboBox.DisplayMemberPath = "DisplayName";
            DateComboBox.SelectedValuePath = "Date";            

            // Selects today by default.
            DateComboBox.SelectedIndex = 0;
        }    

        public class TransitDate
        {
            public DateTime Date { get; set; }
            public string DisplayName { get; set; }

            public TransitDate(DateTime date, string displayName)
            {
                Date = date;
                DisplayName = displayName;
            }

            public string AutomationName
            {
                get{ return DisplayName;}
            } 
        }   
    }
}
