using Synemex.Etl.Data.Models;

namespace Synemex.Etl.Data.Services.Contracts;

/// <summary>
/// The warehouse's own tables: tenants, the run log, and clearing and reseeding the loaded data.
/// </summary>
public interface IDatawarehouseDataService
{
    Task<List<Tenant>> GetTenantsAsync();
    Task<int> UpsertTenantAsync(Guid tenantId, string tenantName);
    void ReseedTables();
    void ClearData();
    void ClearDataSimple();
    void ReseedTablesSimple();
    Task<DateTimeOffset> LogTenantStarted(Guid tenantId);
    Task LogTenantFinished(Guid tenantId, DateTimeOffset startTime, bool successful);
    Task UpdateLastRun(Guid tenantId, DateTimeOffset lastRun);
}
