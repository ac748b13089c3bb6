namespace Synemex.Security.Core;

/// <summary>
/// The caller of the current request: tenant, user, role, organisations and default language key.
/// </summary>
public interface IRequestContext
{
    string TenantId { get; }
    string UserId { get; }
    string RoleId { get; }
    List<string> OrganisationIds { get; }
    string DefaultLocalizationKey { get; }
}
