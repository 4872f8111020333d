using System;
using System.Linq;
using System.Runtime.Caching;

namespace Utils
{
    /// <summary>
    /// Cache aplikace (pamet procesu); potomci si skladaji klice
    /// </summary>
    public class AppCache
    {
        private static readonly MemoryCache cache = MemoryCache.Default;
        private static readonly object nullValue = new object();

        /// <summary>
        /// Hodnota z cache, pri chybeni ziskana z acquire a ulozena s klouzavou expiraci
        /// </summary>
        public static T Get<T>(string key, TimeSpan expiration, Func<T> acquire)
        {
            return GetOrAdd(key, acquire, new CacheItemPolicy { SlidingExpiration = expiration });
        }

        /// <summary>
        /// Hodnota z cache, pri chybeni ziskana z acquire a ulozena na pevnou dobu
        /// </summary>
        protected static T GetWithAbsoluteExpiration<T>(string key, TimeSpan expiration, Func<T> acquire)
        {
            return GetOrAdd(key, acquire, new CacheItemPolicy { AbsoluteExpiration = DateTimeOffset.Now.Add(expiration) });
        }

        private static T GetOrAdd<T>(string key, Func<T> acquire, CacheItemPolicy policy)
        {
            object value = cache.Get(key);
            if (value == null)
            {
                T result = acquire();
                cache.Set(key, (object)result ?? nullValue, policy);
                return result;
            }
            return value == nullValue ? default(T) : (T)value;
        }

        /// <summary>
        /// Odstrani polozky, jejichz klic vyhovuje podmince
        /// </summary>
        protected static void ClearItems(Func<string, bool> keySelector)
        {
            foreach (string key in cache.Select(kv => kv.Key).Where(keySelector).ToList())
                cache.Remove(key);
        }
    }
}
