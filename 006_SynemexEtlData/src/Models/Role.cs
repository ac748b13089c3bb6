/*
 * A named role with a source, built through ModelBase with null as the third constructor argument.
 */
namespace Synemex.Etl.Data.Models;

public class Role:ModelBase
{
    public Role(string id, string? createdBy = null, DateTime? createdOn = null) : base(id, createdBy, null, createdOn)
    {
    }

    public string Name { get; set; }
    public string Source { get; set; }
}
