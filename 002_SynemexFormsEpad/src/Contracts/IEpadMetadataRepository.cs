/*
 * Persists metadata for templates and instances, plus instance summaries, through separate create,
 * update, delete and lookup calls. Instance listings can be narrowed to cohorts, and summary names
 * can be fetched for a batch of ids.
 */
using Synemex.Forms.Epad.Models;

namespace Synemex.Forms.Epad.Contracts
{
  public interface IEpadMetadataRepository
  {
    Task CreateTemplateMetadataAsync(EpadTemplateMetadata metadata);

    Task UpdateTemplateMetadataAsync(EpadTemplateMetadata metadata);

    Task DeleteTemplateMetadataAsync(string id);

    Task<EpadTemplateMetadata?> GetEpadTemplateByIdAsync(string id);

    Task<IEnumerable<EpadTemplateMetadata>> GetAllTemplateMetaDataAsync();

    Task CreateInstanceMetadataAsync(EpadInstanceMetadata metadata);

    Task UpdateInstanceMetadataAsync(EpadInstanceMetadata metadata);

    Task DeleteInstanceMetadataAsync(string id);

    /// <summary>
    /// One call covers both creating and updating a summary, whereas templates and instances use
    /// separate create and update methods.
    /// </summary>
    Task CreateOrUpdateInstanceSummaryAsync(EpadInstanceSummary summary);

    Task DeleteInstanceSummaryAsync(string id);

    Task<EpadInstanceMetadata?> GetEpadInstanceByIdAsync(string id);

    Task<IEnumerable<EpadInstanceMetadata>> GetAllInstanceMetaDataAsync();

    Task<IEnumerable<EpadInstanceMetadata>> GetAllInstanceMetaDataByCohortAsync(List<string> cohortIds, List<string>? additionalInstanceIds = null);

    /// <summary>
    /// Takes a list of ids and returns a two-level dictionary of strings; the contract does not fix
    /// what either key level holds.
    /// </summary>
    Task<Dictionary<string, Dictionary<string, string>>> GetSummaryNamesAsync(List<string> ids);
  }
}
