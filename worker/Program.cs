using Microsoft.Extensions.Hosting;
using Synemex.Worker;

var builder = Host.CreateApplicationBuilder(args);
WorkerRegistrations.AddEtlAndEvents(builder);
WorkerRegistrations.AddForms(builder);
builder.Build().Run();
