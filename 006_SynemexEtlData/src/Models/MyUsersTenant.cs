namespace Synemex.Etl.Data.Models;

/// <summary>
/// A row of myusers.Tenants: a tenant that has the showcase product.
/// </summary>
public class MyUsersTenant
{
    public Guid TenantId { get; set; }
    public string Name { get; set; }
}
