/*
 * Stores ePAD templates and instances through the real data services, using the local Cosmos
 * endpoint and an in-memory file store, then checks metadata, stored JSON, summaries, cohort
 * listings, export, import and raised events. The template service depends on the Cosmos
 * repository and the form-template service. The instance service also depends on the template
 * service, so every test creates its template before any instance. Each test gets a fresh database
 * from InitializeAsync and loses it again in DisposeAsync.
 */
using AutoMapper;
using LazyCache;
using Microsoft.Azure.Cosmos;
using Microsoft.Extensions.Logging.Abstractions;
using SYNEMEX.Cache.Core;
using Synemex.Events.Core.Epad;
using Synemex.Events.Raise.Contracts;
using Synemex.Forms.Domain.Models;
using Synemex.Forms.Epad;
using Synemex.Forms.Epad.Azure;
using Synemex.Forms.Epad.Contracts;
using Synemex.Forms.Epad.Cosmos;
using Synemex.Forms.Epad.Models;
using Synemex.Security.Core;
using Synemex.Worker;
using Xunit;

namespace Backend.Tests.Epad;

/// <summary>
/// The ePAD template and instance data services as the worker joins them: metadata in the Cosmos
/// server of stubs/CosmosServer (started first, as the README says), in a database of each test's
/// own (partition key path /pk), the worker's maps, JSON files in an in-memory store.
/// </summary>
public class EpadDataServicesTests : IAsyncLifetime
{
    /// <summary>
    /// A fixed id that ties the template's form item to the form template created in the export
    /// test.
    /// </summary>
    private const string FormTemplateId = "9a1b2c3d-4e5f-4a6b-8c7d-0e1f2a3b4c09";

    /// <summary>
    /// Shared by all tests; gateway mode with LimitToEndpoint keeps every request on the single
    /// local endpoint instead of discovering other regions.
    /// </summary>
    private static readonly CosmosClient Client = new("AccountEndpoint=http://127.0.0.1:8081/;AccountKey=bG9jYWw=",
        new CosmosClientOptions { ConnectionMode = ConnectionMode.Gateway, LimitToEndpoint = true });

    /// <summary>
    /// xUnit builds a new class instance for each test, so each test gets its own uniquely named
    /// database.
    /// </summary>
    private readonly EpadCosmosConfig _cosmosConfig = new() { DatabaseName = $"tests-{Guid.NewGuid()}", ContainerName = "epads" };
    private readonly MemoryStorage _storage = new();
    private readonly EventRecorder _events = new();
    private readonly CosmosDbEpadRepository _metadata;
    private readonly CosmosFormTemplatesDataService _formTemplates;
    private readonly EpadTemplateDataService _templates;
    private readonly EpadInstanceDataService _instances;

    public EpadDataServicesTests()
    {
        var blobConfig = new AzureBlobConfiguration("epads");
        var mapper = new MapperConfiguration(cfg => cfg.AddProfile<FormsMappingProfile>()).CreateMapper();
        _metadata = new CosmosDbEpadRepository(_cosmosConfig, Client);
        _formTemplates = new CosmosFormTemplatesDataService(_cosmosConfig, Client);
        // Both services get the same storage and repository, so files and metadata written through
        // the template service are visible to the instance service.
        _templates = new EpadTemplateDataService(_storage, NullLogger<EpadTemplateDataService>.Instance, blobConfig, _metadata, _formTemplates, new CachingService(), mapper);
        _instances = new EpadInstanceDataService(_storage, NullLogger<EpadInstanceDataService>.Instance, blobConfig, _metadata, _templates,
            new LazyCacheService(new CachingService(), NullLogger<LazyCacheService>.Instance), new RequestContext(), mapper, _events);
    }

    /// <summary>
    /// Runs before each test: it creates the database first, then the container inside it with
    /// partition key path /pk.
    /// </summary>
    public async Task InitializeAsync() =>
        await (await Client.CreateDatabaseAsync(_cosmosConfig.DatabaseName)).Database.CreateContainerAsync(_cosmosConfig.ContainerName, "/pk");

    /// <summary>
    /// Deleting the database removes the container and everything the test stored.
    /// </summary>
    public Task DisposeAsync() => Client.GetDatabase(_cosmosConfig.DatabaseName).DeleteAsync();

    /// <summary>
    /// The template has one part and one section, with a form item pointing at FormTemplateId and a
    /// tab holding item-2; later assertions rely on these ids and on this single-element shape.
    /// </summary>
    private static EpadTemplate Template() => new()
    {
        Id = Guid.NewGuid().ToString(),
        Name = new() { ["en"] = "Practice assessment" },
        OrganisationName = "Example University",
        ExcludeMessages = true,
        Parts = new()
        {
            new Part
            {
                Id = "part-1", Name = new() { ["en"] = "Part 1" },
                Sections = new()
                {
                    new Section
                    {
                        Id = "section-1", Name = new() { ["en"] = "Placement 1" },
                        Items = new() { new Item { Id = "item-1", Name = new() { ["en"] = "Interview" }, Type = "form", FormTemplateId = FormTemplateId } },
                        Tabs = new() { new Tab { Id = "tab-1", Name = new() { ["en"] = "Reflections" }, Items = new() { new Item { Id = "item-2", Name = new() { ["en"] = "Reflection" } } } } }
                    }
                }
            }
        }
    };

    /// <summary>
    /// The instance takes the template's id and name; status and cohort vary by test, and the
    /// tenant matches the RequestContext stub.
    /// </summary>
    private static EpadInstance InstanceOf(EpadTemplate template, string status, string cohortId = "cohort-1") => new()
    {
        Id = Guid.NewGuid().ToString(), TemplateId = template.Id, Name = template.Name, CohortId = cohortId, Status = status, TenantId = "tenant"
    };

    [Fact]
    public async Task AnInstanceIsCreatedFromAStoredTemplate()
    {
        var template = Template();
        Assert.True(await _templates.CreateTemplateAsync(template));
        Assert.Equal("Example University", (await _templates.GetTemplateByIdAsync(template.Id)).OrganisationName);
        // The metadata file name comes from the template id, as template-<id>.json.
        Assert.Contains(await _templates.GetAllMetadataAsync(), m => m.Id == template.Id && m.FileName == $"template-{template.Id}.json");

        // With a null status, the stored metadata below must come out as DRAFT.
        var instance = InstanceOf(template, null);
        Assert.True(await _instances.CreateInstanceAsync(instance, "user-1", "tenant", "org"));

        var metadata = await _metadata.GetEpadInstanceByIdAsync(instance.Id);
        Assert.Equal($"instance-{instance.Id}.json", metadata.FileName);
        Assert.Equal(EpadInstance.DRAFT, metadata.Status);
        // ExcludeMessages and Organisation in the instance metadata come from the template, since
        // the instance object sets neither.
        Assert.True(metadata.ExcludeMessages);
        Assert.Equal("Example University", metadata.Organisation);

        var stored = await _instances.GetInstanceByIdAsync(instance.Id);
        Assert.Equal(template.Id, stored.TemplateId);
        var section = Assert.Single(Assert.Single(stored.Parts).Sections);
        Assert.Equal(FormTemplateId, Assert.Single(section.Items).FormTemplateId);
        Assert.Equal("item-2", Assert.Single(Assert.Single(section.Tabs).Items).Id);

        // Item names are looked up by tab id: tab-1 yields its item-2 with its English name.
        var names = await _metadata.GetSummaryNamesAsync(new List<string> { "tab-1" });
        Assert.Equal("Reflection", names["item-2"]["en"]);
    }

    [Theory]
    [InlineData(EpadInstance.DRAFT, false)]
    [InlineData(EpadInstance.LIVE, true)]
    public async Task OnlyLiveOrArchivedNewInstancesAreAnnounced(string status, bool announced)
    {
        var template = Template();
        await _templates.CreateTemplateAsync(template);
        var instance = InstanceOf(template, status);

        await _instances.CreateInstanceAsync(instance, "user-1", "tenant", "org");

        // An event counts only if it carries this instance's id, an ePAD with its single part, and
        // the tenant.
        Assert.Equal(announced, _events.Raised.Any(e => e.Id == instance.Id && e.Epad.Parts.Count == 1 && e.TenantId == "tenant"));
    }

    [Fact]
    public async Task ACohortListsItsLiveInstancesAndTheExtraOnesAsked()
    {
        var template = Template();
        await _templates.CreateTemplateAsync(template);
        var live = InstanceOf(template, EpadInstance.LIVE);
        var draft = InstanceOf(template, EpadInstance.DRAFT);
        var otherCohort = InstanceOf(template, EpadInstance.LIVE, "cohort-2");
        // This one is created live in cohort-1 and then deleted, so it must not be listed.
        var deleted = InstanceOf(template, EpadInstance.LIVE);
        foreach (var instance in new[] { live, draft, otherCohort, deleted })
        {
            await _instances.CreateInstanceAsync(instance, "user-1", "tenant", "org");
        }

        await _instances.DeleteInstanceAsync(deleted.Id);

        // The second list names extra instances that are included even though they belong to
        // another cohort; the draft and deleted ones are left out.
        var listed = await _instances.GetAllMetadataByCohortIdAsync(new List<string> { "cohort-1" }, new List<string> { otherCohort.Id });
        // Both sides are sorted because the listing order is not part of the check.
        Assert.Equal(new[] { live.Id, otherCohort.Id }.OrderBy(i => i), listed.Select(m => m.Id).OrderBy(i => i));
    }

    [Fact]
    public async Task AnExportedTemplateImportsAsANewTemplateWithItsForms()
    {
        var form = new FormTemplateWithFullItems
        {
            Id = Guid.Parse(FormTemplateId), Name = new() { ["en"] = "Interview" },
            Sections = new() { new FormSectionWithFullItems { Items = new() { new FullItemModel { Type = FormItemType.TextEntry } } } }
        };
        await _formTemplates.CreateWithFullItemsAsync(form);
        // The form is created and published first, and the export below is expected to embed it in
        // item-1.
        await _formTemplates.PublishWithFullItemsAsync(form, "http://127.0.0.1", "tenant", "org");
        var template = Template();
        template.ShortCode = "PAD";
        await _templates.CreateTemplateAsync(template);

        var exported = await _templates.ExportTemplateAsync(template.Id);
        // Export drops the id and short code, so the copy imports as a new template.
        Assert.Null(exported.Id);
        Assert.Null(exported.ShortCode);
        Assert.Equal("Interview", exported.Parts[0].Sections[0].Items[0].FormTemplate.Name["en"]);

        // With ImportForms and OverwriteForms set, the form is written again under FormUserId, and
        // the last assertion reads that back as UpdatedBy.
        var result = await _templates.ImportTemplateAsync(new ImportSettings { Epad = exported, ImportForms = true, OverwriteForms = true, FormUserId = "user-2" }, "tenant-2", "org");

        Assert.DoesNotContain(result.Messages, m => m.MessageType == "Error");
        // Exactly one template other than the original must exist after the import, and it belongs
        // to tenant-2.
        var imported = Assert.Single(await _templates.GetAllMetadataAsync(), m => m.Id != template.Id);
        Assert.Equal("tenant-2", imported.TenantId);
        Assert.Equal("item-1", (await _templates.GetTemplateByIdAsync(imported.Id)).Parts[0].Sections[0].Items[0].Id);
        Assert.Equal("user-2", (await _formTemplates.GetByIdAsync(form.Id)).UpdatedBy);
    }

    [Fact]
    public async Task ASummaryIsSavedAgainOverADeletedOne()
    {
        var template = Template();
        await _templates.CreateTemplateAsync(template);
        var instance = InstanceOf(template, EpadInstance.LIVE);
        await _instances.CreateInstanceAsync(instance, "user-1", "tenant", "org");
        await _instances.DeleteInstanceAsync(instance.Id);

        // After the deletion, saving a summary for the same id must still succeed and make the
        // summary readable.
        Assert.True(await _instances.CreateInstanceSummaryAsync(instance));
        Assert.NotNull(await _metadata.GetEpadInstanceSummaryByIdAsync(instance.Id));
    }

    [Fact]
    public void ASectionWithNoEndDateAnywhereOffersTheFormsOfItsTabs()
    {
        // Only the second tab carries a form item; the section has a grace period of 3 and no end
        // date on itself or on its tabs.
        var section = new InstanceSection
        {
            GracePeriod = 3,
            Tabs = new() { new InstanceTab(), new InstanceTab { Items = new() { new InstanceItem { Type = "form", FormTemplateId = FormTemplateId } } } }
        }.SetFallbackDates(null, null, DateTime.UtcNow.AddDays(-1), null);

        Assert.True(section.HasFormsForCurrentDate());
    }

    /// <summary>
    /// Keeps each file's whole text under its name; a missing name reads as null, an upsert
    /// replaces earlier text, and delete reports whether the name existed.
    /// </summary>
    private class MemoryStorage : IEpadStorageService
    {
        private readonly Dictionary<string, string> _files = new();

        public Task<string> GetAsync(string name) => Task.FromResult(_files.GetValueOrDefault(name));

        public async Task<bool> UpsertAsync(string name, Stream stream)
        {
            // The stream is read as text from its current position to the end.
            _files[name] = await new StreamReader(stream).ReadToEndAsync();
            return true;
        }

        public Task<bool> DeleteAsync(string name) => Task.FromResult(_files.Remove(name));

        public Task<EpadInstance> GetUsingFullPathAsync(string fileUri) => throw new NotSupportedException();
    }

    /// <summary>
    /// Records every raised event, whether single or batched, so tests can assert on what the
    /// instance service announced.
    /// </summary>
    private class EventRecorder : IRaiseChange<EpadInstanceEvent>
    {
        public List<EpadInstanceEvent> Raised { get; } = new();

        public Task RaiseAsync(EpadInstanceEvent theEvent)
        {
            Raised.Add(theEvent);
            return Task.CompletedTask;
        }

        public Task RaiseAsync(IEnumerable<EpadInstanceEvent> theEvents)
        {
            Raised.AddRange(theEvents);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// A fixed caller identity: tenant "tenant", user "user-1", English as the default localisation
    /// key, and no organisations.
    /// </summary>
    private class RequestContext : IRequestContext
    {
        public string TenantId => "tenant";
        public string UserId => "user-1";
        public string RoleId => "role";
        public List<string> OrganisationIds => new();
        public string DefaultLocalizationKey => "en";
    }
}
