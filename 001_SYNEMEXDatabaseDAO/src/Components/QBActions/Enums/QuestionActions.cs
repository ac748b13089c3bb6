namespace SYNEMEX.Database.DAO.Components.QBActions.Enums
{
    /// <summary>
    /// The action taken on a question bank question; stored as an integer. No code names a value.
    /// </summary>
    public enum QuestionActions
    {
    }
}
