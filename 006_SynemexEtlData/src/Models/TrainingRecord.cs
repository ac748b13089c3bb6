/*
 * Plain data for one completed training entry, keyed by a string Id and owned by a Guid OwnerId.
 */
namespace Synemex.Etl.Data.Models;

public class TrainingRecord
{
    public string Id { get; set; }

    public Guid OwnerId { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public string Detail { get; set; }

    public DateTime CompletedDate { get; set; }

    public string Source { get; set; }

    public string Type { get; set; }

    /// <summary>
    /// Nullable, unlike CompletedDate, so a record can have no expiry.
    /// </summary>
    public DateTime? ExpiryDate { get; set; }

    public string ExtensionReason { get; set; }

    public bool IsAccredited { get; set; }

    public bool IsVerified { get; set; }

    public string OrganisationName { get; set; }

    public DateTime DateCreated { get; set; }
    
    public DateTime DateUpdated { get; set; }
    
    /// <summary>
    /// Nullable, unlike the OwnerId Guid, so a record can carry no tenant.
    /// </summary>
    public Guid? TenantId { get; set; }
}
