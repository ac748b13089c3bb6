namespace SYNEMEX.Qtiv2p1.Abstract
{
    /// <summary>
    /// Marks the classes built by TemplateRule.Create.
    /// </summary>
    public interface ITemplateRule
    {
    }
}
