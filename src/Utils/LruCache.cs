/*
 * Stores byte arrays by string key and evicts the least recently used key once more than
 * MaxEntries are held. The key list runs from oldest access at index 0 to newest at the end, and
 * both reads and writes move a key to the end.
 */
using System.Collections.Generic;

namespace Map.Utils
{
    public class LruCache
    {
        Dictionary<string, byte[]> cachedEntries = new Dictionary<string, byte[]>();
        List<string> lastAccessedCacheKeys = new List<string>();

        public LruCache(uint maxEntries)
        {
            this.MaxEntries = maxEntries;
        }

        public uint MaxEntries
        {
            get;
            private set;
        }

        public byte[] GetFromCache(string cacheKey)
        {
            byte[] cacheEntry = null;
            if (this.cachedEntries.TryGetValue(cacheKey, out cacheEntry))
            {
                this.lastAccessedCacheKeys.Remove(cacheKey);
                this.lastAccessedCacheKeys.Add(cacheKey);
            }
            return cacheEntry;
        }

        public void AddToCache(string cacheKey, byte[] data)
        {
            this.cachedEntries[cacheKey] = data;
            this.lastAccessedCacheKeys.Remove(cacheKey);
            this.lastAccessedCacheKeys.Add(cacheKey);

            // For example, with MaxEntries 2, adding a, b and c evicts a; with MaxEntries 0, each
            // add is evicted at once.
            if (lastAccessedCacheKeys.Count > MaxEntries)
            {
                this.cachedEntries.Remove(lastAccessedCacheKeys[0]);
                lastAccessedCacheKeys.RemoveAt(0);
            }
        }
    }
}
