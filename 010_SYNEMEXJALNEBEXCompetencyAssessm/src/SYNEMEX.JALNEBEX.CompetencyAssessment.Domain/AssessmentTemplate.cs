/*
 * Entity describing an assessment template: its name and description, lifecycle status, author and
 * organisation, optional framework, review options, schedule and default level.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Domain
{
    /// <summary>
    /// A competency assessment set up on a framework, from which users' assessments are made;
    /// table dbo.AssessmentTemplates.
    /// </summary>
    public class AssessmentTemplate
    {
        /// <summary>
        /// TEMPLATE is the only value; Type itself is nullable, so a row can also have no type.
        /// </summary>
        public enum AssessmentTemplateType
        {
            TEMPLATE
        }

        /// <summary>
        /// AssessmentTemplateStatusAudit reuses this enum for its own Status.
        /// </summary>
        public enum AssessmentTemplateStatus
        {
            DRAFT,
            ACTIVE,
            ARCHIVED
        }

        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid? Id { get; set; }

        /// <summary>
        /// Required and capped at 150 characters, so a null, empty or longer name fails validation.
        /// </summary>
        [Required, MaxLength(150)]
        public string Name { get; set; }

        [MaxLength(500)]
        public string Description { get; set; }

        public AssessmentTemplateStatus Status { get; set; }

        public AssessmentTemplateType? Type { get; set; }

        public Guid Author { get; set; }

        public Guid Organisation { get; set; }

        /// <summary>
        /// Nullable, so a template can be saved without a framework.
        /// </summary>
        public Guid? Framework { get; set; }

        public bool DisciplineExpert { get; set; }

        public bool JointReview { get; set; }

        public bool Reviewer { get; set; }

        /// <summary>
        /// Not nullable, so an unset value is DateTime.MinValue rather than null; Updated,
        /// StartDate and Deadline are nullable instead.
        /// </summary>
        public DateTime Created { get; set; }

        public DateTime? Updated { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? Deadline { get; set; }

        public int Frequency { get; set; }

        public bool? BlankAssessment { get; set; }

        public int? DefaultLevel { get; set; }
    }
}
