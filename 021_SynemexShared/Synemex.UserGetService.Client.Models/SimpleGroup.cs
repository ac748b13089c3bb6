namespace Synemex.UserGetService.Client.Models;

/// <summary>
/// A group (cohort, allocation) as the user service returns it.
/// </summary>
public class SimpleGroup
{
    public Guid Id { get; set; }
    public string Name { get; set; }
}
