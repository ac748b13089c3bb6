namespace SYNEMEX.Database.DAO.Components.Dashboards.Enums
{
    /// <summary>
    /// The kind of a dashboard widget; stored as an integer. No code names a value.
    /// </summary>
    public enum WidgetType
    {
    }
}
