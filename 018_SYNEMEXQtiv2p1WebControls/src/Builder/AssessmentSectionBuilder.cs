/*
 * Supplies the control generator for an assessment section: each CtrlGenerator call creates a new
 * AssessmentSectionControlGenerator bound to this builder and the renderer, and nothing is cached
 * here.
 */
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
	public class AssessmentSectionBuilder : Base.Builder<AssessmentSection>
	{
		public AssessmentSectionBuilder(Base.BaseBuilder parentBuilder, AssessmentSection qti, IQtiRendererControl renderer)
			: base(parentBuilder, qti, renderer)
		{
		}

		protected override IQtiWebControlGenerator<AssessmentSection> CtrlGenerator()
		{
			return new AssessmentSectionControlGenerator(this, Renderer);
		}
	}
}
