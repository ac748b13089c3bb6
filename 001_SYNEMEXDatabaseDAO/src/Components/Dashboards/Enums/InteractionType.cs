namespace SYNEMEX.Database.DAO.Components.Dashboards.Enums
{
    /// <summary>
    /// The QTI interaction kind an option belongs to; stored as an integer. No code names a value.
    /// </summary>
    public enum InteractionType
    {
    }
}
