/*
 * Drives three combo boxes for hour, minute in ten-minute steps, and AM/PM, using a 0–23 hour list
 * instead when the model says the 24-hour format is in use. The constructor fills the lists and
 * selects the current time. SetTime maps a TimeSpan to list indices, rounding minutes up to the
 * next ten and carrying into the hour; GetTime parses the selections back into a TimeSpan.
 */
using System;
using DataTypes;
using Windows.UI.Xaml.Controls;
using System.Globalization;

namespace Map.Controls
{
    public sealed partial class TimePicker
    {
        private AppPageModel model;
        
        private int StartHour
        {
            get;
            set;
        }
        
        private int EndHour
        {
            get;
            set;
        }       
        
        public TimePicker()
        {
            InitializeComponent();
            
            model = App.Current.Model;
            // Defaults to the 12-hour range; PopulateData widens it to 0–23 for the 24-hour
            // format.
            StartHour = 1;
            EndHour = 12;
            PopulateData();
            SetCurrentTime();           
        }

        #region Public methods

        public void PopulateData()
        {
            if (model.IsIn24HoursZone)
            {
                StartHour = 0;
                EndHour = 23;
            }

            for (int i = StartHour; i <= EndHour; i++)
            {
                HourComboBox.Items.Add(i);
            }

            // Index i holds i × 10 minutes; the first item is the string "00" and the rest are
            // ints, which GetTime handles alike by parsing ToString().
            MinuteComboBox.Items.Add("00");
            for (int i = 10; i < 60; i += 10)
            {
                MinuteComboBox.Items.Add(i);
            }

            // AM is index 0 and PM index 1, the order SetTime and the carry logic rely on.
            AMPMComboBox.Items.Add(DateTimeFormatInfo.CurrentInfo.AMDesignator);
            AMPMComboBox.Items.Add(DateTimeFormatInfo.CurrentInfo.PMDesignator);

            HourComboBox.SelectedIndex = 0;
            MinuteComboBox.SelectedIndex = 0;
            AMPMComboBox.SelectedIndex = 0;
        }

        public void SetCurrentTime()
        {
            SetTime(System.DateTime.Now.TimeOfDay);
        }

        public void SetTime(TimeSpan timeSpan)
        {
            int hours = timeSpan.Hours;

            if (model.IsIn24HoursZone)
            {
                HourComboBox.SelectedIndex = hours;
            }
            else
            {
                // Hour 15 gives PM, hours 3, index 2 (item 3); hour 0 gives AM and index 11 (item
                // 12); hour 12 gives PM and index 11.
                AMPMComboBox.SelectedIndex = hours < 12 ? 0 : 1;
                hours = (hours > 12) ? hours - 12 : hours;
                HourComboBox.SelectedIndex = (hours == 0) ? 11 : hours - 1;
            }

            // Minutes 23 give tens 2 with remainder, so index 3 (30); 50 gives index 5; 51–59 fall
            // to the else branch and round to the next hour.
            int minutes = timeSpan.Minutes / 10;
            if (minutes < 5 || (minutes == 5 && timeSpan.Minutes % 10 == 0))
            {
                MinuteComboBox.SelectedIndex = (timeSpan.Minutes % 10 == 0) ? minutes : ++minutes;
            }
            else
            {
                MinuteComboBox.SelectedIndex = 0;
                
                if (model.IsIn24HoursZone)
                {
                    // 23:55 wraps to index 0, hour 0; the day itself is not tracked.
                    HourComboBox.SelectedIndex = (HourComboBox.SelectedIndex + 1) % 24;
                }
                else
                {
                    // Index 11 is 12 o'clock, so reaching it flips AM/PM: 11:55 AM becomes 12:00
                    // PM, while 12:55 PM moves to 1:00 PM.
                    HourComboBox.SelectedIndex = (HourComboBox.SelectedIndex + 1) % 12;
                    if (HourComboBox.SelectedIndex == 11)
                    {
                        AMPMComboBox.SelectedIndex = ((AMPMComboBox.SelectedIndex == 0) ? 1 : 0);
                    }
                }
            }
        }

        public TimeSpan GetTime()
        {
            int hours = int.Parse(HourComboBox.SelectedValue.ToString());

            if (!model.IsIn24HoursZone)
            {
                // 1 PM becomes 13 and 12 PM stays 12; 12 AM becomes 0.
                if (AMPMComboBox.SelectedValue.Equals(DateTimeFormatInfo.CurrentInfo.PMDesignator))
                {
                    if (hours < 12)
                    {
                        hours = hours + 12;
                    }
                }
                else
                {
                    if (hours == 12)
                    {
                        hours = 0;
                    }
                }
            }
            
            return new TimeSpan(hours, int.Parse(MinuteComboBox.SelectedValue.ToString()), 0);
        }

        #endregion        
    }
}
