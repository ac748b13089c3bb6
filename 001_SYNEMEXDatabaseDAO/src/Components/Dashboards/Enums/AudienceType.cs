namespace SYNEMEX.Database.DAO.Components.Dashboards.Enums
{
    /// <summary>
    /// Who a dashboard is for; stored as an integer.
    /// </summary>
    public enum AudienceType
    {
        SystemUser,
        SystemUserGroup,
        GroupUser,
        GroupUserGroup
    }
}
