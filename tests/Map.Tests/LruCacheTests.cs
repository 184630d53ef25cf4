/*
 * Checks LruCache eviction. With capacity 2, reading A makes B the least recently used, so adding
 * C evicts B; with capacity 0, an added entry is never found.
 */
using Map.Utils;
using Xunit;

namespace Map.Tests
{
    public class LruCacheTests
    {
        [Fact]
        public void ReadingAKeyKeepsItAndTheLeastRecentlyUsedIsEvicted()
        {
            var cache = new LruCache(2);
            cache.AddToCache("A", new byte[] { 1 });
            cache.AddToCache("B", new byte[] { 2 });
            Assert.Equal(new byte[] { 1 }, cache.GetFromCache("A"));
            cache.AddToCache("C", new byte[] { 3 });

            Assert.Null(cache.GetFromCache("B"));
            Assert.NotNull(cache.GetFromCache("A"));
            Assert.NotNull(cache.GetFromCache("C"));
        }

        [Fact]
        public void ZeroCapacityKeepsNothing()
        {
            // The add is accepted without throwing, but nothing is kept.
            var cache = new LruCache(0);
            cache.AddToCache("A", new byte[] { 1 });
            Assert.Null(cache.GetFromCache("A"));
        }
    }
}
