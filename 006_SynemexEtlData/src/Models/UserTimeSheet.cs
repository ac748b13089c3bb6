/*
 * One submitted time entry for a student, with Guid keys, an integer Duration, and sign-off and
 * verification details.
 */
namespace Synemex.Etl.Data.Models;

public class UserTimeSheet
{
    public string OrganisationHierarchy { get; set; }
    public Guid Id { get; set; }
    public int Duration { get; set; }
    public Guid StudentId { get; set; }
    public DateTime EntryDate { get; set; }
    public DateTime DateSubmitted { get; set; }
    public Guid TenantId { get; set; }
    public string PlacementArea { get; set; }
    public string Provider { get; set; }
    public string Activity { get; set; }
    public string SignOffName { get; set; }
    public string SignOffEmail { get; set; }
    public bool Reportable { get; set; }
    public bool Verified { get; set; }
    /// <summary>
    /// VerifiedOn and VerifiedBy are nullable, so an unverified entry can leave both unset while
    /// Verified is false.
    /// </summary>
    public DateTime? VerifiedOn { get; set; }
    public Guid? VerifiedBy { get; set; }
}
