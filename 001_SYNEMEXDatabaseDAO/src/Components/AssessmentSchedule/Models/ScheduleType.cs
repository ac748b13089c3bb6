namespace SYNEMEX.Database.DAO.Components.AssessmentSchedule.Models
{
    /// <summary>
    /// The kind of an assessment schedule; stored as an integer. No code names a value.
    /// </summary>
    public enum ScheduleType
    {
    }
}
