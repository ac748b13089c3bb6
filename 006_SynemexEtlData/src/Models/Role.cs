namespace Synemex.Etl.Data.Models;

/// <summary>
/// Has no constructor of its own, so it depends on ModelBase offering a parameterless one.
/// </summary>
public class Role:ModelBase
{
    public string Name { get; set; }
    public string Source { get; set; }
}
