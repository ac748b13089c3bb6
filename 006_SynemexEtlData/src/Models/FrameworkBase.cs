/*
 * Adds a name and description to ModelBase for frameworks and their branches.
 */
namespace Synemex.Etl.Data.Models;

public class FrameworkBase : ModelBase
{
	public FrameworkBase(string id, string createdBy) : base(id, createdBy)
	{
	}

	public string? Name { get; set; }
	public string? Description { get; set; }
}
