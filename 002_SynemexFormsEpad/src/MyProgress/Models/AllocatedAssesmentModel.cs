using System;

namespace Synemex.Forms.Epad.MyProgress.Models;

/// <summary>
/// A flagged response of an allocated assessment, as read from the MyProgress database.
/// IsHeldBack is set while a manual release is pending.
/// </summary>
public class AllocatedAssesmentModel
{
    public int AllocationId { get; set; }
    public int ResponseId { get; set; }
    public DateTime DateSubmitted { get; set; }
    public string StudentId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string Reference { get; set; }
    public string Allocation { get; set; }
    public string FormTemplateId { get; set; }
    public bool IsHeldBack { get; set; }
    public DateTime? FlaggedOn { get; set; }
    public string FlaggedBy { get; set; }
}
