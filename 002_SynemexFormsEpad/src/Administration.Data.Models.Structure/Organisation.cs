namespace Administration.Data.Models.Structure;

/// <summary>
/// An organisation of the administration service.
/// </summary>
public class Organisation
{
    public Guid OrganisationId { get; set; }
}
