/*
 * Keeps epad templates as JSON blobs in storage, each with a metadata record that holds its file
 * name, and reads them through a time-limited cache keyed by lowercased ID. Create writes the
 * metadata and then the blob. Update rewrites the metadata, evicts the cached copy and overwrites
 * the blob. Delete removes the metadata record and the cache entry. Export loads a template
 * through the cached read, strips identity and grading values, and embeds published form
 * templates. Import can first bring in the embedded form templates and their file resources, then
 * creates or updates the epad, collecting messages as it goes.
 */
using System.Text;
using System.Text.Json;
using AutoMapper;
using LazyCache;
using Synemex.Forms.Domain.Contracts;
using Synemex.Forms.Domain.Models;
using Synemex.Forms.Domain.Services;
using Synemex.Forms.Epad.Azure;
using Synemex.Forms.Epad.Contracts;
using Synemex.Forms.Epad.Models;
using Synemex.Security.Core;

using Microsoft.Extensions.Logging;

namespace Synemex.Forms.Epad;

/// <summary>
/// Data service for epad templates
/// </summary>
public class EpadTemplateDataService : IEpadTemplateDataService
{
    /// <summary>
    /// Blob store that holds each template's serialized JSON under the file name recorded in its
    /// metadata.
    /// </summary>
    private readonly IEpadStorageService _epadTemplateStorageService;
    private readonly ILogger _logger;
    private readonly AzureBlobConfiguration _config;
    /// <summary>
    /// Metadata store. A template can only be read if its record exists here, because reads look up
    /// the blob's file name from it first.
    /// </summary>
    private readonly IEpadMetadataRepository _epadMetadataService;
    private readonly IFormTemplatesDataService _formTemplateService;
    /// <summary>
    /// Holds deserialized templates under CreateEpadCacheKeyById keys. Update and delete evict
    /// entries so that later reads reload from storage.
    /// </summary>
    private readonly IAppCache _cache;
    private readonly IMapper _mapper;
    /// <summary>
    /// Created once per service instance and passed to every AuthoringResourceService built during
    /// an import.
    /// </summary>
    private readonly HttpClient _httpClient;

    /// <summary>
    /// Used only when reading templates back: it matches property names case-insensitively and
    /// accepts trailing commas. Create and update serialize with the default options.
    /// </summary>
    private readonly JsonSerializerOptions _jsonSerializerOptions = new() { PropertyNameCaseInsensitive = true, AllowTrailingCommas = true };

    /// <summary>
    /// Constructor for <see cref="EpadTemplateDataService"/>
    /// </summary>
    public EpadTemplateDataService(IEpadStorageService epadTemplateStorageService,
        ILogger<EpadTemplateDataService> logger,
        AzureBlobConfiguration config,
        IEpadMetadataRepository epadMetadataService,
        IFormTemplatesDataService formTemplateService,
        IAppCache cache,
        IMapper mapper)
    {
        _epadTemplateStorageService = epadTemplateStorageService;
        _logger = logger;
        _config = config;
        _epadMetadataService = epadMetadataService;
        _formTemplateService = formTemplateService;
        _cache = cache;
        _mapper = mapper;
        _httpClient = new HttpClient();
    }

    /// <summary>
    /// Gets a template by ID
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    /// <exception cref="Exception"></exception>
    public async Task<EpadTemplate?> GetTemplateByIdAsync(string id)
    {
        try
        {
            // Runs only when the cache has no entry for the key. It returns null when the metadata
            // record or the blob content is missing, and wraps any failure in a new Exception
            // carrying the ID and the original message, which the outer catch logs again.
            async Task<EpadTemplate?> EpadFactory()
            {
                try
                {
                    var epadTemplateMetadata = await _epadMetadataService.GetEpadTemplateByIdAsync(id);
                    if (epadTemplateMetadata == null)
                    {
                        return null;
                    }

                    // The blob is found through the file name stored in metadata, not rebuilt from
                    // the ID.
                    var content = await _epadTemplateStorageService.GetAsync(epadTemplateMetadata.FileName);
                    if (content == null)
                    {
                        return null;
                    }

                    return JsonSerializer.Deserialize<EpadTemplate>(content, _jsonSerializerOptions);
                }
                catch (Exception e)
                {
                    var message = $"Error getting epad with ID {id}: {e.Message}";
                    _logger.LogError(message);
                    throw new Exception(message);
                }
            }

            // The entry expires at an absolute time fixed when it is added. For example, an
            // EpadCacheMinutes of 30 means thirty minutes after the first load, however often it
            // is read in between.
            return await _cache.GetOrAddAsync(CreateEpadCacheKeyById(id), EpadFactory, DateTimeOffset.UtcNow.AddMinutes(_config.EpadCacheMinutes));
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error getting template ith ID {Id}", id);
            throw;
        }
    }

    /// <summary>
    /// Gets all epad metadata
    /// </summary>
    /// <returns></returns>
    /// <exception cref="Exception"></exception>
    public async Task<IEnumerable<EpadTemplateMetadata>> GetAllMetadataAsync()
    {
        try
        {
            return await _epadMetadataService.GetAllTemplateMetaDataAsync();
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error getting all epad metadata");
            throw;
        }
    }

    /// <summary>
    /// Creates a new epad
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>
    /// <exception cref="Exception"></exception>
    public async Task<bool> CreateTemplateAsync(EpadTemplate model)
    {
        try
        {
            // The file name is built from the ID, so ID "42" gives "template-42.json". Update
            // reuses whatever name the metadata already holds.
            var fileName = $"template-{model.Id}.json";
            // The metadata is written before the blob. If the upload after it throws, the
            // exception is logged and rethrown with the metadata record already stored.
            await _epadMetadataService.CreateTemplateMetadataAsync(new EpadTemplateMetadata
            {
                FileName = fileName,
                CreatedOn = DateTime.UtcNow,
                EditedOn = DateTime.UtcNow,
                Name = model.Name,
                Description = model.Description,
                Organisation = model.OrganisationName,
                Id = model.Id,
                TenantId = model.TenantId
            });

            // The return value is the storage service's success flag. Nothing is put in the cache
            // here; the first read fills it.
            return await _epadTemplateStorageService.UpsertAsync(fileName, new MemoryStream(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(model))));
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error creating epad");
            throw;
        }
    }

    /// <summary>
    /// Updates an existing epad
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>
    /// <exception cref="Exception"></exception>
    public async Task<bool> UpdateTemplateAsync(EpadTemplate model)
    {
        try
        {
            // When there is no metadata record, the method returns false without touching the
            // cache or the storage.
            var metadata = await _epadMetadataService.GetEpadTemplateByIdAsync(model.Id);
            if (metadata is null)
            {
                return false;
            }

            // Only these fields and EditedOn change. FileName, CreatedOn and TenantId keep their
            // stored values.
            metadata.Name = model.Name;
            metadata.Description = model.Description;
            metadata.Organisation = model.OrganisationName;
            metadata.EditedOn = DateTime.UtcNow;
            await _epadMetadataService.UpdateTemplateMetadataAsync(metadata);
            // The cache entry is dropped so the next GetTemplateByIdAsync deserializes the content
            // written below instead of serving the old object.
            _cache.Remove(CreateEpadCacheKeyById(model.Id));
            return await _epadTemplateStorageService.UpsertAsync(metadata.FileName, new MemoryStream(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(model))));
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error saving epad with id {ModelId}", model.Id);
            throw;
        }
    }

    /// <summary>
    /// Deletes an epad
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    /// <exception cref="Exception"></exception>
    public async Task<bool> DeleteTemplateAsync(string id)
    {
        try
        {
            // Once the metadata is gone, GetTemplateByIdAsync returns null for this ID, because
            // its lookup fails before the blob is read. The method returns true whenever no
            // exception is thrown.
            await _epadMetadataService.DeleteTemplateMetadataAsync(id);
            _cache.Remove(CreateEpadCacheKeyById(id));
            return true;
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error deleting epad with ID {Id}", id);
            throw;
        }
    }

    /// <inheritdoc />
    public async Task<ExportedEpadTemplate?> ExportTemplateAsync(string id)
    {
        try
        {
            // Goes through the cache, so an export can reflect content up to EpadCacheMinutes old.
            var template = await GetTemplateByIdAsync(id);
            if (template is null)
            {
                return null;
            }

            // The mapped copy has its ID, short code and tenant cleared, so an import of it takes
            // a fresh identity and the importing tenant.
            var exported = _mapper.Map<ExportedEpadTemplate>(template);
            exported.Id = null;
            exported.ShortCode = null;
            exported.TenantId = null;
            // Items sit at two levels, inside the tabs of a section and directly under the
            // section. Both are handled the same way below.
            foreach (var part in exported.Parts)
            {
                foreach (var section in part.Sections)
                {
                    foreach (var tab in section.Tabs)
                    {
                        foreach (var item in tab.Items)
                        {
                            // Embeds the published form template. A FormTemplateId that is not a
                            // valid GUID, or a failed lookup, is swallowed and leaves FormTemplate
                            // unset.
                            if (!string.IsNullOrEmpty(item.FormTemplateId))
                            {
                                try
                                {
                                    item.FormTemplate = await _formTemplateService.GetPublishedByIdAsync(new Guid(item.FormTemplateId));
                                }
                                catch { }
                            }

                            // Grading scheme values are cleared on every item, whether or not it
                            // references a form.
                            item.EvidenceGradingSchemeId = null;
                            item.EvidenceGradingSchemeValue = null;
                            item.EvidenceGradingSchemeNumericValue = null;
                        }
                    }

                    // Items placed directly on the section get the same form embedding and grading
                    // reset as tab items.
                    foreach (var item in section.Items)
                    {
                        if (!string.IsNullOrEmpty(item.FormTemplateId))
                        {
                            try
                            {
                                item.FormTemplate = await _formTemplateService.GetPublishedByIdAsync(new Guid(item.FormTemplateId));
                            }
                            catch { }
                        }

                        item.EvidenceGradingSchemeId = null;
                        item.EvidenceGradingSchemeValue = null;
                        item.EvidenceGradingSchemeNumericValue = null;
                    }
                }
            }

            return exported;
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error exporting epad with ID {Id}", id);
            throw;
        }
    }

    /// <inheritdoc />
    public async Task<ImportReturnResult> ImportTemplateAsync(ImportSettings settings, string tenantId, string organisationHierarchy)
    {
        try
        {
            // Messages collect the results of both the form step and the epad step and are
            // returned together. processedTemplates holds form IDs already handled anywhere in the
            // tree.
            var messages = new List<ImportReturnMessage>();
            var processedTemplates = new List<Guid>();

            var toImport = settings.Epad;

            if (settings.ImportForms)
            {
                // A resource service is built only when its URL is given. Resources are copied
                // only when both a source and a target service exist.
                var sourceResourceService = !string.IsNullOrEmpty(toImport.SourceResourceUrl) ? new AuthoringResourceService(toImport.SourceResourceUrl, _logger, _httpClient) : null;
                var targetResourceService = !string.IsNullOrEmpty(settings.TargetResourceUrl) ? new AuthoringResourceService(settings.TargetResourceUrl, _logger, _httpClient) : null;

                foreach (var part in toImport.Parts)
                {
                    foreach (var section in part.Sections)
                    {
                        foreach (var tab in section.Tabs)
                        {
                            foreach (var item in tab.Items)
                            {
                                // ProcessFormTemplate returns true on every path, so each distinct
                                // form ID is attempted once, even when that attempt recorded an
                                // error.
                                if (item.FormTemplate != null && !processedTemplates.Contains(item.FormTemplate.Id))
                                {
                                    var updated = await ProcessFormTemplate(item.FormTemplate, settings.FormUserId, settings.SystemUrl, settings.Permissions, sourceResourceService, targetResourceService, settings.OverwriteForms, messages, tenantId, organisationHierarchy);
                                    if (updated)
                                    {
                                        processedTemplates.Add(item.FormTemplate.Id);
                                    }
                                }
                            }
                        }

                        foreach (var item in section.Items)
                        {
                            if (item.FormTemplate != null && !processedTemplates.Contains(item.FormTemplate.Id))
                            {
                                var updated = await ProcessFormTemplate(item.FormTemplate, settings.FormUserId, settings.SystemUrl, settings.Permissions, sourceResourceService, targetResourceService, settings.OverwriteForms, messages, tenantId, organisationHierarchy);
                                if (updated)
                                {
                                    processedTemplates.Add(item.FormTemplate.Id);
                                }
                            }
                        }
                    }
                }
                // The count is the number of distinct form IDs attempted, including those skipped
                // or failed. The verb depends only on OverwriteForms.
                messages.Add(new ImportReturnMessage { MessageType = "Information", Message = $"Successfully {(settings.OverwriteForms ? "updated" : "created")} {processedTemplates.Count} form templates." });
            }

            if (string.IsNullOrEmpty(settings.ExistingId)) // Create new, don't try to get and update
            {
                // A new GUID and the caller's tenant replace any identity carried in the import.
                // CreateTemplateAsync then derives the blob file name from the new ID.
                var epad = _mapper.Map<EpadTemplate>(toImport);
                epad.Id = Guid.NewGuid().ToString();
                epad.TenantId = tenantId;

                if (await CreateTemplateAsync(epad))
                {
                    messages.Add(new ImportReturnMessage { MessageType = "Information", Message = "Successfully imported template." });
                }
                else
                {
                    messages.Add(new ImportReturnMessage { MessageType = "Error", Message = "Error importing template." });
                }
            }
            else
            {
                // The existing template is read through the cache. Mapping the import onto this
                // object keeps any members the mapping does not set, and the ID and tenant are
                // then forced back.
                var epad = await GetTemplateByIdAsync(settings.ExistingId);
                if (epad != null)
                {
                    epad = _mapper.Map(toImport, epad);
                    epad.Id = settings.ExistingId;
                    epad.TenantId = tenantId;

                    // UpdateTemplateAsync evicts the cache entry and rewrites both the metadata
                    // and the blob under the existing file name.
                    await UpdateTemplateAsync(epad);
                    messages.Add(new ImportReturnMessage { MessageType = "Information", Message = "Successfully updated template." });
                }
                else
                {
                    messages.Add(new ImportReturnMessage { MessageType = "Error", Message = $"Cannot find template with ID: {settings.ExistingId}." });
                }
            }

            return new ImportReturnResult() { Messages = messages };
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error importing epad");
            throw;
        }
    }

    /// <inheritdoc />
    public async Task<bool> ProcessFormTemplate(FormTemplateWithFullItems formTemplate, string userId, string systemUrl, Permissions? permissions, AuthoringResourceService? sourceResourceService, AuthoringResourceService? targetResourceService, bool overwrite, List<ImportReturnMessage> messages, string tenantId,
        string organisationHierarchy)
    {
        // Name is a collection of localized values. An empty one is reported and skipped; a null
        // one throws here, outside the try, and the exception reaches ImportTemplateAsync's catch.
        if (!formTemplate.Name.Any())
        {
            messages.Add(new ImportReturnMessage { MessageType = "Error", Message = $"form template with ID {formTemplate.Id} has no name and will not be imported." });
        }
        else
        {
            try
            {
                // If this lookup throws, the outer catch treats the form as new and creates it. If
                // it returns null, neither branch below runs and no message is added.
                var existingTemplate = await _formTemplateService.GetByIdAsync(formTemplate.Id);
                if (existingTemplate != null && !overwrite)
                {
                    messages.Add(new ImportReturnMessage { MessageType = "Information", Message = $"form template {formTemplate.Name?.Select(n => n.Value).FirstOrDefault()} already exists and is not set to be updated." });
                }
                else if (existingTemplate != null && overwrite)
                {
                    try
                    {
                        // The original creator and creation date are kept, while the importing
                        // user and the current time are stamped as updater and publisher.
                        formTemplate.CreatedBy = existingTemplate.CreatedBy;
                        formTemplate.UpdatedBy = userId;
                        formTemplate.PublishedBy = userId;
                        formTemplate.DateCreated = existingTemplate.DateCreated;
                        formTemplate.DateUpdated = DateTime.UtcNow;
                        formTemplate.DatePublished = DateTime.UtcNow;

                        // Resources are copied before saving, so the rewritten resource
                        // identifiers are stored with the form.
                        if (sourceResourceService != null && targetResourceService != null)
                        {
                            await ProcessFormTemplateResources(formTemplate, sourceResourceService, targetResourceService, messages);
                        }

                        // The form is updated first and then published. A failure in either step
                        // becomes one error message and does not stop the epad import.
                        await _formTemplateService.UpdateWithFullItemsAsync(formTemplate);
                        await _formTemplateService.PublishWithFullItemsAsync(formTemplate, systemUrl, tenantId, organisationHierarchy);
                        messages.Add(new ImportReturnMessage { MessageType = "Information", Message = $"Updated form template {formTemplate.Name?.Select(n => n.Value).FirstOrDefault()}." });
                    }
                    catch
                    {
                        messages.Add(new ImportReturnMessage { MessageType = "Error", Message = $"Issue updating form template {formTemplate.Name?.Select(n => n.Value).FirstOrDefault()}." });
                    }
                }
            }
            catch
            {
                try
                {
                    // Create path: the importing user becomes creator, updater and publisher, with
                    // all timestamps set to now.
                    formTemplate.CreatedBy = userId;
                    formTemplate.UpdatedBy = userId;
                    formTemplate.PublishedBy = userId;
                    formTemplate.DateCreated = DateTime.UtcNow;
                    formTemplate.DateUpdated = DateTime.UtcNow;
                    formTemplate.DatePublished = DateTime.UtcNow;

                    if (sourceResourceService != null && targetResourceService != null)
                    {
                        await ProcessFormTemplateResources(formTemplate, sourceResourceService, targetResourceService, messages);
                    }

                    await _formTemplateService.CreateWithFullItemsAsync(formTemplate);
                    await _formTemplateService.PublishWithFullItemsAsync(formTemplate, systemUrl, tenantId, organisationHierarchy);

                    // Without supplied permissions, the creator alone gets read, write and delete,
                    // and the deny list is empty. Permissions are set only on the create path.
                    permissions ??= new Permissions()
                    {
                        Read = new List<string>() { formTemplate.CreatedBy },
                        Write = new List<string>() { formTemplate.CreatedBy },
                        Delete = new List<string>() { formTemplate.CreatedBy },
                        Deny = new List<string>()
                    };
                    await _formTemplateService.UpdatePermissionsAsync(formTemplate.Id, permissions);

                    messages.Add(new ImportReturnMessage { MessageType = "Information", Message = $"Created form template {formTemplate.Name?.Select(n => n.Value).FirstOrDefault()}." });
                }
                catch
                {
                    messages.Add(new ImportReturnMessage { MessageType = "Error", Message = $"Issue creating form template {formTemplate.Name?.Select(n => n.Value).FirstOrDefault()}." });
                }
            }
        }

        // Always true, so the caller's de-duplication does not depend on whether the form was
        // saved.
        return true;
    }

    /// <inheritdoc />
    public async Task ProcessFormTemplateResources(FormTemplateWithFullItems formTemplate, AuthoringResourceService? sourceResourceService, AuthoringResourceService? targetResourceService, List<ImportReturnMessage> messages)
    {
        // Only items directly in sections are scanned. The query is lazy: during the foreach, each
        // resource is checked against the target by blocking on .Result, and only those with no
        // target metadata are kept for copying.
        var linkedResources = formTemplate.Sections
            .SelectMany(section => section.Items)
            .Where(item => item.Resources != null)
            .SelectMany(item => item.Resources!)
            .Where(resource => targetResourceService.GetResourceMetadataById(resource.ResourceIdentifier).Result == null);

        foreach (var resource in linkedResources)
        {
            try
            {
                // Copies the metadata and content from the source, creates the resource in the
                // target, and repoints the form's reference to the new ID. A failure records an
                // error for this resource and moves on to the next one.
                var resourceMetaData = await sourceResourceService.GetResourceMetadataById(resource.ResourceIdentifier);
                var resourceStream = await sourceResourceService.GetResourceStreamByIdAsync(resource.ResourceIdentifier);
                var newResource = await targetResourceService.CreateStreamedResource(resourceStream, resourceMetaData.Name, resourceMetaData.ContentType);
                resource.ResourceIdentifier = newResource.Id;
            }
            catch
            {
                messages.Add(new ImportReturnMessage { MessageType = "Error", Message = $"Issue creating file resource {resource.Name?.Select(n => n.Value).FirstOrDefault()} for template {formTemplate.Name?.Select(n => n.Value).FirstOrDefault()}." });
            }
        }
    }

    /// <summary>
    /// Lowercased, so IDs "ABC" and "abc" both map to "epad-id-abc" and share one cache entry.
    /// </summary>
    private static string CreateEpadCacheKeyById(string id) => $"epad-id-{id}".ToLower();
}
