/*
 * Holds one assessor nominated for a student, with the identities of both, relationship dates,
 * processing and reminder timestamps, and the forms assigned to that assessor.
 * NominatedAssessorForms carries one form per entry, with its cohort, template, deadline, email
 * and completion times, and optional response and allocation ids.
 */
using System;
using System.Collections.Generic;

namespace Synemex.Forms.Epad.Models
{
    public class NominatedAssessor
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Nullable and separate from Id, so a nomination can exist with no linked user.
        /// </summary>
        public Guid? UserId { get; set; }
        public Guid OrganisationId { get; set; }
        public string OrganisationName { get; set; }
        public string Reference { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailAddress { get; set; }
        public string UserType { get; set; }
        public string UserRelationship { get; set; }
        public DateTime? RelationshipStartDate { get; set; }
        public DateTime? RelationshipEndDate { get; set; }
        public Guid StudentId { get; set; }
        public string StudentFirstName { get; set; }
        public string StudentLastName { get; set; }
        public string StudentEmail { get; set; }
        public DateTime? ProcessedOn { get; set; }
        public DateTime? LastRemindedOn { get; set; }
        public List<NominatedAssessorForms> AssessorForms { get; set; }
        /// <summary>
        /// Nullable totals kept apart from AssessorForms. Null means they were not supplied, and
        /// nothing here recomputes them from the list.
        /// </summary>
        public int? TotalForms { get; set; }
        public int? TotalCompletedForms { get; set; }
    }

    public class NominatedAssessorForms
    {
        public Guid Id { get; set; }
        public string FormName { get; set; }
        /// <summary>
        /// InstanceId and FormId are strings while FormTemplateId is a Guid, so comparing across
        /// these fields needs a conversion.
        /// </summary>
        public string InstanceId { get; set; }
        public string Reference { get; set; }
        public Guid CohortId { get; set; }
        public Guid FormTemplateId { get; set; }
        public DateTime? Deadline { get; set; }
        public DateTime? EmailSent { get; set; }
        public DateTime? CompletedOn { get; set; }
        public int? ResponseId { get; set; }
        public int? AllocatedAssessmentId { get; set; }
        public string FormId { get; set; }
    }
}
