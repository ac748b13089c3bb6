/*
 * Builds a framework from a published event by converting the event's branch tree recursively and
 * then counting competencies through the tree. The static counting method can also be run on any
 * branch list, and the instance overload runs it on this framework's branches.
 */
using Synemex.Events.Core;

namespace Synemex.Etl.Data.Models;

public class Framework : FrameworkBase
{
	public Framework(string id, string createdBy) : base(id, createdBy)
	{
	}

	public static Framework FromEvent(FrameworkPublishedEvent frameworkPublishedEvent)
	{
		var framework = new Framework(frameworkPublishedEvent.Id, frameworkPublishedEvent.CreatedBy)
		{
			Name = frameworkPublishedEvent.Name,
			Description = frameworkPublishedEvent.Description,
			Branches = ToBranches(frameworkPublishedEvent.Branches, frameworkPublishedEvent.CreatedBy)
		};
		PopulateChildCompetencies(framework.Branches);
		return framework;
	}

	public void PopulateChildCompetencies()
	{
		PopulateChildCompetencies(Branches);
		
	}
	/// <summary>
	/// Walks the tree depth-first. A branch with no children counts itself as one direct
	/// competency. A branch with children first processes them, then sets NumberOfChildCompetencies
	/// to the sum of each child's child and direct counts. Example: a root with two leaf children
	/// gets 2, and each leaf gets NumberOfDirectCompetencies 1.
	/// </summary>
	public static void PopulateChildCompetencies(IEnumerable<Branch> branches)
	{
		foreach (var branch in branches)
		{
			if (branch.Branches is null || !branch.Branches.Any())
			{
				branch.NumberOfDirectCompetencies++;
			}
			else
			{
				PopulateChildCompetencies(branch.Branches);
				branch.NumberOfChildCompetencies = branch.Branches.Sum(b => b.NumberOfChildCompetencies + b.NumberOfDirectCompetencies);
			}
		}
	}

    /// <summary>
    /// Copies each event branch's id, name and description and stamps every branch with the
    /// framework's creator; child lists are converted recursively, or set to an empty list when
    /// there are none.
    /// </summary>
    private static List<Branch> ToBranches(IEnumerable<PublishedFrameworkBranch> eventBranches, string createdBy)
	{
		var branches = new List<Branch>(eventBranches.Count());
		foreach (var item in eventBranches)
		{
			branches.Add(new Branch(item.Id, createdBy)
			{
				Description = item.Description,
				Name = item.Name,
				Branches = item.Branches.Any() ? ToBranches(item.Branches, createdBy) : new List<Branch>()
			});
		}
		return branches;
	}

	public IEnumerable<Branch> Branches { get; set; } = new List<Branch>();
}	
