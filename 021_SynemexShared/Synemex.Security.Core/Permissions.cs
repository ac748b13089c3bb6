namespace Synemex.Security.Core;

/// <summary>
/// Who may read, write and delete an object, by user, role or group id; Deny overrides the others.
/// </summary>
public class Permissions
{
    public List<string> Read { get; set; } = new();
    public List<string> Write { get; set; } = new();
    public List<string> Delete { get; set; } = new();
    public List<string> Deny { get; set; } = new();
}
