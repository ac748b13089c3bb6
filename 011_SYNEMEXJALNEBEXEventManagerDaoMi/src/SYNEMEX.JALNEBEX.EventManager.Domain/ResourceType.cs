namespace SYNEMEX.JALNEBEX.EventManager.Domain
{
    /// <summary>
    /// The kind of resource booked for an event or session.
    /// </summary>
    public enum ResourceType
    {
        Room,
        Equipment,
        Trainer
    }
}
