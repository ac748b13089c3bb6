/*
 * Handles templates by id: get, create, update and delete, each write reporting success as a bool.
 * It also exports a template, imports from settings scoped by tenant and organisation hierarchy,
 * and lists metadata.
 */
using Synemex.Forms.Domain.Models;
using Synemex.Forms.Epad.Models;

namespace Synemex.Forms.Epad.Contracts
{
  public interface IEpadTemplateDataService
  {
    Task<EpadTemplate?> GetTemplateByIdAsync(string id);

    Task<bool> CreateTemplateAsync(EpadTemplate model);

    Task<bool> UpdateTemplateAsync(EpadTemplate model);

    Task<bool> DeleteTemplateAsync(string id);

    Task<ExportedEpadTemplate?> ExportTemplateAsync(string id);

    Task<ImportReturnResult> ImportTemplateAsync(ImportSettings settings, string tenantId, string organisationHierarchy);

    Task<IEnumerable<EpadTemplateMetadata>> GetAllMetadataAsync();
  }
}
