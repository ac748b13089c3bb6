/*
 * Lists the connection states; Pending is zero, the default.
 */
namespace SYNEMEX.Database.DAO.Models.MyUsers
{
    public enum ConnectedStatus
    {
        Pending,
        PendingAuthentication,
        Enabled,
        Disabled
    }
}
