// Stand-in for Azure Service Bus (no bus can be reached from these machines): an in-memory bus
// that keeps every message sent to each topic or queue, in order. InMemoryServiceBusClient and
// InMemoryServiceBusSender subclass the SDK's ServiceBusClient and ServiceBusSender, so the
// project's publishers run unchanged against it.
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Azure.Messaging.ServiceBus;

namespace Stubs.ServiceBus;

/// <summary>
/// The messages sent, by topic or queue name.
/// </summary>
public class InMemoryServiceBus
{
    /// <summary>
    /// The largest batch a sender accepts, as a standard-tier namespace does (256 KB).
    /// </summary>
    public const long MaxBatchSizeInBytes = 256 * 1024;

    private readonly ConcurrentDictionary<string, ConcurrentQueue<ServiceBusMessage>> _entities = new(StringComparer.OrdinalIgnoreCase);

    public IReadOnlyList<ServiceBusMessage> Messages(string entityPath)
    {
        return _entities.TryGetValue(entityPath, out var queue) ? queue.ToArray() : Array.Empty<ServiceBusMessage>();
    }

    internal void Add(string entityPath, ServiceBusMessage message)
    {
        _entities.GetOrAdd(entityPath, _ => new ConcurrentQueue<ServiceBusMessage>()).Enqueue(message);
    }
}

public class InMemoryServiceBusClient : ServiceBusClient
{
    private readonly InMemoryServiceBus _bus;

    public InMemoryServiceBusClient(InMemoryServiceBus bus)
    {
        _bus = bus;
    }

    public override ServiceBusSender CreateSender(string queueOrTopicName)
    {
        return new InMemoryServiceBusSender(_bus, queueOrTopicName);
    }

    public override ValueTask DisposeAsync()
    {
        return ValueTask.CompletedTask;
    }
}

public class InMemoryServiceBusSender : ServiceBusSender
{
    private readonly InMemoryServiceBus _bus;
    private readonly string _entityPath;
    private readonly ConditionalWeakTable<ServiceBusMessageBatch, List<ServiceBusMessage>> _batches = new();

    public InMemoryServiceBusSender(InMemoryServiceBus bus, string entityPath)
    {
        _bus = bus;
        _entityPath = entityPath;
    }

    public override Task SendMessageAsync(ServiceBusMessage message, CancellationToken cancellationToken = default)
    {
        _bus.Add(_entityPath, message);
        return Task.CompletedTask;
    }

    /// <summary>
    /// A batch that refuses a message once the bodies it holds would pass MaxBatchSizeInBytes.
    /// </summary>
    public override ValueTask<ServiceBusMessageBatch> CreateMessageBatchAsync(CancellationToken cancellationToken = default)
    {
        var limit = InMemoryServiceBus.MaxBatchSizeInBytes;
        var store = new List<ServiceBusMessage>();
        long size = 0;
        var batch = ServiceBusModelFactory.ServiceBusMessageBatch(limit, store, null, message =>
        {
            var messageSize = message.Body.ToMemory().Length;
            if (size + messageSize > limit)
            {
                return false;
            }

            size += messageSize;
            return true;
        });
        _batches.Add(batch, store);
        return ValueTask.FromResult(batch);
    }

    public override Task SendMessagesAsync(ServiceBusMessageBatch messageBatch, CancellationToken cancellationToken = default)
    {
        _batches.TryGetValue(messageBatch, out var store);
        foreach (var message in store)
        {
            _bus.Add(_entityPath, message);
        }

        return Task.CompletedTask;
    }

    public override ValueTask DisposeAsync()
    {
        return ValueTask.CompletedTask;
    }
}
