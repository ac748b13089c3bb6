namespace SYNEMEX.Database.DAO.Components.Activities.Models
{
    /// <summary>
    /// The source of an external activity; stored as an integer. No code names a value.
    /// </summary>
    public enum ExternalType
    {
    }
}
