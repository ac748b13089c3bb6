namespace SYNEMEX.Cache.Core.Models;

/// <summary>
/// Builds a cache key that starts with a tenant and an object id, followed by named components in
/// the order appended. Keys built for the same tenant and id share the prefix, so they can be
/// cleared together.
/// </summary>
public class CacheKeyBuilder
{
    private readonly List<string> _components = new();

    public CacheKeyBuilder(string tenantId, string id)
    {
        TenantId = tenantId;
        Id = id;
    }

    public string TenantId { get; }

    public string Id { get; }

    public CacheKeyBuilder AppendComponent(string name, string value)
    {
        _components.Add($"{name}={value}");
        return this;
    }

    public static string Prefix(string tenantId, string id) => $"{tenantId}:{id}".ToLowerInvariant();

    public string Build() => string.Join(":", new[] { Prefix(TenantId, Id) }.Concat(_components));
}
