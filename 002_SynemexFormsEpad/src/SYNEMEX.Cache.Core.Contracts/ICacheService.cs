using SYNEMEX.Cache.Core.Models;

namespace SYNEMEX.Cache.Core.Contracts;

/// <summary>
/// Caches values under keys built per tenant and object id, and clears every key of an object.
/// </summary>
public interface ICacheService
{
    Task<T> GetOrAddAsync<T>(CacheType cacheType, CacheKeyBuilder key, Func<Task<T>> factory, DateTimeOffset absoluteExpiration);

    Task<T> GetAsync<T>(CacheType cacheType, CacheKeyBuilder key);

    Task AddAsync<T>(CacheType cacheType, CacheKeyBuilder key, T value, DateTimeOffset absoluteExpiration);

    /// <summary>
    /// Removes every key built for this tenant and id, and tells other listeners that they changed.
    /// </summary>
    Task ClearCacheKeysAndRaiseEventAsync(string tenantId, string id);
}
