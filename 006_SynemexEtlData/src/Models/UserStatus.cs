/*
 * A user's named status with its reason and creator, keyed by string tenant and user ids.
 */
namespace Synemex.Etl.Data.Models;

public class UserStatus
{
    public string TenantId { get; set; }
    public string UserId { get; set; }
    public string UserStatusName { get; set; }
    public string UserStatusReason { get; set; }
    public string CreatedBy { get; set; }
}
