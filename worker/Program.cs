using Microsoft.Extensions.Hosting;
using Synemex.Worker;

// Settings are read from the program's folder (appsettings.json), whatever the working folder.
var builder = Host.CreateApplicationBuilder(new HostApplicationBuilderSettings { Args = args, ContentRootPath = AppContext.BaseDirectory });
WorkerRegistrations.AddEtlAndEvents(builder);
WorkerRegistrations.AddForms(builder);
var host = builder.Build();
await WorkerRegistrations.CreateCosmosContainerAsync(host.Services);
host.Run();
