namespace SYNEMEX.Database.DAO.Components.AccountSettings.Models
{
    /// <summary>
    /// The state of an account; stored as an integer. No code names a value.
    /// </summary>
    public enum Status
    {
    }
}
