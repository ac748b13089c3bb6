namespace SYNEMEX.Database.DAO.Components.Connections.Models
{
    /// <summary>
    /// The state of a connection user; stored as an integer. No code names a value.
    /// </summary>
    public enum ConnectionStatus
    {
    }
}
