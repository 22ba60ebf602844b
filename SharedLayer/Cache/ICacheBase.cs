using System;
using System.Threading;
using System.Threading.Tasks;
using SharedLayer.Services;

namespace SharedLayer.Cache
{
    /// <summary>
    /// A cache entry: its key and how long it lasts.
    /// </summary>
    public interface ICacheEntity
    {
        string Key { get; }

        TimeSpan CacheDuration { get; }
    }

    /// <summary>
    /// Reads and writes one cache entry holding a T.
    /// </summary>
    public interface ICacheBase<T>
    {
        Task<T> GetAsync(IRedisService redis, CancellationToken cancellationToken = default);

        Task<bool> SetAsync(IRedisService redis, T value, CancellationToken cancellationToken = default);

        Task<T> GetOrUpdateAsync(IRedisService redis, Func<T> func, CancellationToken cancellationToken = default);
    }
}
