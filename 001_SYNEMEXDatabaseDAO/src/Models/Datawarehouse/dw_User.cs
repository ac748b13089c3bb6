/*
 * Describes a person through profile fields, role flags and an organisation. Navigation
 * collections cover what the user created, submitted, reviewed or can see, and the cohorts the
 * user belongs to. Several relationships reach dw_AllocatedAssessmentResponse and
 * dw_AllocatedAssessment, so InverseProperty attributes tie each collection to a named property on
 * the other side.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse
{
    /// <summary>
    /// Person definition for data warehouse
    /// </summary>
    public class dw_User
    {
        /// <summary>
        /// Not database generated, so each Guid must be set before insert.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Guid Id { get; set; }
        public string Type { get; set; }
        public string FirstName { get; set; }
        public string UserName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }
        public int LoginCount { get; set; }
        /// <summary>
        /// A non-nullable int, so every user must point to an existing organisation.
        /// </summary>
        public int OrganisationId { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime UpdateDate { get; set; }

        /// <summary>
        /// Each role is its own flag, so one user can hold several roles at once.
        /// </summary>
        public bool IsAuthor { get; set; }
        public bool IsCoordinator { get; set; }
        public bool IsCourseAdmin { get; set; }
        public bool IsLtiStudent { get; set; }
        public bool IsLtiTutor { get; set; }
        public bool IsMarker { get; set; }
        public bool IsMentor { get; set; }
        public bool IsStudent { get; set; }
        public bool IsSuperTutor { get; set; }
        public bool IsSysAdministrator { get; set; }
        public bool IsTutor { get; set; }

        [ForeignKey("OrganisationId")]
        public virtual dw_Organisation Organisation { get; set; }

        [InverseProperty("Deployer")]
        public virtual ICollection<dw_AllocatedAssessment> AssessmentsCreated { get; set; }
        /// <summary>
        /// This attribute applies to ResponsesSubmitted below, despite the blank line. Submitter,
        /// Subject and Reviewer each need their own pairing because all three refer to dw_User.
        /// </summary>
        [InverseProperty("Submitter")]

        public virtual ICollection<dw_AllocatedAssessmentResponse> ResponsesSubmitted { get; set; }

        /// <summary>
        /// Not virtual, so Entity Framework does not lazy-load this collection; it is filled only
        /// when loaded explicitly, for example with Include. Its join table is set in
        /// dw_AllocatedAssessmentMap.
        /// </summary>
        public ICollection<dw_AllocatedAssessment> AssessmentsAvailable { get; set; }

        [InverseProperty("Subject")]
        public virtual ICollection<dw_AllocatedAssessmentResponse> ResponsesAboutMe { get; set; }

        [InverseProperty("Reviewer")]
        public virtual ICollection<dw_AllocatedAssessmentResponse> ResponsesIReviewed { get; set; }

        /// <summary>
        /// Filled through the join table set in dw_AllocatedAssessmentResponseMap.
        /// </summary>
        public virtual ICollection<dw_AllocatedAssessmentResponse> VisibleResponses { get; set; } 

        public virtual ICollection<dw_Cohort> Cohorts { get; set; } 

        public virtual ICollection<dw_BlogPost> BlogPosts { get; set; } 

        public virtual ICollection<dw_BlogPostComment> BlogPostComments { get; set; } 

        public virtual ICollection<dw_AllocatedAssessmentResponseComment> ResponseComments { get; set; }

        /// <summary>
        /// Filled through the join table set in dw_BlogPostMap.
        /// </summary>
        public virtual ICollection<dw_BlogPost> VisibleBlogPosts { get; set; }
    }
}
