/*
 * Row shapes for changes read from the source databases, one class per kind of change, all but
 * DeploymentStage built on ChangeBase. UserChange exposes CourseCode, CourseSid and Sid as aliases
 * that read and write the Apprenticeship* properties, so a value set under either name ends up in
 * the same field. UserOrganisationChange and AdminOrganisationChange differ only in IsAdmin, which
 * is fixed by the class rather than read from the data.
 */
namespace Synemex.Events.Raise.Models
{
    /// <summary>
    /// A changed user. The source queries name the apprenticeship columns CourseCode, CourseSid
    /// and Sid; those fill the Apprenticeship* properties.
    /// </summary>
    public class UserChange : ChangeBase
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string AvatarUrl { get; set; }
        public string UserId1 { get; set; }
        public string UserId2 { get; set; }
        public string UserId3 { get; set; }
        public string ApprenticeshipCourseCode { get; set; }
        public string ApprenticeshipCourseSid { get; set; }
        public string ApprenticeshipSid { get; set; }

        /// <summary>
        /// Setting CourseCode writes ApprenticeshipCourseCode. If a row supplies values under both
        /// names, whichever setter runs last wins.
        /// </summary>
        public string CourseCode
        {
            get => ApprenticeshipCourseCode;
            set => ApprenticeshipCourseCode = value;
        }

        public string CourseSid
        {
            get => ApprenticeshipCourseSid;
            set => ApprenticeshipCourseSid = value;
        }

        public string Sid
        {
            get => ApprenticeshipSid;
            set => ApprenticeshipSid = value;
        }
    }

    public class OrganisationChange : ChangeBase
    {
        public string Name { get; set; }
        public string ParentId { get; set; }
        /// <summary>
        /// RootId is a Guid, while ParentId is kept as a string.
        /// </summary>
        public Guid RootId { get; set; }
        public bool IsGroup { get; set; }
    }

    public class PlacementChange : ChangeBase
    {
        public string Name { get; set; }
        public string ParentOrgId { get; set; }
        /// <summary>
        /// Hours is kept as text, with no numeric parsing.
        /// </summary>
        public string Hours { get; set; }
        public string PlacementArea { get; set; }
        public string PlacementAreaId { get; set; }
        public string PlacementProvider { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class FormScoreChange : ChangeBase
    {
        public string AllocatedAssessmentId { get; set; }
        public string StudentId { get; set; }
        public string RemoteId { get; set; }
        public string Origin { get; set; }
        public decimal ActualScore { get; set; }
        public decimal TotalScore { get; set; }
        /// <summary>
        /// TenantId is nullable here, unlike in UserOrganisationChange, so a row may arrive without
        /// a tenant.
        /// </summary>
        public Guid? TenantId { get; set; }
    }

    /// <summary>
    /// A user joined or left an organisation or placement.
    /// </summary>
    public class UserOrganisationChange : ChangeBase
    {
        public string OrganisationId { get; set; }
        public string UserId { get; set; }
        public Guid TenantId { get; set; }
        /// <summary>
        /// IsPlacement tells a placement membership apart from an organisation membership; both use
        /// OrganisationId.
        /// </summary>
        public bool IsPlacement { get; set; }
        /// <summary>
        /// IsAdmin has no setter, so its value comes only from the runtime class: false here, and
        /// true in AdminOrganisationChange.
        /// </summary>
        public virtual bool IsAdmin => false;
    }

    /// <summary>
    /// A user became or stopped being an administrator of an organisation.
    /// </summary>
    public class AdminOrganisationChange : UserOrganisationChange
    {
        public override bool IsAdmin => true;
    }

    public class UserRoleChange : ChangeBase
    {
        public string UserId { get; set; }
        public string RoleId { get; set; }
        public string OrganisationId { get; set; }
        /// <summary>
        /// TenantId is nullable, so a role change may arrive without a tenant.
        /// </summary>
        public Guid? TenantId { get; set; }
    }

    public class RoleChange : ChangeBase
    {
        public string Name { get; set; }
        public string OrganisationId { get; set; }
    }

    /// <summary>
    /// A user completed a stage of a progress tracker workflow.
    /// </summary>
    public class ProgressTrackerWorkflowStageCompletedChange : ChangeBase
    {
        public string StageId { get; set; }
        public string DeploymentId { get; set; }
        public Guid TenantId { get; set; }
        public string UserId { get; set; }
        public DateTime CompletedOn { get; set; }
    }

    /// <summary>
    /// DeploymentStage does not derive from ChangeBase; it is only an id and name pair.
    /// </summary>
    public class DeploymentStage
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
