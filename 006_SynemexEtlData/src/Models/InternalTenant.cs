/*
 * Holds a tenant's key, id and name, which are fixed at construction, alongside run state that can
 * change: a failure flag, the last run time, and lists of data sources and connection strings that
 * start empty.
 */
namespace Synemex.Etl.Data.Models;

public class InternalTenant
{

	/// <summary>
	/// ContainerName defaults to null when omitted.
	/// </summary>
	public InternalTenant(int internalTenantKey, Guid tenantId, string name, string? containerName = null)
	{
		TenantId = tenantId;
		MyProgressExternalDataSources = new List<string>();
		MyProgressConnectionStrings = new List<string>();
		Name = name;
		ContainerName = containerName;
        InternalTenantKey = internalTenantKey;
    }

    public int InternalTenantKey { get; }
	public Guid TenantId { get; }
	public string Name { get; }
	public bool Failure { get; set; }
	public DateTimeOffset? LastRun { get; set; }
	public string? Prefix { get; set; }
	public List<string> MyProgressExternalDataSources { get; set; }
	public List<string> MyProgressConnectionStrings { get; set; }
	public string? ContainerName { get; set; }
	public bool HasMyShowcase { get; set; }
}
