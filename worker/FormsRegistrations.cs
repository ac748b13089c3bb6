/*
 * Registers the worker's forms services in the host's dependency container. These cover blob
 * storage for template and instance JSON, Cosmos DB for metadata, a shared cache, AutoMapper maps,
 * HTTP clients for MyProgress and the user service, and a task queue drained by a hosted service.
 * Nearly all settings come from the Forms configuration section, and a fixed request context
 * supplies the caller identity. Once the host is built and before it runs, the Cosmos database and
 * container are created. When Forms:EpadJob is set, a one-shot job runs a template and instance
 * round trip and then queues a MyProgress response.
 */
using Administration.Data;
using Administration.Data.Contracts;
using AutoMapper;
using Azure.Messaging.ServiceBus;
using Azure.Storage.Blobs;
using LazyCache;
using Microsoft.Azure.Cosmos;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using SYNEMEX.Cache.Core;
using SYNEMEX.Cache.Core.Contracts;
using Synemex.Events.Core.Timesheets;
using Synemex.Events.Raise.Contracts;
using Synemex.Events.Raise.Services;
using Synemex.Forms;
using Synemex.Forms.Configuration;
using Synemex.Forms.Domain.Models;
using Synemex.Forms.Epad;
using Synemex.Forms.Epad.Azure;
using Synemex.Forms.Epad.Contracts;
using Synemex.Forms.Epad.Cosmos;
using Synemex.Forms.Epad.Models;
using Synemex.Forms.Epad.MyProgress;
using Synemex.Security.B2C;
using Synemex.Security.B2C.Contracts;
using Synemex.Security.Core;
using Synemex.UserGetService.Client;
using System.Text.Json;

namespace Synemex.Worker;

public static partial class WorkerRegistrations
{
    /// <summary>Registers the ePAD forms services (002) and the forms domain (008).</summary>
    public static void AddForms(HostApplicationBuilder builder)
    {
        var services = builder.Services;
        // Indexer lookups on this section return null for absent keys, while GetValue falls back
        // to its default, e.g. 60 cache minutes when Blob:CacheMinutes is unset.
        var forms = builder.Configuration.GetSection("Forms");

        // Blob storage (azurite on this machine) holds the template and instance JSON files.
        services.AddSingleton(new AzureBlobConfiguration(forms["Blob:ContainerName"], forms.GetValue("Blob:CacheMinutes", 60.0)));
        // The client is constructed here, while the builder is being configured, so a missing
        // connection string throws before the host is built rather than on first use.
        services.AddSingleton(new BlobServiceClient(forms["Blob:ConnectionString"]));
        services.AddSingleton<IEpadStorageService, BlobEpadStorageService>();

        // Cosmos DB (stubs/CosmosServer on this machine) holds the metadata, summaries and form templates.
        services.AddSingleton(forms.GetSection("Cosmos").Get<EpadCosmosConfig>());
        // Gateway mode sends all traffic over the account's HTTPS endpoint, and LimitToEndpoint
        // keeps the SDK on the configured endpoint instead of discovering regional ones.
        services.AddSingleton(new CosmosClient(forms["Cosmos:ConnectionString"], new CosmosClientOptions { ConnectionMode = ConnectionMode.Gateway, LimitToEndpoint = true }));
        services.AddSingleton<IEpadMetadataRepository, CosmosDbEpadRepository>();
        services.AddSingleton<Synemex.Forms.Domain.Contracts.IFormTemplatesDataService, CosmosFormTemplatesDataService>();

        // One LazyCache instance is shared; LazyCacheService receives it through IAppCache.
        services.AddSingleton<IAppCache>(new CachingService());
        services.AddSingleton<ICacheService, LazyCacheService>();
        services.AddAutoMapper(cfg => cfg.AddProfile<FormsMappingProfile>());
        // Get<T>() returns null when the section is missing, and registering a null instance
        // throws, so this section and the other bound sections below must be present.
        services.AddSingleton<IRequestContext>(forms.GetSection("RequestContext").Get<SettingsRequestContext>());

        services.AddSingleton<IEpadTemplateDataService, EpadTemplateDataService>();
        services.AddSingleton<IEpadInstanceDataService, EpadInstanceDataService>();

        // MyProgress: its API over HTTP, its tenant databases (SQL Server) picked per request.
        services.AddSingleton(forms.GetSection("MyProgress").Get<MyProgressConfig>());
        services.AddSingleton(forms.GetSection("AppContext").Get<CurrentAppContext>());
        services.AddSingleton(forms.GetSection("Reporting").Get<ReportingConfig>());
        // Outside an ASP.NET Core request pipeline the accessor's HttpContext is null.
        services.AddHttpContextAccessor();
        services.AddSingleton<IApplicationSettingsProvider, ApplicationSettingsProvider>();
        services.AddSingleton<IMyProgressConnectionStringProvider, MyProgressConnectionStringProvider>();
        // Typed client: each resolution of IDataClient yields a transient MyProgressClient built
        // around a factory-managed HttpClient.
        services.AddHttpClient<IDataClient, MyProgressClient>();
        services.AddSingleton<IMyProgressPlacementRepository, MyProgressPlacementRepository>();
        services.AddSingleton<IMyProgressAssessmentRepository, MyProgressAssessmentRepository>();
        services.AddSingleton<IMyProgressReferenceRepository, MyProgressReferenceRepository>();
        // The factory runs on first resolution and needs a ServiceBusClient in the container,
        // failing then rather than at build if there is none; events go to the topic named by
        // Forms:TimesheetTopic.
        services.AddSingleton<IRaiseChange<TimeSheetSubmittedEvent>>(serviceProvider => new ServiceBusEventRaiserService<TimeSheetSubmittedEvent>(
            serviceProvider.GetRequiredService<ServiceBusClient>(),
            new EventRaiserServiceConfiguration(forms["TimesheetTopic"], null) { ApplicationName = "MyProgress", ServiceName = "Forms" },
            serviceProvider.GetRequiredService<ILogger<ServiceBusEventRaiserService<TimeSheetSubmittedEvent>>>()));

        // The user (administration) service.
        var userServiceUrl = new Uri(forms["UserServiceUrl"]);
        // Both typed clients share one Uri parsed above, which throws during registration if
        // UserServiceUrl is missing or not absolute.
        services.AddHttpClient<UserGetMicroserviceDataClient>(c => c.BaseAddress = userServiceUrl);
        services.AddHttpClient<AdministrationDataClient>(c => c.BaseAddress = userServiceUrl);
        // All four interfaces resolve to the same typed client; being transient, each resolution
        // gets a fresh AdministrationDataClient from the factory.
        services.AddTransient<IUserDataService>(sp => sp.GetRequiredService<AdministrationDataClient>());
        services.AddTransient<IUserStatusDataService>(sp => sp.GetRequiredService<AdministrationDataClient>());
        services.AddTransient<IRoleDataService>(sp => sp.GetRequiredService<AdministrationDataClient>());
        services.AddTransient<IOrganisationDataService>(sp => sp.GetRequiredService<AdministrationDataClient>());
        services.AddSingleton<IAssessmentsService, MyProgressAssessmentsService>();

        // Responses sent to MyProgress later, by the queued hosted service.
        services.AddSingleton<IBackgroundTaskQueue, BackgroundTaskQueue>();
        // As singletons, one queue and one handler are shared by every consumer.
        services.AddSingleton<IMyProgressTaskHandler, MyProgressTaskHandler>();
        services.AddHostedService<QueuedHostedService>();

        // --Forms:EpadJob=FILE runs the ePAD job once on the template in FILE.
        if (!string.IsNullOrEmpty(forms["EpadJob"]))
        {
            // Hosted services start in registration order, so QueuedHostedService is already
            // running when this job begins queueing work.
            services.AddHostedService<EpadJob>();
        }
    }

    /// <summary>
    /// Creates the Cosmos database and container (partition key path Forms:Cosmos:PartitionKeyPath)
    /// when they are missing: the forms services only open them.
    /// </summary>
    public static async Task CreateCosmosContainerAsync(IServiceProvider services)
    {
        // Requires the built provider; Program calls it after Build and before Run.
        var config = services.GetRequiredService<EpadCosmosConfig>();
        // The response's Database is used whether the database was just created or already
        // existed.
        var database = (await services.GetRequiredService<CosmosClient>().CreateDatabaseIfNotExistsAsync(config.DatabaseName)).Database;
        await database.CreateContainerIfNotExistsAsync(config.ContainerName, services.GetRequiredService<IConfiguration>()["Forms:Cosmos:PartitionKeyPath"]);
    }
}

/// <summary>
/// The maps the forms services ask of IMapper: a template to an instance (creating an instance),
/// and to and from its export form.
/// </summary>
public class FormsMappingProfile : Profile
{
    public FormsMappingProfile()
    {
        // Mapping the template also maps its nested parts, sections, tabs and items through the
        // member maps below; members are matched by name.
        CreateMap<EpadTemplate, EpadInstance>();
        CreateMap<Part, InstancePart>();
        CreateMap<Section, InstanceSection>();
        CreateMap<Tab, InstanceTab>();
        CreateMap<Item, InstanceItem>();

        // ReverseMap adds the export-to-domain direction, so import and export share one
        // configuration.
        CreateMap<EpadTemplate, ExportedEpadTemplate>().ReverseMap();
        CreateMap<Part, ExportedPart>().ReverseMap();
        CreateMap<Section, ExportedSection>().ReverseMap();
        CreateMap<Tab, ExportedTab>().ReverseMap();
        CreateMap<Item, ExportedItem>().ReverseMap();

    }
}

/// <summary>
/// The caller the worker acts as (no web request carries one here), read from Forms:RequestContext.
/// </summary>
public class SettingsRequestContext : IRequestContext
{
    public string TenantId { get; set; }
    public string UserId { get; set; }
    public string RoleId { get; set; }
    /// <summary>
    /// The initializer keeps the list empty rather than null when the configuration has no
    /// OrganisationIds.
    /// </summary>
    public List<string> OrganisationIds { get; set; } = new();
    public string DefaultLocalizationKey { get; set; }
}

/// <summary>
/// The ePAD job (--Forms:EpadJob=FILE): creates the template in FILE, reads it back, lists the
/// templates, creates a live instance of it, reads that back, and queues the sending of a form
/// response for the instance to MyProgress, which QueuedHostedService then runs.
/// </summary>
public class EpadJob : BackgroundService
{
    private readonly IEpadTemplateDataService _templates;
    private readonly IEpadInstanceDataService _instances;
    private readonly IMyProgressTaskHandler _taskHandler;
    private readonly IRequestContext _requestContext;
    private readonly IConfiguration _configuration;
    private readonly ILogger<EpadJob> _logger;

    public EpadJob(IEpadTemplateDataService templates, IEpadInstanceDataService instances, IMyProgressTaskHandler taskHandler,
        IRequestContext requestContext, IConfiguration configuration, ILogger<EpadJob> logger)
    {
        _templates = templates;
        _instances = instances;
        _taskHandler = taskHandler;
        _requestContext = requestContext;
        _configuration = configuration;
        _logger = logger;
    }

    /// <summary>
    /// Runs once and returns; a finished BackgroundService does not stop the host, so the queued
    /// task can still run afterwards.
    /// </summary>
    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        // Case-insensitive matching lets camelCase JSON keys bind to the model's properties; the
        // same options travel with the queued task.
        var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
        var template = JsonSerializer.Deserialize<EpadTemplate>(await File.ReadAllTextAsync(_configuration["Forms:EpadJob"], stoppingToken), options);
        // An Id or TenantId given in the file is kept; only missing ones are filled.
        template.Id ??= Guid.NewGuid().ToString();
        template.TenantId ??= _requestContext.TenantId;

        // The awaited result of CreateTemplateAsync is logged as the Created value.
        _logger.LogInformation("Template {Id} created: {Created}", template.Id, await _templates.CreateTemplateAsync(template));
        var stored = await _templates.GetTemplateByIdAsync(template.Id);
        // Name values are joined with "/", e.g. two names A and B log as A/B; a null Parts logs an
        // empty count.
        _logger.LogInformation("Template {Id} read back: {Name} with {Parts} parts", stored.Id, string.Join("/", stored.Name.Values), stored.Parts?.Count);
        // The metadata list should include the template just created, alongside any stored
        // earlier.
        foreach (var metadata in await _templates.GetAllMetadataAsync())
        {
            _logger.LogInformation("Listed template {Id} {FileName} {Name}", metadata.Id, metadata.FileName, string.Join("/", metadata.Name.Values));
        }

        // The instance is built by hand from the template fields, not through the
        // template-to-instance map; it starts at today's UTC midnight and ends one year later.
        var instance = new EpadInstance
        {
            Id = Guid.NewGuid().ToString(),
            TemplateId = template.Id,
            Name = template.Name,
            Description = template.Description,
            CohortId = _configuration["Forms:EpadJobCohortId"],
            Status = EpadInstance.LIVE,
            TenantId = _requestContext.TenantId,
            StartDate = DateTime.UtcNow.Date,
            EndDate = DateTime.UtcNow.Date.AddYears(1)
        };
        // The request context's TenantId fills both the third and the fourth arguments.
        _logger.LogInformation("Instance {Id} created: {Created}", instance.Id,
            await _instances.CreateInstanceAsync(instance, _requestContext.UserId, _requestContext.TenantId, _requestContext.TenantId));
        var storedInstance = await _instances.GetInstanceByIdAsync(instance.Id);
        // Sections are summed across parts, a null Sections counting as 0; the total is null when
        // Parts is null.
        _logger.LogInformation("Instance {Id} read back: template {TemplateId}, status {Status}, {Sections} sections", storedInstance.Id,
            storedInstance.TemplateId, storedInstance.Status, storedInstance.Parts?.Sum(p => p.Sections?.Count ?? 0));

        // Flattens parts into sections into items, treating null collections as empty, and takes
        // the first item that names a form template, or null if none does.
        var item = storedInstance.Parts?.SelectMany(p => p.Sections ?? new()).SelectMany(s => s.Items ?? new()).FirstOrDefault(i => i.FormTemplateId != null);
        // With no such item, ItemId and Name are null and the template Id is Guid.Empty; a
        // FormTemplateId that is not a GUID makes Guid.Parse throw.
        var response = new FormResponseWithMetadata
        {
            Id = Guid.NewGuid(),
            InstanceId = storedInstance.Id,
            ItemId = item?.Id,
            MpUrl = _configuration["Forms:MyProgressUrl"],
            ResponseContent = new FormTemplate { Id = item?.FormTemplateId != null ? Guid.Parse(item.FormTemplateId) : Guid.Empty, Name = item?.Name },
            Completed = true
        };
        response.CheckValidResponse(_requestContext.UserId);
        // This only enqueues the send for MyProgress and passes null as the third argument; the
        // log line below confirms the queueing, not the delivery.
        await _taskHandler.QueueMpResponseTask(response.MpUrl, _requestContext.UserId, null, response, options);
        _logger.LogInformation("ePAD job done; response {Id} queued for MyProgress", response.Id);
    }
}
