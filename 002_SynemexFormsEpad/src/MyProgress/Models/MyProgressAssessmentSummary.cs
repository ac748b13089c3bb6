/*
 * Carries an optional allocated assessment id with a template id, reference, recipient role and
 * allocation.
 */
namespace Synemex.Forms.Epad.MyProgress.Models;

public class MyProgressAssessmentSummary
{
    public int? AllocatedAssessmentId { get; set; }
    public string FormTemplateId { get; set; }
    public string Reference { get; set; }

    public string RoleRecipient { get; set; }
    public string Allocation { get; set; }
}
