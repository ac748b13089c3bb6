/*
 * A placement with its hours, area and provider, plus a soft-delete flag; its creation date is
 * passed to ModelBase.
 */
using System;
namespace Synemex.Etl.Data.Models;

public class Placement : ModelBase
{
	public Placement(string id, DateTime createdOn) : base(id, createdOn)
	{
	}

	public string? Hours { get; set; }
	public string? Name { get; set; }
	public string? ParentOrgId { get; set; }
	public string? PlacementArea { get; set; }
	public string? PlacementAreaId { get; set; }
	public string? PlacementProvider { get; set; }
	public bool IsSoftDelete { get; set; }
}
