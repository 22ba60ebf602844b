using System;
using System.Threading;
using System.Threading.Tasks;

namespace SharedLayer.Services
{
    /// <summary>
    /// Key/value store behind the CacheBase entries: values are read and written by key, each
    /// written value lives for the given duration.
    /// </summary>
    public interface IRedisService
    {
        Task<T> GetAsync<T>(string key, CancellationToken cancellationToken = default);

        Task<bool> SetAsync<T>(string key, T value, TimeSpan duration, CancellationToken cancellationToken = default);

        /// <summary>
        /// Returns the stored value for the key; when there is none, stores and returns the value
        /// that func gives.
        /// </summary>
        Task<T> GetOrUpdateAsync<T>(string key, Func<T> func, TimeSpan duration, CancellationToken cancellationToken = default);
    }
}
