namespace Administration.Data.Models.Structure;

/// <summary>
/// A status a user account can hold (for example unverified).
/// </summary>
public class UserStatus
{
}
