using Synemex.Etl.Data.Models;

namespace Synemex.Etl.Data.Services.Contracts;

/// <summary>
/// Gives the tenants a load runs over, registering in the warehouse those it does not know yet.
/// </summary>
public interface IInternalTenantHandler
{
    Task<List<InternalTenant>> HandleTenantsAsync(bool setup = true);
}
