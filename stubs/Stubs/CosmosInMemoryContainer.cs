// Stand-in for Azure Cosmos DB: an in-memory container (the SDK's Container subclassed). Items are
// kept as JSON (Newtonsoft, as the SDK serialises them) per partition key value; point reads and
// writes, and SQL queries of the subset CosmosSqlQuery reads, run against that store.
using System.Collections.Concurrent;
using System.Net;
using Microsoft.Azure.Cosmos;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Stubs.Cosmos;

public class CosmosInMemoryContainer : Container
{
    private readonly ConcurrentDictionary<(string PartitionKey, string Id), JObject> _items = new();
    private readonly string _partitionKeyPath;
    private readonly JsonSerializer _serializer = JsonSerializer.Create(new JsonSerializerSettings());

    public CosmosInMemoryContainer(Database database, string id, string partitionKeyPath)
    {
        Database = database;
        Id = id;
        _partitionKeyPath = partitionKeyPath;
    }

    public override string Id { get; }

    public override Database Database { get; }

    public override Task<ItemResponse<T>> CreateItemAsync<T>(T item, PartitionKey? partitionKey, ItemRequestOptions requestOptions, CancellationToken cancellationToken)
    {
        var json = JObject.FromObject(item, _serializer);
        var key = KeyOf(json, partitionKey);
        if (!_items.TryAdd(key, json))
        {
            throw Error(HttpStatusCode.Conflict, $"Item {key.Id} already exists");
        }

        return Respond<T>(json, HttpStatusCode.Created);
    }

    public override Task<ItemResponse<T>> ReadItemAsync<T>(string id, PartitionKey partitionKey, ItemRequestOptions requestOptions, CancellationToken cancellationToken)
    {
        if (!_items.TryGetValue((partitionKey.ToString(), id), out var json))
        {
            throw Error(HttpStatusCode.NotFound, $"Item {id} not found");
        }

        return Respond<T>(json, HttpStatusCode.OK);
    }

    public override Task<ItemResponse<T>> UpsertItemAsync<T>(T item, PartitionKey? partitionKey, ItemRequestOptions requestOptions, CancellationToken cancellationToken)
    {
        var json = JObject.FromObject(item, _serializer);
        var key = KeyOf(json, partitionKey);
        var created = !_items.ContainsKey(key);
        _items[key] = json;
        return Respond<T>(json, created ? HttpStatusCode.Created : HttpStatusCode.OK);
    }

    public override Task<ItemResponse<T>> ReplaceItemAsync<T>(T item, string id, PartitionKey? partitionKey, ItemRequestOptions requestOptions, CancellationToken cancellationToken)
    {
        var json = JObject.FromObject(item, _serializer);
        var key = KeyOf(json, partitionKey);
        if ((string)json["id"] != id || !_items.ContainsKey(key))
        {
            throw Error(HttpStatusCode.NotFound, $"Item {id} not found");
        }

        _items[key] = json;
        return Respond<T>(json, HttpStatusCode.OK);
    }

    public override FeedIterator<T> GetItemQueryIterator<T>(QueryDefinition queryDefinition, string continuationToken, QueryRequestOptions requestOptions)
    {
        var query = CosmosSqlQuery.Parse(queryDefinition.QueryText);
        var parameters = queryDefinition.GetQueryParameters()
            .ToDictionary(p => p.Name, p => p.Value == null ? JValue.CreateNull() : JToken.FromObject(p.Value, _serializer));
        var results = query.Run(ItemsIn(requestOptions?.PartitionKey), parameters);
        return new CosmosInMemoryFeedIterator<T>(results.Select(r => r.ToObject<T>(_serializer)).ToList());
    }

    private IEnumerable<JObject> ItemsIn(PartitionKey? partitionKey) =>
        _items.Where(i => partitionKey == null || i.Key.PartitionKey == partitionKey.Value.ToString()).Select(i => i.Value);

    private (string PartitionKey, string Id) KeyOf(JObject json, PartitionKey? partitionKey)
    {
        var id = (string)json["id"] ?? throw Error(HttpStatusCode.BadRequest, "Item has no id");
        var key = partitionKey ?? new PartitionKey((string)json.SelectToken(_partitionKeyPath.TrimStart('/').Replace('/', '.')));
        return (key.ToString(), id);
    }

    private Task<ItemResponse<T>> Respond<T>(JObject json, HttpStatusCode statusCode) =>
        Task.FromResult<ItemResponse<T>>(new CosmosInMemoryItemResponse<T>(json.ToObject<T>(_serializer), statusCode));

    private static CosmosException Error(HttpStatusCode statusCode, string message) =>
        new(message, statusCode, 0, Guid.NewGuid().ToString(), 0);

    // Members the project does not call.
    public override Task<ItemResponse<T>> DeleteItemAsync<T>(string id, PartitionKey partitionKey, ItemRequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override FeedIterator<T> GetItemQueryIterator<T>(string queryText, string continuationToken, QueryRequestOptions requestOptions) => throw new NotSupportedException();
    public override Conflicts Conflicts => throw new NotSupportedException();
    public override Microsoft.Azure.Cosmos.Scripts.Scripts Scripts => throw new NotSupportedException();
    public override Task<ContainerResponse> ReadContainerAsync(ContainerRequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ResponseMessage> ReadContainerStreamAsync(ContainerRequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ContainerResponse> ReplaceContainerAsync(ContainerProperties containerProperties, ContainerRequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ResponseMessage> ReplaceContainerStreamAsync(ContainerProperties containerProperties, ContainerRequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ContainerResponse> DeleteContainerAsync(ContainerRequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ResponseMessage> DeleteContainerStreamAsync(ContainerRequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<int?> ReadThroughputAsync(CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ThroughputResponse> ReadThroughputAsync(RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ThroughputResponse> ReplaceThroughputAsync(int throughput, RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ThroughputResponse> ReplaceThroughputAsync(ThroughputProperties throughputProperties, RequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ResponseMessage> CreateItemStreamAsync(Stream streamPayload, PartitionKey partitionKey, ItemRequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ResponseMessage> ReadItemStreamAsync(string id, PartitionKey partitionKey, ItemRequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ResponseMessage> UpsertItemStreamAsync(Stream streamPayload, PartitionKey partitionKey, ItemRequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ResponseMessage> ReplaceItemStreamAsync(Stream streamPayload, string id, PartitionKey partitionKey, ItemRequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ResponseMessage> ReadManyItemsStreamAsync(IReadOnlyList<ValueTuple<string, PartitionKey>> items, ReadManyRequestOptions readManyRequestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<FeedResponse<T>> ReadManyItemsAsync<T>(IReadOnlyList<ValueTuple<string, PartitionKey>> items, ReadManyRequestOptions readManyRequestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ItemResponse<T>> PatchItemAsync<T>(string id, PartitionKey partitionKey, IReadOnlyList<PatchOperation> patchOperations, PatchItemRequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ResponseMessage> PatchItemStreamAsync(string id, PartitionKey partitionKey, IReadOnlyList<PatchOperation> patchOperations, PatchItemRequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override Task<ResponseMessage> DeleteItemStreamAsync(string id, PartitionKey partitionKey, ItemRequestOptions requestOptions, CancellationToken cancellationToken) => throw new NotSupportedException();
    public override FeedIterator GetItemQueryStreamIterator(QueryDefinition queryDefinition, string continuationToken, QueryRequestOptions requestOptions) => throw new NotSupportedException();
    public override FeedIterator GetItemQueryStreamIterator(string queryText, string continuationToken, QueryRequestOptions requestOptions) => throw new NotSupportedException();
    public override FeedIterator GetItemQueryStreamIterator(FeedRange feedRange, QueryDefinition queryDefinition, string continuationToken, QueryRequestOptions requestOptions) => throw new NotSupportedException();
    public override FeedIterator<T> GetItemQueryIterator<T>(FeedRange feedRange, QueryDefinition queryDefinition, string continuationToken, QueryRequestOptions requestOptions) => throw new NotSupportedException();
    public override IOrderedQueryable<T> GetItemLinqQueryable<T>(bool allowSynchronousQueryExecution, string continuationToken, QueryRequestOptions requestOptions, CosmosLinqSerializerOptions linqSerializerOptions) => throw new NotSupportedException();
    public override ChangeFeedProcessorBuilder GetChangeFeedProcessorBuilder<T>(string processorName, Container.ChangesHandler<T> onChangesDelegate) => throw new NotSupportedException();
    public override ChangeFeedProcessorBuilder GetChangeFeedEstimatorBuilder(string processorName, Container.ChangesEstimationHandler estimationDelegate, TimeSpan? estimationPeriod) => throw new NotSupportedException();
    public override ChangeFeedEstimator GetChangeFeedEstimator(string processorName, Container leaseContainer) => throw new NotSupportedException();
    public override TransactionalBatch CreateTransactionalBatch(PartitionKey partitionKey) => throw new NotSupportedException();
    public override Task<IReadOnlyList<FeedRange>> GetFeedRangesAsync(CancellationToken cancellationToken) => throw new NotSupportedException();
    public override FeedIterator GetChangeFeedStreamIterator(ChangeFeedStartFrom changeFeedStartFrom, ChangeFeedMode changeFeedMode, ChangeFeedRequestOptions changeFeedRequestOptions) => throw new NotSupportedException();
    public override FeedIterator<T> GetChangeFeedIterator<T>(ChangeFeedStartFrom changeFeedStartFrom, ChangeFeedMode changeFeedMode, ChangeFeedRequestOptions changeFeedRequestOptions) => throw new NotSupportedException();
    public override ChangeFeedProcessorBuilder GetChangeFeedProcessorBuilder<T>(string processorName, Container.ChangeFeedHandler<T> onChangesDelegate) => throw new NotSupportedException();
    public override ChangeFeedProcessorBuilder GetChangeFeedProcessorBuilderWithManualCheckpoint<T>(string processorName, Container.ChangeFeedHandlerWithManualCheckpoint<T> onChangesDelegate) => throw new NotSupportedException();
    public override ChangeFeedProcessorBuilder GetChangeFeedProcessorBuilder(string processorName, Container.ChangeFeedStreamHandler onChangesDelegate) => throw new NotSupportedException();
    public override ChangeFeedProcessorBuilder GetChangeFeedProcessorBuilderWithManualCheckpoint(string processorName, Container.ChangeFeedStreamHandlerWithManualCheckpoint onChangesDelegate) => throw new NotSupportedException();
}
