/*
 * Supplies the control generator for an assessment test: each CtrlGenerator call creates a new
 * AssessmentTestControlGenerator bound to this builder and the renderer, and nothing is cached
 * here.
 */
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
	public class AssessmentTestBuilder : Base.Builder<AssessmentTest>
	{
		public AssessmentTestBuilder(Base.BaseBuilder parentBuilder, AssessmentTest qti, IQtiRendererControl renderer)
			: base(parentBuilder, qti, renderer)
		{
		}

		protected override IQtiWebControlGenerator<AssessmentTest> CtrlGenerator()
		{
			return new AssessmentTestControlGenerator(this, Renderer);
		}
	}
}
