/*
 * Describes one recorded entry of time for a student at a placement, with its activity type, date,
 * time recorded, approval and verification state.
 */
using System;
using Synemex.UserGetService.Client.Models;

namespace Synemex.Forms.Epad.Models
{
    public class Entry
    {
        public string Id { get; set; }
        public Guid PlacementId { get; set; }
        public Guid StudentId { get; set; }
        public string StudentReference { get; set; }
        public string PlacementName { get; set; }
        public string ActivityType { get; set; }
        public Guid ActivityTypeId { get; set; }
        public DateTime DateRecorded { get; set; }
        public double TimeRecorded { get; set; }
        public bool Approved { get; set; }
        public string ApprovedName { get; set; }
        public string ApprovedEmail { get; set; }
        public DateTime SubmissionDate { get; set; }
        public Guid LocationId { get; set; }
        public string Reference { get; set; }
        public bool IncludeInTotal { get; set; }
        /// <summary>
        /// VerifiedBy and VerifiedOn are nullable and stay null until set, while DateRecorded and
        /// SubmissionDate are not nullable and read as DateTime.MinValue when unset.
        /// </summary>
        public bool Verified { get; set; }
        public Guid? VerifiedBy { get; set; }
        public DateTime? VerifiedOn { get; set; }

        /// <summary>
        /// The attribute names StudentId as the key property and SimpleUser as the type for
        /// Student.
        /// </summary>
        [UserDetails(nameof(StudentId), typeof(SimpleUser))]
        public SimpleUser Student { get; set; }
    }
}
