/*
 * Returns a response id and an allocated assessment id, and either may be null.
 */
namespace Synemex.Forms.Epad.MyProgress.Models;

public class MyprogressSubmissionResult
{
    public int? ResponseId { get; set; }
    public int? AllocatedAssessmentId { get; set; }
}
