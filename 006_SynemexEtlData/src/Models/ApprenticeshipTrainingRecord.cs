/*
 * Holds one logged activity for an apprenticeship, linked by ApprenticeshipId and UserId Guids,
 * with its date, time and duration split into whole hours and minutes.
 */
namespace Synemex.Etl.Data.Models;

public class ApprenticeshipTrainingRecord
{
    public string Id { get; set; }
    public string ActivityName { get; set; }
    public Guid ActivityId { get; set; }
    public Guid ApprenticeshipId { get; set; }
    public DateTime ActivityDate { get; set; }
    public DateTime ActivityTime { get; set; }
    public int ActivityNumHours { get; set; }
    public int ActivityNumMinutes { get; set; }
    public string Comment { get; set; }
    public DateTime CreatedOn { get; set; }
    public DateTime LastModified { get; set; }
    public Guid UserId { get; set; }
}
