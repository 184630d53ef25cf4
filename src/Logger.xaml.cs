/*
 * Stores debug log entries as category/message pairs in a static list and hands each one to the
 * registered listener, the Logger control, which prepends it to a text box on the UI thread. A
 * category filter decides which entries reach the listener. Applying a filter with recall replays
 * the stored entries that match it. The public LogData methods are marked Conditional DEBUG, so
 * calls to them are removed from non-debug builds.
 */
using Map.Utils;

using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Map
{
    public class LogData
    {
        [System.Diagnostics.Conditional("DEBUG")]
        public static void AddLogEventAddedListener(LogAdded caller)
        {
            // Callbacks are combined with +=, so every constructed Logger control receives each
            // entry.
            LogAddedEvent += caller;
        }

        public delegate void LogAdded(KeyValuePair<string, string> itemAdded);
        private static LogAdded LogAddedEvent;


        /// <summary>
        /// Entries are kept in insertion order and never removed, so any of them can be replayed
        /// later.
        /// </summary>
        protected static List<KeyValuePair<string, string>> data = new List<KeyValuePair<string, string>>();

        private LogData() { }

        [System.Diagnostics.Conditional("DEBUG")]
        public static void AddEvent(string category, string message)
        {
            KeyValuePair<string, string> add = new KeyValuePair<string, string>(category, message);
            data.Add(add);
            CallListener(add);
        }


        private static string filter = null;

        private static void CallListener(KeyValuePair<string, string> logEvent)
        {
            if (LogAddedEvent != null)
            {
                // A null filter passes everything; otherwise the category must match ignoring
                // case, so filter "gps" lets "GPS" through.
                if (filter == null || String.Compare(logEvent.Key, filter, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    LogAddedEvent(logEvent);
                }
            }
        }

        [System.Diagnostics.Conditional("DEBUG")]
        public static void ApplyFilter(string filterToApply = null, bool recall = false)
        {
            //null for no filtering

            filter = filterToApply;
            // The filter is stored before the replay, so CallListener checks each replayed entry
            // against the new filter.
            if (recall)
            {
                List<KeyValuePair<string, string>> filteredResults = GetFilteredData(filterToApply);
                int count = filteredResults.Count;

                for (int i = 0; i < count; i++)
                {
                    CallListener(filteredResults[i]);
                }


            }
        }

        private static List<KeyValuePair<string, string>> GetFilteredData(string filterToApply = null)
        {
            if (filterToApply == null)
            {
                return data;
            }

            // Replay selects by exact, case-sensitive equality into a new list; the unfiltered
            // case returns the stored list itself.
            return data.Where(item => item.Key == filterToApply).ToList();
        }

    }

    public sealed partial class Logger : UserControl
    {
        /// <summary>
        /// Listens for new log events (debug builds only, like the listener itself).
        /// </summary>
        public Logger()
        {
            this.InitializeComponent();
            LogData.AddLogEventAddedListener(OnLogAddedEvent);
        }

        private void OnLogAddedEvent(KeyValuePair<string, string> itemAdded)
        {

            if (itemAdded.Key == null || itemAdded.Value == null)
            {
                return;
            }

            global::Utils.Dispatcher.DispatchOnUIThread(() =>
            {
                // Each entry goes above the existing text, so a replay in stored order ends with
                // the latest entry at the top.
                LogTextbox.Text = itemAdded.Key + ": " + itemAdded.Value + Environment.NewLine + "*********************" + Environment.NewLine + LogTextbox.Text;
            });
        }

        private void ClearLog_Click(object sender, RoutedEventArgs e)
        {
            // Only the display is cleared; the stored entries come back on the next filter apply.
            LogTextbox.Text = "";
        }

        private void ApplyFilterButton_Click(object sender, RoutedEventArgs e)
        {
            // The box is emptied first because the replay re-adds every matching entry, which
            // would otherwise appear twice.
            LogTextbox.Text = "";

            string filter = FilterTextbox.Text.Trim();
            // Whitespace-only input becomes a null filter, which replays every entry.
            if (filter.Length > 0)
            {
                LogData.ApplyFilter(filter, true);
            }
            else
            {
                LogData.ApplyFilter(null, true);
            }
        }
    }
}
