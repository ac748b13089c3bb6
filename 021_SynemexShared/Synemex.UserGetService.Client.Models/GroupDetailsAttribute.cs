namespace Synemex.UserGetService.Client.Models;

/// <summary>
/// Marks a property to be filled with the group whose id is held in the named property.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class GroupDetailsAttribute : Attribute
{
    public GroupDetailsAttribute(string idPropertyName, Type detailsType)
    {
    }
}
