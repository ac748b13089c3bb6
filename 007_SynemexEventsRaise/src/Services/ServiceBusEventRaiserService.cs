/*
 * Publishes events as JSON messages to one Service Bus topic, either singly or packed into
 * size-limited batches. Construction validates the configuration and creates a sender for the
 * topic; the first constructor also makes every raise call check a feature flag first, while the
 * second always raises. Before sending, each event without a source application or service is
 * filled in from the configuration. DisposeAsync closes both the sender and the client passed in.
 */
namespace Synemex.Events.Raise.Services
{
    using System.Text.Json;
    using Azure.Messaging.ServiceBus;
    using Contracts;
    using global::Synemex.Events.Core;
    using Microsoft.FeatureManagement;
    using Microsoft.Extensions.Logging;
    using Serilog.Context;

    // https://github.com/Azure/azure-sdk-for-net/blob/main/sdk/servicebus/Azure.Messaging.ServiceBus/samples/Sample06_MessageSerialization.md
    public class ServiceBusEventRaiserService<TEvent> : IRaiseChange<TEvent>, IAsyncDisposable where TEvent : EventBase
    {
        private readonly ServiceBusClient _client;
        /// <summary>
        /// Created once from the topic name and reused for every send; disposed together with the
        /// client.
        /// </summary>
        private readonly ServiceBusSender _sender;
        private readonly ILogger _logger;
        private readonly EventRaiserServiceConfiguration _configuration;
        private readonly IFeatureManager _featureManager;
        /// <summary>
        /// True only when built with the feature-manager constructor; it guards every use of
        /// _featureManager and FeatureFlagName, which stay null otherwise.
        /// </summary>
        private readonly bool _useFeatureFlags;

        public ServiceBusEventRaiserService(ServiceBusClient client, EventRaiserServiceConfiguration configuration, ILogger<ServiceBusEventRaiserService<TEvent>> logger, IFeatureManager featureManager)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException("EventRaiserServiceConfiguration");
            }

            if (string.IsNullOrEmpty(configuration.TopicName))
            {
                throw new ArgumentException("TopicName property of EventRaiserServiceConfiguration must have a value");
            }

            // Only this constructor requires a flag name, since only it checks the flag.
            if (string.IsNullOrEmpty(configuration.FeatureFlagName))
            {
                throw new ArgumentException("FeatureFlagName property of EventRaiserServiceConfiguration must have a value");
            }

            _client = client;
            _configuration = configuration;
            _logger = logger;
            _sender = _client.CreateSender(_configuration.TopicName);
            TopicName = _configuration.TopicName;

            _featureManager = featureManager;
            FeatureFlagName = configuration.FeatureFlagName;

            _useFeatureFlags = true;
        }

        // A constructor for when we don't have feature flags
        public ServiceBusEventRaiserService(ServiceBusClient client, EventRaiserServiceConfiguration configuration, ILogger<ServiceBusEventRaiserService<TEvent>> logger)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException("EventRaiserServiceConfiguration");
            }

            if (string.IsNullOrEmpty(configuration.TopicName))
            {
                throw new ArgumentException("TopicName property of EventRaiserServiceConfiguration must have a value");
            }

            _client = client;
            _configuration = configuration;
            _logger = logger;
            _sender = _client.CreateSender(_configuration.TopicName);
            TopicName = _configuration.TopicName;

            _useFeatureFlags = false;
        }

        public string TopicName { get; private set; }

        public string FeatureFlagName { get; private set; }

        /// <summary>
        /// Raises one event: checks the flag, fills in missing source details, serialises with
        /// System.Text.Json and sends it; a send failure is logged and rethrown as
        /// RaiseEventException carrying the event Id and entity Id.
        /// </summary>
        public async Task RaiseAsync(TEvent theEvent)
        {
            if (theEvent == null)
            {
                throw new ArgumentNullException("theEvent cannot be null");
            }

            var shouldRaiseEvents = true;

            if (_useFeatureFlags)
            {
                // The flag is queried on every call rather than cached here.
                shouldRaiseEvents = await _featureManager.IsEnabledAsync(FeatureFlagName);
            }

            // https://github.com/Azure/azure-functions-dotnet-worker/issues/591
            using (LogContext.PushProperty("mkmevent", theEvent.ToLog(), true))
            {
                // The pushed log property is already in scope here, so even the skipped-event
                // message carries the event's details.
                if (!shouldRaiseEvents)
                {
                    _logger.LogInformation($"Will not raise {theEvent.EventName} event because feature flag {FeatureFlagName} is turned off");
                    return;
                }

                SetDetailsIfNeeded(theEvent);

                _logger.LogInformation("About to raise " + theEvent.EventName + " event");

                try
                {
                    await _sender.SendMessageAsync(new ServiceBusMessage(JsonSerializer.Serialize(theEvent)));
                    _logger.LogInformation("Raised " + theEvent.EventName + " event");
                }
                catch (Exception ex)
                {
                    _logger.LogError($"Problem raising {theEvent.EventName} event - {ex}");
                    throw new RaiseEventException($"Problem raising {theEvent.EventName} event with event Id {theEvent.EventId} for entity with Id {theEvent.Id}", ex);
                }
            }
        }

        /// <summary>
        /// Raises many events of one type; an empty sequence returns before the flag is read, and
        /// the first event's name stands for all of them in log messages.
        /// </summary>
        public async Task RaiseAsync(IEnumerable<TEvent> theEvents)
        {
            if (theEvents == null)
            {
                throw new ArgumentNullException("theEvents cannot be null");
            }

            if (!theEvents.Any())
            {
                return;
            }

            var shouldRaiseEvents = true;

            if (_useFeatureFlags)
            {
                shouldRaiseEvents = await _featureManager.IsEnabledAsync(FeatureFlagName);
            }

            if (!shouldRaiseEvents)
            {
                _logger.LogInformation($"Will not raise {theEvents.First().EventName} events because feature flag {FeatureFlagName} is turned off");
                return;
            }

            _logger.LogInformation($"About to raise {theEvents.Count()} {theEvents.First().EventName} events in batches");

            foreach (var theEvent in theEvents)
            {
                SetDetailsIfNeeded(theEvent);
            }

            // Every batch is built before any is sent, so a too-large event fails the call before
            // anything goes out.
            var batches = new List<ServiceBusMessageBatch>();
            try
            {
                // Starts with one empty batch; since the sequence is non-empty, at least one batch
                // is always sent.
                ServiceBusMessageBatch eventBatch = await _sender.CreateMessageBatchAsync();
                batches.Add(eventBatch);

                foreach (ServiceBusMessage message in theEvents.Select(theEvent => new ServiceBusMessage(JsonSerializer.Serialize(theEvent))))
                {
                    // Try adding a message every time, it will return false if the size is exceeded.
                    if (!eventBatch.TryAddMessage(message))
                    {
                        // When a message doesn't fit, a new batch is started for it. For example,
                        // if a batch can hold only two of three messages, the third opens a second
                        // batch and two batches are sent.
                        eventBatch = await _sender.CreateMessageBatchAsync();
                        batches.Add(eventBatch);

                        // A single message larger than an empty batch cannot be sent at all, so the
                        // call fails instead of dropping it.
                        if (!eventBatch.TryAddMessage(message))
                        {
                            throw new InvalidOperationException($"A {theEvents.First().EventName} event is too large to fit in a message batch");
                        }
                    }
                }

                _logger.LogInformation($"About to send {batches.Count} batch(es) of {theEvents.First().EventName} events");

                // Batches go out one at a time in order; if one fails, earlier batches stay sent
                // and the rest are not sent.
                foreach (var fullBatch in batches)
                {
                    await _sender.SendMessagesAsync(fullBatch);
                    _logger.LogInformation($"Successfully sent a batch of {fullBatch.Count} {theEvents.First().EventName} events");
                }
            }
            catch (Exception ex)
            {
                _logger.LogError($"Problem raising {theEvents.Count()} {theEvents.First().EventName} - {ex}");
                // Unlike the single-event overload, the original exception is rethrown unwrapped.
                throw;
            }
        }

        /// <summary>
        /// Disposes the client supplied to the constructor as well, so that client can't be used
        /// after this service is disposed.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            await _sender.DisposeAsync();
            await _client.DisposeAsync();
        }

        /// <summary>
        /// Only fills blanks, so values already set on the event win over the configured
        /// application and service names.
        /// </summary>
        private void SetDetailsIfNeeded(TEvent theEvent)
        {
            if (string.IsNullOrEmpty(theEvent.SourceApplication))
            {
                theEvent.SourceApplication = _configuration.ApplicationName;
            }

            if (string.IsNullOrEmpty(theEvent.SourceService))
            {
                theEvent.SourceService = _configuration.ServiceName;
            }
        }
    }
}
