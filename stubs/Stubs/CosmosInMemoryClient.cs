// Stand-in for Azure Cosmos DB: a client (the SDK's CosmosClient subclassed) whose databases hand
// out in-memory containers (CosmosInMemoryContainer), created on first use with the given
// partition key path.
using System.Collections.Concurrent;
using Microsoft.Azure.Cosmos;

namespace Stubs.Cosmos;

public class CosmosInMemoryClient : CosmosClient
{
    private readonly ConcurrentDictionary<string, CosmosInMemoryDatabase> _databases = new();
    private readonly string _partitionKeyPath;

    public CosmosInMemoryClient(string partitionKeyPath)
    {
        _partitionKeyPath = partitionKeyPath;
    }

    public override Database GetDatabase(string id) => _databases.GetOrAdd(id, i => new CosmosInMemoryDatabase(this, i, _partitionKeyPath));

    public override Container GetContainer(string databaseId, string containerId) => GetDatabase(databaseId).GetContainer(containerId);
}

public class CosmosInMemoryDatabase : Database
{
    private readonly ConcurrentDictionary<string, CosmosInMemoryContainer> _containers = new();
    private readonly string _partitionKeyPath;

    public CosmosInMemoryDatabase(CosmosClient client, string id, string partitionKeyPath)
    {
        Client = client;
        Id = id;
        _partitionKeyPath = partitionKeyPath;
    }

    public override string Id { get; }

    public override CosmosClient Client { get; }

    public override Container GetContainer(string id) => _containers.GetOrAdd(id, i => new CosmosInMemoryContainer(this, i, _partitionKeyPath));

    // Members the project does not call.
    public override Task<DatabaseResponse> ReadAsync(RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<DatabaseResponse> DeleteAsync(RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<int?> ReadThroughputAsync(CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ThroughputResponse> ReadThroughputAsync(RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ThroughputResponse> ReplaceThroughputAsync(ThroughputProperties throughputProperties, RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ContainerResponse> CreateContainerAsync(ContainerProperties containerProperties, ThroughputProperties throughputProperties, RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ContainerResponse> CreateContainerIfNotExistsAsync(ContainerProperties containerProperties, ThroughputProperties throughputProperties, RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ResponseMessage> CreateContainerStreamAsync(ContainerProperties containerProperties, ThroughputProperties throughputProperties, RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ThroughputResponse> ReplaceThroughputAsync(int throughput, RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ResponseMessage> ReadStreamAsync(RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ResponseMessage> DeleteStreamAsync(RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ContainerResponse> CreateContainerAsync(ContainerProperties containerProperties, int? throughput, RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ContainerResponse> CreateContainerAsync(string id, string partitionKeyPath, int? throughput, RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ContainerResponse> CreateContainerIfNotExistsAsync(ContainerProperties containerProperties, int? throughput, RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ContainerResponse> CreateContainerIfNotExistsAsync(string id, string partitionKeyPath, int? throughput, RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ResponseMessage> CreateContainerStreamAsync(ContainerProperties containerProperties, int? throughput, RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override User GetUser(string id) => throw new NotSupportedException();
    public override Task<UserResponse> CreateUserAsync(string id, RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<UserResponse> UpsertUserAsync(string id, RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override FeedIterator<T> GetContainerQueryIterator<T>(QueryDefinition queryDefinition, string continuationToken, QueryRequestOptions requestOptions) => throw new NotSupportedException();
    public override FeedIterator GetContainerQueryStreamIterator(QueryDefinition queryDefinition, string continuationToken, QueryRequestOptions requestOptions) => throw new NotSupportedException();
    public override FeedIterator<T> GetContainerQueryIterator<T>(string queryText, string continuationToken, QueryRequestOptions requestOptions) => throw new NotSupportedException();
    public override FeedIterator GetContainerQueryStreamIterator(string queryText, string continuationToken, QueryRequestOptions requestOptions) => throw new NotSupportedException();
    public override FeedIterator<T> GetUserQueryIterator<T>(string queryText, string continuationToken, QueryRequestOptions requestOptions) => throw new NotSupportedException();
    public override FeedIterator<T> GetUserQueryIterator<T>(QueryDefinition queryDefinition, string continuationToken, QueryRequestOptions requestOptions) => throw new NotSupportedException();
    public override Microsoft.Azure.Cosmos.Fluent.ContainerBuilder DefineContainer(string name, string partitionKeyPath) => throw new NotSupportedException();
    public override ClientEncryptionKey GetClientEncryptionKey(string id) => throw new NotSupportedException();
    public override FeedIterator<ClientEncryptionKeyProperties> GetClientEncryptionKeyQueryIterator(QueryDefinition queryDefinition, string continuationToken, QueryRequestOptions requestOptions) => throw new NotSupportedException();
    public override Task<ClientEncryptionKeyResponse> CreateClientEncryptionKeyAsync(ClientEncryptionKeyProperties clientEncryptionKeyProperties, RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
}
