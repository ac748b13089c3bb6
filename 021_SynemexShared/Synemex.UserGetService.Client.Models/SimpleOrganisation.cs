namespace Synemex.UserGetService.Client.Models;

/// <summary>
/// An organisation as the user service returns it.
/// </summary>
public class SimpleOrganisation
{
    public Guid Id { get; set; }
    public string Name { get; set; }
}
