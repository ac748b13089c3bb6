/*
 * Holds one node of a competency framework tree, with nested child branches and counts that
 * Framework fills in after building the tree.
 */
namespace Synemex.Etl.Data.Models;

public class Branch : FrameworkBase
{
	public Branch(string id, string createdBy) : base(id, createdBy)
	{
	}

	public bool IsRoot { get; set; }
	public int NumberOfChildCompetencies { get; set; }
	public int NumberOfDirectCompetencies { get; set; }
	public IEnumerable<Branch> Branches { get; set; } = new List<Branch>();
	public string? FullPath { get; set; }
}
