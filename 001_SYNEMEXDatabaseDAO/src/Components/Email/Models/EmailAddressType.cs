namespace SYNEMEX.Database.DAO.Components.Email.Models
{
    /// <summary>
    /// The kind of an e-mail address; stored as an integer. No code names a value.
    /// </summary>
    public enum EmailAddressType
    {
    }
}
