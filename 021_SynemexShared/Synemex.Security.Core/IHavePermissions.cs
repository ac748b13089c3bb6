namespace Synemex.Security.Core;

/// <summary>
/// An object that carries the permissions granted on it.
/// </summary>
public interface IHavePermissions
{
    Permissions Permissions { get; set; }
}
