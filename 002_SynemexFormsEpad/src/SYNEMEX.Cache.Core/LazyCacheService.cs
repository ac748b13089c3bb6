/*
 * Caches values in LazyCache and records the full keys stored through it under each key's
 * tenant-and-id prefix, so that ClearCacheKeysAndRaiseEventAsync can remove them together. Full
 * keys start with the cache type, so Standard and InMemory entries for the same builder are kept
 * apart.
 */
using System.Collections.Concurrent;
using LazyCache;
using Microsoft.Extensions.Logging;
using SYNEMEX.Cache.Core.Contracts;
using SYNEMEX.Cache.Core.Models;

namespace SYNEMEX.Cache.Core;

/// <summary>
/// The cache service over LazyCache's IAppCache (both cache types live in this process). Keys are
/// remembered under their tenant and id prefix so that ClearCacheKeysAndRaiseEventAsync can remove
/// them all.
/// </summary>
public class LazyCacheService : ICacheService
{
    private readonly IAppCache _cache;
    private readonly ILogger<LazyCacheService> _logger;
    /// <summary>
    /// Maps each prefix to its set of full keys; the byte values are unused placeholders that make
    /// the inner dictionary act as a concurrent set.
    /// </summary>
    private readonly ConcurrentDictionary<string, ConcurrentDictionary<string, byte>> _keysByPrefix = new();

    public LazyCacheService(IAppCache cache, ILogger<LazyCacheService> logger)
    {
        _cache = cache;
        _logger = logger;
    }

    public Task<T> GetOrAddAsync<T>(CacheType cacheType, CacheKeyBuilder key, Func<Task<T>> factory, DateTimeOffset absoluteExpiration)
    {
        return _cache.GetOrAddAsync(Track(cacheType, key), factory, absoluteExpiration);
    }

    public Task<T> GetAsync<T>(CacheType cacheType, CacheKeyBuilder key)
    {
        // Reads do not track the key, because nothing is stored by them.
        return _cache.GetAsync<T>(FullKey(cacheType, key));
    }

    public Task AddAsync<T>(CacheType cacheType, CacheKeyBuilder key, T value, DateTimeOffset absoluteExpiration)
    {
        _cache.Add(Track(cacheType, key), value, absoluteExpiration);
        return Task.CompletedTask;
    }

    public Task ClearCacheKeysAndRaiseEventAsync(string tenantId, string id)
    {
        var prefix = CacheKeyBuilder.Prefix(tenantId, id);
        // TryRemove takes the whole set at once, so keys tracked after this point go into a new
        // set and are not removed by this call.
        if (_keysByPrefix.TryRemove(prefix, out var keys))
        {
            foreach (var key in keys.Keys)
            {
                _cache.Remove(key);
            }
        }

        _logger.LogInformation("Cleared cache keys for {Prefix}", prefix);
        return Task.CompletedTask;
    }

    private string Track(CacheType cacheType, CacheKeyBuilder key)
    {
        var fullKey = FullKey(cacheType, key);
        _keysByPrefix.GetOrAdd(CacheKeyBuilder.Prefix(key.TenantId, key.Id), _ => new()).TryAdd(fullKey, 0);
        return fullKey;
    }

    /// <summary>
    /// For example, tenant "T1", id "A" and one component page=2 under Standard give
    /// "Standard:t1:a:page=2", since only the prefix is lowercased.
    /// </summary>
    private static string FullKey(CacheType cacheType, CacheKeyBuilder key) => $"{cacheType}:{key.Build()}";
}
