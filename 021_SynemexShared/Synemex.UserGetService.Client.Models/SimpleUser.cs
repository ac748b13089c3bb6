namespace Synemex.UserGetService.Client.Models;

/// <summary>
/// A user as the user service returns it.
/// </summary>
public class SimpleUser
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string Email { get; set; }
}
