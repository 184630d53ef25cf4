namespace Map.Utils
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// This class is used to log counted events such as the user searches (which are usually recorded with counters)
    /// </summary>
    class InstrumentationHelperForCountedEvents : Instrumentation
    {
        /// <summary>
        /// collection of counters that needs to tracked which is a pair of int and long.
        /// They hold the counter and timestamp values respectively.
        /// </summary>
        private static Dictionary<string, Pair<int, long>> eventCounters;

        /// <summary>
        /// Checks for the initialization of attributes.
        /// </summary>
        /// <returns>Whether the initialization is successful or not</returns>
        private static bool EnsureInitialization()
        {
            // Every counter method is a no-op, or returns false or null, while the logger is off.
            // The dictionary is created once and keeps its counters for the life of the process.
            // Nothing here locks, so concurrent callers share it unguarded.
            bool returnValue = false;

            if (Instrumentation.IsLoggerInitialized)
            {
                if (eventCounters == null)
                {
                    eventCounters = new Dictionary<string,Pair<int,long>>();
                    
                }

                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// Creates a counter with a key and an initial value.
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="initialCount">counter</param>
        private static void CreateCounter(string key, int initialCount)
        {
            // Assigning through the indexer overwrites any existing counter for the key.
            eventCounters[key] = new Pair<int, long>()
            {
                Item1 = initialCount,
                Item2 = DateTime.Now.Ticks,
            };
        }

        /// <summary>
        /// this creates a counter if it does not already exists
        /// </summary>
        /// <param name="key">key for the counter</param>
        public static void CreateNewCounter(string key)
        {
            // Deleting first and then creating means an existing counter is reset to 0 with a new
            // timestamp.
            if (EnsureInitialization() && string.IsNullOrEmpty(key) == false)
            {
                // reset the existing counter
                DeleteCounter(key);

                CreateCounter(key, initialCount: 0);
            }
        }

        /// <summary>
        /// This method is used to get if the given counter exists
        /// </summary>
        /// <param name="key">key to identify the counter</param>
        /// <returns>Whether the counter exists or not</returns>
        public static bool CounterExists(string key)
        {
            return EnsureInitialization() && string.IsNullOrEmpty(key) == false && eventCounters.ContainsKey(key);
        }

        /// <summary>
        /// increments the count for a given key and updates the timestamp. 
        /// This recreates the counter if it does not already exists.
        /// </summary>
        /// <param name="key">key</param>
        public static void IncrementCount(string key)
        {
            if (EnsureInitialization() && string.IsNullOrEmpty(key) == false)
            {
                // A missing key starts at 1. After CreateNewCounter, the first increment also
                // reaches 1, so either path makes IsFirstEvent true.
                if (eventCounters.ContainsKey(key))
                {
                    // Pair is a class, so changing it through the indexer updates the stored
                    // instance in place.
                    eventCounters[key].Item1 += 1;
                    eventCounters[key].Item2 = DateTime.Now.Ticks;
                }
                else
                {
                    CreateCounter(key, initialCount: 1);
                }
            }
        }

        /// <summary>
        /// Use this method the check if the current event is the first event.
        /// Following naming the logic of searches, the first search is a new query
        /// while the following count 1,2,3.. are called refinements.
        /// </summary>
        /// <param name="key">key for the event</param>
        /// <returns>Whether the current event is the first or the refinements count is 1.</returns>
        public static bool IsFirstEvent(string key)
        {
            // True only when the count is exactly 1. Example: CreateNewCounter (0), then
            // IncrementCount (1) gives true, which is the new query. A second increment (2) gives
            // false, which is the first refinement.
            return EnsureInitialization() && string.IsNullOrEmpty(key) == false && 
                    eventCounters.ContainsKey(key) && eventCounters[key].Item1 == 1;
        }

        /// <summary>
        /// Returns the (count and last updated timestamp) pair for the given key, if it exists.
        /// </summary>
        /// <param name="key">key for the counter</param>
        /// <returns>counter and timestamp pair as a tuple</returns>
        public static Tuple<int, long> GetLastCount(string key)
        {
            Tuple<int, long> returnValue = null;
            if (EnsureInitialization() && string.IsNullOrEmpty(key) == false && eventCounters.ContainsKey(key))
            {
                // Returns a copy; later increments do not change the returned tuple.
                returnValue = new Tuple<int, long>(eventCounters[key].Item1, eventCounters[key].Item2);                
            }

            return returnValue;
        }

        /// <summary>
        /// Deletes a particular counter.
        /// </summary>
        /// <param name="key">key for the counter</param>
        public static void DeleteCounter(string key)
        {
            if (EnsureInitialization() && string.IsNullOrEmpty(key) == false)
            {
                // Removing a missing key is harmless; Dictionary.Remove just returns false.
                eventCounters.Remove(key);
            }
        }

        #region helper class definitions

        /// <summary>
        /// pair is a local class for holding count(int) and timestamp(long) together
        /// </summary>
        /// <typeparam name="T1">int</typeparam>
        /// <typeparam name="T2">long</typeparam>
        private class Pair<T1, T2>
        {
            /// <summary>
            /// Gets or sets counter Item1
            /// </summary>
            public T1 Item1 { get; set; }

            /// <summary>
            /// Gets or sets Timestamp Item2
            /// </summary>
            public T2 Item2 { get; set; }
        }      

        #endregion
    }

    /// <summary>
    /// Make class a tool that can be easily stubbed out in testing
    /// </summary>
    class MapInstrumentationPropertyBag
    {
        /// <summary>
        /// Store the data
        /// </summary>
        private Microsoft.Bing.Platform.Logging.ClientDataContract.Objects.EventDataObject evt;

        /// <summary>
        /// Get the PropertyBag
        /// </summary>
        public Microsoft.Bing.Platform.Logging.ClientDataContract.Objects.EventDataObject PropertyBag
        {
            get { return evt; }
        }

        /// <summary>
        /// Create an empty bag
        /// </summary>
        internal MapInstrumentationPropertyBag()
        {
            evt = new Microsoft.Bing.Platform.Logging.ClientDataContract.Objects.EventDataObject();
        }

        /// <summary>
        /// Add a string value
        /// </summary>
        /// <param name="key">index</param>
        /// <param name="value">saving value</param>
        internal void AddString(string key, string value)
        {
            // Any exception from the underlying add is swallowed, and the value is silently left
            // out of the bag. The same applies to every Add method below.
            try
            { evt.AddString(key, value); }
            catch (Exception) { } // no-op
        }

        /// <summary>
        /// Add an int value
        /// </summary>
        /// <param name="key">index</param>
        /// <param name="value">saving value</param>
        internal void AddInt(string key, int value)
        {
            try
            { evt.AddValue(key, value); }
            catch (Exception) { } // no-op
        }

        /// <summary>
        /// Add a long value
        /// </summary>
        /// <param name="key">index</param>
        /// <param name="value">saving value</param>
        internal void AddLong(string key, long value)
        {
            try
            { evt.AddValue(key, value); }
            catch (Exception) { } // no-op
        }

        /// <summary>
        /// Add a double value
        /// </summary>
        /// <param name="key">index</param>
        /// <param name="value">saving value</param>
        internal void AddDouble(string key, double value)
        {
            try
            { evt.AddValue(key, value); }
            catch (Exception) { } // no-op
        }

        /// <summary>
        /// Add a float value
        /// </summary>
        /// <param name="key">index</param>
        /// <param name="value">saving value</param>
        internal void AddFloat(string key, float value)
        {
            try
            { evt.AddValue(key, value); }
            catch (Exception) { } // no-op
        }

        /// <summary>
        /// Add a short value
        /// </summary>
        /// <param name="key">index</param>
        /// <param name="value">saving value</param>
        internal void AddShort(string key, short value)
        {
            try
            { evt.AddValue(key, value); }
            catch (Exception) { } // no-op
        }
    }
}
