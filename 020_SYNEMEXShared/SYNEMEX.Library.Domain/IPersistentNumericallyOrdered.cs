namespace SYNEMEX.Library.Domain
{
    /// <summary>
    /// A stored object that keeps its place in a numbered order.
    /// </summary>
    public interface IPersistentNumericallyOrdered
    {
        int? Ordinal { get; set; }
    }
}
