namespace Synemex.Events.Core.Models;

/// <summary>
/// One sign-in of a user, as stored in the warehouse.
/// </summary>
public class UserLoginEvent
{
    public string UserId { get; set; }

    public Guid TenantId { get; set; }

    public DateTime LoginDate { get; set; }
}
