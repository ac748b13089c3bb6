namespace Synemex.Events.Core.Models;

/// <summary>
/// An ePAD instance as handed to the warehouse: the instance JSON with the tenant, organisation
/// hierarchy and time it belongs to.
/// </summary>
public class EpadEventModel
{
    public Guid EpadInstanceId { get; set; }

    public Guid TenantId { get; set; }

    public string OrgH { get; set; }

    public DateTime CreatedOn { get; set; }

    public string json { get; set; }
}
