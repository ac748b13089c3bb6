namespace SYNEMEX.Database.DAO.Components.Rules.Models
{
    /// <summary>
    /// The rule a MentorAccountSettings row holds; stored as an integer. No code names a value.
    /// </summary>
    public enum MentorAccountSetting
    {
    }
}
