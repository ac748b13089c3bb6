namespace SYNEMEX.Database.DAO.Components.Courses.Models
{
    /// <summary>
    /// The unit of an extension rule's expiry period; stored as an integer. No code names a value.
    /// </summary>
    public enum ExpiryUnit
    {
    }
}
