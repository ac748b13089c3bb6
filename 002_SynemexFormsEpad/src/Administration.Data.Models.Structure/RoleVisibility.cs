namespace Administration.Data.Models.Structure;

/// <summary>
/// Who a role is shown to; Admin roles are the administrators of an organisation.
/// </summary>
public enum RoleVisibility
{
    Standard = 0,
    Admin = 1
}
