namespace Synemex.Events.Core.Epad;

/// <summary>
/// An ePAD instance was created or changed; carries the instance as the Epad model.
/// </summary>
public class EpadInstanceEvent : EventBase
{
    public EpadInstanceEvent(string id, string userId) : base(id)
    {
        UserId = userId;
    }

    public string UserId { get; set; }

    public string TenantId { get; set; }

    public string OrganisationHierarchy { get; set; }

    public Models.Epad Epad { get; set; }
}
