/*
 * Binds a cache entry's key and lifetime to a Redis service. Subclasses supply only BuildKey, and
 * each of GetAsync, SetAsync, GetOrUpdateAsync and Key calls it afresh, so the key reflects the
 * subclass's fields at call time.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using SharedLayer.Helpers;
using SharedLayer.Services;

namespace SharedLayer.Cache
{
	public abstract class CacheBase<T> : ICacheEntity, ICacheBase<T>
	{
		protected abstract string BuildKey(); // ogni classe deve definire il proprio Key

        public string Key => BuildKey();

        public TimeSpan CacheDuration { get; protected set; }

		protected CacheBase(TimeSpan cacheDuration)
		{
			CacheDuration = cacheDuration;
		}

		public async Task<T> GetAsync(IRedisService redis, CancellationToken cancellationToken = default)
		{
			string key = BuildKey();
			return await redis.GetAsync<T>(key, cancellationToken);
		}

		public async Task<bool> SetAsync(IRedisService redis, T value, CancellationToken cancellationToken = default)
		{
			string key = BuildKey();
			// The expiry is aligned to the next local-clock multiple of CacheDuration, plus 20% of
			// it: for 15 minutes at 10:07 that is 8 + 3 = 11 minutes.
			var duration = CacheExpiryCalculator.GetNextIntervalExpiry(CacheDuration);
			return await redis.SetAsync(key, value, duration, cancellationToken);
		}

		public async Task<T> GetOrUpdateAsync(IRedisService redis, Func<T> func, CancellationToken cancellationToken = default)
		{
			string key = BuildKey();
			var duration = CacheExpiryCalculator.GetNextIntervalExpiry(CacheDuration);
			return await redis.GetOrUpdateAsync<T>(key, func, duration, cancellationToken);
		}
	}
}
