/*
 * Describes one form response with its marks, submitter and subject names and roles, assessor
 * contact, placement, flag details, and draft, held-back and peer flags.
 */
using System;

namespace Synemex.Forms.Epad.Models
{
    public class Response
    {
        public int ResponseId { get; set; }
        /// <summary>
        /// Nullable, so a response need not belong to an allocation.
        /// </summary>
        public int? AllocationId { get; set; }
        public DateTime? DateCompleted { get; set; }
        /// <summary>
        /// Single-precision floats, so a mark such as 0.1 is not stored exactly; compare with a
        /// tolerance or rounding.
        /// </summary>
        public float TotalMarks { get; set; }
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
        public bool IsDraft { get; set; }
        public bool IsHeldBack { get; set; }  
        public bool IsPeer { get; set; }

        /// <summary>
        /// Both flag fields can be null when no flag was recorded; nothing ties the date to the
        /// name.
        /// </summary>
        public DateTime? FlaggedOn { get; set; }
        public string FlaggedBy { get; set; }

        public string ItemId { get; set; }
    }
}
