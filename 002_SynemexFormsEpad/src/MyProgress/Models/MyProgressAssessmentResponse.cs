/*
 * Describes one submitted assessment response: its ids, completion date and marks, submitter and
 * subject names and roles, assessor, placement, and draft, held back and flag state.
 */
using System;
using Synemex.Forms.Domain.Models;

namespace Synemex.Forms.Epad.MyProgress.Models;

public class MyprogressAssessmentResponse
{
    public int ResponseId { get; set; }
    public int? AllocationId { get; set; }
    public DateTime DateCompleted { get; set; }
    public float ActualMarks { get; set; }

    public Guid SubmitterId { get; set; }
    public string SubmitterFirstName { get; set; }
    public string SubmitterLastName { get; set; }
    public string SubmitterRoleName { get; set; }

    public Guid SubjectId { get; set; }
    public string SubjectFirstName { get; set; }
    public string SubjectLastName { get; set; }
    public string SubjectRoleName { get; set; }

    public string AssessorName { get; set; }
    public string AssessorEmail { get; set; }

    public string PlacementProvider { get; set; }
    public string PlacementArea { get; set; }

    /// <summary>
    /// ResponseContent holds a FormTemplate and, like FlaggedOn and FlaggedBy, starts null until
    /// set.
    /// </summary>
    public FormTemplate ResponseContent { get; set; } = null;
    public bool IsDraft { get; set; }
    public bool IsHeldBack { get; set; }
    public DateTime? FlaggedOn { get; set; } = null;
    public string FlaggedBy { get; set; } = null;
}
