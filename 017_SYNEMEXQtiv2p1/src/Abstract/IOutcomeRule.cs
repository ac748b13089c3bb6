namespace SYNEMEX.Qtiv2p1.Abstract
{
    /// <summary>
    /// Marks the classes built by OutcomeRule.Create.
    /// </summary>
    public interface IOutcomeRule
    {
    }
}
