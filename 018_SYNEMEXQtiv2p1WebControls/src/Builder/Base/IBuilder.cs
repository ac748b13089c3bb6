/*
 * Adds the typed QTI element and its control generator to a builder node's contract.
 */
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder.Base
{
    public interface IBuilder<TQti> where TQti: Qti
    {
        IQtiWebControlGenerator<TQti> ControlGenerator { get; }
        TQti QtiElement { get; }
    }
}
