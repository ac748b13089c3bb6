namespace Synemex.Etl.Core;

/// <summary>
/// A user's role within an organisation. Property names match the UserRolesRaw staging columns.
/// </summary>
public class UserRole
{
    public string UserId { get; set; }

    public string RoleId { get; set; }

    public string OrganisationId { get; set; }

    public Guid? TenantId { get; set; }

    public DateTime? CreatedOn { get; set; }
}
