/*
 * Reads a sample request from JSON as a name, two counts and four id lists, and turns each list
 * into a one-column string DataTable. The lists have only getters but are initialised, so Json.NET
 * fills them by adding to the existing lists.
 */
using Newtonsoft.Json;
using System.Data;

namespace Synemex.Etl.Data.Models;

public class SampledRequest
{
	[JsonProperty("sampleName")]
	public string? SampleName { get; set; }

	[JsonProperty("userCount")]
	public int? UserCount { get; set; }

	[JsonProperty("competencyCount")]
	public int? CompetencyCount { get; set; }

	[JsonProperty("accessorIds")]
	public List<string> AccessorIds { get;} = new();

	[JsonProperty("assigneeIds")]
	public List<string> AssigneeIds { get;} = new();

	[JsonProperty("assessorIds")]
	public List<string> AssessorIds { get; } = new();
	
	[JsonProperty("contributorIds")]
	public List<string> ContributorIds { get; } = new();

	/// <summary>
	/// Each call builds a new table with a single string Id column and one row per id in list
	/// order; an empty list gives a table with the column and no rows. The other three methods
	/// follow the same steps for their own lists.
	/// </summary>
	public DataTable ToAccessorIdsDataTable()
	{
		var DataTable = new DataTable();
		DataTable.Columns.Add("Id", typeof(string));

		if (AccessorIds != null && AccessorIds.Any())
		{
			foreach (var accessorId in AccessorIds)
			{
				DataTable.Rows.Add(accessorId);
			}
		}

		return DataTable;
	}

	public DataTable ToAssigneeIdsDataTable()
	{
		var dataTable = new DataTable();
		dataTable.Columns.Add("Id", typeof(string));

		if (AssigneeIds != null && AssigneeIds.Any())
		{
			foreach (var assigneeId in AssigneeIds)
			{
				dataTable.Rows.Add(assigneeId);
			}
		}

		return dataTable;
	}

	public DataTable ToAssessorIdsDataTable()
	{
		var dataTable = new DataTable();
		dataTable.Columns.Add("Id", typeof(string));

		if (AssessorIds != null && AssessorIds.Any())
		{
			foreach (var assessorId in AssessorIds)
			{
				dataTable.Rows.Add(assessorId);
			}
		}

		return dataTable;
	}

	public DataTable ToContributorIdsDataTable()
	{
		var dataTable = new DataTable();
		dataTable.Columns.Add("Id", typeof(string));

		if (ContributorIds != null && ContributorIds.Any())
		{
			foreach (var contributorId in ContributorIds)
			{
				dataTable.Rows.Add(contributorId);
			}
		}

		return dataTable;
	}
}
