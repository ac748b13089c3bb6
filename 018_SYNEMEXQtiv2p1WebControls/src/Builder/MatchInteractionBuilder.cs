/*
 * Builds the node for a match interaction. It records no response of its own and only pairs itself
 * and the renderer with a MatchInteractionControlGenerator.
 */
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
    public class MatchInteractionBuilder : Builder<MatchInteraction>
    {
        public MatchInteractionBuilder(BaseBuilder parentBuilder, MatchInteraction qti,
            IQtiRendererControl renderer)
            : base(parentBuilder, qti, renderer)
        {
        }

        protected override IQtiWebControlGenerator<MatchInteraction> CtrlGenerator()
        {
            return new MatchInteractionControlGenerator(this, Renderer);
        }
    }
}
