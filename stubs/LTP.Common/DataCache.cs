// Stand-in for LTP.Common.DataCache, outside code that cannot be had here: a process-wide cache
// of the BLL's models, written from its callers (GetModelByCache).
using System;
using System.Collections.Generic;

namespace LTP.Common
{
    public static class DataCache
    {
        private static readonly Dictionary<string, KeyValuePair<object, DateTime>> cache =
            new Dictionary<string, KeyValuePair<object, DateTime>>();

        /// <summary>The cached object, or null when the key is absent or expired.</summary>
        public static object GetCache(string CacheKey)
        {
            lock (cache)
            {
                KeyValuePair<object, DateTime> entry;
                if (!cache.TryGetValue(CacheKey, out entry))
                {
                    return null;
                }
                if (entry.Value <= DateTime.Now)
                {
                    cache.Remove(CacheKey);
                    return null;
                }
                return entry.Key;
            }
        }

        /// <summary>Keeps the object until absoluteExpiration; slidingExpiration is not used by the callers (always Zero).</summary>
        public static void SetCache(string CacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
        {
            lock (cache)
            {
                cache[CacheKey] = new KeyValuePair<object, DateTime>(objObject, absoluteExpiration);
            }
        }
    }
}
