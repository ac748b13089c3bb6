/*
 * Builds either the worker host or a bare host with the event raiser registrations and checks
 * which events reach which topic by reading messages back from the InMemoryServiceBus the host
 * resolves. Feature flags gate whole calls, and topic names fall back to the configuration section
 * when none are passed. An event too large for a batch makes the raising call throw.
 */
using System.Text.Json;
using Azure.Messaging.ServiceBus;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Stubs.ServiceBus;
using Synemex.Events.Core;
using Synemex.Events.Core.Epad;
using Synemex.Events.Core.Models;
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
    /// <summary>
    /// Overrides are added after the worker's registrations, and as the last configuration source
    /// they win over earlier values for the same keys.
    /// </summary>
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

    [Theory]
    [InlineData(true, 1)]
    [InlineData(false, 0)]
    public async Task RoleEventReachesTheBusOnlyWhenItsFlagIsOn(bool flagOn, int expectedMessages)
    {
        // The flag is set to "True" or "False", the result of bool.ToString.
        using var host = BuildWorker(new Dictionary<string, string> { ["FeatureManagement:RoleEventFeature"] = flagOn.ToString() });

        await host.Services.GetRequiredService<IRaiseChange<RoleEvent>>().RaiseAsync(new RoleEvent { Id = "role-1" });

        // Messages are grouped by topic name, and role events go to role-topic in the worker's
        // configuration.
        var messages = host.Services.GetRequiredService<InMemoryServiceBus>().Messages("role-topic");
        Assert.Equal(expectedMessages, messages.Count);
        if (flagOn)
        {
            // The body is JSON holding the event's id plus EventName, SourceApplication and
            // SourceService, the last two being the source names given at registration.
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
        // Three events raised in one call become three messages when the flag is on and none when
        // it is off.
        using var host = BuildWorker(new Dictionary<string, string> { ["FeatureManagement:UsersAndOrgsEventFeature"] = flagOn.ToString() });

        await host.Services.GetRequiredService<IRaiseChange<UserEvent>>().RaiseAsync(new[]
        {
            new UserEvent { Id = "u1" }, new UserEvent { Id = "u2" }, new UserEvent { Id = "u3" }
        });

        Assert.Equal(expectedMessages, host.Services.GetRequiredService<InMemoryServiceBus>().Messages("user-topic").Count);
    }

    [Fact]
    public async Task TopicNamesComeFromTheEventsSectionWhenNoneArePassed()
    {
        // A plain host without the worker's registrations, so only the configuration set here
        // applies.
        var builder = Host.CreateApplicationBuilder();
        builder.Configuration.AddInMemoryCollection(new Dictionary<string, string>
        {
            ["ServiceBus:FullyQualifiedNamespace"] = "bus.example.org",
            ["ServiceBus:RoleTopic"] = "roles",
            ["FeatureManagement:RoleEventFeature"] = "true"
        });
        builder.Services.AddSingleton<InMemoryServiceBus>();
        // Any ServiceBusClient the raisers resolve sends into the singleton in-memory bus
        // registered just above.
        builder.Services.AddSingleton<ServiceBusClient>(serviceProvider => new InMemoryServiceBusClient(serviceProvider.GetRequiredService<InMemoryServiceBus>()));
        // No topic names are passed, so the role topic is taken from ServiceBus:RoleTopic in the
        // given section, which here is "roles".
        builder.Services.AddEventRaiserAll(builder.Configuration.GetSection("ServiceBus"), "MyShowcase", "Dataloader");
        using var host = builder.Build();

        await host.Services.GetRequiredService<IRaiseChange<RoleEvent>>().RaiseAsync(new RoleEvent { Id = "role-1" });

        Assert.Single(host.Services.GetRequiredService<InMemoryServiceBus>().Messages("roles"));
    }

    [Fact]
    public async Task AnEventTooLargeForABatchFailsTheCall()
    {
        using var host = BuildWorker();
        // A single part description of 300 KiB, that is 300 × 1024 = 307200 characters of x, which
        // cannot fit in one batch.
        var epad = new Synemex.Events.Core.Models.Epad { Parts = { new EpadPart { Description = new TranslatedText { ["en"] = new string('x', 300 * 1024) } } } };

        // Raising it through the batch overload must throw InvalidOperationException.
        await Assert.ThrowsAsync<InvalidOperationException>(() =>
            host.Services.GetRequiredService<IRaiseChange<EpadInstanceEvent>>().RaiseAsync(new[] { new EpadInstanceEvent("epad-1", "user-1") { Epad = epad } }));
    }
}
