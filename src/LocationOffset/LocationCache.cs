namespace Map.LocationOffset
{
    /// <summary>
    /// Helper class provides caching mechnism to skip fetching same offset location twice
    /// </summary>
    class LocationCache
    {
        #region Fields

        /// <summary>
        /// Caching mechanism is to avoid computing the offset again for a location that is already
        /// cached
        /// </summary>
        private static readonly CacheEntry[] Cache = new CacheEntry[CACHE_SIZE];
        /// <summary>
        /// ActualLocation and OffsetLocation together define a lat/long delta that is reused for
        /// any nearby point.
        /// </summary>
        private class CacheEntry
        {
            public Location ActualLocation;
            public Location OffsetLocation;
            public double MaxTolerance;
            public double Accuracy;
        }
        /// <summary>
        /// At most 10 entries; the oldest slot is overwritten once the ring wraps.
        /// </summary>
        private const int CACHE_SIZE = 10;
        private static int latestLocationIndex = 0;
       #endregion

        #region Public Methods

        /// <summary>
        /// Function tries to get location that is in cache and if both conditions are met:
        /// 1. distance between provided location and cached location in meters is within the cached max tolerance
        /// 2. the requested offset in meters is >= accuracy of the cached entry
        /// </summary>
        /// <returns>the <see cref="Location">offset location</see> if found in cache, else the actual location</returns>
        public static Location GetCachedLocation(Location actualLocation, double requiredOffsetInMeters, out bool cacheHit, out double achievedOffsetInMeters)
        {

            // Entries are scanned in slot order, not by recency, so the first match wins, not the
            // nearest or newest.
            if (LocationConverters.IsValidLocation(actualLocation) && requiredOffsetInMeters >= 0)
            {
                foreach (var entry in Cache)
                {
                    if (entry == null)
                    {
                        continue;
                    }

                    double result = LocationConverters.LocationDistanceToMeters(entry.ActualLocation, actualLocation);
                    // An entry is only reused if it is at least as accurate as the caller asked,
                    // since a smaller Accuracy needs a larger required offset to pass.
                    if (result <= entry.MaxTolerance && requiredOffsetInMeters >= entry.Accuracy)
                    {
                        achievedOffsetInMeters = entry.Accuracy;
                        cacheHit = true;
                        // The cached delta is applied to the caller's point, not the cached one.
                        // Example: cached 10.000,20.000 maps to 10.001,20.002, so a query at
                        // 10.0001,20.0001 returns 10.0011,20.0021.
                        return LocationConverters.AddLocationOffset(actualLocation, LocationConverters.GetLocationOffset(entry.ActualLocation, entry.OffsetLocation));
                    }
                }
            }
            // On a miss the achieved offset is NaN, so test cacheHit rather than comparing this
            // value.
            achievedOffsetInMeters = double.NaN;
            cacheHit = false;

            return actualLocation;
        }
        
        /// <summary>
        /// Store mapping between location and its offset locaiton to cache
        /// </summary>
        public static void InsertLocationInCache(Location actualLocation, Location offsetLocation, double maxTolerance, double accuracy)
        {
            if (LocationConverters.IsValidLocation(actualLocation) &&
                LocationConverters.IsValidLocation(offsetLocation) &&
                maxTolerance>=0 && accuracy>=0)
            {
                Cache[latestLocationIndex] = new CacheEntry() { 
                    ActualLocation = actualLocation, OffsetLocation = offsetLocation,
                    MaxTolerance = maxTolerance, Accuracy = accuracy
                };
                // Advances the ring pointer only on a successful insert; invalid input leaves the
                // cache untouched.
                latestLocationIndex = (++latestLocationIndex) % CACHE_SIZE;
            }
        }
        #endregion

    }
}
