namespace SYNEMEX.Database.DAO.Components.Connections.Models
{
    /// <summary>
    /// The provider kind of a connection; stored as an integer. No code names a value.
    /// </summary>
    public enum ConnectionType
    {
    }
}
