/*
 * Builds the node for a test part. It records no response and only pairs itself and the renderer
 * with a TestPartControlGenerator.
 */
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
    public class TestPartBuilder : Builder<TestPart>
    {
        public TestPartBuilder(BaseBuilder parentBuilder, TestPart qti, IQtiRendererControl renderer) :
         base(parentBuilder, qti, renderer)
        {
        }

        protected override IQtiWebControlGenerator<TestPart> CtrlGenerator()
        {
            return new TestPartControlGenerator(this, Renderer);
        }
    }
}
