/*
 * Reads the warehouse's list of tenants and inserts or updates a single tenant by id and name.
 */
using Synemex.Etl.Data.Models;

namespace Synemex.Etl.Data.Services.Contracts;

/// <summary>
/// The warehouse's tenants.
/// </summary>
public interface IDatawarehouseDataService
{
    Task<List<Tenant>> GetTenantsAsync();
    Task<int> UpsertTenantAsync(Guid tenantId, string tenantName);
}
