namespace Administration.Data.Models.Structure;

/// <summary>
/// A role of the administration service.
/// </summary>
public class Role
{
    public Guid RoleId { get; set; }
    public RoleVisibility Visibility { get; set; }
}
