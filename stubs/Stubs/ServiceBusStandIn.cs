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

    public IEnumerable<string> EntityPaths => _entities.Keys;

    internal void Add(string entityPath, ServiceBusMessage message)
    {
        _entities.GetOrAdd(entityPath, _ => new ConcurrentQueue<ServiceBusMessage>()).Enqueue(message);
    }
}

public class InMemoryServiceBusClient : ServiceBusClient
{
    private readonly InMemoryServiceBus _bus;
    private bool _closed;

    public InMemoryServiceBusClient(InMemoryServiceBus bus)
    {
        _bus = bus;
    }

    public override string FullyQualifiedNamespace => "in-memory";

    public override bool IsClosed => _closed;

    public override ServiceBusSender CreateSender(string queueOrTopicName)
    {
        return CreateSender(queueOrTopicName, null);
    }

    public override ServiceBusSender CreateSender(string queueOrTopicName, ServiceBusSenderOptions options)
    {
        if (_closed)
        {
            throw new ObjectDisposedException(nameof(InMemoryServiceBusClient));
        }

        return new InMemoryServiceBusSender(_bus, queueOrTopicName);
    }

    public override ValueTask DisposeAsync()
    {
        _closed = true;
        return ValueTask.CompletedTask;
    }
}

public class InMemoryServiceBusSender : ServiceBusSender
{
    private readonly InMemoryServiceBus _bus;
    private readonly string _entityPath;
    private readonly ConditionalWeakTable<ServiceBusMessageBatch, List<ServiceBusMessage>> _batches = new();
    private bool _closed;

    public InMemoryServiceBusSender(InMemoryServiceBus bus, string entityPath)
    {
        _bus = bus;
        _entityPath = entityPath;
    }

    public override string EntityPath => _entityPath;

    public override string FullyQualifiedNamespace => "in-memory";

    public override bool IsClosed => _closed;

    public override Task SendMessageAsync(ServiceBusMessage message, CancellationToken cancellationToken = default)
    {
        ThrowIfClosed();
        _bus.Add(_entityPath, message ?? throw new ArgumentNullException(nameof(message)));
        return Task.CompletedTask;
    }

    public override Task SendMessagesAsync(IEnumerable<ServiceBusMessage> messages, CancellationToken cancellationToken = default)
    {
        ThrowIfClosed();
        foreach (var message in messages)
        {
            _bus.Add(_entityPath, message);
        }

        return Task.CompletedTask;
    }

    public override ValueTask<ServiceBusMessageBatch> CreateMessageBatchAsync(CancellationToken cancellationToken = default)
    {
        return CreateMessageBatchAsync(null, cancellationToken);
    }

    /// <summary>
    /// A batch that refuses a message once the bodies it holds would pass MaxSizeInBytes.
    /// </summary>
    public override ValueTask<ServiceBusMessageBatch> CreateMessageBatchAsync(CreateMessageBatchOptions options, CancellationToken cancellationToken = default)
    {
        ThrowIfClosed();
        var limit = options?.MaxSizeInBytes ?? InMemoryServiceBus.MaxBatchSizeInBytes;
        var store = new List<ServiceBusMessage>();
        long size = 0;
        var batch = ServiceBusModelFactory.ServiceBusMessageBatch(limit, store, options, message =>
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
        ThrowIfClosed();
        if (!_batches.TryGetValue(messageBatch, out var store))
        {
            throw new InvalidOperationException("The batch was not created by this sender.");
        }

        return SendMessagesAsync(store, cancellationToken);
    }

    public override Task CloseAsync(CancellationToken cancellationToken = default)
    {
        _closed = true;
        return Task.CompletedTask;
    }

    public override ValueTask DisposeAsync()
    {
        _closed = true;
        return ValueTask.CompletedTask;
    }

    private void ThrowIfClosed()
    {
        if (_closed)
        {
            throw new ObjectDisposedException(nameof(InMemoryServiceBusSender));
        }
    }
}
