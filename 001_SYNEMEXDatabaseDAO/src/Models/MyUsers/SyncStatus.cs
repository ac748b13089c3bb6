/*
 * Lists the sync outcomes; Failed is zero, the default.
 */
namespace SYNEMEX.Database.DAO.Models.MyUsers
{
    public enum SyncStatus
    {
        Failed,
        Paused,
        cancelled,
        Successful
    }
}
