namespace Synemex.UserGetService.Client.Models;

/// <summary>
/// A role as the user service returns it.
/// </summary>
public class SimpleRole
{
    public Guid Id { get; set; }
    public string Name { get; set; }
}
