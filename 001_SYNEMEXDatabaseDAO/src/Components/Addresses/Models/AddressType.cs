namespace SYNEMEX.Database.DAO.Components.Addresses.Models
{
    /// <summary>
    /// The kind of an address; stored as an integer. No code names a value.
    /// </summary>
    public enum AddressType
    {
    }
}
