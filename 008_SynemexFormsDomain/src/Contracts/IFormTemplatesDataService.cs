/*
 * Contract for storing and retrieving form templates in three shapes: FormTemplate,
 * FormTemplateWithFullItems and FormTemplateWithPermissions. Besides create, update, get, delete
 * and clone, it publishes templates and reads published copies back. Published copies can be read
 * by Guid, or by string id with an explicit database and container. Listing with permissions
 * filters by a user id and a set of permission names.
 */
using Synemex.Forms.Domain.Models;
using Synemex.Security.Core;

namespace Synemex.Forms.Domain.Contracts
{
    public interface IFormTemplatesDataService
    {
        Task<FormTemplate> CreateAsync(FormTemplate formTemplate);
        Task<bool> UpdateAsync(FormTemplate formTemplate);
        Task<bool> UpdatePermissionsAsync(Guid id, Permissions permissions);
        Task<FormTemplateWithFullItems> CreateWithFullItemsAsync(FormTemplateWithFullItems formTemplate);
        Task<bool> UpdateWithFullItemsAsync(FormTemplateWithFullItems formTemplate);
        Task<FormTemplateWithFullItems> GetByIdAsync(Guid id);
        Task<FormTemplateWithPermissions> GetByIdWithPermissionsAsync(Guid id);
        Task<IEnumerable<FormTemplate>> GetAllAsync();
        Task<IEnumerable<FormTemplateWithPermissions>> GetAllWithPermissionsAsync(string userId, IEnumerable<string> permissions);
        Task<IEnumerable<string>> GetAvailableTagsAsync();
        Task<IEnumerable<FullItemModel>> GetAvailableReferencedItemsAsync(Guid formTemplateId);
        Task<bool> DeleteAsync(Guid id, string deleter);
        /// <summary>
        /// The caller supplies the new template's id as clonedId, and clonerId may be null.
        /// </summary>
        Task<Guid> CloneAsync(Guid formTemplateToCloneId, string? clonerId, Guid clonedId);
        Task<List<FormTemplateWithFullItems>> GetByIdsAsync(List<Guid> ids);
        Task<bool> PublishAsync(
            FormTemplate templateToPublish,
            string tenantId,
            string organisationHierarchy);
        /// <summary>
        /// Publishing with full items also takes a system URL, which the plain overload does not.
        /// </summary>
        Task<bool> PublishWithFullItemsAsync(
            FormTemplateWithFullItems templateToPublish,
            string systemUrl,
            string tenantId,
            string organisationHierarchy);
        Task<FormTemplateWithFullItems> GetPublishedByIdAsync(Guid id);
        Task<List<FormTemplateWithFullItems>> GetPublishedByIdsAsync(List<Guid> ids);
        /// <summary>
        /// Overload that takes a string id and names the database and container to read from.
        /// </summary>
        Task<FormTemplateWithFullItems> GetPublishedByIdAsync(
            string id,
            string databaseName,
            string containerName);
    }
}
