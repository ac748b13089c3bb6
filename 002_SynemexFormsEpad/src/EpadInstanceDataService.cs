/*
 * Keeps ePAD instances in two stores: a metadata repository, which holds a per-instance record and
 * a flattened summary, and a storage service, which holds one JSON file per instance under the
 * record's FileName. Reads go through the cache: the factory loads the metadata first, then loads
 * the file it names and deserialises it. Create and update write the metadata and summary first,
 * then upsert the JSON. Only after a successful upsert do they raise an EpadInstanceEvent, and
 * update also clears the instance's cache keys. Create builds the instance from its template and
 * then overlays the caller's fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.Extensions.Logging;
using SYNEMEX.Cache.Core.Contracts;
using SYNEMEX.Cache.Core.Models;
using Synemex.Events.Core.Epad;
using Synemex.Events.Raise.Contracts;
using Synemex.Forms.Domain;
using Synemex.Forms.Epad.Azure;
using Synemex.Forms.Epad.Contracts;
using Synemex.Forms.Epad.Helpers;
using Synemex.Forms.Epad.Models;
using Synemex.Security.Core;

namespace Synemex.Forms.Epad
{
    public class EpadInstanceDataService : IEpadInstanceDataService
    {
        private readonly IEpadStorageService _epadTemplateStorageService;
        private readonly ILogger _logger;
        private readonly AzureBlobConfiguration _config;
        private readonly IEpadMetadataRepository _epadMetadataService;
        private readonly IEpadTemplateDataService _epadTemplateDataService;
        private readonly ICacheService _cacheService;
        private readonly IRequestContext _requestContext;
        private readonly IMapper _mapper;
        private readonly IRaiseChange<EpadInstanceEvent> _epadInstanceEventRaiser;

        /// <summary>
        /// Used when deserialising stored or serialised JSON: property-name case is ignored and
        /// trailing commas are accepted, and the constructor adds RelaxedDateJsonConverter for
        /// dates; the Serialize calls below use the default options instead.
        /// </summary>
        private readonly JsonSerializerOptions _jsonSerializerOptions = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            AllowTrailingCommas = true
        };

        public EpadInstanceDataService(IEpadStorageService epadTemplateStorageService,
            ILogger<EpadInstanceDataService> logger,
            AzureBlobConfiguration config,
            IEpadMetadataRepository epadMetadataService,
            IEpadTemplateDataService epadTemplateDataService,
            ICacheService cacheService,
            IRequestContext requestContext,
            IMapper mapper,
            IRaiseChange<EpadInstanceEvent> epadInstanceEventRaiser)
        {
            _epadTemplateStorageService = epadTemplateStorageService;
            _logger = logger;
            _config = config;
            _epadMetadataService = epadMetadataService;
            _epadTemplateDataService = epadTemplateDataService;
            _cacheService = cacheService;
            _requestContext = requestContext;
            _mapper = mapper;
            _epadInstanceEventRaiser = epadInstanceEventRaiser;
            
            // The converter must be added here, before any call uses the options, because
            // System.Text.Json locks an options instance after its first use and later changes
            // throw.
            _jsonSerializerOptions.Converters.Add(new RelaxedDateJsonConverter());
        }

        public async Task<EpadInstance> GetInstanceByIdAsync(string id)
        {
            try
            {
                // The key starts with the tenant and the instance id, so the same id in two
                // tenants maps to separate cache entries; UpdateInstanceAsync and
                // DeleteInstanceAsync pass these same two values when clearing keys.
                var cacheKey = new CacheKeyBuilder(_requestContext.TenantId, id)
                    .AppendComponent(nameof(EpadInstanceDataService), "instance");

                // The lambda produces the value stored under the key; its expiry is absolute, so
                // with EpadCacheMinutes = 30 the entry lapses 30 minutes after this call, however
                // often it is read.
                var item = await _cacheService.GetOrAddAsync(CacheType.Standard, cacheKey,
                    async () =>
                    {
                        try
                        {
                            // The metadata record is what links an id to its JSON file; when there
                            // is no record or no file, the lambda returns null instead of
                            // throwing.
                            var metadata = await _epadMetadataService.GetEpadInstanceByIdAsync(id);
                            if (metadata == null)
                            {
                                return null;
                            }

                            var file = await _epadTemplateStorageService.GetAsync(metadata.FileName);

                            return file == null ? null : JsonSerializer.Deserialize<EpadInstance>(file, _jsonSerializerOptions);
                        }
                        catch (Exception ex)
                        {
                            // The error is logged here and rethrown, so the outer catch logs the
                            // same failure a second time with its own message.
                            _logger.LogError(ex, $"Error getting epad instance with ID {id}: {ex.Message}");
                            throw;
                        }
                    }, absoluteExpiration: DateTimeOffset.UtcNow.AddMinutes(_config.EpadCacheMinutes));
                return item.DeepCopyByExpressionTree();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error getting instance with cohort ID {id}");
                throw;
            }
        }

        /// <summary>
        /// Unlike the cohort query below, this call bypasses the cache and reads the repository on
        /// every call.
        /// </summary>
        public async Task<IEnumerable<EpadInstanceMetadata>> GetAllMetadataAsync()
        {
            try
            {
                var instanceMetadataForCohort = await _epadMetadataService.GetAllInstanceMetaDataAsync();
                return instanceMetadataForCohort;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error getting all epad metadata");
                throw;
            }
        }

        public async Task<IEnumerable<EpadInstanceMetadata>> GetAllMetadataByCohortIdAsync(List<string> cohortIds,
            List<string> additionalInstanceIds = null)
        {
            try
            { 
                // The key includes the user, role, cohort ids and extra ids in the order given, so
                // ["c1","c2"] and ["c2","c1"] are cached separately; cohortIds must be non-null
                // here because string.Join throws on a null list, while a null
                // additionalInstanceIds becomes an empty string.
                var cacheKey = new CacheKeyBuilder(_requestContext.TenantId, _requestContext.UserId)
                .AppendComponent("roleId", _requestContext.RoleId)
                .AppendComponent(nameof(EpadInstanceDataService), "instance")
                .AppendComponent("cohortIds", string.Join(",", cohortIds))
                .AppendComponent("additionalInstanceIds", string.Join(",", additionalInstanceIds ?? new List<string>()));

                var items = await _cacheService.GetOrAddAsync<IEnumerable<EpadInstanceMetadata>>(CacheType.Standard,
                    cacheKey,
                    async () =>
                    {
                        try
                        {
                            var instanceMetadataForCohort =
                                await _epadMetadataService.GetAllInstanceMetaDataByCohortAsync(cohortIds,
                                    additionalInstanceIds);
                            return instanceMetadataForCohort;
                        }
                        catch (Exception ex)
                        {
                            // The original exception is logged with this message and then replaced
                            // by a plain Exception that carries only the message text.
                            var message =
                                $"Error getting cohort epads with IDs {string.Join(",", cohortIds ?? new List<string>())} and instanceIds {string.Join(",", additionalInstanceIds ?? new List<string>())}";
                            _logger.LogError(ex, message);
                            throw new Exception(message);
                        }
                    }, DateTimeOffset.UtcNow.AddMinutes(_config.EpadCacheMinutes));
                return items;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error getting instances with cohort IDs {string.Join(",", cohortIds ?? new List<string>())}");
                throw;
            }
        }

        /// <summary>
        /// Returns the storage upsert result; any failure along the way is logged and rethrown
        /// rather than reported as false.
        /// </summary>
        public async Task<bool> CreateInstanceAsync(EpadInstance model, string userId, string tenantId, string organisationHierarchy)
        {
            try
            {
                // The template supplies the instance's structure, so creation stops before
                // anything is written if no template id was given.
                if (string.IsNullOrEmpty(model.TemplateId))
                {
                    throw new Exception("No template ID supplied");
                }

                // For example, Id "abc" gives "instance-abc.json"; this name is recorded in the
                // metadata so that reads and updates can find the file later.
                var fileName = "instance-" + model.Id + ".json";

                var template = await _epadTemplateDataService.GetTemplateByIdAsync(model.TemplateId);

                // AutoMapper copies the template's content into a new instance, and the lines that
                // follow overwrite the identity, dates, status and tenant with the caller's
                // values.
                var mapped = _mapper.Map<EpadInstance>(template);
                mapped.Id = model.Id;
                mapped.Name = model.Name;
                mapped.Description = model.Description;
                mapped.CohortId = model.CohortId;
                mapped.TemplateId = model.TemplateId;
                mapped.ProgressViews = model.ProgressViews;
                mapped.StartDate = model.StartDate;
                mapped.EndDate = model.EndDate;
                // A null status defaults to "draft", and the metadata, summary and event check all
                // read mapped.Status, so they see that default too.
                mapped.Status = model.Status != null ? model.Status : "draft";
                mapped.TenantId = model.TenantId;


                // The metadata is written before the JSON file; if the upsert later fails or
                // throws, the metadata and summary already written are left in place.
                await _epadMetadataService.CreateInstanceMetadataAsync(new EpadInstanceMetadata
                {
                    CohortId = model.CohortId,
                    TemplateId = model.TemplateId,
                    StartDate = model.StartDate,
                    EndDate = model.EndDate,
                    CreatedOn = DateTime.UtcNow,
                    CreatedBy = userId,
                    Name = model.Name,
                    Description = model.Description,
                    Organisation = template.OrganisationName,
                    Id = model.Id,
                    FileName = fileName,
                    Status = mapped.Status,
                    ExcludeTimesheets = mapped.ExcludeTimesheets,
                    ExcludeMessages = mapped.ExcludeMessages,
                    ExcludeResponseComments = mapped.ExcludeResponseComments,
                    DefaultSectionPath = mapped.DefaultSectionPath,
                    TenantId = mapped.TenantId,
                });

                await _epadMetadataService.CreateOrUpdateInstanceSummaryAsync(CreateEpadInstanceSummary(mapped));

                // The event payload is deserialised from this same JSON string, so subscribers
                // receive exactly what was stored, read back into the events model.
                var serialisedEpad = JsonSerializer.Serialize(mapped);
                var success = await _epadTemplateStorageService.UpsertAsync(fileName, new MemoryStream(Encoding.UTF8.GetBytes(serialisedEpad)));

                if (success)
                {
                    if (_epadInstanceEventRaiser != null)
                    {
                        // Only live or archived instances raise an event on create, compared
                        // ignoring case, so "Live" raises one and "draft" does not; update raises
                        // an event for any status.
                        if (mapped.Status.Equals("live", StringComparison.CurrentCultureIgnoreCase) 
                            || mapped.Status.Equals("archived", StringComparison.CurrentCultureIgnoreCase))
                        {
                            await _epadInstanceEventRaiser.RaiseAsync(new EpadInstanceEvent(mapped.Id, userId)
                            {
                                ContainerName = _config.ContainerName,
                                TenantId = tenantId,
                                OrganisationHierarchy = organisationHierarchy,
                                Epad = JsonSerializer.Deserialize<Synemex.Events.Core.Models.Epad>(serialisedEpad, _jsonSerializerOptions)
                            });
                        }
                    }
                }
                return success;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error creating epad instance");
                throw;
            }
        }

        public async Task<bool> UpdateInstanceAsync(EpadInstance model, string userId, string tenantId, string organisationHierarchy)
        {
            try
            {
                // Need to null these before serialisation otherwise they inherit the priority over the actual cohort and users objects
                // in the instance instead of the fields in cohort
                model.Users = null;
                model.Cohort = null;

                // When no metadata exists the method returns false and writes nothing, but Users
                // and Cohort on the caller's object have already been set to null.
                var metadata = await _epadMetadataService.GetEpadInstanceByIdAsync(model.Id);
                if (metadata == null)
                {
                    return false;
                }
                
                metadata.Name = model.Name;
                metadata.Description = model.Description;
                metadata.StartDate = model.StartDate;
                metadata.EndDate = model.EndDate;
                metadata.Status = model.Status;
                // The metadata takes its organisation from the model's OrganisationName, whereas
                // create took it from the template.
                metadata.Organisation = model.OrganisationName;
                metadata.ExcludeTimesheets = model.ExcludeTimesheets;
                metadata.ExcludeMessages = model.ExcludeMessages;
                metadata.ExcludeResponseComments = model.ExcludeResponseComments;
                metadata.DefaultSectionPath = model.DefaultSectionPath;
                metadata.EditedBy = userId;
                metadata.EditedOn = DateTime.UtcNow;

                // The metadata is updated, then the summary, then the file; any exception stops
                // the sequence and leaves the earlier writes in place.
                await _epadMetadataService.UpdateInstanceMetadataAsync(metadata);

                await _epadMetadataService.CreateOrUpdateInstanceSummaryAsync(CreateEpadInstanceSummary(model));

                var serialisedEpad = JsonSerializer.Serialize(model);
                // The existing FileName is reused, so the stored JSON is overwritten in place
                // rather than written as a new file.
                var success = await _epadTemplateStorageService.UpsertAsync(metadata.FileName, new MemoryStream(Encoding.UTF8.GetBytes(serialisedEpad)));

                if (success)
                {
                    if (_epadInstanceEventRaiser != null)
                    {
                        await _epadInstanceEventRaiser.RaiseAsync(new EpadInstanceEvent(model.Id, userId)
                        {
                            ContainerName = _config.ContainerName,
                            TenantId = tenantId,
                            OrganisationHierarchy = organisationHierarchy,
                            Epad = JsonSerializer.Deserialize<Synemex.Events.Core.Models.Epad>(serialisedEpad, _jsonSerializerOptions)
                        });
                    }

                    // The cache is cleared only after a successful upsert, using the same tenant
                    // and id that begin the GetInstanceByIdAsync key, so the next read rebuilds
                    // from storage.
                    await _cacheService.ClearCacheKeysAndRaiseEventAsync(_requestContext.TenantId, model.Id);
                }

                return success;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error saving epad instance with id {model.Id}");
                throw;
            }
        }

        /// <summary>
        /// Removes the metadata and the summary, then clears the cache; it returns true when all
        /// three steps succeed, and a failure is rethrown rather than returned as false.
        /// </summary>
        public async Task<bool> DeleteInstanceAsync(string id)
        {
            try
            {
                await _epadMetadataService.DeleteInstanceMetadataAsync(id);
                await _epadMetadataService.DeleteInstanceSummaryAsync(id);
                await _cacheService.ClearCacheKeysAndRaiseEventAsync(_requestContext.TenantId, id);
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error deleting epad instance with ID {id}");
                throw;
            }
        }

        /// <summary>
        /// Rebuilds and saves only the summary for the given model; the metadata and the stored
        /// JSON are left untouched.
        /// </summary>
        public async Task<bool> CreateInstanceSummaryAsync(EpadInstance model)
        {
            try
            { 
                await _epadMetadataService.CreateOrUpdateInstanceSummaryAsync(CreateEpadInstanceSummary(model));
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error saving epad instance summary with id {model.Id}");
                throw;
            }
        }


        private EpadInstanceSummary CreateEpadInstanceSummary(EpadInstance model)
        {
            // The part, section, tab and item tree is flattened into id/name lists. Items lists
            // all tab-level items first and then all section-level items. For example, one section
            // with two tabs of one item each and one item of its own gives three entries. A null
            // Parts makes every list null, but once Parts is set, every section needs Tabs and
            // Items and every tab needs Items, because SelectMany throws on a null collection.
            var instanceSummary = new EpadInstanceSummary
            {
                Id = model.Id,
                TenantId = model.TenantId,
                Name = model.Name,
                Parts = model.Parts?.Select(part => new InstancePartSummary
                {
                    Id = part.Id,
                    Name = part.Name
                }).ToList(),
                Sections = model.Parts?.SelectMany(part => part.Sections)
                    .Select(section => new InstanceSectionSummary
                    {
                        Id = section.Id,
                        Name = section.Name
                    }).ToList(),
                Tabs = model.Parts?.SelectMany(part => part.Sections)
                    .SelectMany(section => section.Tabs)
                    .Select(tab => new InstanceTabSummary
                    {
                        Id = tab.Id,
                        Name = tab.Name
                    })
                    .ToList(),
                Items = model.Parts?.SelectMany(part => part.Sections)
                    .SelectMany(section => section.Tabs)
                    .SelectMany(tab => tab.Items)
                    .Select(item => new InstanceItemSummary
                    {
                        Id = item.Id,
                        Name = item.Name
                    }).Concat(
                        model.Parts?.SelectMany(part => part.Sections)
                        .SelectMany(section => section.Items)
                        .Select(item => new InstanceItemSummary
                        {
                            Id = item.Id,
                            Name = item.Name
                        })).ToList()
            };
            return instanceSummary;
        }
    }
}
