namespace SYNEMEX.Qtiv2p1.Abstract
{
    /// <summary>
    /// Marks the classes built by Expression.Create.
    /// </summary>
    public interface IExpression
    {
    }
}
