namespace Synemex.Security.Core;

/// <summary>
/// The permissions the current caller holds on an object.
/// </summary>
public class CurrentSecurityContext : IHavePermissions
{
    public Permissions Permissions { get; set; }
}
