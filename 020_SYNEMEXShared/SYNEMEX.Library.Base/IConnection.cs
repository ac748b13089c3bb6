namespace SYNEMEX.Library.Base
{
    /// <summary>
    /// Marks a stored connection to an outside user store.
    /// </summary>
    public interface IConnection
    {
    }
}
