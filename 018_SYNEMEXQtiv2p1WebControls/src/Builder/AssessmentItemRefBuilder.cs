/*
 * Builds the node for an AssessmentItemRef in the builder tree and pairs it with an
 * AssessmentItemRefControlGenerator. Builder.ExecuteResponse casts an item builder's parent to
 * this type to read the referenced item's identifier.
 */
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
    public class AssessmentItemRefBuilder : Builder<AssessmentItemRef>
    {
        public AssessmentItemRefBuilder(BaseBuilder parentBuilder, AssessmentItemRef qti,
         IQtiRendererControl renderer) : base(parentBuilder, qti, renderer)
        { }

        protected override IQtiWebControlGenerator<AssessmentItemRef> CtrlGenerator()
        {
            return new AssessmentItemRefControlGenerator(this, Renderer);
        }
    }
}
