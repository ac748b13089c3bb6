namespace Synemex.UserGetService.Client.Models;

/// <summary>
/// Marks a property to be filled with the user whose id is held in the named property.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class UserDetailsAttribute : Attribute
{
    public UserDetailsAttribute(string idPropertyName, Type detailsType)
    {
    }
}
