// Stand-in for Azure Cosmos DB: the responses and the one-page feed iterator the in-memory
// container (CosmosInMemoryContainer) returns.
using System.Net;
using Microsoft.Azure.Cosmos;

namespace Stubs.Cosmos;

public class CosmosInMemoryItemResponse<T> : ItemResponse<T>
{
    public CosmosInMemoryItemResponse(T resource, HttpStatusCode statusCode)
    {
        Resource = resource;
        StatusCode = statusCode;
    }

    public override T Resource { get; }

    public override HttpStatusCode StatusCode { get; }

    public override Headers Headers { get; } = new();
}

public class CosmosInMemoryFeedResponse<T> : FeedResponse<T>
{
    private readonly List<T> _items;

    public CosmosInMemoryFeedResponse(List<T> items)
    {
        _items = items;
    }

    public override string ContinuationToken => null;

    public override int Count => _items.Count;

    public override string IndexMetrics => null;

    public override Headers Headers { get; } = new();

    public override IEnumerable<T> Resource => _items;

    public override HttpStatusCode StatusCode => HttpStatusCode.OK;

    public override CosmosDiagnostics Diagnostics => null;

    public override IEnumerator<T> GetEnumerator() => _items.GetEnumerator();
}

/// <summary>
/// Hands out every result in one page.
/// </summary>
public class CosmosInMemoryFeedIterator<T> : FeedIterator<T>
{
    private List<T> _items;

    public CosmosInMemoryFeedIterator(List<T> items)
    {
        _items = items;
    }

    public override bool HasMoreResults => _items != null;

    public override Task<FeedResponse<T>> ReadNextAsync(CancellationToken cancellationToken = default)
    {
        var page = _items ?? new List<T>();
        _items = null;
        return Task.FromResult<FeedResponse<T>>(new CosmosInMemoryFeedResponse<T>(page));
    }
}
