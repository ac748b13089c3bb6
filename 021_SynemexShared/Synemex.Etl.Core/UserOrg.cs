namespace Synemex.Etl.Core;

/// <summary>
/// A user's membership of an organisation. Property names match the OrganisationUsersRaw staging
/// columns.
/// </summary>
public class UserOrg
{
    public string UserId { get; set; }

    public string OrganisationId { get; set; }

    public bool IsAdmin { get; set; }

    public Guid? TenantId { get; set; }
}
