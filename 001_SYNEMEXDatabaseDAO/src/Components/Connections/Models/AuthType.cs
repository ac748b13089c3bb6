namespace SYNEMEX.Database.DAO.Components.Connections.Models
{
    /// <summary>
    /// How a connection user authenticates; stored as an integer. No code names a value.
    /// </summary>
    public enum AuthType
    {
    }
}
