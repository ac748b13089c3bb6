namespace Synemex.UserGetService.Client.Models;

/// <summary>
/// A user status as the user service returns it.
/// </summary>
public class SimpleUserStatus
{
    public Guid Id { get; set; }
    public string Name { get; set; }
}
