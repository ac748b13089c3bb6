/*
 * Stores template metadata, instance metadata and instance summaries as items in one Cosmos
 * container, kept apart by three fixed partition key values. Deletes are soft: the item is read,
 * marked IsDeleted and replaced, and the list and by-id reads treat marked items as absent. An
 * update first reads the current item to copy its partition key, so the item must exist and not be
 * deleted. Otherwise the lookup either throws a not-found CosmosException or returns null.
 * Summaries differ: a missing summary reads as null, and saving one creates it.
 */
using Synemex.Forms.Epad.Contracts;
using Microsoft.Azure.Cosmos;
using Microsoft.Azure.Cosmos.Linq;
using Synemex.Forms.Epad.Models;
using System.Linq;
using System.Net;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;

namespace Synemex.Forms.Epad.Cosmos;

public class CosmosDbEpadRepository : IEpadMetadataRepository
{
    public CosmosDbEpadRepository(EpadCosmosConfig cosmosConfig, CosmosClient client)
    {
        // These calls only build references; no request is sent until a query or item operation
        // runs.
        var database = client.GetDatabase(cosmosConfig.DatabaseName);
        _container = database.GetContainer(cosmosConfig.ContainerName);
    }

    public async Task<IEnumerable<EpadTemplateMetadata>> GetAllTemplateMetaDataAsync()
    {
        var allMetaData = new List<EpadTemplateMetadata>();
        // Queries a single partition. MaxConcurrency -1 lets the SDK choose the parallelism, and
        // results are read through a feed iterator instead of synchronously.
        var queryable = _container.GetItemLinqQueryable<EpadTemplateMetadata>(false, null, new QueryRequestOptions() { MaxConcurrency = -1, PartitionKey = new PartitionKey(TemplatePartitionKey) });
        using var setIterator = queryable.ToFeedIterator();
        // Reads every page into memory before returning.
        while (setIterator.HasMoreResults)
        {
            allMetaData.AddRange(await setIterator.ReadNextAsync());
        }

        // The deleted flag is filtered in memory, so soft-deleted templates are still fetched
        // before they are dropped.
        return allMetaData.Where(d => !d.IsDeleted);
    }

    public async Task CreateTemplateMetadataAsync(EpadTemplateMetadata metadata)
    {
        // Overwrites any partition key the caller set, so every template lands in the template
        // partition.
        metadata.PartitionKey = TemplatePartitionKey;
        await _container.CreateItemAsync(metadata, new PartitionKey(TemplatePartitionKey));
    }

    public async Task UpdateTemplateMetadataAsync(EpadTemplateMetadata metadata)
    {
        // we need to look up the key. There is a more efficient way to do this using a query but its cumbersome
        var ogTemplate = await GetEpadTemplateByIdAsync(metadata.Id);
        // keep the original partition
        metadata.PartitionKey = ogTemplate.PartitionKey;
        // The write targets the template partition constant. Templates get that same value on
        // create, so it matches the partition key copied above.
        await _container.ReplaceItemAsync(metadata, metadata.Id, new PartitionKey(TemplatePartitionKey));
    }

    public async Task DeleteTemplateMetadataAsync(string id)
    {
        var template = await GetEpadTemplateByIdAsync(id);
        template.IsDeleted = true;
        // Soft delete: the item stays stored with its flag and edit time updated, and later reads
        // return null for it.
        template.EditedOn = DateTime.UtcNow;
        await _container.ReplaceItemAsync(template, template.Id, new PartitionKey(TemplatePartitionKey));
    }

    public async Task<EpadTemplateMetadata> GetEpadTemplateByIdAsync(string id)
    {
        ItemResponse<EpadTemplateMetadata> response = await _container.ReadItemAsync<EpadTemplateMetadata>(id, new PartitionKey(TemplatePartitionKey));
        // A missing id throws a not-found CosmosException that is not caught here; a soft-deleted
        // id returns null.
        return response.Resource.IsDeleted ? null : response.Resource;
    }

    public async Task<IEnumerable<EpadInstanceMetadata>> GetAllInstanceMetaDataAsync()
    {
        var allMetaData = new List<EpadInstanceMetadata>();
        var queryable = _container.GetItemLinqQueryable<EpadInstanceMetadata>(false, null, new QueryRequestOptions() { MaxConcurrency = -1, PartitionKey = new PartitionKey(InstancePartitionKey) });
        using var setIterator = queryable.ToFeedIterator();
        while (setIterator.HasMoreResults)
        {
            allMetaData.AddRange(await setIterator.ReadNextAsync());
        }

        return allMetaData.Where(d => !d.IsDeleted);
    }

    public async Task<IEnumerable<EpadInstanceMetadata>> GetAllInstanceMetaDataByCohortAsync(List<string> cohortIds, List<string> additionalInstanceIds = null)
    {
        var allMetaData = new List<EpadInstanceMetadata>();
        


        // Returns live instances whose cohortId is in cohortIds or whose id is in the extra list.
        // For example, cohortIds ["a"] and extra ids ["x"] match every live instance in cohort a
        // plus instance x, if it is live.
        var queryDefinition = new QueryDefinition(
    "SELECT DISTINCT c.id, c.name, c.description, c.startDate, c.endDate, c.status, c.cohortId, " +
    "c.excludeTimesheets, c.excludeMessages, c.excludeResponseComments, c.defaultSectionPath, " +
    "c.templateId, c.organisation, c.createdOn, c.editedOn, c.createdBy, c.editedBy, c.tenantId, " +
    "c.isDeleted, c.fileName " +
    "FROM c " +
    "WHERE (ARRAY_CONTAINS(@cohortIds, c.cohortId) OR ARRAY_CONTAINS(@additionalInstanceIds, c.id)) " +
    "AND c.status = @status")
    .WithParameter("@cohortIds", cohortIds)
    .WithParameter("@additionalInstanceIds", additionalInstanceIds ?? new List<string>())
    .WithParameter("@status", "live");

        var queryRequestOptions = new QueryRequestOptions
        {
            MaxConcurrency = -1,
            PartitionKey = new PartitionKey(InstancePartitionKey)
        };

        using var setIterator = _container.GetItemQueryIterator<EpadInstanceMetadata>(
            queryDefinition,
            null,
            queryRequestOptions);

        while (setIterator.HasMoreResults)
        {
            allMetaData.AddRange(await setIterator.ReadNextAsync());
        }

        // This filter works only because isDeleted is among the projected columns above.
        return allMetaData.Where(d => !d.IsDeleted);
    }

    public async Task CreateInstanceMetadataAsync(EpadInstanceMetadata metadata)
    {
        // Same rule as for templates: the partition is forced to the instance value.
        metadata.PartitionKey = InstancePartitionKey;
        await _container.CreateItemAsync(metadata, new PartitionKey(InstancePartitionKey));
    }

    public async Task UpdateInstanceMetadataAsync(EpadInstanceMetadata metadata)
    {
        // we need to look up the key. There is a more efficient way to do this using a query but its cumbersome
        var ogTemplate = await GetEpadInstanceByIdAsync(metadata.Id);
        // keep the original partition
        metadata.PartitionKey = ogTemplate.PartitionKey;
        // Uses the instance partition constant, which equals the key copied from the existing item
        // because creates always set it.
        await _container.ReplaceItemAsync(metadata, metadata.Id, new PartitionKey(InstancePartitionKey));
    }

    public async Task DeleteInstanceMetadataAsync(string id)
    {
        var instance = await GetEpadInstanceByIdAsync(id);
        instance.IsDeleted = true;
        instance.EditedOn = DateTime.UtcNow;
        await _container.ReplaceItemAsync(instance, instance.Id, new PartitionKey(InstancePartitionKey));
    }

    /// <summary>
    /// Summaries are upserted. A missing or soft-deleted summary reads back as null, so saving one
    /// again under a deleted id writes it over the existing stored
    /// item.
    /// </summary>
    public async Task CreateOrUpdateInstanceSummaryAsync(EpadInstanceSummary summary)
    {
        // A soft-deleted summary reads as null here, so it takes the create branch.
        var ogTemplate = await GetEpadInstanceSummaryByIdAsync(summary.Id);
        if (ogTemplate == null)
        {
            // create
            summary.PartitionKey = SummaryPartitionKey;
            // Uses upsert rather than create, so an id that is still stored but soft-deleted is
            // overwritten instead of raising a conflict.
            await _container.UpsertItemAsync(summary, new PartitionKey(SummaryPartitionKey));
        }
        else
        {
            // update
            // keep the original partition
            summary.PartitionKey = ogTemplate.PartitionKey;
            // Replace needs the item to exist, which the non-null lookup above has just confirmed.
            await _container.ReplaceItemAsync(summary, summary.Id, new PartitionKey(SummaryPartitionKey));
        }
    }

    public async Task DeleteInstanceSummaryAsync(string id)
    {
        // Goes through the lookup that returns null for a missing or already-deleted summary, so
        // the id must refer to a live summary.
        var instance = await GetEpadInstanceSummaryByIdAsync(id);
        instance.IsDeleted = true;
        await _container.ReplaceItemAsync(instance, instance.Id, new PartitionKey(SummaryPartitionKey));
    }


    public async Task<EpadInstanceMetadata> GetEpadInstanceByIdAsync(string id)
    {
        ItemResponse<EpadInstanceMetadata> response = await _container.ReadItemAsync<EpadInstanceMetadata>(id, new PartitionKey(InstancePartitionKey));
        return response.Resource.IsDeleted ? null : response.Resource;
    }

    public async Task<EpadInstanceSummary> GetEpadInstanceSummaryByIdAsync(string id)
    {
        try
        {
            ItemResponse<EpadInstanceSummary> response = await _container.ReadItemAsync<EpadInstanceSummary>(id, new PartitionKey(SummaryPartitionKey));
            return response.Resource.IsDeleted ? null : response.Resource;
        }
        catch (CosmosException ce) when (ce.StatusCode == HttpStatusCode.NotFound) // just incase it's not been created yet
        {
            return null;
        }
        
    }

    /// <summary>
    /// Builds a flat map from id to name for summaries and their parts, sections, tabs and items.
    /// Each name is itself a string-to-string dictionary.
    /// </summary>
    public async Task<Dictionary<string, Dictionary<string, string>>> GetSummaryNamesAsync(List<string> ids)
    {
        Dictionary<string, Dictionary<string, string>> idNameDictionary = new Dictionary<string, Dictionary<string, string>>();

        // Matches a summary if its own id, or the id of any of its parts, sections, tabs or items,
        // is in the list.
        var queryDefinition = new QueryDefinition(
        @"SELECT c.id, c.name, c.parts, c.sections, c.tabs, c.items
          FROM c
          WHERE ARRAY_CONTAINS(@ids, c.id)
                OR EXISTS(SELECT VALUE section.id FROM section IN c.sections WHERE ARRAY_CONTAINS(@ids, section.id))
                OR EXISTS(SELECT VALUE part.id FROM part IN c.parts WHERE ARRAY_CONTAINS(@ids, part.id))
                OR EXISTS(SELECT VALUE tab.id FROM tab IN c.tabs WHERE ARRAY_CONTAINS(@ids, tab.id))
                OR EXISTS(SELECT VALUE item.id FROM item IN c.items WHERE ARRAY_CONTAINS(@ids, item.id))")
        .WithParameter("@ids", ids);

        var queryRequestOptions = new QueryRequestOptions
        {
            MaxConcurrency = -1,
            PartitionKey = new PartitionKey(SummaryPartitionKey)
        };

        FeedIterator<EpadInstanceSummary> setIterator = _container.GetItemQueryIterator<EpadInstanceSummary>(
                queryDefinition,
                null,
                queryRequestOptions);

        while (setIterator.HasMoreResults)
        {
            // Every id in a matched summary is added, not only the requested ones. For example,
            // asking for section s1 of summary X also returns X, its parts, tabs, items and other
            // sections. A repeated id keeps the last name written.
            foreach (EpadInstanceSummary d in await setIterator.ReadNextAsync())
            {
                idNameDictionary[d.Id] = d.Name;
                foreach (var p in d.Parts)
                {
                    idNameDictionary[p.Id] = p.Name;
                }
                foreach (var s in d.Sections)
                {
                    idNameDictionary[s.Id] = s.Name;
                }
                foreach (var t in d.Tabs)
                {
                    idNameDictionary[t.Id] = t.Name;
                }
                foreach (var i in d.Items)
                {
                    idNameDictionary[i.Id] = i.Name;
                }
            };
        }

        return idNameDictionary;
    }

    /// <summary>
    /// All three kinds of item share one container, and each method reads or writes only its own
    /// partition value.
    /// </summary>
    private const string TemplatePartitionKey = "epad-template";
    private const string InstancePartitionKey = "epad-instance";
    private const string SummaryPartitionKey = "epad-summary";

    private readonly Container _container;
}
