/*
 * An organisation or group record with its parent and root organisation ids and its source.
 */
namespace Synemex.Etl.Data.Models;

public class OrganisationGroup : ModelBase
{
    public OrganisationGroup(string id, string createdBy) : base(id, createdBy)
    {
    }

	public bool IsGroup { get; set; }

	public string? Name { get; set; }

	public string? ParentOrgId { get; set; }

	public Guid RootOrgId { get; set; }

	public string? Source { get; set; }
}
