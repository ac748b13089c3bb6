namespace SYNEMEX.Database.DAO.Components.AutomatedReporting.Enums
{
    /// <summary>
    /// How often an automated report is sent; stored as an integer. No code names a value.
    /// </summary>
    public enum ScheduleFrequency
    {
    }
}
