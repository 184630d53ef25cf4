using System;
using System.Collections.Generic;

namespace Map
{
    /// <summary>
    /// This class is used to coordinate the display of a progress bar for async requests
    /// </summary>
    public class QueryManager
    {
        #region Fields
        /// <summary>
        /// This date is used to generate ticks
        /// </summary>
        private static readonly DateTime ref2010 = new DateTime(2010, 1, 1);

        /// <summary>
        /// Minimum interval between two queries of the same kind: 100ms
        /// </summary>
        private static readonly long MIN_DELTA_MILLISECONDS = 100;

        /// <summary>
        /// This dectionary contains all the query types in process and their start time
        /// Remove the type from the dictionary if the response is received
        /// </summary>
        private static Dictionary<QueryKind, long> prevQueryState = new Dictionary<QueryKind, long>();

        /// <summary>
        /// Guards the static dictionary, since sends and responses may arrive on different threads.
        /// </summary>
        private static object myLock = new object();
        #endregion

        #region Methods
        /// <summary>
        /// Returns a millisecond timestamp, counted from the reference date, which serves as the
        /// key for NotifyResponseReceived, or -1 when a query of the same kind was sent less than
        /// 100 ms ago. On -1 the caller has no key to match, and the progress bar stays on for the
        /// pending query of that kind.
        /// </summary>
        public static long NotifySendQuery(QueryKind mode)
        {
            lock (myLock)
            {
                App.Current.Model.ShowProgressBar = true;
                if (prevQueryState.ContainsKey(mode))
                {
                    long prevTicksMilliSeconds = prevQueryState[mode];
                    long currentMilliSecond = (long)(DateTime.Now - QueryManager.ref2010).TotalMilliseconds;

                    // similar request for the same query type was sent recently. This calls covers it
                    if (currentMilliSecond - prevTicksMilliSeconds < MIN_DELTA_MILLISECONDS)
                    {
                        App.Current.Model.ShowProgressBar = true;
                        return -1;
                    }
                    else
                    {
                        // A later send replaces the stored key, so a response that arrives for the
                        // earlier send no longer matches and returns false.
                        prevQueryState[mode] = currentMilliSecond;
                        return currentMilliSecond;
                    }
                }
                else
                {
                    long currentTicksMilliSecond = (long)(DateTime.Now - QueryManager.ref2010).TotalMilliseconds;
                    prevQueryState.Add(mode, currentTicksMilliSecond);
                    return currentTicksMilliSecond;
                }
            }            
        }

        /// <summary>
        /// Called when the response is received for the query sent. It has to be called for any query send
        /// otherwise progress bar will not stop.
        /// </summary>
        /// <param name="mode">Query kind</param>
        /// <param name="key">Timestamp returned from the NotifySendQuery function</param>
        /// <returns>true if the response was processed, false otherwise.</returns>
        public static bool NotifyResponseReceived(QueryKind mode, long key)
        {
            lock (myLock)
            {
                // The progress bar is hidden on any response, even a stale one, and even while
                // another kind of query is still pending.
                App.Current.Model.ShowProgressBar = false;
                if (prevQueryState.ContainsKey(mode) && key == prevQueryState[mode])
                {
                    prevQueryState.Remove(mode);
                    return true;
                }
                else
                    return false;
            }
        }
        #endregion
    }
}
