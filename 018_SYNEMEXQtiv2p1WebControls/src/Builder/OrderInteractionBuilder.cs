/*
 * Builds the node for an order interaction. It records no response of its own and only pairs
 * itself and the renderer with an OrderInteractionControlGenerator.
 */
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
    public class OrderInteractionBuilder : Builder<OrderInteraction>
    {
        public OrderInteractionBuilder(BaseBuilder parentBuilder, OrderInteraction qti,
         IQtiRendererControl renderer) : base(parentBuilder, qti, renderer)
        {
        }

        protected override IQtiWebControlGenerator<OrderInteraction> CtrlGenerator()
        {
            return new OrderInteractionControlGenerator(this, Renderer);
        }
    }
}
