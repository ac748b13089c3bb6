/*
 * Stores form templates as Cosmos documents in one container, wrapping each template and its
 * permissions in a FormTemplateDocument whose id is the template id. Drafts and published copies
 * live under two fixed partition keys, so one id can have a draft and a published copy side by
 * side. Draft updates read the stored document first to keep its permissions, and return false
 * when it is absent. Publishing upserts into the published partition with the version raised by
 * one. Reads by id throw KeyNotFoundException when nothing is found, and the other interface
 * members throw NotSupportedException.
 */
using System.Net;
using Microsoft.Azure.Cosmos;
using Newtonsoft.Json;
using Synemex.Forms.Domain.Contracts;
using Synemex.Forms.Domain.Models;
using Synemex.Security.Core;

namespace Synemex.Forms.Epad.Cosmos;

/// <summary>
/// Form templates with full items, kept in the ePAD Cosmos container: drafts under the partition
/// key "form-template", published copies under "form-template-published", each document holding
/// the template and its permissions. Only the calls the ePAD template import and export make are
/// served.
/// </summary>
public class CosmosFormTemplatesDataService : IFormTemplatesDataService
{
    /// <summary>
    /// Each value is written to the document's pk field and passed again as the PartitionKey of
    /// every call on that document.
    /// </summary>
    private const string DraftPartitionKey = "form-template";
    private const string PublishedPartitionKey = "form-template-published";

    private readonly Container _container;

    public CosmosFormTemplatesDataService(EpadCosmosConfig cosmosConfig, CosmosClient client)
    {
        _container = client.GetDatabase(cosmosConfig.DatabaseName).GetContainer(cosmosConfig.ContainerName);
    }

    public async Task<FormTemplateWithFullItems> CreateWithFullItemsAsync(FormTemplateWithFullItems formTemplate)
    {
        // New drafts start with null permissions, and CreateItemAsync fails with a conflict when a
        // draft with this id already exists.
        await _container.CreateItemAsync(new FormTemplateDocument(formTemplate, DraftPartitionKey, null), new PartitionKey(DraftPartitionKey));
        return formTemplate;
    }

    public async Task<bool> UpdateWithFullItemsAsync(FormTemplateWithFullItems formTemplate)
    {
        var existing = await ReadAsync(formTemplate.Id.ToString(), DraftPartitionKey);
        if (existing == null)
        {
            return false;
        }

        // The stored permissions are carried into the replacement because the incoming template
        // does not hold them; a document built from the template alone would drop them.
        await _container.ReplaceItemAsync(new FormTemplateDocument(formTemplate, DraftPartitionKey, existing.Permissions), existing.Id, new PartitionKey(DraftPartitionKey));
        return true;
    }

    public async Task<bool> UpdatePermissionsAsync(Guid id, Permissions permissions)
    {
        var existing = await ReadAsync(id.ToString(), DraftPartitionKey);
        if (existing == null)
        {
            return false;
        }

        // Only the permissions change here, and the stored template is written back exactly as it
        // was read.
        existing.Permissions = permissions;
        await _container.ReplaceItemAsync(existing, existing.Id, new PartitionKey(DraftPartitionKey));
        return true;
    }

    /// <summary>
    /// Throws when the template does not exist, as callers expect of a read by id.
    /// </summary>
    public async Task<FormTemplateWithFullItems> GetByIdAsync(Guid id) =>
        (await ReadAsync(id.ToString(), DraftPartitionKey))?.Template ?? throw new KeyNotFoundException($"Form template {id} not found");

    public async Task<bool> PublishWithFullItemsAsync(FormTemplateWithFullItems templateToPublish, string systemUrl, string tenantId, string organisationHierarchy)
    {
        // The caller's template object is changed in place: its status, tenant and version are set
        // before it is stored.
        templateToPublish.Status = FormTemplateBase.Published;
        templateToPublish.TenantId = tenantId;
        var existing = await ReadAsync(templateToPublish.Id.ToString(), PublishedPartitionKey);
        // The version starts at 1 on the first publish and then rises by one from the previous
        // published copy; for example, a stored version of 3 gives 4.
        templateToPublish.Version = (existing?.Template.Version ?? 0) + 1;
        await _container.UpsertItemAsync(new FormTemplateDocument(templateToPublish, PublishedPartitionKey, existing?.Permissions), new PartitionKey(PublishedPartitionKey));
        return true;
    }

    public async Task<FormTemplateWithFullItems> GetPublishedByIdAsync(Guid id) =>
        (await ReadAsync(id.ToString(), PublishedPartitionKey))?.Template ?? throw new KeyNotFoundException($"Published form template {id} not found");

    /// <summary>
    /// Turns a Cosmos 404 into null so that callers can choose between returning false and
    /// throwing; any other Cosmos error propagates.
    /// </summary>
    private async Task<FormTemplateDocument> ReadAsync(string id, string partitionKey)
    {
        try
        {
            return (await _container.ReadItemAsync<FormTemplateDocument>(id, new PartitionKey(partitionKey))).Resource;
        }
        catch (CosmosException e) when (e.StatusCode == HttpStatusCode.NotFound)
        {
            return null;
        }
    }

    public Task<FormTemplate> CreateAsync(FormTemplate formTemplate) => throw new NotSupportedException();
    public Task<bool> UpdateAsync(FormTemplate formTemplate) => throw new NotSupportedException();
    public Task<FormTemplateWithPermissions> GetByIdWithPermissionsAsync(Guid id) => throw new NotSupportedException();
    public Task<IEnumerable<FormTemplate>> GetAllAsync() => throw new NotSupportedException();
    public Task<IEnumerable<FormTemplateWithPermissions>> GetAllWithPermissionsAsync(string userId, IEnumerable<string> permissions) => throw new NotSupportedException();
    public Task<IEnumerable<string>> GetAvailableTagsAsync() => throw new NotSupportedException();
    public Task<IEnumerable<FullItemModel>> GetAvailableReferencedItemsAsync(Guid formTemplateId) => throw new NotSupportedException();
    public Task<bool> DeleteAsync(Guid id, string deleter) => throw new NotSupportedException();
    public Task<Guid> CloneAsync(Guid formTemplateToCloneId, string? clonerId, Guid clonedId) => throw new NotSupportedException();
    public Task<List<FormTemplateWithFullItems>> GetByIdsAsync(List<Guid> ids) => throw new NotSupportedException();
    public Task<bool> PublishAsync(FormTemplate templateToPublish, string tenantId, string organisationHierarchy) => throw new NotSupportedException();
    public Task<List<FormTemplateWithFullItems>> GetPublishedByIdsAsync(List<Guid> ids) => throw new NotSupportedException();
    public Task<FormTemplateWithFullItems> GetPublishedByIdAsync(string id, string databaseName, string containerName) => throw new NotSupportedException();

    /// <summary>
    /// This is the shape stored in Cosmos and serialized by Newtonsoft; the parameterless
    /// constructor lets deserialization create it.
    /// </summary>
    public class FormTemplateDocument
    {
        public FormTemplateDocument()
        {
        }

        public FormTemplateDocument(FormTemplateWithFullItems template, string partitionKey, Permissions permissions)
        {
            Id = template.Id.ToString();
            PartitionKey = partitionKey;
            Template = template;
            Permissions = permissions;
        }

        /// <summary>
        /// Cosmos needs the lowercase id property, which holds the template id as a string, so a
        /// draft and its published copy share it in different partitions.
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("pk")]
        public string PartitionKey { get; set; }

        [JsonProperty("template")]
        public FormTemplateWithFullItems Template { get; set; }

        [JsonProperty("permissions")]
        public Permissions Permissions { get; set; }
    }
}
