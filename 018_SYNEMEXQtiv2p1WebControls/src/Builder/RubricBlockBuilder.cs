/*
 * Builds the node for a rubric block. It records no response and only pairs itself and the
 * renderer with a RubricBlockControlGenerator.
 */
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
    public class RubricBlockBuilder : Builder<RubricBlock>
    {
        public RubricBlockBuilder(BaseBuilder parentBuilder, RubricBlock qti, IQtiRendererControl renderer) :
         base(parentBuilder, qti, renderer)
        {
        }

        protected override IQtiWebControlGenerator<RubricBlock> CtrlGenerator()
        {
            return new RubricBlockControlGenerator(this, Renderer);
        }
    }
}
