/*
 * Contract for storing form response content by name within a named container. It can delete an
 * entry and read one back as FormResponseWithMetadata, either by name and container or by full
 * URI. It can write from a raw stream or from a model, and it can raise a submitted event. The
 * model upsert and the event call also take a database name, tenant, organisation hierarchy and
 * default locale.
 */
using Synemex.Forms.Domain.Models;

namespace Synemex.Forms.Domain.Contracts
{
    public interface IFormResponseContentStorageService
    {
        Task<bool> DeleteAsync(string name, string containerName);
        Task<FormResponseWithMetadata> GetResponseSubmissionModelAsync(string name, string containerName);
        Task<FormResponseWithMetadata> GetResponseSubmissionModelUsingFullPathAsync(string fileUri);
        Task RaiseSubmittedEvent(
            string name, 
            FormResponseWithMetadata metadata, 
            string containerName, 
            string databaseName, 
            string text, 
            string tenantId,
            string organisationHierarchy, string defaultLocale);
        Task<bool> UpsertFromStreamAsync(string name, Stream stream, string containerName);
        Task<bool> UpsertResonseSubmissionModelAsync(
            string name, 
            FormResponseWithMetadata response, 
            string containerName, 
            string databaseName, 
            string tenantId,
            string organisationHierarchy,
            string defaultLocale);
    }
}
