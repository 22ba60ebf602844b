using System;
using System.Collections.Concurrent;
using System.Linq;

namespace App.Services
{
    /// <summary>
    /// Client cache of server answers, kept in memory for the life of the app. Entries are named
    /// after the call that produced them ("GetCaptainUp", "GetCaptainUp|card", ...), so a call's
    /// entries can be dropped together. A disabled cache stores and returns nothing.
    /// </summary>
    public class CacheService
    {
        private static readonly ConcurrentDictionary<string, Tuple<DateTime, object>> entries = new ConcurrentDictionary<string, Tuple<DateTime, object>>();

        public bool Enabled { get; }

        public CacheService(bool enabled)
        {
            Enabled = enabled;
        }

        /// <summary>
        /// The cached value of key, or default when absent, expired or the cache is disabled.
        /// </summary>
        public T GetValue<T>(string key)
        {
            try
            {
                if (Enabled && key != null && entries.TryGetValue(key, out var entry))
                {
                    if (entry.Item1 > DateTime.Now && entry.Item2 is T value)
                        return value;
                    entries.TryRemove(key, out _);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return default;
        }

        public void SetValue<T>(string key, T value, TimeSpan duration)
        {
            try
            {
                if (Enabled && key != null)
                    entries[key] = Tuple.Create(DateTime.Now.Add(duration), (object)value);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Drops every entry whose name is one of names or starts with one of them followed by
        /// "|" (the same call with other arguments).
        /// </summary>
        public void ClearAllKey(string[] names)
        {
            try
            {
                if (names == null)
                    return;
                foreach (var key in entries.Keys.ToList())
                {
                    if (names.Any(name => name != null && (key == name || key.StartsWith(name + "|"))))
                        entries.TryRemove(key, out _);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
