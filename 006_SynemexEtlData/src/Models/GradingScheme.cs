/*
 * Describes a grading scheme with alphabetic and numeric bounds and a list of values, which it can
 * turn into a DataTable.
 */
using System.Data;

namespace Synemex.Etl.Data.Models;

public class GradingScheme : ModelBase
{
	public GradingScheme(string id, string createdBy) : base(id, createdBy)
	{
		
	}

	public string? Name { get; set; }
	public string? Description { get; set; }
	public string? AlphabeticRangeLower { get; set; }
	public string? AlphabeticRangeUpper { get; set; }
	public int NumericRangeLower { get; set; }
	public int NumericRangeUpper { get; set; }
	/// <summary>
	/// Starts as an empty list, so the table method returns a table with no rows when no values are
	/// set.
	/// </summary>
	public List<GradingSchemeValue> GradingSchemeValues { get; set; } = new();

	/// <summary>
	/// Builds a new table on each call, with one row per value in list order. Columns are added in
	/// the same order as the row values. Null name, description and colour become empty strings,
	/// while a null Id stays null.
	/// </summary>
	public DataTable ToGradingSchemeValuesDataTable()
	{
		var dataTable = new DataTable();

		dataTable.Columns.Add("GradingSchemeValueId");
		dataTable.Columns.Add("Name");
		dataTable.Columns.Add("Description");
		dataTable.Columns.Add("Ordinal");
		dataTable.Columns.Add("Colour");
		dataTable.Columns.Add("NumericValue");

		foreach (var value in GradingSchemeValues)
		{
			dataTable.Rows.Add(value.Id, value.Name ?? string.Empty,
				value.Description ?? string.Empty, value.Ordinal,
				value.Colour ?? string.Empty, value.NumericValue);
		}

		return dataTable;
	}

}

public class GradingSchemeValue
{
	public string? Id { get; set; }
	public string? Name { get; set; }
	public string? Description { get; set; }
	public int Ordinal { get; set; }
	public string? Colour { get; set; }
	public double NumericValue { get; set; }

}
