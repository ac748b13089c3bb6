namespace SYNEMEX.Database.DAO.Components.EmailRecipients.Models
{
    /// <summary>
    /// The kind of e-mail a frequency applies to; stored as an integer. No code names a value.
    /// </summary>
    public enum EmailType
    {
    }
}
