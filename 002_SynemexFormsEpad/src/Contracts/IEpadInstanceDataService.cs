/*
 * Reads instances by id, writes them along with the acting user, tenant and organisation
 * hierarchy, deletes by name, and lists metadata, either all of it or only for given cohorts.
 */
using Synemex.Forms.Epad.Models;

namespace Synemex.Forms.Epad.Contracts
{
  public interface IEpadInstanceDataService
  {
    Task<EpadInstance?> GetInstanceByIdAsync(string id);

    Task<bool> CreateInstanceAsync(EpadInstance model, string userId, string tenantId, string organisationHierarchy);

    Task<bool> UpdateInstanceAsync(EpadInstance model, string userId, string tenantId, string organisationHierarchy);

    Task<bool> DeleteInstanceAsync(string name);

    Task<IEnumerable<EpadInstanceMetadata>> GetAllMetadataAsync();

    /// <summary>
    /// additionalInstanceIds defaults to null, so callers may pass only cohort ids; the
    /// repository's cohort lookup has the same shape.
    /// </summary>
    Task<IEnumerable<EpadInstanceMetadata>> GetAllMetadataByCohortIdAsync(List<string> cohortIds, List<string>? additionalInstanceIds = null);

    Task<bool> CreateInstanceSummaryAsync(EpadInstance model);
  }
}
