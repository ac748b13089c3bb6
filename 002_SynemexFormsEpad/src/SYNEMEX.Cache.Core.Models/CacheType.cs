namespace SYNEMEX.Cache.Core.Models;

/// <summary>
/// Which cache an entry goes to: the standard (shared) cache or this process's memory.
/// </summary>
public enum CacheType
{
    Standard,
    InMemory
}
