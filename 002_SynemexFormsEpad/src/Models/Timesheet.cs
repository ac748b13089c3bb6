/*
 * Describes a timesheet for one user and placement, with hour totals, placement details, dates,
 * entries and verification flags. UnallocatedTimesheet holds a single recorded time entry with its
 * activity, placement, approver and verification details.
 */
using System;
using System.Collections.Generic;

namespace Synemex.Forms.Epad.Models
{
    public class Timesheet
    {
        public string PlacementId { get; set; }

        public double PlacementHours { get; set; }

        public double TotalHours { get; set; }

        public double UnverifiedHours { get; set; }

        public string UserId { get; set; }

        public string PlacementProvider { get; set; }

        public string PlacementArea { get; set; }

        public string MpPlacementId { get; set; }

        public string MpLocationId { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Starts empty so entries can be added without a null check.
        /// </summary>
        public List<Entry> Entries { get; set; } = new List<Entry>();

        public bool HasVerifyActivity { get; set; }

        public bool CanVerify { get; set; }
    }

    public class UnallocatedTimesheet
    {
        public string Id { get; set; }
        /// <summary>
        /// EntryDate, DateRecorded and SubmissionDate are non-nullable and read DateTime.MinValue
        /// when unset; only VerifiedOn can be null.
        /// </summary>
        public DateTime EntryDate { get; set; }
        public double TimeRecorded { get; set; }
        public DateTime DateRecorded { get; set; }
        public string ActivityType { get; set; }
        public string PlacementProvider { get; set; }
        public string PlacementArea { get; set; }
        public string ApprovedName { get; set; }
        public string ApprovedEmail { get; set; }
        public DateTime SubmissionDate { get; set; }
        /// <summary>
        /// Verified, VerifiedBy and VerifiedOn are set separately, and nothing here keeps them
        /// consistent.
        /// </summary>
        public bool Verified { get; set; }
        public Guid? VerifiedBy { get; set; }
        public DateTime? VerifiedOn { get; set; }
        public bool HasVerifyActivity { get; set; }

    }
}
