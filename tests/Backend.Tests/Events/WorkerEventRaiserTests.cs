using System.Text.Json;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Stubs.ServiceBus;
using Synemex.Events.Core;
using Synemex.Events.Core.Epad;
using Synemex.Events.Core.TrainingAndApprenticeships;
using Synemex.Events.Raise;
using Synemex.Events.Raise.Contracts;
using Synemex.Worker;
using Xunit;

namespace Backend.Tests.Events;

/// <summary>
/// The worker host's warehouse and event registrations, run against the in-memory Service Bus.
/// </summary>
public class WorkerEventRaiserTests
{
    private static IHost BuildWorker(Dictionary<string, string> overrides = null)
    {
        // Development turns on the container's validation of every registration at build time.
        var builder = Host.CreateApplicationBuilder(new HostApplicationBuilderSettings { EnvironmentName = Environments.Development });
        WorkerRegistrations.AddEtlAndEvents(builder);
        if (overrides != null)
        {
            builder.Configuration.AddInMemoryCollection(overrides);
        }

        return builder.Build();
    }

    [Fact]
    public void ContainerResolvesEveryRegisteredService()
    {
        var builder = Host.CreateApplicationBuilder(new HostApplicationBuilderSettings { EnvironmentName = Environments.Development });
        WorkerRegistrations.AddEtlAndEvents(builder);
        var serviceTypes = builder.Services.Select(d => d.ServiceType).Where(t => !t.IsGenericTypeDefinition).Distinct().ToList();

        using var host = builder.Build();
        using var scope = host.Services.CreateScope();

        foreach (var serviceType in serviceTypes)
        {
            Assert.All(scope.ServiceProvider.GetServices(serviceType), Assert.NotNull);
        }

        Assert.IsType<InMemoryServiceBusClient>(host.Services.GetRequiredService<Azure.Messaging.ServiceBus.ServiceBusClient>());
    }

    [Theory]
    [InlineData(true, 1)]
    [InlineData(false, 0)]
    public async Task RoleEventReachesTheBusOnlyWhenItsFlagIsOn(bool flagOn, int expectedMessages)
    {
        using var host = BuildWorker(new Dictionary<string, string> { ["FeatureManagement:RoleEventFeature"] = flagOn.ToString() });

        await host.Services.GetRequiredService<IRaiseChange<RoleEvent>>().RaiseAsync(new RoleEvent { Id = "role-1" });

        var messages = host.Services.GetRequiredService<InMemoryServiceBus>().Messages("role-topic");
        Assert.Equal(expectedMessages, messages.Count);
        if (flagOn)
        {
            var sent = JsonDocument.Parse(messages[0].Body.ToString()).RootElement;
            Assert.Equal("role-1", sent.GetProperty("Id").GetString());
            Assert.Equal("RoleEvent", sent.GetProperty("EventName").GetString());
            Assert.Equal("MyShowcase", sent.GetProperty("SourceApplication").GetString());
            Assert.Equal("Dataloader", sent.GetProperty("SourceService").GetString());
        }
    }

    [Theory]
    [InlineData(true, 3)]
    [InlineData(false, 0)]
    public async Task EventBatchReachesTheBusOnlyWhenItsFlagIsOn(bool flagOn, int expectedMessages)
    {
        using var host = BuildWorker(new Dictionary<string, string> { ["FeatureManagement:UsersAndOrgsEventFeature"] = flagOn.ToString() });

        await host.Services.GetRequiredService<IRaiseChange<UserEvent>>().RaiseAsync(new[]
        {
            new UserEvent { Id = "u1" }, new UserEvent { Id = "u2" }, new UserEvent { Id = "u3" }
        });

        Assert.Equal(expectedMessages, host.Services.GetRequiredService<InMemoryServiceBus>().Messages("user-topic").Count);
    }

    public static TheoryData<string, string, string> NarrowPublishers => new()
    {
        { nameof(DependencyInjectionExtensions.AddEventRaiserFormsAndEpads), "CreateEpadInstanceEventFeature", "epadinstance-topic" },
        { nameof(DependencyInjectionExtensions.AddEventRaiserApprenticeships), "TrainingAndApprenticeshipsEventFeature", "trainingrecord-topic" },
        { nameof(DependencyInjectionExtensions.AddEventRaiserWorkflow), "WorkflowEventFeature", "workflow-progress-topic" },
        { nameof(DependencyInjectionExtensions.AddEventRaiserProgressTracker), "ProgressTrackerEventFeature", "rubric-topic" },
        { nameof(DependencyInjectionExtensions.AddEventRaiserFrameworks), "FrameworkEventFeature", "framework-published-topic" },
    };

    /// <summary>
    /// Each narrower registration publishes to its own topic behind its own flag.
    /// </summary>
    [Theory]
    [MemberData(nameof(NarrowPublishers))]
    public async Task NarrowPublisherSendsOnlyWhenItsFlagIsOn(string registration, string flag, string topic)
    {
        foreach (var flagOn in new[] { false, true })
        {
            var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
            {
                ["ServiceBus:FullyQualifiedNamespace"] = "127.0.0.1",
                ["FeatureManagement:" + flag] = flagOn.ToString()
            }).Build();
            var services = new ServiceCollection().AddLogging().AddSingleton<IConfiguration>(configuration);
            var section = configuration.GetSection("ServiceBus");
            switch (registration)
            {
                case nameof(DependencyInjectionExtensions.AddEventRaiserFormsAndEpads): services.AddEventRaiserFormsAndEpads(section); break;
                case nameof(DependencyInjectionExtensions.AddEventRaiserApprenticeships): services.AddEventRaiserApprenticeships(section); break;
                case nameof(DependencyInjectionExtensions.AddEventRaiserWorkflow): services.AddEventRaiserWorkflow(section); break;
                case nameof(DependencyInjectionExtensions.AddEventRaiserProgressTracker): services.AddEventRaiserProgressTracker(section); break;
                case nameof(DependencyInjectionExtensions.AddEventRaiserFrameworks): services.AddEventRaiserFrameworks(section); break;
            }

            var bus = new InMemoryServiceBus();
            services.AddSingleton<Azure.Messaging.ServiceBus.ServiceBusClient>(new InMemoryServiceBusClient(bus));
            await using var provider = services.BuildServiceProvider();

            switch (registration)
            {
                case nameof(DependencyInjectionExtensions.AddEventRaiserFormsAndEpads):
                    await provider.GetRequiredService<IRaiseChange<EpadInstanceEvent>>().RaiseAsync(new EpadInstanceEvent("e1", "u1")); break;
                case nameof(DependencyInjectionExtensions.AddEventRaiserApprenticeships):
                    await provider.GetRequiredService<IRaiseChange<TrainingRecordEvent>>().RaiseAsync(new TrainingRecordEvent { Id = "t1" }); break;
                case nameof(DependencyInjectionExtensions.AddEventRaiserWorkflow):
                    await provider.GetRequiredService<IRaiseChange<ProgressTrackerWorkflowDeploymentStageEvent>>().RaiseAsync(new ProgressTrackerWorkflowDeploymentStageEvent { Id = "w1" }); break;
                case nameof(DependencyInjectionExtensions.AddEventRaiserProgressTracker):
                    await provider.GetRequiredService<IRaiseChange<RubricEvent>>().RaiseAsync(new RubricEvent { Id = "r1" }); break;
                case nameof(DependencyInjectionExtensions.AddEventRaiserFrameworks):
                    await provider.GetRequiredService<IRaiseChange<FrameworkPublishedEvent>>().RaiseAsync(new FrameworkPublishedEvent { Id = "f1" }); break;
            }

            Assert.Equal(flagOn ? 1 : 0, bus.Messages(topic).Count);
        }
    }
}
