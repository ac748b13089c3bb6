namespace Synemex.Events.Core;

/// <summary>
/// Base of every event published to a Service Bus topic. EventName is the event's type name and
/// EventId is new for each event; Id is the id of the entity the event is about.
/// </summary>
public abstract class EventBase
{
    protected EventBase()
    {
        EventName = GetType().Name;
        EventId = Guid.NewGuid();
    }

    protected EventBase(string id) : this()
    {
        Id = id;
    }

    public string EventName { get; set; }

    public Guid EventId { get; set; }

    public string Id { get; set; }

    public string SourceApplication { get; set; }

    public string SourceService { get; set; }

    /// <summary>
    /// The address of the system the event came from; consumers use it to find the tenant's
    /// database.
    /// </summary>
    public string SystemUrl { get; set; }

    public string ContainerName { get; set; }

    public string DatabaseName { get; set; }

    /// <summary>
    /// The fields that identify the event in a log entry, without its payload.
    /// </summary>
    public object ToLog()
    {
        return new
        {
            EventName,
            EventId,
            Id,
            SourceApplication,
            SourceService,
            SystemUrl,
            ContainerName,
            DatabaseName
        };
    }
}
