using Azure.Messaging.ServiceBus;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Stubs.ServiceBus;
using Synemex.Etl.Data;
using Synemex.Etl.Data.Services.Contracts;
using Synemex.Events.Raise;
using Synemex.Events.Raise.Contracts;

namespace Synemex.Worker;

public static partial class WorkerRegistrations
{
    /// <summary>Registers the warehouse services (006) and the change-event raisers (007).</summary>
    public static void AddEtlAndEvents(HostApplicationBuilder builder)
    {
        // Settings of the warehouse load and the event publishers; see appsettings.etl.json.
        builder.Configuration.AddJsonFile(Path.Combine(AppContext.BaseDirectory, "appsettings.etl.json"), optional: false);

        var dataloaderConfig = builder.Configuration.GetSection("Dataloader").Get<DataloaderConfig>();

        builder.Services.AddEtlData(dataloaderConfig.DatawarehouseConnString);
        builder.Services.AddEventRaise(dataloaderConfig);

        // Every publisher takes the ServiceBusClient from the container. The in-memory stand-in is
        // registered first, so the Azure client factory's registration in AddServiceBus, which
        // only adds a client when none is registered, leaves it in place.
        builder.Services.AddSingleton<InMemoryServiceBus>();
        builder.Services.AddSingleton<ServiceBusClient>(serviceProvider => new InMemoryServiceBusClient(serviceProvider.GetRequiredService<InMemoryServiceBus>()));

        var eventsConfig = builder.Configuration.GetSection("ServiceBus");
        builder.Services.AddEventRaiserAll(eventsConfig,
            builder.Configuration["EventRaiser:ApplicationName"],
            builder.Configuration["EventRaiser:ServiceName"],
            eventsConfig.Get<ServiceBusConfiguration>());

        builder.Services.AddHostedService<EtlImportService>();
    }
}

/// <summary>
/// Runs the warehouse load on a timer: the tenants, then the user, organisation, placement and
/// role import, then the form score import. Each importer logs its own failures; a failure of the
/// tenant step is logged here, and the next run starts after EtlImport:IntervalSeconds.
/// </summary>
public class EtlImportService : BackgroundService
{
    private readonly IInternalTenantHandler _tenantHandler;
    private readonly IUserOrgRoleImporterService _userOrgRoleImporter;
    private readonly IFormScoreImporterService _formScoreImporter;
    private readonly IConfiguration _configuration;
    private readonly ILogger<EtlImportService> _logger;

    public EtlImportService(IInternalTenantHandler tenantHandler, IUserOrgRoleImporterService userOrgRoleImporter,
        IFormScoreImporterService formScoreImporter, IConfiguration configuration, ILogger<EtlImportService> logger)
    {
        _tenantHandler = tenantHandler;
        _userOrgRoleImporter = userOrgRoleImporter;
        _formScoreImporter = formScoreImporter;
        _configuration = configuration;
        _logger = logger;
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        var interval = TimeSpan.FromSeconds(_configuration.GetValue("EtlImport:IntervalSeconds", 300));
        var setup = _configuration.GetValue("EtlImport:SetupTenants", false);

        while (!stoppingToken.IsCancellationRequested)
        {
            _logger.LogInformation("Starting the warehouse load");
            try
            {
                var tenants = await _tenantHandler.HandleTenantsAsync(setup);
                _logger.LogInformation($"The load covers {tenants.Count} tenants");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Problem handling tenants");
            }

            await _userOrgRoleImporter.DoAllAsync();
            await _formScoreImporter.HandleFormScoresAsync();
            _logger.LogInformation("Finished the warehouse load");

            await Task.Delay(interval, stoppingToken);
        }
    }
}
