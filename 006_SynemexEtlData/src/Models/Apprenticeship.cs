/*
 * Carries one learner's apprenticeship record: course, cohort, tutor, employer and standard
 * details, contracted and required hours, status and timestamps. The Id is a string, while UserId
 * and OrgId are Guids.
 */
namespace Synemex.Etl.Data.Models;

public class Apprenticeship
{
    public string Id { get; set; }
    public Guid UserId { get; set; }
    public Guid OrgId { get; set; }
    public string CourseCode { get; set; }
    public string CourseSid { get; set; }
    public string CourseLocation { get; set; }
    public DateTime CourseStartDate { get; set; }
    public DateTime CourseEndDate { get; set; }
    public string CohortIntake { get; set; }
    public string LeadTutorName { get; set; }
    public string LeadTutorEmail { get; set; }
    public string Sid { get; set; }
    public string EmployerName { get; set; }
    public string EmployerContactName { get; set; }
    public string EmployerContactEmail { get; set; }
    public string EmployerContactTelephone { get; set; }
    public string EmployerMentorName { get; set; }
    public string EmployerMentorEmail { get; set; }
    /// <summary>
    /// Hours and percentages are doubles, so fractional values such as 37.5 weekly hours are kept.
    /// </summary>
    public double WeeklyContractedWorkHours { get; set; }
    public double RequiredOtjPercentage { get; set; }
    public string StandardId { get; set; }
    public string StandardName { get; set; }
    public string StandardCode { get; set; }
    public double StatutoryLeaveDays { get; set; }
    public double OvertimeHours { get; set; }
    public Status Status { get; set; }
    public string ApprenticeshipAwardCode { get; set; }
    public string ApprenticeStdVersionCode { get; set; }
    /// <summary>
    /// This is the only nullable date here. The other DateTime properties fall back to
    /// DateTime.MinValue when never set, so null cannot signal a missing value for them.
    /// </summary>
    public DateTime? ProjectedEPAenddate { get; set; }
    public double TotalHours { get; set; }
    public string Pathway { get; set; }
    public DateTime CreatedOn { get; set; }
    public DateTime LastModified { get; set; }

    public StudyIntensity StudyIntensity { get; set; }


    public string EndPointAssessmentOrganisation { get; set; }
}
